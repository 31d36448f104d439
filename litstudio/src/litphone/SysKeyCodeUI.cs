using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using litsdk;

namespace litphone
{
    public class SysKeyCodeUI : ILitUI
    {
        private SysKeyCode activity = null;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.RadioButton rbMouse;
        private System.Windows.Forms.RadioButton rbKey;
        private System.Windows.Forms.RadioButton rbOther;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ComboBox cbDeviceConfig;
        private System.Windows.Forms.Label Label3;

        public SysKeyCodeUI()
        {
            InitializeComponent();

            this.SaveActivity = Save;

            PhoneLoad.SetComboBox(cbDeviceConfig);
        }

        public override String ActivityType
        {
            get
            {
                return "SYS_KEYCODE";
            }
        }

        public override void SetActivity(Activity activity)
        {
            this.activity = activity as SysKeyCode;
            tbActivityName.Text = this.activity.Name;

            switch (this.activity.KeyCode)
            {
                case KeyCodeType.Key:
                    rbKey.Checked = true;
                    break;
                case KeyCodeType.Mouse:
                    rbMouse.Checked = true;
                    break;
                case KeyCodeType.HistoryBack:
                    rbOther.Checked = true;
                    break;
                default:
                    break;
            }

            cbDeviceConfig.Text = this.activity.PhoneConfigName;
        }

        private void Save()
        {
            this.activity.Name = tbActivityName.Text;
           
            if (rbMouse.Checked)
            {
                this.activity.KeyCode = KeyCodeType.Mouse;
            }
            else if(rbKey.Checked)
            {
                this.activity.KeyCode = KeyCodeType.Key;
            }
            else if (rbOther.Checked)
            {
                this.activity.KeyCode = KeyCodeType.HistoryBack;
            }

            this.activity.PhoneConfigName = cbDeviceConfig.Text.Trim();
        }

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
            this.Label2 = new System.Windows.Forms.Label();
            this.rbKey = new System.Windows.Forms.RadioButton();
            this.rbMouse = new System.Windows.Forms.RadioButton();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.Label1 = new System.Windows.Forms.Label();
            this.cbDeviceConfig = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.Label1);
            this.scActivityUI.Panel1.Controls.Add(this.cbDeviceConfig);
            this.scActivityUI.Panel1.Controls.Add(this.Label3);
            this.scActivityUI.Panel1.Controls.Add(this.rbOther);
            this.scActivityUI.Panel1.Controls.Add(this.rbMouse);
            this.scActivityUI.Panel1.Controls.Add(this.rbKey);
            this.scActivityUI.Panel1.Controls.Add(this.Label2);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(29, 60);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(53, 12);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "类型";
            // 
            // rbKey
            // 
            this.rbKey.AutoSize = true;
            this.rbKey.Location = new System.Drawing.Point(90, 60);
            this.rbKey.Name = "rbKey";
            this.rbKey.Size = new System.Drawing.Size(95, 16);
            this.rbKey.TabIndex = 1;
            this.rbKey.TabStop = true;
            this.rbKey.Text = "键盘手臂返回";
            this.rbKey.UseVisualStyleBackColor = true;
            // 
            // rbMouse
            // 
            this.rbMouse.AutoSize = true;
            this.rbMouse.Location = new System.Drawing.Point(206, 61);
            this.rbMouse.Name = "rbMouse";
            this.rbMouse.Size = new System.Drawing.Size(95, 16);
            this.rbMouse.TabIndex = 1;
            this.rbMouse.TabStop = true;
            this.rbMouse.Text = "鼠标手臂返回";
            this.rbMouse.UseVisualStyleBackColor = true;
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Location = new System.Drawing.Point(317, 61);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(95, 16);
            this.rbOther.TabIndex = 1;
            this.rbOther.TabStop = true;
            this.rbOther.Text = "返回/Back";
            this.rbOther.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.ForeColor = System.Drawing.Color.Green;
            this.Label1.Location = new System.Drawing.Point(276, 24);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(221, 12);
            this.Label1.TabIndex = 42;
            this.Label1.Text = "Tips:在具体按钮界面使用此指令可返回到此界面";
            // 
            // cbDeviceConfig
            // 
            this.cbDeviceConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceConfig.FormattingEnabled = true;
            this.cbDeviceConfig.Location = new System.Drawing.Point(90, 20);
            this.cbDeviceConfig.Name = "cbDeviceConfig";
            this.cbDeviceConfig.Size = new System.Drawing.Size(180, 20);
            this.cbDeviceConfig.TabIndex = 41;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(27, 24);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(53, 12);
            this.Label3.TabIndex = 40;
            this.Label3.Text = "设备选择";
            // 
            // SysKeyCodeUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SysKeyCodeUI";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
