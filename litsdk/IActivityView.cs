using System;
using System.Drawing;
using System.Windows.Forms;

namespace litsdk
{
    /// <summary>
    /// 步骤编辑器的基类：内容放在 scActivityUI.Panel1，步骤名称在 Panel2 的 tbActivityName
    /// </summary>
    public class IActivityView : UserControl
    {
        protected SplitContainer scActivityUI;
        protected TextBox tbActivityName;

        /// <summary>
        /// 把编辑器中的值写回步骤，由宿主在确定时调用
        /// </summary>
        public Action SaveActivity { get; set; }

        public IActivityView()
        {
            scActivityUI = new SplitContainer();
            tbActivityName = new TextBox();
            Label lblName = new Label();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).BeginInit();
            scActivityUI.SuspendLayout();
            SuspendLayout();
            scActivityUI.Dock = DockStyle.Fill;
            scActivityUI.Orientation = Orientation.Horizontal;
            scActivityUI.FixedPanel = FixedPanel.Panel2;
            scActivityUI.IsSplitterFixed = true;
            scActivityUI.Name = "scActivityUI";
            scActivityUI.Size = new Size(600, 400);
            scActivityUI.SplitterDistance = 360;
            lblName.AutoSize = true;
            lblName.Location = new Point(19, 12);
            lblName.Text = "Name";
            tbActivityName.Location = new Point(80, 8);
            tbActivityName.Name = "tbActivityName";
            tbActivityName.Size = new Size(300, 21);
            scActivityUI.Panel2.Controls.Add(lblName);
            scActivityUI.Panel2.Controls.Add(tbActivityName);
            Controls.Add(scActivityUI);
            Size = new Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)scActivityUI).EndInit();
            scActivityUI.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// 把步骤的值载入编辑器
        /// </summary>
        public virtual void SetActivity(Activity activity)
        {
        }
    }

    /// <summary>
    /// 插件步骤的编辑器，说明它编辑的步骤类型
    /// </summary>
    public abstract class ILitUI : IActivityView
    {
        public abstract string ActivityType { get; }
    }
}
