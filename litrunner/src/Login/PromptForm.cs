namespace Login
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// A dialog that prompts for a single entry.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    internal class PromptForm : Form
{
    /// <summary>
    /// The settings file path
    /// </summary>
    private static string settingsFilePath;

    /// <summary>
    /// The components
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The tip label
    /// </summary>
    private System.Windows.Forms.Label lbl_tip;

    /// <summary>
    /// The entry text box
    /// </summary>
    private System.Windows.Forms.TextBox txt_pw;

    /// <summary>
    /// The OK button
    /// </summary>
    private System.Windows.Forms.Button btn_ok;

    /// <summary>
    /// Initializes a new instance of the <see cref="PromptForm"/> class.
    /// </summary>
    public PromptForm()
    {
        // Runs before any other setup so the controls exist before the caller shows the dialog.
        this.InitializeComponent();
    }

    /// <summary>
    /// Determines whether the settings file exists.
    /// </summary>
    /// <returns>System.Boolean.</returns>
    public static bool SettingsFileExists()
    {
        // The static constructor sets the path before this can run. File.Exists returns false
        // rather than throwing when the path is invalid or the file is unreadable.
        return File.Exists(settingsFilePath);
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form" /> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never creates this container, so it can stay null.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the component.
    /// </summary>
    private void InitializeComponent()
    {
        this.lbl_tip = new System.Windows.Forms.Label();
        this.txt_pw = new System.Windows.Forms.TextBox();
        this.btn_ok = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lbl_tip
        // 
        this.lbl_tip.AutoSize = true;
        this.lbl_tip.Location = new System.Drawing.Point(52, 50);
        this.lbl_tip.Name = Strings.StringTable.KW522t4fIA(238);
        this.lbl_tip.Size = new System.Drawing.Size(41, 12);
        this.lbl_tip.TabIndex = 0;
        this.lbl_tip.Text = Strings.StringTable.KW522t4fIA(8782);
        // 
        // txt_pw
        // 
        this.txt_pw.Location = new System.Drawing.Point(99, 47);
        this.txt_pw.Name = Strings.StringTable.KW522t4fIA(8792);
        this.txt_pw.Size = new System.Drawing.Size(173, 21);
        this.txt_pw.TabIndex = 1;
        // 
        // btn_ok
        // 
        this.btn_ok.Location = new System.Drawing.Point(135, 98);
        this.btn_ok.Name = Strings.StringTable.KW522t4fIA(8812);
        this.btn_ok.Size = new System.Drawing.Size(75, 23);
        this.btn_ok.TabIndex = 2;
        this.btn_ok.Text = Strings.StringTable.KW522t4fIA(3644);
        this.btn_ok.UseVisualStyleBackColor = true;

        // 
        // PromptForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(320, 157);
        this.Controls.Add(this.btn_ok);
        this.Controls.Add(this.txt_pw);
        this.Controls.Add(this.lbl_tip);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = Strings.StringTable.KW522t4fIA(8830);
        this.Text = Strings.StringTable.KW522t4fIA(3644);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

        /// <summary>
        /// Initializes static members of the <see cref="PromptForm"/> class.
        /// </summary>
        static PromptForm()
    {
        // Plain concatenation relies on BaseDirectory already ending in a directory separator.
        settingsFilePath = AppDomain.CurrentDomain.BaseDirectory + Strings.StringTable.KW522t4fIA(8854);
    }

    }
}
