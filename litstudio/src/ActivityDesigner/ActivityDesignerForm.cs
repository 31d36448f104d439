/*
 * Lays out the designer window's panes, menus, toolbar and tray icon, and wires their events.
 */
namespace ActivityDesigner
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Windows.Forms;

    internal partial class ActivityDesignerForm : Form, IMessageFilter
    {
        /// <summary>
        /// Layout stays suspended while controls are configured, then one layout pass runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources =
                new global::System.ComponentModel.ComponentResourceManager(typeof(ActivityDesignerForm));
            mainSplitContainer = new global::System.Windows.Forms.SplitContainer();
            leftPanel = new global::System.Windows.Forms.Panel();
            rightSplitContainer = new global::System.Windows.Forms.SplitContainer();
            designPanel = new global::System.Windows.Forms.Panel();
            outputTextBox = new global::System.Windows.Forms.TextBox();
            menuStrip = new global::System.Windows.Forms.MenuStrip();
            fileMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            fileMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            openMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            saveMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            fileMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            fileSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            fileMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            fileSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            fileMenuItem6 = new global::System.Windows.Forms.ToolStripMenuItem();
            fileMenuItem7 = new global::System.Windows.Forms.ToolStripMenuItem();
            fileSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            fileMenuItem8 = new global::System.Windows.Forms.ToolStripMenuItem();
            fileMenuItem9 = new global::System.Windows.Forms.ToolStripMenuItem();
            secondMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            secondMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            secondMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            secondMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            secondSeparator = new global::System.Windows.Forms.ToolStripSeparator();
            secondMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            secondMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdSeparator = new global::System.Windows.Forms.ToolStripSeparator();
            thirdSubMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdSubMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdSubMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            thirdSubMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            fourthMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            fourthMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            fourthMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            fourthMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            fourthMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            fifthMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            fifthMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            fifthSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            fifthMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            fifthSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            fifthMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            fifthSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            fifthMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthMenu = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthMenuItem3 = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            sixthMenuItem4 = new global::System.Windows.Forms.ToolStripMenuItem();
            sixthSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            sixthMenuItem5 = new global::System.Windows.Forms.ToolStripMenuItem();
            statusStrip = new global::System.Windows.Forms.StatusStrip();
            toolStrip = new global::System.Windows.Forms.ToolStrip();
            firstToolButton = new global::System.Windows.Forms.ToolStripButton();
            openToolButton = new global::System.Windows.Forms.ToolStripButton();
            saveToolButton = new global::System.Windows.Forms.ToolStripButton();
            toolSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            runToolButton = new global::System.Windows.Forms.ToolStripButton();
            pauseToolButton = new global::System.Windows.Forms.ToolStripButton();
            stopToolButton = new global::System.Windows.Forms.ToolStripButton();
            toolSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            variablesToolButton = new global::System.Windows.Forms.ToolStripButton();
            eighthToolButton = new global::System.Windows.Forms.ToolStripButton();
            ninthToolButton = new global::System.Windows.Forms.ToolStripButton();
            notifyIcon = new global::System.Windows.Forms.NotifyIcon(components);
            trayContextMenu = new global::System.Windows.Forms.ContextMenuStrip(components);
            trayMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            traySeparator = new global::System.Windows.Forms.ToolStripSeparator();
            trayMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            timer = new global::System.Windows.Forms.Timer(components);
            ((global::System.ComponentModel.ISupportInitialize)mainSplitContainer).BeginInit();
            mainSplitContainer.Panel1.SuspendLayout();
            mainSplitContainer.Panel2.SuspendLayout();
            mainSplitContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)rightSplitContainer).BeginInit();
            rightSplitContainer.Panel1.SuspendLayout();
            rightSplitContainer.Panel2.SuspendLayout();
            rightSplitContainer.SuspendLayout();
            menuStrip.SuspendLayout();
            toolStrip.SuspendLayout();
            trayContextMenu.SuspendLayout();
            this.SuspendLayout();

            mainSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            mainSplitContainer.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel1;
            mainSplitContainer.Location = new global::System.Drawing.Point(0, 50);
            mainSplitContainer.Name = StringResources.StringTable.Get(14034);
            mainSplitContainer.Panel1.Controls.Add(leftPanel);
            mainSplitContainer.Panel2.Controls.Add(rightSplitContainer);
            mainSplitContainer.Size = new global::System.Drawing.Size(807, 503);
            mainSplitContainer.SplitterDistance = 199;
            mainSplitContainer.TabIndex = 5;

            leftPanel.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            leftPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            leftPanel.Location = new global::System.Drawing.Point(0, 0);
            leftPanel.Name = StringResources.StringTable.Get(9778);
            leftPanel.Size = new global::System.Drawing.Size(199, 503);
            leftPanel.TabIndex = 1;

            rightSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            rightSplitContainer.Location = new global::System.Drawing.Point(0, 0);
            rightSplitContainer.Name = StringResources.StringTable.Get(14050);
            rightSplitContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            rightSplitContainer.Panel1.Controls.Add(designPanel);
            rightSplitContainer.Panel2.Controls.Add(outputTextBox);
            rightSplitContainer.Panel2MinSize = 0;
            rightSplitContainer.Size = new global::System.Drawing.Size(604, 503);
            rightSplitContainer.SplitterDistance = 448;
            rightSplitContainer.TabIndex = 2;

            designPanel.AutoScroll = true;
            designPanel.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            designPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            designPanel.Location = new global::System.Drawing.Point(0, 0);
            designPanel.Name = GetText(14068);
            designPanel.Size = new global::System.Drawing.Size(604, 448);
            designPanel.TabIndex = 1;

            outputTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            outputTextBox.Location = new global::System.Drawing.Point(0, 0);
            outputTextBox.Multiline = true;
            outputTextBox.Name = StringResources.StringTable.Get(14090);
            outputTextBox.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
            outputTextBox.Size = new global::System.Drawing.Size(604, 51);
            outputTextBox.TabIndex = 0;

            menuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                fileMenu, secondMenu, thirdMenu, fourthMenu, fifthMenu, sixthMenu,
            });
            menuStrip.Location = new global::System.Drawing.Point(0, 0);
            menuStrip.Name = StringResources.StringTable.Get(14104);
            menuStrip.Size = new global::System.Drawing.Size(807, 25);
            menuStrip.TabIndex = 8;
            menuStrip.Text = StringResources.StringTable.Get(14120);

            fileMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                fileMenuItem1, openMenuItem, saveMenuItem, fileMenuItem4, fileSeparator1, fileMenuItem5,
                fileSeparator2, fileMenuItem6, fileMenuItem7, fileSeparator3, fileMenuItem8, fileMenuItem9,
            });
            fileMenu.Name = StringResources.StringTable.Get(14144);
            fileMenu.Size = new global::System.Drawing.Size(58, 21);
            fileMenu.Text = StringResources.StringTable.Get(14164);
            fileMenu.Click += new global::System.EventHandler(FileMenu_Click);

            fileMenuItem1.Name = StringResources.StringTable.Get(14180);
            fileMenuItem1.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem1.Text = GetText(14198);
            fileMenuItem1.Click += new global::System.EventHandler(FileMenuItem1_Click);

            openMenuItem.Name = StringResources.StringTable.Get(14214);
            openMenuItem.Size = new global::System.Drawing.Size(177, 22);
            openMenuItem.Text = StringResources.StringTable.Get(14234);
            openMenuItem.Click += new global::System.EventHandler(OpenMenuItem_Click);

            saveMenuItem.Name = StringResources.StringTable.Get(14250);
            saveMenuItem.Size = new global::System.Drawing.Size(177, 22);
            saveMenuItem.Text = StringResources.StringTable.Get(14270);
            saveMenuItem.Click += new global::System.EventHandler(SaveMenuItem_Click);

            fileMenuItem4.Name = GetText(14286);
            fileMenuItem4.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem4.Text = StringResources.StringTable.Get(14310);
            fileMenuItem4.Click += new global::System.EventHandler(FileMenuItem4_Click);

            fileSeparator1.Name = StringResources.StringTable.Get(10658);
            fileSeparator1.Size = new global::System.Drawing.Size(174, 6);

            fileMenuItem5.Name = StringResources.StringTable.Get(14334);
            fileMenuItem5.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem5.Text = StringResources.StringTable.Get(14376);

            fileSeparator2.Name = StringResources.StringTable.Get(14402);
            fileSeparator2.Size = new global::System.Drawing.Size(174, 6);

            fileMenuItem6.Name = GetText(14442);
            fileMenuItem6.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem6.Text = StringResources.StringTable.Get(14472);
            fileMenuItem6.Click += new global::System.EventHandler(FileMenuItem6_Click);

            fileMenuItem7.Name = GetText(14498);
            fileMenuItem7.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem7.Text = GetText(14524);
            fileMenuItem7.Click += new global::System.EventHandler(FileMenuItem7_Click);

            fileSeparator3.Name = StringResources.StringTable.Get(10542);
            fileSeparator3.Size = new global::System.Drawing.Size(174, 6);

            fileMenuItem8.Name = StringResources.StringTable.Get(14550);
            fileMenuItem8.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem8.Text = StringResources.StringTable.Get(14572);
            fileMenuItem8.Click += new global::System.EventHandler(FileMenuItem8_Click);

            fileMenuItem9.Name = GetText(14588);
            fileMenuItem9.Size = new global::System.Drawing.Size(177, 22);
            fileMenuItem9.Text = StringResources.StringTable.Get(14608);
            fileMenuItem9.Click += new global::System.EventHandler(FileMenuItem9_Click);

            secondMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                secondMenuItem1, secondMenuItem2, secondMenuItem3, secondSeparator, secondMenuItem4, secondMenuItem5,
            });
            secondMenu.Name = StringResources.StringTable.Get(14624);
            secondMenu.Size = new global::System.Drawing.Size(59, 21);
            secondMenu.Text = StringResources.StringTable.Get(14666);

            secondMenuItem1.Name = GetText(14682);
            secondMenuItem1.Size = new global::System.Drawing.Size(140, 22);
            secondMenuItem1.Text = GetText(14702);
            secondMenuItem1.Click += new global::System.EventHandler(SecondMenuItem1_Click);

            secondMenuItem2.Name = StringResources.StringTable.Get(14718);
            secondMenuItem2.Size = new global::System.Drawing.Size(140, 22);
            secondMenuItem2.Text = GetText(14740);
            secondMenuItem2.Click += new global::System.EventHandler(SecondMenuItem2_Click);

            secondMenuItem3.Name = StringResources.StringTable.Get(14756);
            secondMenuItem3.Size = new global::System.Drawing.Size(140, 22);
            secondMenuItem3.Text = StringResources.StringTable.Get(14780);
            secondMenuItem3.Click += new global::System.EventHandler(SecondMenuItem3_Click);

            secondSeparator.Name = StringResources.StringTable.Get(14796);
            secondSeparator.Size = new global::System.Drawing.Size(137, 6);

            secondMenuItem4.Name = StringResources.StringTable.Get(14838);
            secondMenuItem4.Size = new global::System.Drawing.Size(140, 22);
            secondMenuItem4.Text = StringResources.StringTable.Get(14868);
            secondMenuItem4.Click += new global::System.EventHandler(SecondMenuItem4_Click);

            secondMenuItem5.Name = GetText(14888);
            secondMenuItem5.Size = new global::System.Drawing.Size(140, 22);
            secondMenuItem5.Text = StringResources.StringTable.Get(14914);
            secondMenuItem5.Click += new global::System.EventHandler(SecondMenuItem5_Click);

            thirdMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                thirdMenuItem1, thirdMenuItem2, thirdMenuItem3, thirdSeparator, thirdSubMenu,
            });
            thirdMenu.Name = StringResources.StringTable.Get(14934);
            thirdMenu.Size = new global::System.Drawing.Size(60, 21);
            thirdMenu.Text = StringResources.StringTable.Get(14954);

            thirdMenuItem1.Name = StringResources.StringTable.Get(14970);
            thirdMenuItem1.Size = new global::System.Drawing.Size(180, 22);
            thirdMenuItem1.Text = StringResources.StringTable.Get(15012);
            thirdMenuItem1.Click += new global::System.EventHandler(ThirdMenuItem1_Click);

            thirdMenuItem2.Name = StringResources.StringTable.Get(15028);
            thirdMenuItem2.Size = new global::System.Drawing.Size(180, 22);
            thirdMenuItem2.Text = StringResources.StringTable.Get(15078);
            thirdMenuItem2.Click += new global::System.EventHandler(ThirdMenuItem2_Click);

            thirdMenuItem3.Name = StringResources.StringTable.Get(15094);
            thirdMenuItem3.Size = new global::System.Drawing.Size(180, 22);
            thirdMenuItem3.Text = StringResources.StringTable.Get(15140);
            thirdMenuItem3.Click += new global::System.EventHandler(ThirdMenuItem3_Click);

            thirdSeparator.Name = StringResources.StringTable.Get(15158);
            thirdSeparator.Size = new global::System.Drawing.Size(177, 6);

            thirdSubMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                thirdSubMenuItem1, thirdSubMenuItem2, thirdSubMenuItem3,
            });
            thirdSubMenu.Name = StringResources.StringTable.Get(15198);
            thirdSubMenu.Size = new global::System.Drawing.Size(180, 22);
            thirdSubMenu.Text = StringResources.StringTable.Get(15228);
            thirdSubMenu.DropDownOpening += new global::System.EventHandler(ThirdSubMenu_DropDownOpening);

            thirdSubMenuItem1.Name = StringResources.StringTable.Get(15246);
            thirdSubMenuItem1.Size = new global::System.Drawing.Size(180, 22);
            thirdSubMenuItem1.Text = StringResources.StringTable.Get(15280);
            thirdSubMenuItem1.Click += new global::System.EventHandler(ThirdSubMenuItem1_Click);

            thirdSubMenuItem2.Name = StringResources.StringTable.Get(15294);
            thirdSubMenuItem2.Size = new global::System.Drawing.Size(180, 22);
            thirdSubMenuItem2.Text = StringResources.StringTable.Get(15330);
            thirdSubMenuItem2.Click += new global::System.EventHandler(ThirdSubMenuItem2_Click);

            thirdSubMenuItem3.Name = StringResources.StringTable.Get(15348);
            thirdSubMenuItem3.Size = new global::System.Drawing.Size(180, 22);
            thirdSubMenuItem3.Text = StringResources.StringTable.Get(15382);
            thirdSubMenuItem3.Click += new global::System.EventHandler(ThirdSubMenuItem3_Click);

            fourthMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                fourthMenuItem1, fourthMenuItem2, fourthMenuItem3, fourthMenuItem4,
            });
            fourthMenu.Name = StringResources.StringTable.Get(15400);
            fourthMenu.Size = new global::System.Drawing.Size(60, 21);
            fourthMenu.Text = StringResources.StringTable.Get(15426);

            fourthMenuItem1.Name = StringResources.StringTable.Get(15442);
            fourthMenuItem1.Size = new global::System.Drawing.Size(180, 22);
            fourthMenuItem1.Text = StringResources.StringTable.Get(15482);
            fourthMenuItem1.Click += new global::System.EventHandler(FourthMenuItem1_Click);

            fourthMenuItem2.Name = GetText(15506);
            fourthMenuItem2.Size = new global::System.Drawing.Size(180, 22);
            fourthMenuItem2.Text = GetText(15546);
            fourthMenuItem2.Click += new global::System.EventHandler(FourthMenuItem2_Click);

            fourthMenuItem3.Name = StringResources.StringTable.Get(15568);
            fourthMenuItem3.Size = new global::System.Drawing.Size(180, 22);
            fourthMenuItem3.Text = StringResources.StringTable.Get(15610);
            fourthMenuItem3.Click += new global::System.EventHandler(FourthMenuItem3_Click);

            fourthMenuItem4.Name = GetText(15630);
            fourthMenuItem4.Size = new global::System.Drawing.Size(180, 22);
            fourthMenuItem4.Text = StringResources.StringTable.Get(15672);
            fourthMenuItem4.Click += new global::System.EventHandler(FourthMenuItem4_Click);

            fifthMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                fifthMenuItem1, fifthSeparator1, fifthMenuItem2, fifthSeparator2, fifthMenuItem3, fifthSeparator3, fifthMenuItem4,
            });
            fifthMenu.Name = StringResources.StringTable.Get(15696);
            fifthMenu.Size = new global::System.Drawing.Size(59, 21);
            fifthMenu.Text = StringResources.StringTable.Get(15716);

            fifthMenuItem1.Name = StringResources.StringTable.Get(15732);
            fifthMenuItem1.Size = new global::System.Drawing.Size(157, 22);
            fifthMenuItem1.Text = StringResources.StringTable.Get(15768);
            fifthMenuItem1.Click += new global::System.EventHandler(FifthMenuItem1_Click);

            fifthSeparator1.Name = GetText(15790);
            fifthSeparator1.Size = new global::System.Drawing.Size(154, 6);

            fifthMenuItem2.Name = StringResources.StringTable.Get(15830);
            fifthMenuItem2.Size = new global::System.Drawing.Size(157, 22);
            fifthMenuItem2.Text = StringResources.StringTable.Get(15868);
            fifthMenuItem2.Click += new global::System.EventHandler(FifthMenuItem2_Click);

            fifthSeparator2.Name = StringResources.StringTable.Get(15888);
            fifthSeparator2.Size = new global::System.Drawing.Size(154, 6);

            fifthMenuItem3.Name = StringResources.StringTable.Get(15934);
            fifthMenuItem3.Size = new global::System.Drawing.Size(157, 22);
            fifthMenuItem3.Text = StringResources.StringTable.Get(15960);
            fifthMenuItem3.Click += new global::System.EventHandler(FifthMenuItem3_Click);

            fifthSeparator3.Name = StringResources.StringTable.Get(15984);
            fifthSeparator3.Size = new global::System.Drawing.Size(154, 6);

            fifthMenuItem4.Name = StringResources.StringTable.Get(16026);
            fifthMenuItem4.Size = new global::System.Drawing.Size(157, 22);
            fifthMenuItem4.Text = StringResources.StringTable.Get(16050);
            fifthMenuItem4.Click += new global::System.EventHandler(FifthMenuItem4_Click);

            sixthMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                sixthMenuItem1, sixthMenuItem2, sixthMenuItem3, sixthSeparator1, sixthMenuItem4, sixthSeparator2, sixthMenuItem5,
            });
            sixthMenu.Name = StringResources.StringTable.Get(16066);
            sixthMenu.Size = new global::System.Drawing.Size(61, 21);
            sixthMenu.Text = StringResources.StringTable.Get(16086);

            sixthMenuItem1.Name = StringResources.StringTable.Get(16102);
            sixthMenuItem1.Size = new global::System.Drawing.Size(144, 22);
            sixthMenuItem1.Text = StringResources.StringTable.Get(16130);
            sixthMenuItem1.Visible = false;
            sixthMenuItem1.Click += new global::System.EventHandler(SixthMenuItem1_Click);

            sixthMenuItem2.Name = StringResources.StringTable.Get(16150);
            sixthMenuItem2.Size = new global::System.Drawing.Size(144, 22);
            sixthMenuItem2.Text = StringResources.StringTable.Get(16176);
            sixthMenuItem2.Click += new global::System.EventHandler(SixthMenuItem2_Click);

            sixthMenuItem3.Name = StringResources.StringTable.Get(16196);
            sixthMenuItem3.Size = new global::System.Drawing.Size(144, 22);
            sixthMenuItem3.Text = StringResources.StringTable.Get(16222);
            sixthMenuItem3.Click += new global::System.EventHandler(SixthMenuItem3_Click);

            sixthSeparator1.Name = StringResources.StringTable.Get(16242);
            sixthSeparator1.Size = new global::System.Drawing.Size(141, 6);

            sixthMenuItem4.Name = GetText(16282);
            sixthMenuItem4.Size = new global::System.Drawing.Size(144, 22);
            sixthMenuItem4.Text = GetText(16316);
            sixthMenuItem4.Click += new global::System.EventHandler(SixthMenuItem4_Click);

            sixthSeparator2.Name = GetText(16336);
            sixthSeparator2.Size = new global::System.Drawing.Size(141, 6);

            sixthMenuItem5.Name = StringResources.StringTable.Get(16376);
            sixthMenuItem5.Size = new global::System.Drawing.Size(144, 22);
            sixthMenuItem5.Text = StringResources.StringTable.Get(16398);
            sixthMenuItem5.Click += new global::System.EventHandler(SixthMenuItem5_Click);

            statusStrip.Location = new global::System.Drawing.Point(0, 553);
            statusStrip.Name = StringResources.StringTable.Get(16418);
            statusStrip.Size = new global::System.Drawing.Size(807, 22);
            statusStrip.TabIndex = 9;
            statusStrip.Text = StringResources.StringTable.Get(16434);

            toolStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                firstToolButton, openToolButton, saveToolButton, toolSeparator1, runToolButton, pauseToolButton,
                stopToolButton, toolSeparator2, variablesToolButton, eighthToolButton, ninthToolButton,
            });
            toolStrip.Location = new global::System.Drawing.Point(0, 25);
            toolStrip.Name = StringResources.StringTable.Get(16462);
            toolStrip.Size = new global::System.Drawing.Size(807, 25);
            toolStrip.TabIndex = 10;
            toolStrip.Text = StringResources.StringTable.Get(16478);

            firstToolButton.Image = GetFirstToolButtonImage();
            firstToolButton.ImageAlign = global::System.Drawing.ContentAlignment.TopLeft;
            firstToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            firstToolButton.Name = StringResources.StringTable.Get(16502);
            firstToolButton.Size = new global::System.Drawing.Size(52, 22);
            firstToolButton.Text = StringResources.StringTable.Get(16518);
            firstToolButton.Click += new global::System.EventHandler(FileMenuItem1_Click);

            openToolButton.Image = global::litstudio.Properties.Resources.打开;
            openToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            openToolButton.Name = StringResources.StringTable.Get(16526);
            openToolButton.Size = new global::System.Drawing.Size(52, 22);
            openToolButton.Text = StringResources.StringTable.Get(16544);
            openToolButton.Click += new global::System.EventHandler(OpenMenuItem_Click);

            saveToolButton.Image = global::litstudio.Properties.Resources.保存;
            saveToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            saveToolButton.Name = StringResources.StringTable.Get(16552);
            saveToolButton.Size = new global::System.Drawing.Size(52, 22);
            saveToolButton.Text = StringResources.StringTable.Get(11036);
            saveToolButton.Click += new global::System.EventHandler(SaveMenuItem_Click);

            toolSeparator1.Name = StringResources.StringTable.Get(16570);
            toolSeparator1.Size = new global::System.Drawing.Size(6, 25);

            runToolButton.Image = GetRunToolButtonImage();
            runToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            runToolButton.Name = StringResources.StringTable.Get(16594);
            runToolButton.Size = new global::System.Drawing.Size(52, 22);
            runToolButton.Text = StringResources.StringTable.Get(11482);
            runToolButton.Click += new global::System.EventHandler(RunToolButton_Click);

            pauseToolButton.Image = global::litstudio.Properties.Resources.暂停;
            pauseToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            pauseToolButton.Name = GetText(16610);
            pauseToolButton.Size = new global::System.Drawing.Size(52, 22);
            pauseToolButton.Text = StringResources.StringTable.Get(10834);
            pauseToolButton.Click += new global::System.EventHandler(PauseToolButton_Click);

            stopToolButton.Image = global::litstudio.Properties.Resources.停止;
            stopToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            stopToolButton.Name = StringResources.StringTable.Get(16630);
            stopToolButton.Size = new global::System.Drawing.Size(52, 22);
            stopToolButton.Text = StringResources.StringTable.Get(11474);
            stopToolButton.Click += new global::System.EventHandler(StopToolButton_Click);

            toolSeparator2.Name = GetText(16648);
            toolSeparator2.Size = new global::System.Drawing.Size(6, 25);

            variablesToolButton.Image = global::litstudio.Properties.Resources.变量;
            variablesToolButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            variablesToolButton.Name = StringResources.StringTable.Get(16672);
            variablesToolButton.Size = new global::System.Drawing.Size(52, 22);
            variablesToolButton.Text = GetText(16698);
            variablesToolButton.Click += new global::System.EventHandler(VariablesToolButton_Click);

            eighthToolButton.Image = (global::System.Drawing.Image)resources.GetObject(StringResources.StringTable.Get(16706));
            eighthToolButton.ImageTransparentColor = GetImageTransparentColor();
            eighthToolButton.Name = StringResources.StringTable.Get(16744);
            eighthToolButton.Size = new global::System.Drawing.Size(76, 22);
            eighthToolButton.Text = StringResources.StringTable.Get(16770);
            eighthToolButton.Click += new global::System.EventHandler(EighthToolButton_Click);

            ninthToolButton.Image = (global::System.Drawing.Image)resources.GetObject(StringResources.StringTable.Get(16782));
            ninthToolButton.ImageTransparentColor = GetImageTransparentColor();
            ninthToolButton.Name = StringResources.StringTable.Get(16818);
            ninthToolButton.Size = new global::System.Drawing.Size(64, 22);
            ninthToolButton.Text = StringResources.StringTable.Get(10074);
            ninthToolButton.Click += new global::System.EventHandler(NinthToolButton_Click);

            notifyIcon.ContextMenuStrip = trayContextMenu;
            notifyIcon.Text = StringResources.StringTable.Get(16842);
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += new global::System.EventHandler(NotifyIcon_DoubleClick);

            trayContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                trayMenuItem1, traySeparator, trayMenuItem2,
            });
            trayContextMenu.Name = StringResources.StringTable.Get(10420);
            trayContextMenu.Size = new global::System.Drawing.Size(117, 54);

            trayMenuItem1.Name = StringResources.StringTable.Get(16868);
            trayMenuItem1.Size = new global::System.Drawing.Size(116, 22);
            trayMenuItem1.Text = StringResources.StringTable.Get(16896);
            trayMenuItem1.Click += new global::System.EventHandler(TrayMenuItem1_Click);

            traySeparator.Name = GetText(16912);
            traySeparator.Size = new global::System.Drawing.Size(113, 6);

            trayMenuItem2.Name = StringResources.StringTable.Get(16952);
            trayMenuItem2.Size = new global::System.Drawing.Size(116, 22);
            trayMenuItem2.Text = GetText(14608);
            trayMenuItem2.Click += new global::System.EventHandler(FileMenuItem9_Click);

            timer.Enabled = true;
            timer.Interval = 60000;
            timer.Tick += new global::System.EventHandler(Timer_Tick);

            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(807, 575);
            this.Controls.Add(mainSplitContainer);
            this.Controls.Add(statusStrip);
            this.Controls.Add(toolStrip);
            this.Controls.Add(menuStrip);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MainMenuStrip = menuStrip;
            this.Name = GetText(16974);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.StringTable.Get(16996);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(ActivityDesignerForm_FormClosing);
            this.Load += new global::System.EventHandler(ActivityDesignerForm_Load);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(ActivityDesignerForm_KeyDown);

            mainSplitContainer.Panel1.ResumeLayout(false);
            mainSplitContainer.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)mainSplitContainer).EndInit();
            mainSplitContainer.ResumeLayout(false);
            rightSplitContainer.Panel1.ResumeLayout(false);
            rightSplitContainer.Panel2.ResumeLayout(false);
            rightSplitContainer.Panel2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)rightSplitContainer).EndInit();
            rightSplitContainer.ResumeLayout(false);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            trayContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
