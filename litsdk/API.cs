using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace litsdk
{
    /// <summary>
    /// 运行步骤的程序设置的回调
    /// </summary>
    public static class API
    {
        public static Func<ActivityContext> GetDesignActivityContext;
        public static Func<Form> GetMainForm;
        public static Action<string> WriteLog;
        /// <summary>
        /// 浏览器选取元素后调用：框架名，XPath 各段
        /// </summary>
        public static Action<string, List<string>> SetXPath;
        /// <summary>
        /// 打开的设计中某一类型（全名）的步骤
        /// </summary>
        public static Func<string, List<Activity>> GetDesignActivity;

        /// <summary>
        /// 没有专用编辑器的步骤：每个公共 string/int/bool 字段和属性一个标签和输入框
        /// </summary>
        public static void ShowSystemConfigForm(Activity activity)
        {
            using (Form form = new Form())
            {
                form.Text = activity.Name;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                var editors = new List<KeyValuePair<MemberInfo, Control>>();
                int y = 12;
                foreach (MemberInfo m in activity.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type t = (m as FieldInfo)?.FieldType ?? ((m as PropertyInfo)?.CanWrite == true ? ((PropertyInfo)m).PropertyType : null);
                    if (t != typeof(string) && t != typeof(int) && t != typeof(bool)) continue;
                    object value = m is FieldInfo f ? f.GetValue(activity) : ((PropertyInfo)m).GetValue(activity);
                    Control box = t == typeof(bool) ? (Control)new CheckBox { Checked = (bool)value }
                        : t == typeof(int) ? new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, Value = (int)value }
                        : new TextBox { Text = (string)value };
                    box.Name = m.Name;
                    box.SetBounds(130, y, 300, 22);
                    form.Controls.Add(new Label { Text = m.Name, Location = new Point(12, y + 3), AutoSize = true });
                    form.Controls.Add(box);
                    editors.Add(new KeyValuePair<MemberInfo, Control>(m, box));
                    y += 30;
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(274, y + 8) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(355, y + 8) };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new Size(444, y + 42);
                if (form.ShowDialog(GetMainForm?.Invoke()) != DialogResult.OK) return;
                foreach (var e in editors)
                {
                    object value = e.Value is CheckBox c ? c.Checked : e.Value is NumericUpDown n ? (int)n.Value : (object)e.Value.Text;
                    if (e.Key is FieldInfo f) f.SetValue(activity, value);
                    else ((PropertyInfo)e.Key).SetValue(activity, value);
                }
            }
        }
    }
}
