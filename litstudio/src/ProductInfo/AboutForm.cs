/*
 * An about dialog that shows the running product version, a website link and two hidden ways to
 * open another copy of itself. The constructor runs a static initializer, builds every control,
 * then replaces the version label's text with Application.ProductVersion. InitializeComponent sets
 * layout partly by direct property assignment and partly through the static wrappers below, each
 * of which casts an object argument to a control type and sets one property. Control names and
 * captions are fetched from StringResources.StringTable by integer id. Double-clicking the
 * description reveals a hidden link, and enough logo double-clicks open a nested dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ProductInfo
{
  internal class AboutForm : Form
  {
    /// <summary>
    /// Starts at 3 and drops by one per logo double-click, so the third double-click (3→2→1→0)
    /// opens a nested form. It is never reset, so every later double-click opens another one.
    /// </summary>
    private int clickCountdown;
    private IContainer components;
    private Label lblNameCaption;
    private Label lblCaption2;
    private Label lblValue2;
    private Label lblVersionCaption;
    private Label lblDescription;
    private Label lblVersion;
    private Button btnClose;
    private LinkLabel lnkHidden;
    private Label lblLinkCaption;
    private LinkLabel lnkWebsite;
    private PictureBox picLogo;
    private Label lblFooter;

    public AboutForm()
    {
      // Runs before InitializeComponent, so it has run before any control is created or any string
      // id is looked up.
      AboutForm.RunBootstrap();
      this.clickCountdown = 3;
      this.InitializeComponent();
      // Must follow InitializeComponent. Before that, lblVersion is null and the cast assignment
      // would throw.
      AboutForm.SetControlText(this.lblVersion, Application.ProductVersion);
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void lnkHidden_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The nested dialog is modal and has its own countdown and its own hidden link.
      new AboutForm().ShowDialog();
    }

    private void lblDescription_DoubleClick(object sender, EventArgs e)
    {
      // This is the only place the hidden link is made visible. InitializeComponent creates it
      // with Visible set to false.
      this.lnkHidden.Visible = true;
    }

    private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Launches whatever text the link displays, so changing that string changes what is started.
      Process.Start(this.lnkWebsite.Text);
    }

    private void picLogo_DoubleClick(object sender, EventArgs e)
    {
      --this.clickCountdown;
      if (this.clickCountdown <= 0)
        new AboutForm().ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        AboutForm.DisposeObject(this.components);
      base.Dispose(disposing);
    }

    /// <summary>
    /// The picLogo BeginInit/EndInit pair and the SuspendLayout/ResumeLayout pair bracket all
    /// property setup. The resource manager keyed to this type supplies the logo image.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(AboutForm.ResolveType(typeof (AboutForm).TypeHandle));
      this.lblNameCaption = new Label();
      this.lblCaption2 = new Label();
      this.lblValue2 = new Label();
      this.lblVersionCaption = new Label();
      this.lblDescription = new Label();
      this.lblVersion = new Label();
      this.btnClose = new Button();
      this.lnkHidden = new LinkLabel();
      this.lblLinkCaption = new Label();
      this.lnkWebsite = new LinkLabel();
      this.picLogo = new PictureBox();
      this.lblFooter = new Label();
      ((ISupportInitialize) this.picLogo).BeginInit();
      this.SuspendLayout();
      this.lblNameCaption.AutoSize = true;
      this.lblNameCaption.Location = new Point(21, 20);
      this.lblNameCaption.Name = StringResources.StringTable.GetString(0);
      AboutForm.SetControlSize(this.lblNameCaption, new Size(41, 12));
      this.lblNameCaption.TabIndex = 0;
      this.lblNameCaption.Text = StringResources.StringTable.GetString(7730);
      this.lblCaption2.AutoSize = true;
      this.lblCaption2.Location = new Point(21, 110);
      this.lblCaption2.Name = (string) AboutForm.LookupText(296);
      AboutForm.SetControlSize(this.lblCaption2, new Size(41, 12));
      this.lblCaption2.TabIndex = 0;
      this.lblCaption2.Text = StringResources.StringTable.GetString(7740);
      this.lblValue2.AutoSize = true;
      AboutForm.SetControlLocation(this.lblValue2, new Point(68, 110));
      AboutForm.SetControlName(this.lblValue2, StringResources.StringTable.GetString(866));
      this.lblValue2.Size = new Size(77, 12);
      AboutForm.SetTabIndex(this.lblValue2, 0);
      this.lblValue2.Text = StringResources.StringTable.GetString(7750);
      this.lblVersionCaption.AutoSize = true;
      this.lblVersionCaption.Location = new Point(21, 168);
      this.lblVersionCaption.Name = (string) AboutForm.LookupText(894);
      this.lblVersionCaption.Size = new Size(41, 12);
      this.lblVersionCaption.TabIndex = 0;
      this.lblVersionCaption.Text = (string) AboutForm.LookupText(7776);
      this.lblDescription.Location = new Point(68, 20);
      this.lblDescription.Name = (string) AboutForm.LookupText(7786);
      AboutForm.SetControlSize(this.lblDescription, new Size(320, 89));
      AboutForm.SetTabIndex(this.lblDescription, 0);
      this.lblDescription.Text = (string) AboutForm.LookupText(7800);
      this.lblDescription.DoubleClick += new EventHandler(this.lblDescription_DoubleClick);
      AboutForm.SetAutoSize(this.lblVersion, true);
      this.lblVersion.Location = new Point(72, 168);
      this.lblVersion.Name = StringResources.StringTable.GetString(8090);
      AboutForm.SetControlSize(this.lblVersion, new Size(23, 12));
      this.lblVersion.TabIndex = 0;
      this.lblVersion.Text = StringResources.StringTable.GetString(8104);
      this.btnClose.AccessibleDescription = "";
      this.btnClose.Location = new Point(123, 274);
      this.btnClose.Name = (string) AboutForm.LookupText(8114);
      AboutForm.SetControlSize(this.btnClose, new Size(75, 23));
      AboutForm.SetTabIndex(this.btnClose, 1);
      this.btnClose.Text = StringResources.StringTable.GetString(8134);
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      AboutForm.SetAutoSize(this.lnkHidden, true);
      this.lnkHidden.Location = new Point(172, 369);
      this.lnkHidden.Name = StringResources.StringTable.GetString(8142);
      this.lnkHidden.Size = new Size(65, 12);
      this.lnkHidden.TabIndex = 2;
      this.lnkHidden.TabStop = true;
      this.lnkHidden.Text = (string) AboutForm.LookupText(8156);
      this.lnkHidden.Visible = false;
      this.lnkHidden.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkHidden_LinkClicked);
      this.lblLinkCaption.AutoSize = true;
      AboutForm.SetControlLocation(this.lblLinkCaption, new Point(21, 138));
      this.lblLinkCaption.Name = StringResources.StringTable.GetString(850);
      this.lblLinkCaption.Size = new Size(41, 12);
      this.lblLinkCaption.TabIndex = 0;
      this.lblLinkCaption.Text = StringResources.StringTable.GetString(8170);
      this.lnkWebsite.AutoSize = true;
      AboutForm.SetControlLocation(this.lnkWebsite, new Point(69, 138));
      AboutForm.SetControlName(this.lnkWebsite, AboutForm.LookupText(8180));
      this.lnkWebsite.Size = new Size(89, 12);
      this.lnkWebsite.TabIndex = 3;
      AboutForm.SetLinkTabStop(this.lnkWebsite, true);
      this.lnkWebsite.Text = StringResources.StringTable.GetString(8198);
      this.lnkWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
      AboutForm.SetImage(this.picLogo, (Image) resources.GetObject(StringResources.StringTable.GetString(8230)));
      this.picLogo.Location = new Point(253, 93);
      AboutForm.SetControlName(this.picLogo, StringResources.StringTable.GetString(8262));
      AboutForm.SetControlSize(this.picLogo, new Size(125, 125));
      this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
      AboutForm.SetImageBoxTabIndex(this.picLogo, 4);
      this.picLogo.TabStop = false;
      this.picLogo.DoubleClick += new EventHandler(this.picLogo_DoubleClick);
      AboutForm.SetAutoSize(this.lblFooter, true);
      this.lblFooter.Location = new Point(21, 197);
      this.lblFooter.Name = (string) AboutForm.LookupText(7176);
      this.lblFooter.Size = new Size(197, 12);
      this.lblFooter.TabIndex = 0;
      this.lblFooter.Text = StringResources.StringTable.GetString(8282);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      AboutForm.SetAutoScaleMode(this, AutoScaleMode.Font);
      AboutForm.SetClientSize(this, new Size(401, 238));
      this.Controls.Add(this.picLogo);
      AboutForm.AddControl(this.Controls, this.lnkWebsite);
      ((Control.ControlCollection) AboutForm.GetControls(this)).Add(this.lnkHidden);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.lblVersion);
      this.Controls.Add(this.lblFooter);
      this.Controls.Add(this.lblVersionCaption);
      this.Controls.Add(this.lblValue2);
      AboutForm.AddControl(AboutForm.GetControls(this), this.lblLinkCaption);
      this.Controls.Add(this.lblCaption2);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.lblNameCaption);
      this.MaximizeBox = false;
      AboutForm.SetMinimizeBox(this, false);
      this.Name = StringResources.StringTable.GetString(8320);
      this.ShowIcon = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = StringResources.StringTable.GetString(8340);
      ((ISupportInitialize) this.picLogo).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    internal static void RunBootstrap()
    {
      Support.StaticHelpers.Initialize();
    }

    /// <summary>
    /// These wrappers throw InvalidCastException if given an object of the wrong control type.
    /// </summary>
    internal static void SetControlText(object control, object text)
    {
      ((Control) control).Text = (string) text;
    }

    internal static void DisposeObject(object target)
    {
      ((IDisposable) target).Dispose();
    }

    internal static Type ResolveType(RuntimeTypeHandle handle)
    {
      return Type.GetTypeFromHandle(handle);
    }

    internal static void SetControlSize(object control, Size size)
    {
      ((Control) control).Size = size;
    }

    /// <summary>
    /// Returns the looked-up string typed as object, so callers cast it back or pass it to wrappers
    /// that cast.
    /// </summary>
    internal static object LookupText(int id)
    {
      return StringResources.StringTable.GetString(id);
    }

    internal static void SetControlLocation(object control, Point location)
    {
      ((Control) control).Location = location;
    }

    internal static void SetControlName(object control, object name)
    {
      ((Control) control).Name = (string) name;
    }

    internal static void SetTabIndex(object control, int tabIndex)
    {
      ((Control) control).TabIndex = tabIndex;
    }

    internal static void SetAutoSize(object control, bool autoSize)
    {
      ((Control) control).AutoSize = autoSize;
    }

    internal static void SetLinkTabStop(object linkLabel, bool tabStop)
    {
      ((LinkLabel) linkLabel).TabStop = tabStop;
    }

    internal static void SetImage(object pictureBox, object image)
    {
      ((PictureBox) pictureBox).Image = (Image) image;
    }

    internal static void SetImageBoxTabIndex(object pictureBox, int tabIndex)
    {
      ((PictureBox) pictureBox).TabIndex = tabIndex;
    }

    internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
    {
      ((ContainerControl) control).AutoScaleMode = mode;
    }

    internal static void SetClientSize(object form, Size size)
    {
      ((Form) form).ClientSize = size;
    }

    internal static void AddControl(object controls, object control)
    {
      ((Control.ControlCollection) controls).Add((Control) control);
    }

    internal static object GetControls(object control)
    {
      return ((Control) control).Controls;
    }

    internal static void SetMinimizeBox(object form, bool value)
    {
      ((Form) form).MinimizeBox = value;
    }
  }
}
