namespace ActivityShowForms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static StringResources.StringTable;

    partial class ActivityShowForm
    {
        IContainer components = null;

        private void InitializeComponent()
        {
            lblShow = new System.Windows.Forms.Label();
            rbShow = new System.Windows.Forms.RadioButton();
            rbHide = new System.Windows.Forms.RadioButton();
            lblHint = new System.Windows.Forms.Label();

            {
                var control = scActivityUI;
                ((ISupportInitialize)control).BeginInit();
                control.Panel1.SuspendLayout();
                control.Panel2.SuspendLayout();
                control.SuspendLayout();
                this.SuspendLayout();
                control.Panel1.Controls.Add(rbHide);
                control.Panel1.Controls.Add(rbShow);
                control.Panel1.Controls.Add(lblHint);
                control.Panel1.Controls.Add(lblShow);
            }

            {
                var control = lblShow;
                control.AutoSize = true;
                control.Location = new System.Drawing.Point(22, 18);
                control.Name = iJJv37ax8o(296);
                control.Size = new System.Drawing.Size(53, 12);
                control.TabIndex = 0;
                control.Text = iJJv37ax8o(29444);
            }

            {
                var control = rbShow;
                control.AutoSize = true;
                control.Location = new System.Drawing.Point(82, 16);
                control.Name = iJJv37ax8o(29456);
                control.Size = new System.Drawing.Size(47, 16);
                control.TabIndex = 1;
                control.TabStop = true;
                control.Text = iJJv37ax8o(29472);
                control.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                control.UseVisualStyleBackColor = true;
            }

            {
                var control = rbHide;
                control.AutoSize = true;
                control.Location = new System.Drawing.Point(145, 16);
                control.Name = iJJv37ax8o(29480);
                control.Size = new System.Drawing.Size(47, 16);
                control.TabIndex = 1;
                control.TabStop = true;
                control.Text = iJJv37ax8o(29496);
                control.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                control.UseVisualStyleBackColor = true;
            }

            {
                var control = lblHint;
                control.ForeColor = System.Drawing.Color.Green;
                control.Location = new System.Drawing.Point(22, 203);
                control.Name = iJJv37ax8o(866);
                control.Size = new System.Drawing.Size(549, 26);
                control.TabIndex = 0;
                control.Text = iJJv37ax8o(29504);
            }

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = iJJv37ax8o(29648);

            {
                var control = scActivityUI;
                control.Panel1.ResumeLayout(false);
                control.Panel1.PerformLayout();
                control.Panel2.ResumeLayout(false);
                control.Panel2.PerformLayout();
                ((ISupportInitialize)control).EndInit();
                control.ResumeLayout(false);
            }

            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.RadioButton rbHide;
        private System.Windows.Forms.RadioButton rbShow;
        private System.Windows.Forms.Label lblHint;
    }
}
