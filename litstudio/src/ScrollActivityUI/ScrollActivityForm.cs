/*
 * Edits a Scroll activity through four radio buttons for the scroll type and a text box, paired
 * with a variable-insert control, for the scroll amount. SetActivity copies the activity's values
 * into the controls and keeps a reference to it. SaveScroll is registered as the save action and
 * writes the controls back into that same object. Each radio button in the first split panel calls
 * OnScrollTypeChanged, so the amount box shows only while Up or Down is chosen. SetActivity must
 * run before any save, since saving writes to the stored reference.
 */
using litcore.iecef;
using litcore.ictype;
using litsdk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScrollActivityUI
{
    class ScrollActivityForm : IActivityView
    {
        Scroll scroll;
        private IContainer components;
        private RadioButton rbTop;
        private RadioButton rbBottom;
        private RadioButton rbDown;
        private RadioButton rbUp;
        private InsertVarName ivScrollBy;
        private TextBox tbScrollBy;
        /// <summary>
        /// Support initialization runs before the controls are built. Handlers are bound after
        /// InitializeComponent because the radio buttons must already sit in the panel to be found.
        /// </summary>
        public ScrollActivityForm()
        {
            Support.StaticHelpers.Initialize();
            InitializeComponent();
            ivScrollBy.ShowVarName(true, false, true, tbScrollBy);
            foreach (Control c in (Control.ControlCollection)GetControls(scActivityUI.Panel1))
                if (c is RadioButton b) BindCheckedChanged(b, new EventHandler(OnScrollTypeChanged));
            SaveActivity = new Action(SaveScroll);
        }
        /// <summary>
        /// The argument must be a Scroll. Any other type leaves scroll null, and reading ScrollType
        /// then throws. Checking a radio button raises CheckedChanged, which sets the amount box's
        /// visibility, so no separate visibility call is needed.
        /// </summary>
        public override void SetActivity(Activity activity)
        {
            scroll = activity as Scroll;
            switch (scroll.ScrollType)
            {
                case ScrollType.Top: rbTop.Checked = true; break;
                case ScrollType.Bottom: rbBottom.Checked = true; break;
                case ScrollType.Down: rbDown.Checked = true; break;
                case ScrollType.Up: SetChecked(rbUp, true); break;
            }
            tbScrollBy.Text = scroll.ScrollBy;
            tbActivityName.Text = activity.Name;
        }
        private void OnScrollTypeChanged(object sender, EventArgs e)
        {
            tbScrollBy.Visible = ivScrollBy.Visible = rbUp.Checked || IsChecked(rbDown);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on the form, the split container and its panels while children are
        /// added and positioned. It is resumed at the end so layout is computed once rather than
        /// after every change.
        /// </summary>
        void InitializeComponent()
        {
            rbTop = new RadioButton();
            rbBottom = new RadioButton();
            rbUp = new RadioButton();
            rbDown = new RadioButton();
            tbScrollBy = new TextBox();
            ivScrollBy = new InsertVarName();
            ((ISupportInitialize)scActivityUI).BeginInit();
            SuspendControlLayout(scActivityUI.Panel1);
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            SuspendLayout();
            AddControl(scActivityUI.Panel1.Controls, ivScrollBy);
            AddControl(GetControls(scActivityUI.Panel1), tbScrollBy);
            AddControl(scActivityUI.Panel1.Controls, rbDown);
            scActivityUI.Panel1.Controls.Add(rbUp);
            ((Control.ControlCollection)GetControls(scActivityUI.Panel1)).Add(rbBottom);
            scActivityUI.Panel1.Controls.Add(rbTop);
            SetAutoSize(rbTop, true);
            SetLocation(rbTop, new Point(48, 29));
            rbTop.Name = LookupText(34174) as string;
            rbTop.Size = new Size(83, 16);
            SetTabIndex(rbTop, 0);
            rbTop.TabStop = true;
            rbTop.Text = LookupText(34194) as string;
            rbTop.UseVisualStyleBackColor = true;
            rbBottom.AutoSize = true;
            rbBottom.Location = new Point(48, 63);
            rbBottom.Name = LookupText(34208) as string;
            rbBottom.Size = new Size(83, 16);
            SetTabIndex(rbBottom, 0);
            rbBottom.TabStop = true;
            rbBottom.Text = LookupText(34222) as string;
            SetUseVisualStyleBackColor(rbBottom, true);
            rbUp.AutoSize = true;
            SetLocation(rbUp, new Point(48, 96));
            rbUp.Name = StringResources.StringTable.iJJv37ax8o(34236);
            rbUp.Size = new Size(95, 16);
            rbUp.TabIndex = 1;
            rbUp.TabStop = true;
            rbUp.Text = StringResources.StringTable.iJJv37ax8o(34256);
            rbUp.UseVisualStyleBackColor = true;
            rbUp.CheckedChanged += new EventHandler(OnScrollTypeChanged);
            rbDown.AutoSize = true;
            rbDown.Location = new Point(48, 128);
            rbDown.Name = LookupText(34272) as string;
            SetSize(rbDown, new Size(95, 16));
            SetTabIndex(rbDown, 1);
            rbDown.TabStop = true;
            rbDown.Text = StringResources.StringTable.iJJv37ax8o(34288);
            rbDown.UseVisualStyleBackColor = true;
            tbScrollBy.Location = new Point(160, 107);
            tbScrollBy.Name = LookupText(34304) as string;
            tbScrollBy.Size = new Size(100, 21);
            tbScrollBy.TabIndex = 2;
            ivScrollBy.Location = new Point(267, 110);
            ivScrollBy.Name = StringResources.StringTable.iJJv37ax8o(34328);
            ivScrollBy.Size = new Size(16, 16);
            ivScrollBy.TabIndex = 3;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringResources.StringTable.iJJv37ax8o(34352);
            scActivityUI.Panel1.ResumeLayout(false);
            ApplyLayout(GetPanel1(scActivityUI));
            scActivityUI.Panel2.ResumeLayout(false);
            ((Control)GetPanel2(scActivityUI)).PerformLayout();
            ((ISupportInitialize)scActivityUI).EndInit();
            scActivityUI.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Checks Bottom, Top, Up and Down in that order. If none is checked, the stored ScrollType
        /// stays as it was. The amount is trimmed, so " 5 " is saved as "5".
        /// </summary>
        void SaveScroll()
        {
            if (rbBottom.Checked)
                scroll.ScrollType = ScrollType.Bottom;
            else if (rbTop.Checked)
                scroll.ScrollType = ScrollType.Top;
            else if (rbUp.Checked)
                scroll.ScrollType = ScrollType.Up;
            else if (rbDown.Checked)
                scroll.ScrollType = ScrollType.Down;
            SetActivityName(scroll, tbActivityName.Text);
            scroll.ScrollBy = tbScrollBy.Text.Trim();
        }
        /// <summary>
        /// These helpers cast their object arguments to the WinForms types they work on, so passing
        /// any other type throws InvalidCastException.
        /// </summary>
        internal static object GetControls(object control) => ((Control)control).Controls;
        internal static void BindCheckedChanged(object radioButton, object handler) => ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        internal static void SetChecked(object radioButton, bool value) => ((RadioButton)radioButton).Checked = value;
        internal static bool IsChecked(object radioButton) => ((RadioButton)radioButton).Checked;
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();
        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);
        internal static void SetAutoSize(object control, bool value) => ((Control)control).AutoSize = value;
        internal static void SetLocation(object control, Point location) => ((Control)control).Location = location;
        internal static object LookupText(int id) => StringResources.StringTable.iJJv37ax8o(id);
        internal static void SetTabIndex(object control, int tabIndex) => ((Control)control).TabIndex = tabIndex;
        internal static void SetUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;
        internal static void SetSize(object control, Size size) => ((Control)control).Size = size;
        internal static object GetPanel1(object splitContainer) => ((SplitContainer)splitContainer).Panel1;
        internal static void ApplyLayout(object control) => ((Control)control).PerformLayout();
        internal static object GetPanel2(object splitContainer) => ((SplitContainer)splitContainer).Panel2;
        internal static void SetActivityName(object activity, object name) => ((Activity)activity).Name = (string)name;
    }
}
