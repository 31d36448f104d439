using System;
using System.Windows.Forms;

namespace litstudio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(API.Instance);
        }
    }
}
