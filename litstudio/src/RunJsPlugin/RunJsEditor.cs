/*
 * Edits a RunJs activity through a WinForms view. SetActivity copies the activity's script, name,
 * frame name and save variable into the controls, and SaveRunJs copies them back. The constructor
 * installs SaveRunJs as the base SaveActivity callback, so SetActivity must run before any save,
 * or runJs is still null. The static helpers cast object arguments to WinForms types and then get
 * or set a single property or call a single method.
 */
namespace RunJsPlugin
{
    using litcore.iecef;
    using litsdk;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RunJsEditor : IActivityView
    {
        internal static RunJsEditor Instance;
        private IContainer components;
        private Label labSourceCode;
        private InsertVarName insertVarName;
        private TextBox tbJsCode;
        private Label labFrameNameTip;
        private TextBox tbFrameName;
        private Label labFrameName;
        private SelectVarName selectVarName;
        private Label labSaveVarNameTip;
        private Label labSaveVarName;
        private RunJs runJs;

        public RunJsEditor()
        {
            this.InitializeComponent();
            // Binds the variable-insert button to tbJsCode so a chosen variable is inserted into
            // the script text; the flags are passed straight through as str, list, num.
            this.insertVarName.ShowVarName(true, false, true, this.tbJsCode);
            this.selectVarName.ShowVarName(true, false, false, false);
            // The chained assignment shows or hides the return-value label, the picker and the tip
            // together, based on one static flag, so all three stay in step.
            this.labSaveVarNameTip.Visible = this.selectVarName.Visible = this.labSaveVarName.Visible = RunJs.SupportSaveJsReturn;
            // The base view calls this delegate when saving, which writes the control values back
            // into runJs.
            base.SaveActivity = new Action(this.SaveRunJs);
        }

        private void SaveRunJs()
        {
            // The script is stored verbatim, while the frame name and activity name below are
            // trimmed, so leading or trailing spaces never become part of those two names.
            this.runJs.JsCode = this.tbJsCode.Text;
            this.runJs.FrameName = this.tbFrameName.Text.Trim();
            this.runJs.Name = this.tbActivityName.Text.Trim();
            this.runJs.SaveVarName = this.selectVarName.VarName;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check stops Dispose from
            // throwing when no container exists.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// scActivityUI and tbActivityName come from the base view. BeginInit and each
        /// SuspendLayout are paired with EndInit and ResumeLayout at the end, so controls are added
        /// and positioned without repeated relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.labSourceCode = new Label();
            this.tbJsCode = new TextBox();
            this.insertVarName = new InsertVarName();
            this.labFrameNameTip = new Label();
            this.tbFrameName = new TextBox();
            this.labFrameName = new Label();
            this.labSaveVarName = new Label();
            this.selectVarName = new SelectVarName();
            this.labSaveVarNameTip = new Label();
            ((ISupportInitialize) this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            base.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.selectVarName);
            this.scActivityUI.Panel1.Controls.Add(this.labSaveVarNameTip);
            this.scActivityUI.Panel1.Controls.Add(this.labFrameNameTip);
            this.scActivityUI.Panel1.Controls.Add(this.tbFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.labSaveVarName);
            this.scActivityUI.Panel1.Controls.Add(this.labFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.labSourceCode);
            this.scActivityUI.Panel1.Controls.Add(this.tbJsCode);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarName);
            this.labSourceCode.AutoSize = true;
            this.labSourceCode.Location = new Point(0x13, 0x11);
            this.labSourceCode.Name = "labSourceCode";
            this.labSourceCode.Size = new Size(0x29, 12);
            this.labSourceCode.TabIndex = 0;
            this.labSourceCode.Text = "源代码:";
            this.tbJsCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.tbJsCode.Location = new Point(70, 0x11);
            this.tbJsCode.Multiline = true;
            this.tbJsCode.Name = "tbJsCode";
            this.tbJsCode.ScrollBars = ScrollBars.Both;
            this.tbJsCode.Size = new Size(0x1cf, 0x83);
            this.tbJsCode.TabIndex = 1;
            this.insertVarName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.insertVarName.Location = new Point(0x220, 0x11);
            this.insertVarName.Name = "btnCopyJsCode";
            this.insertVarName.Size = new Size(0x10, 0x10);
            this.insertVarName.TabIndex = 2;
            this.labFrameNameTip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labFrameNameTip.AutoSize = true;
            this.labFrameNameTip.ForeColor = Color.Green;
            this.labFrameNameTip.Location = new Point(0x150, 0xa7);
            this.labFrameNameTip.Name = "label2";
            this.labFrameNameTip.Size = new Size(0xc5, 12);
            this.labFrameNameTip.TabIndex = 0x18;
            this.labFrameNameTip.Text = "会话名:同一网站第一个窗口创建(起名为主窗口)";
            this.tbFrameName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tbFrameName.Location = new Point(70, 0xa3);
            this.tbFrameName.Name = "tbFrameName";
            this.tbFrameName.Size = new Size(0x108, 0x15);
            this.tbFrameName.TabIndex = 0x17;
            this.labFrameName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labFrameName.AutoSize = true;
            this.labFrameName.Location = new Point(7, 0xa7);
            this.labFrameName.Name = "label1";
            this.labFrameName.Size = new Size(0x3b, 12);
            this.labFrameName.TabIndex = 0x16;
            this.labFrameName.Text = "会话名:";
            this.labSaveVarName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labSaveVarName.AutoSize = true;
            this.labSaveVarName.Location = new Point(7, 0xca);
            this.labSaveVarName.Name = "labelSaveVarName";
            this.labSaveVarName.Size = new Size(0x35, 12);
            this.labSaveVarName.TabIndex = 0x16;
            this.labSaveVarName.Text = "返回值:";
            this.selectVarName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.selectVarName.Location = new Point(70, 0xc6);
            this.selectVarName.Name = "selectVarName";
            this.selectVarName.Size = new Size(0x93, 0x17);
            this.selectVarName.TabIndex = 0x19;
            this.selectVarName.VarName = "";
            this.labSaveVarNameTip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labSaveVarNameTip.AutoSize = true;
            this.labSaveVarNameTip.ForeColor = Color.Green;
            this.labSaveVarNameTip.Location = new Point(0xe3, 0xca);
            this.labSaveVarNameTip.Name = "labelSaveVarName";
            this.labSaveVarNameTip.Size = new Size(0x149, 12);
            this.labSaveVarNameTip.TabIndex = 0x18;
            this.labSaveVarNameTip.Text = "留空时不保存返回值,生成语句如:lmtmp_action_value = lmkit.js_cross(参数)";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "TestRunJsEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize) this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// GetInstance returns Instance as it is, so callers can use this check to avoid a null
        /// result.
        /// </summary>
        internal static bool IsInstanceNull()
        {
            return (Instance == null);
        }

        internal static RunJsEditor GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// This and the following helpers cast their arguments directly, so passing an object of
        /// the wrong type throws InvalidCastException.
        /// </summary>
        internal static void ShowInsertVarName(object insertVarName, bool str, bool list, bool num, object textBox)
        {
            ((InsertVarName) insertVarName).ShowVarName(str, list, num, (TextBox) textBox);
        }

        internal static void ShowSelectVarName(object selectVarName, bool str, bool list, bool num, bool table)
        {
            ((SelectVarName) selectVarName).ShowVarName(str, list, num, table);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control) control).Text = (string) text;
        }

        internal static void SetSelectVarName(object selectVarName, object varName)
        {
            ((SelectVarName) selectVarName).VarName = (string) varName;
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control) control).SuspendLayout();
        }

        internal static object GetPanel1(object splitContainer)
        {
            return ((SplitContainer) splitContainer).Panel1;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection) collection).Add((Control) control);
        }

        internal static object GetControls(object control)
        {
            return ((Control) control).Controls;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control) control).Size = size;
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control) control).Anchor = anchor;
        }

        internal static void SetScrollBars(object textBox, ScrollBars scrollBars)
        {
            ((TextBox) textBox).ScrollBars = scrollBars;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control) control).Location = location;
        }

        internal static object GetLocalizedString(int id)
        {
            return StringResources.StringTable.iJJv37ax8o(id);
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control) control).TabIndex = tabIndex;
        }

        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control) control).AutoSize = autoSize;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control) control).ForeColor = color;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        internal static void EndControlInit(object control)
        {
            ((ISupportInitialize) control).EndInit();
        }

        /// <summary>
        /// Returns the control's Text as object, so callers must cast it back to string.
        /// </summary>
        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        public override void SetActivity(Activity activity)
        {
            // If activity is not a RunJs, the `as` cast yields null, and the next line throws
            // NullReferenceException.
            this.runJs = activity as RunJs;
            this.tbJsCode.Text = this.runJs.JsCode;
            this.tbActivityName.Text = this.runJs.Name;
            this.tbFrameName.Text = this.runJs.FrameName;
            // This restores the picker's selection from the activity, so saving without edits
            // writes the same SaveVarName back.
            this.selectVarName.VarName = this.runJs.SaveVarName;
        }
    }
}
