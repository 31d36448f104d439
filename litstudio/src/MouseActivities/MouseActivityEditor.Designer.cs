namespace MouseActivities {
    partial class MouseActivityEditor {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rbWindowCoord = new System.Windows.Forms.RadioButton();
            this.rbTextLocate = new System.Windows.Forms.RadioButton();
            this.lblHotKey = new System.Windows.Forms.Label();
            this.lblSelectWindow = new System.Windows.Forms.Label();
            this.tbPosX = new System.Windows.Forms.TextBox();
            this.tbPosY = new System.Windows.Forms.TextBox();
            this.ivnPosY = new litsdk.InsertVarName();
            this.ivnPosX = new litsdk.InsertVarName();
            this.cbHotKey = new System.Windows.Forms.ComboBox();
            this.rbMoveClick = new System.Windows.Forms.RadioButton();
            this.tbTextInput = new System.Windows.Forms.TextBox();
            this.ivnTextInput = new litsdk.InsertVarName();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI
            // 
            this.scActivityUI.Panel1.Controls.Add(this.ivnTextInput);
            this.scActivityUI.Panel1.Controls.Add(this.tbTextInput);
            this.scActivityUI.Panel1.Controls.Add(this.cbHotKey);
            this.scActivityUI.Panel1.Controls.Add(this.ivnPosX);
            this.scActivityUI.Panel1.Controls.Add(this.ivnPosY);
            this.scActivityUI.Panel1.Controls.Add(this.tbPosY);
            this.scActivityUI.Panel1.Controls.Add(this.tbPosX);
            this.scActivityUI.Panel1.Controls.Add(this.rbMoveClick);
            this.scActivityUI.Panel1.Controls.Add(this.rbTextLocate);
            this.scActivityUI.Panel1.Controls.Add(this.rbWindowCoord);
            this.scActivityUI.Panel1.Controls.Add(this.lblSelectWindow);
            this.scActivityUI.Panel1.Controls.Add(this.lblHotKey);
            // 
            // rbWindowCoord
            // 
            this.rbWindowCoord.AutoSize = true;
            this.rbWindowCoord.Location = new System.Drawing.Point(23, 22);
            this.rbWindowCoord.Name = "radioButton2";
            this.rbWindowCoord.Size = new System.Drawing.Size(71, 16);
            this.rbWindowCoord.TabIndex = 20;
            this.rbWindowCoord.TabStop = true;
            this.rbWindowCoord.Text = "通过坐标获取鼠标";
            this.rbWindowCoord.UseVisualStyleBackColor = true;
            // 
            // rbTextLocate
            // 
            this.rbTextLocate.AutoSize = true;
            this.rbTextLocate.Location = new System.Drawing.Point(23, 65);
            this.rbTextLocate.Name = global::StringResources.StringTable.iJJv37ax8o(31078);
            this.rbTextLocate.Size = new System.Drawing.Size(83, 16);
            this.rbTextLocate.TabIndex = 20;
            this.rbTextLocate.TabStop = true;
            this.rbTextLocate.Text = "使用中文字符串匹配";
            this.rbTextLocate.UseVisualStyleBackColor = true;
            // 
            // lblHotKey
            // 
            this.lblHotKey.AutoSize = true;
            this.lblHotKey.Location = new System.Drawing.Point(117, 27);
            this.lblHotKey.Name = "label5";
            this.lblHotKey.Size = new System.Drawing.Size(35, 12);
            this.lblHotKey.TabIndex = 0;
            this.lblHotKey.Text = "热键";
            // 
            // lblSelectWindow
            // 
            this.lblSelectWindow.AutoSize = true;
            this.lblSelectWindow.Location = new System.Drawing.Point(311, 27);
            this.lblSelectWindow.Name = global::StringResources.StringTable.iJJv37ax8o(894);
            this.lblSelectWindow.Size = new System.Drawing.Size(35, 12);
            this.lblSelectWindow.TabIndex = 0;
            this.lblSelectWindow.Text = "选择窗口";
            // 
            // tbPosX
            // 
            this.tbPosX.Location = new System.Drawing.Point(158, 22);
            this.tbPosX.Name = global::StringResources.StringTable.iJJv37ax8o(31132);
            this.tbPosX.Size = new System.Drawing.Size(100, 21);
            this.tbPosX.TabIndex = 24;
            // 
            // tbPosY
            // 
            this.tbPosY.Location = new System.Drawing.Point(352, 23);
            this.tbPosY.Name = "tbLocY";
            this.tbPosY.Size = new System.Drawing.Size(100, 21);
            this.tbPosY.TabIndex = 25;
            // 
            // ivnPosY
            // 
            this.ivnPosY.Location = new System.Drawing.Point(459, 25);
            this.ivnPosY.Name = global::StringResources.StringTable.iJJv37ax8o(31164);
            this.ivnPosY.Size = new System.Drawing.Size(16, 16);
            this.ivnPosY.TabIndex = 26;
            // 
            // ivnPosX
            // 
            this.ivnPosX.Location = new System.Drawing.Point(264, 23);
            this.ivnPosX.Name = global::StringResources.StringTable.iJJv37ax8o(31180);
            this.ivnPosX.Size = new System.Drawing.Size(16, 16);
            this.ivnPosX.TabIndex = 26;
            // 
            // cbHotKey
            // 
            this.cbHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHotKey.FormattingEnabled = true;
            this.cbHotKey.Items.AddRange(new object[] {
                global::StringResources.StringTable.iJJv37ax8o(31196),
                global::StringResources.StringTable.iJJv37ax8o(31210),
                global::StringResources.StringTable.iJJv37ax8o(31220),
                global::StringResources.StringTable.iJJv37ax8o(31232),
                global::StringResources.StringTable.iJJv37ax8o(31244),
                global::StringResources.StringTable.iJJv37ax8o(31252),
                global::StringResources.StringTable.iJJv37ax8o(31266),
                global::StringResources.StringTable.iJJv37ax8o(31278),
                global::StringResources.StringTable.iJJv37ax8o(31290),
                global::StringResources.StringTable.iJJv37ax8o(31304),
                global::StringResources.StringTable.iJJv37ax8o(31314),
                global::StringResources.StringTable.iJJv37ax8o(31328),
                global::StringResources.StringTable.iJJv37ax8o(31338),
                global::StringResources.StringTable.iJJv37ax8o(31350),
                global::StringResources.StringTable.iJJv37ax8o(17340),
                global::StringResources.StringTable.iJJv37ax8o(31366),
                global::StringResources.StringTable.iJJv37ax8o(31380),
                global::StringResources.StringTable.iJJv37ax8o(31388),
                global::StringResources.StringTable.iJJv37ax8o(31396),
                global::StringResources.StringTable.iJJv37ax8o(31404),
                global::StringResources.StringTable.iJJv37ax8o(31412),
                global::StringResources.StringTable.iJJv37ax8o(31420),
                global::StringResources.StringTable.iJJv37ax8o(31428),
                global::StringResources.StringTable.iJJv37ax8o(31436),
                global::StringResources.StringTable.iJJv37ax8o(31444),
                global::StringResources.StringTable.iJJv37ax8o(31452),
                global::StringResources.StringTable.iJJv37ax8o(31462),
                global::StringResources.StringTable.iJJv37ax8o(31472)});
            this.cbHotKey.Location = new System.Drawing.Point(119, 65);
            this.cbHotKey.Name = "comboBox1";
            this.cbHotKey.Size = new System.Drawing.Size(121, 20);
            this.cbHotKey.TabIndex = 27;
            // 
            // rbMoveClick
            // 
            this.rbMoveClick.AutoSize = true;
            this.rbMoveClick.Location = new System.Drawing.Point(23, 112);
            this.rbMoveClick.Name = "radioButton1";
            this.rbMoveClick.Size = new System.Drawing.Size(71, 16);
            this.rbMoveClick.TabIndex = 20;
            this.rbMoveClick.TabStop = true;
            this.rbMoveClick.Text = "指定坐标";
            this.rbMoveClick.UseVisualStyleBackColor = true;
            // 
            // tbTextInput
            // 
            this.tbTextInput.Location = new System.Drawing.Point(119, 111);
            this.tbTextInput.Multiline = true;
            this.tbTextInput.Name = "tbActivityName";
            this.tbTextInput.Size = new System.Drawing.Size(384, 70);
            this.tbTextInput.TabIndex = 28;
            // 
            // ivnTextInput
            // 
            this.ivnTextInput.Location = new System.Drawing.Point(516, 113);
            this.ivnTextInput.Name = "ivnCoord";
            this.ivnTextInput.Size = new System.Drawing.Size(16, 16);
            this.ivnTextInput.TabIndex = 29;
            // 
            // MouseActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = global::StringResources.StringTable.iJJv37ax8o(31592);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private global::System.Windows.Forms.RadioButton rbWindowCoord;
        private global::System.Windows.Forms.TextBox tbTextInput;
        private global::System.Windows.Forms.ComboBox cbHotKey;
        private global::litsdk.InsertVarName ivnPosX;
        private global::litsdk.InsertVarName ivnPosY;
        private global::System.Windows.Forms.TextBox tbPosY;
        private global::System.Windows.Forms.TextBox tbPosX;
        private global::System.Windows.Forms.RadioButton rbMoveClick;
        private global::System.Windows.Forms.RadioButton rbTextLocate;
        private global::System.Windows.Forms.Label lblSelectWindow;
        private global::System.Windows.Forms.Label lblHotKey;
        private global::litsdk.InsertVarName ivnTextInput;
    }
}
