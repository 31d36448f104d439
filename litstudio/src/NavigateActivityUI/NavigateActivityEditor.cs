/*
 * Lets a user edit a Navigate step's address, referrer, window choice and timeout in a WinForms
 * panel. SetActivity copies the step's values into the controls and keeps the step in a field. The
 * base view later calls SaveToActivity, which writes the control values back into that same
 * object, so SetActivity has to run before any save. Control setup goes through small static
 * helpers that take object arguments and cast them to the WinForms type they need, so an argument
 * of the wrong type throws InvalidCastException.
 */
namespace NavigateActivityUI
{
    using System;

    /// <summary>
    /// Editor for a Navigate step. It shows the step's address, referrer, window choice and
    /// timeout, and writes them back on save.
    /// </summary>
    internal class NavigateActivityEditor : litsdk.IActivityView
    {
        /// <summary>
        /// The step being edited. It is null until SetActivity runs, and each save writes into this
        /// same instance rather than a copy.
        /// </summary>
        private litcore.iecef.Navigate navigate;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbUrl;
        private litsdk.InsertVarName ivnUrl;
        private System.Windows.Forms.Label lblUrl;
        private litsdk.InsertVarName ivnReferer;
        private System.Windows.Forms.TextBox tbReferer;
        private System.Windows.Forms.Label lblReferer;
        private System.Windows.Forms.Panel pnlWindow;
        private System.Windows.Forms.RadioButton rbCurrentWindow;
        private System.Windows.Forms.RadioButton rbNewWindow;
        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.NumericUpDown nudTimeout;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblTimeout;

        public NavigateActivityEditor()
        {
            Support.StaticHelpers.Initialize();
            // 此调用是 Windows Form 设计器所必需的。
            InitializeComponent();

            // The base view calls this delegate when the user saves the step.
            SaveActivity = new System.Action(SaveToActivity);

            // The two pickers differ only in the third argument: it is true for the URL picker and
            // false for the referrer picker.
            ivnReferer.ShowVarName(true, false, false, tbReferer);
            ivnUrl.ShowVarName(true, false, true, tbUrl);

            // When referrers are unsupported, the box and its variable picker are greyed out. The
            // saved value is still taken from the box's current text.
            tbReferer.Enabled = ivnReferer.Enabled = litcore.iecef.Navigate.SupportReferer;
        }

        /// <summary>
        /// Loads every editable value of the step into its control and remembers the step for
        /// SaveToActivity.
        /// </summary>
        public override void SetActivity(litsdk.Activity activity)
        {
            // If the activity is not a Navigate, the cast yields null and the next line throws
            // NullReferenceException.
            navigate = activity as litcore.iecef.Navigate;
            // Assigning null to TextBox.Text shows an empty box. A step with a null Url or Referer
            // is therefore saved back as an empty string.
            tbUrl.Text = navigate.Url;
            tbReferer.Text = navigate.Referer;
            // tbActivityName is a control inherited from the base view. It holds the step's
            // display name, which SaveToActivity trims and writes back.
            tbActivityName.Text = navigate.Name;
            // Both buttons are set explicitly so that exactly one of them is checked after
            // loading.
            rbNewWindow.Checked = navigate.NewWindow;
            rbCurrentWindow.Checked = !navigate.NewWindow;
            // The spin box only accepts 1 to 300, so a stored timeout outside that range makes
            // this assignment throw ArgumentOutOfRangeException.
            nudTimeout.Value = navigate.TimeOutSenconds;
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose, when disposing is true.
        /// The base class is always called so that it can release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form 设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUrl = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.lblReferer = new System.Windows.Forms.Label();
            this.tbReferer = new System.Windows.Forms.TextBox();
            this.pnlWindow = new System.Windows.Forms.Panel();
            this.rbCurrentWindow = new System.Windows.Forms.RadioButton();
            this.rbNewWindow = new System.Windows.Forms.RadioButton();
            this.lblWindow = new System.Windows.Forms.Label();
            this.nudTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.ivnUrl = new litsdk.InsertVarName();
            this.ivnReferer = new litsdk.InsertVarName();
            SetControlName(ivnUrl, StringResources.StringTable.GetString(33040));
            SetControlName(ivnReferer, StringResources.StringTable.GetString(33088));
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.pnlWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).BeginInit();
            this.SuspendLayout();
            //
            // lblUrl
            //
            lblUrl.Name = (string)GetResourceString(296);
            lblUrl.Size = new System.Drawing.Size(53, 12);
            lblUrl.TabIndex = 1;
            lblUrl.Text = StringResources.StringTable.GetString(33028);
            SetControlLocation(lblUrl, new System.Drawing.Point(15, 23));
            lblUrl.AutoSize = true;
            //
            // tbUrl
            //
            SetControlSize(tbUrl, new System.Drawing.Size(463, 21));
            SetTabIndex(tbUrl, 0);
            SetControlName(tbUrl, StringResources.StringTable.GetString(33014));
            tbUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbUrl.Location = new System.Drawing.Point(73, 19);
            //
            // lblReferer
            //
            lblReferer.Name = StringResources.StringTable.GetString(866);
            lblReferer.Size = new System.Drawing.Size(53, 12);
            lblReferer.TabIndex = 1;
            lblReferer.Text = StringResources.StringTable.GetString(33054);
            SetControlLocation(lblReferer, new System.Drawing.Point(15, 60));
            lblReferer.AutoSize = true;
            //
            // tbReferer
            //
            SetControlSize(tbReferer, new System.Drawing.Size(463, 21));
            SetTabIndex(tbReferer, 0);
            SetControlName(tbReferer, StringResources.StringTable.GetString(33066));
            tbReferer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SetControlLocation(tbReferer, new System.Drawing.Point(73, 56));
            //
            // pnlWindow
            //
            pnlWindow.Controls.Add(rbCurrentWindow);
            pnlWindow.Controls.Add(rbNewWindow);
            pnlWindow.Location = new System.Drawing.Point(71, 94);
            pnlWindow.Name = StringResources.StringTable.GetString(33110);
            pnlWindow.Size = new System.Drawing.Size(112, 21);
            pnlWindow.TabIndex = 5;
            //
            // rbCurrentWindow
            //
            SetControlText(rbCurrentWindow, StringResources.StringTable.GetString(33150));
            SetControlSize(rbCurrentWindow, new System.Drawing.Size(47, 16));
            SetTabIndex(rbCurrentWindow, 0);
            SetControlName(rbCurrentWindow, StringResources.StringTable.GetString(33126));
            SetControlLocation(rbCurrentWindow, new System.Drawing.Point(63, 3));
            rbCurrentWindow.TabStop = true;
            rbCurrentWindow.AutoSize = true;
            SetUseVisualStyleBackColor(rbCurrentWindow, true);
            //
            // rbNewWindow
            //
            SetControlText(rbNewWindow, StringResources.StringTable.GetString(33180));
            SetControlSize(rbNewWindow, new System.Drawing.Size(47, 16));
            SetTabIndex(rbNewWindow, 0);
            SetControlName(rbNewWindow, (string)GetResourceString(33158));
            SetControlLocation(rbNewWindow, new System.Drawing.Point(3, 3));
            SetTabStop(rbNewWindow, true);
            rbNewWindow.UseVisualStyleBackColor = true;
            rbNewWindow.AutoSize = true;
            //
            // lblWindow
            //
            lblWindow.Name = StringResources.StringTable.GetString(850);
            lblWindow.Size = new System.Drawing.Size(53, 12);
            SetTabIndex(lblWindow, 4);
            lblWindow.Text = StringResources.StringTable.GetString(33188);
            SetControlLocation(lblWindow, new System.Drawing.Point(15, 99));
            lblWindow.AutoSize = true;
            //
            // nudTimeout
            //
            SetMinimum(nudTimeout, new decimal(new int[] { 1, 0, 0, 0 }));
            SetControlName(nudTimeout, StringResources.StringTable.GetString(33212));
            nudTimeout.Size = new System.Drawing.Size(66, 21);
            nudTimeout.TabIndex = 6;
            nudTimeout.Location = new System.Drawing.Point(73, 133);
            nudTimeout.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            SetNumericValue(nudTimeout, new decimal(new int[] { 10, 0, 0, 0 }));
            //
            // lblSeconds
            //
            lblSeconds.Location = new System.Drawing.Point(144, 137);
            lblSeconds.Size = new System.Drawing.Size(17, 12);
            lblSeconds.TabIndex = 4;
            lblSeconds.Name = (string)GetResourceString(1608);
            SetControlText(lblSeconds, StringResources.StringTable.GetString(28328));
            lblSeconds.AutoSize = true;
            //
            // lblTimeout
            //
            lblTimeout.Location = new System.Drawing.Point(15, 137);
            lblTimeout.Name = StringResources.StringTable.GetString(894);
            lblTimeout.Size = new System.Drawing.Size(53, 12);
            lblTimeout.TabIndex = 4;
            lblTimeout.Text = StringResources.StringTable.GetString(33200);
            lblTimeout.AutoSize = true;
            //
            // ivnUrl
            //
            ivnUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ivnUrl.Location = new System.Drawing.Point(542, 19);
            SetTabIndex(ivnUrl, 2);
            ivnUrl.Size = new System.Drawing.Size(20, 21);
            //
            // ivnReferer
            //
            ivnReferer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ivnReferer.Location = new System.Drawing.Point(542, 59);
            SetTabIndex(ivnReferer, 3);
            ivnReferer.Size = new System.Drawing.Size(16, 16);
            //
            // scActivityUI.Panel1
            //
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(nudTimeout);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(pnlWindow);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(lblSeconds);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(lblTimeout);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(lblWindow);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(ivnReferer);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(tbReferer);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(tbUrl);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(lblReferer);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(lblUrl);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).Controls.Add(ivnUrl);
            //
            // NavigateActivityEditor
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = StringResources.StringTable.GetString(33252);
            ResumeLayoutWith(GetPanel1(scActivityUI), false);
            ((System.Windows.Forms.Control)GetPanel1(scActivityUI)).PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            pnlWindow.ResumeLayout(false);
            pnlWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This runs through the SaveActivity delegate and reads the navigate field, so SetActivity
        /// must have run first.
        /// </summary>
        private void SaveToActivity()
        {
            // Surrounding whitespace is removed, so a blank entry is saved as an empty string.
            navigate.Url = tbUrl.Text.Trim();
            // TextBox.Text never returns null, so Trim here cannot throw even after a null was
            // loaded.
            navigate.Referer = tbReferer.Text.Trim();
            // The spin box shows no decimal places, so the cast gives a whole number of seconds
            // within 1 to 300.
            navigate.TimeOutSenconds = (int)nudTimeout.Value;
            // GetControlText returns the box's text as an object and TrimString casts it back to
            // string. For a text box that text is never null, so the trim succeeds.
            navigate.Name = (string)TrimString(GetControlText(tbActivityName));
            // Only the new-window button is read back. Because both buttons share one panel, the
            // current-window choice is stored as false.
            navigate.NewWindow = rbNewWindow.Checked;
        }

        /// <summary>
        /// Forwards to ShowVarName. The first argument must be an InsertVarName and the last one a
        /// TextBox.
        /// </summary>
        internal static void ShowVariableName(object control, bool str, bool list, bool num, object textBox)
        {
            ((litsdk.InsertVarName)control).ShowVarName(str, list, num, (System.Windows.Forms.TextBox)textBox);
        }

        internal static void BeginInitializing(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Returns the control's ControlCollection typed as object. That result is the value
        /// AddControl expects as its first argument.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        /// <summary>
        /// Returns the split container's first panel. InitializeComponent casts the result back to
        /// Control before adding the editor's fields to it.
        /// </summary>
        internal static object GetPanel1(object splitContainer)
        {
            return ((System.Windows.Forms.SplitContainer)splitContainer).Panel1;
        }

        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// Returns the looked-up string typed as object. Callers that assign it to a Name property
        /// cast it back to string.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The cast is to RadioButton, so this helper rejects any other control even though every
        /// Control has TabStop.
        /// </summary>
        internal static void SetTabStop(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
        }

        internal static void SetMinimum(object numericUpDown, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)numericUpDown).Minimum = value;
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException when the value lies outside its Minimum
        /// and Maximum. For example, in InitializeComponent the value 10 is set after Minimum 1 and
        /// Maximum 300, so it falls inside the range.
        /// </summary>
        internal static void SetNumericValue(object numericUpDown, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)numericUpDown).Value = value;
        }

        /// <summary>
        /// Passing false resumes layout without running a layout pass. InitializeComponent calls
        /// PerformLayout itself right afterwards.
        /// </summary>
        internal static void ResumeLayoutWith(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// This expects a string. A null value throws NullReferenceException when Trim is called.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }
    }
}
