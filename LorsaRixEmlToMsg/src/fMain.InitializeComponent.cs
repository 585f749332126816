using LorsaRix.EmlToMsg;

namespace LorsaRix.EmlToMsg
{
    public partial class fMain : global::System.Windows.Forms.Form
    {
        // NOTE: The following procedure is required by the Windows Form Designer.
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(fMain));
            il16 = new global::System.Windows.Forms.ImageList(components);
            lvEmails = new global::System.Windows.Forms.ListView();
            wbPreview = new global::System.Windows.Forms.WebBrowser();
            sbBar = new global::System.Windows.Forms.StatusStrip();
            lblFilter = new global::System.Windows.Forms.ToolStripStatusLabel();
            lblPSTsOpened = new global::System.Windows.Forms.ToolStripStatusLabel();
            lblVersion = new global::System.Windows.Forms.ToolStripStatusLabel();
            lblLoadingFolder = new global::System.Windows.Forms.ToolStripStatusLabel();
            pbLoadingFolder = new global::System.Windows.Forms.ToolStripProgressBar();
            cbCancelLoading = new global::System.Windows.Forms.ToolStripSplitButton();
            tb = new global::System.Windows.Forms.ToolStrip();
            cmdAddFiles = new global::System.Windows.Forms.ToolStripButton();
            ToolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            cmdAddFolders = new global::System.Windows.Forms.ToolStripButton();
            ToolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            cmdHelp = new global::System.Windows.Forms.ToolStripDropDownButton();
            HelpManualToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            ProductWebsiteToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            FAQsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem8 = new global::System.Windows.Forms.ToolStripSeparator();
            LicenseInformationToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            CheckSupportValidityToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem7 = new global::System.Windows.Forms.ToolStripSeparator();
            AboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            tblRight = new global::System.Windows.Forms.SplitContainer();
            tlpFolder = new global::System.Windows.Forms.TableLayoutPanel();
            tlpFolderTop = new global::System.Windows.Forms.TableLayoutPanel();
            cbHorizontal = new global::System.Windows.Forms.RadioButton();
            il = new global::System.Windows.Forms.ImageList(components);
            lblFolderName = new global::System.Windows.Forms.CheckBox();
            cbVertical = new global::System.Windows.Forms.RadioButton();
            cmdSaveAsPdfEmails = new global::System.Windows.Forms.Button();
            tlpMessageDetail = new global::System.Windows.Forms.TableLayoutPanel();
            tlpSubject = new global::System.Windows.Forms.TableLayoutPanel();
            tbSubject = new global::System.Windows.Forms.TextBox();
            tbTo = new global::System.Windows.Forms.TextBox();
            cmdSaveAsPdfEmail = new global::System.Windows.Forms.Button();
            cmdPrint = new global::System.Windows.Forms.Button();
            tbAttachments = new global::System.Windows.Forms.TextBox();
            tbFrom = new global::System.Windows.Forms.TextBox();
            wbPreviewPanel = new global::System.Windows.Forms.Panel();
            SaveFileDialog1 = new global::System.Windows.Forms.SaveFileDialog();
            OpenFileDialog1 = new global::System.Windows.Forms.OpenFileDialog();
            FBD = new global::System.Windows.Forms.FolderBrowserDialog();
            sbBar.SuspendLayout();
            tb.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)tblRight).BeginInit();
            tblRight.Panel1.SuspendLayout();
            tblRight.Panel2.SuspendLayout();
            tblRight.SuspendLayout();
            tlpFolder.SuspendLayout();
            tlpFolderTop.SuspendLayout();
            tlpMessageDetail.SuspendLayout();
            tlpSubject.SuspendLayout();
            wbPreviewPanel.SuspendLayout();
            SuspendLayout();
            // 
            // il16
            // 
            il16.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject("il16.ImageStream");
            il16.TransparentColor = global::System.Drawing.Color.Transparent;
            il16.Images.SetKeyName(0, "pdf");
            il16.Images.SetKeyName(1, "folder2");
            il16.Images.SetKeyName(2, "mail");
            il16.Images.SetKeyName(3, "mail_attach");
            il16.Images.SetKeyName(4, "task");
            il16.Images.SetKeyName(5, "appointment");
            il16.Images.SetKeyName(6, "contact");
            il16.Images.SetKeyName(7, "folder");
            il16.Images.SetKeyName(8, "journal");
            il16.Images.SetKeyName(9, "appointment_attach");
            il16.Images.SetKeyName(10, "task_attach");
            il16.Images.SetKeyName(11, "contact_attach");
            il16.Images.SetKeyName(12, "journal_attach");
            il16.Images.SetKeyName(13, "pst");
            il16.Images.SetKeyName(14, "filter_applied");
            il16.Images.SetKeyName(15, "p");
            il16.Images.SetKeyName(16, "filter_remove");
            il16.Images.SetKeyName(17, "print");
            il16.Images.SetKeyName(18, "msg_save");
            // 
            // lvEmails
            // 
            lvEmails.CheckBoxes = true;
            lvEmails.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lvEmails.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            lvEmails.FullRowSelect = true;
            lvEmails.Location = new global::System.Drawing.Point(0, 30);
            lvEmails.Margin = new global::System.Windows.Forms.Padding(0, 2, 3, 0);
            lvEmails.Name = "lvEmails";
            lvEmails.Size = new global::System.Drawing.Size(892, 260);
            lvEmails.SmallImageList = il16;
            lvEmails.TabIndex = 1;
            lvEmails.UseCompatibleStateImageBehavior = false;
            lvEmails.View = global::System.Windows.Forms.View.Details;
            // 
            // wbPreview
            // 
            wbPreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
            wbPreview.Location = new global::System.Drawing.Point(0, 0);
            wbPreview.Margin = new global::System.Windows.Forms.Padding(0, 0, 3, 0);
            wbPreview.MinimumSize = new global::System.Drawing.Size(20, 20);
            wbPreview.Name = "wbPreview";
            wbPreview.Size = new global::System.Drawing.Size(891, 159);
            wbPreview.TabIndex = 0;
            // 
            // sbBar
            // 
            sbBar.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { lblFilter, lblPSTsOpened, lblVersion, lblLoadingFolder, pbLoadingFolder, cbCancelLoading });
            sbBar.Location = new global::System.Drawing.Point(0, 605);
            sbBar.Name = "sbBar";
            sbBar.Size = new global::System.Drawing.Size(895, 22);
            sbBar.TabIndex = 2;
            sbBar.Text = "StatusStrip1";
            // 
            // lblFilter
            // 
            lblFilter.BorderStyle = global::System.Windows.Forms.Border3DStyle.Bump;
            lblFilter.Name = "lblFilter";
            lblFilter.Size = new global::System.Drawing.Size(0, 17);
            lblFilter.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPSTsOpened
            // 
            lblPSTsOpened.AutoSize = false;
            lblPSTsOpened.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            lblPSTsOpened.Name = "lblPSTsOpened";
            lblPSTsOpened.Size = new global::System.Drawing.Size(200, 17);
            lblPSTsOpened.Text = "EML files in List : None";
            lblPSTsOpened.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = false;
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new global::System.Drawing.Size(150, 17);
            lblVersion.Text = "FREE VERSION";
            lblVersion.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoadingFolder
            // 
            lblLoadingFolder.Name = "lblLoadingFolder";
            lblLoadingFolder.Size = new global::System.Drawing.Size(117, 17);
            lblLoadingFolder.Text = "Please wait... loading";
            lblLoadingFolder.Visible = false;
            // 
            // pbLoadingFolder
            // 
            pbLoadingFolder.AutoSize = false;
            pbLoadingFolder.Name = "pbLoadingFolder";
            pbLoadingFolder.Size = new global::System.Drawing.Size(250, 16);
            pbLoadingFolder.Visible = false;
            // 
            // cbCancelLoading
            // 
            cbCancelLoading.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            cbCancelLoading.Image = (global::System.Drawing.Image)resources.GetObject("cbCancelLoading.Image");
            cbCancelLoading.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            cbCancelLoading.Name = "cbCancelLoading";
            cbCancelLoading.Size = new global::System.Drawing.Size(59, 20);
            cbCancelLoading.Text = "Cancel";
            cbCancelLoading.Visible = false;
            // 
            // tb
            // 
            tb.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            tb.ImageScalingSize = new global::System.Drawing.Size(32, 32);
            tb.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { cmdAddFiles, ToolStripSeparator1, cmdAddFolders, ToolStripSeparator2, cmdHelp });
            tb.Location = new global::System.Drawing.Point(0, 0);
            tb.Name = "tb";
            tb.Size = new global::System.Drawing.Size(895, 54);
            tb.TabIndex = 0;
            tb.Text = "ToolStrip1";
            // 
            // cmdAddFiles
            // 
            cmdAddFiles.Image = (global::System.Drawing.Image)resources.GetObject("cmdAddFiles.Image");
            cmdAddFiles.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            cmdAddFiles.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            cmdAddFiles.Name = "cmdAddFiles";
            cmdAddFiles.Size = new global::System.Drawing.Size(83, 51);
            cmdAddFiles.Text = "Add EML files";
            cmdAddFiles.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new global::System.Drawing.Size(6, 54);
            // 
            // cmdAddFolders
            // 
            cmdAddFolders.Image = (global::System.Drawing.Image)resources.GetObject("cmdAddFolders.Image");
            cmdAddFolders.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            cmdAddFolders.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            cmdAddFolders.Name = "cmdAddFolders";
            cmdAddFolders.Size = new global::System.Drawing.Size(100, 51);
            cmdAddFolders.Text = "Add EML Folders";
            cmdAddFolders.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new global::System.Drawing.Size(6, 54);
            // 
            // cmdHelp
            // 
            cmdHelp.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] { HelpManualToolStripMenuItem, ProductWebsiteToolStripMenuItem, FAQsToolStripMenuItem, ToolStripMenuItem8, LicenseInformationToolStripMenuItem, CheckSupportValidityToolStripMenuItem, ToolStripMenuItem7, AboutToolStripMenuItem });
            cmdHelp.Image = (global::System.Drawing.Image)resources.GetObject("cmdHelp.Image");
            cmdHelp.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            cmdHelp.Name = "cmdHelp";
            cmdHelp.Size = new global::System.Drawing.Size(45, 51);
            cmdHelp.Text = "Help";
            cmdHelp.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // HelpManualToolStripMenuItem
            // 
            HelpManualToolStripMenuItem.Name = "HelpManualToolStripMenuItem";
            HelpManualToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            HelpManualToolStripMenuItem.Text = "Help Manual";
            HelpManualToolStripMenuItem.Visible = false;
            HelpManualToolStripMenuItem.Enabled = false;
            // 
            // ProductWebsiteToolStripMenuItem
            // 
            ProductWebsiteToolStripMenuItem.Name = "ProductWebsiteToolStripMenuItem";
            ProductWebsiteToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            ProductWebsiteToolStripMenuItem.Text = "Product Website";
            // 
            // FAQsToolStripMenuItem
            // 
            FAQsToolStripMenuItem.Name = "FAQsToolStripMenuItem";
            FAQsToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            FAQsToolStripMenuItem.Text = "FAQs";
            // 
            // ToolStripMenuItem8
            // 
            ToolStripMenuItem8.Name = "ToolStripMenuItem8";
            ToolStripMenuItem8.Size = new global::System.Drawing.Size(190, 6);
            // 
            // LicenseInformationToolStripMenuItem
            // 
            LicenseInformationToolStripMenuItem.Name = "LicenseInformationToolStripMenuItem";
            LicenseInformationToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            LicenseInformationToolStripMenuItem.Text = "License Information";
            // 
            // CheckSupportValidityToolStripMenuItem
            // 
            CheckSupportValidityToolStripMenuItem.Name = "CheckSupportValidityToolStripMenuItem";
            CheckSupportValidityToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            CheckSupportValidityToolStripMenuItem.Text = "Check Support validity";
            CheckSupportValidityToolStripMenuItem.Visible = false;
            CheckSupportValidityToolStripMenuItem.Enabled = false;
            // 
            // ToolStripMenuItem7
            // 
            ToolStripMenuItem7.Name = "ToolStripMenuItem7";
            ToolStripMenuItem7.Size = new global::System.Drawing.Size(190, 6);
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            AboutToolStripMenuItem.Size = new global::System.Drawing.Size(193, 22);
            AboutToolStripMenuItem.Text = "About";
            // 
            // tblRight
            // 
            tblRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tblRight.Location = new global::System.Drawing.Point(0, 54);
            tblRight.Name = "tblRight";
            tblRight.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // tblRight.Panel1
            // 
            tblRight.Panel1.Controls.Add(tlpFolder);
            // 
            // tblRight.Panel2
            // 
            tblRight.Panel2.Controls.Add(tlpMessageDetail);
            tblRight.Size = new global::System.Drawing.Size(895, 551);
            tblRight.SplitterDistance = 290;
            tblRight.TabIndex = 1;
            // 
            // tlpFolder
            // 
            tlpFolder.ColumnCount = 1;
            tlpFolder.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpFolder.Controls.Add(lvEmails, 0, 1);
            tlpFolder.Controls.Add(tlpFolderTop, 0, 0);
            tlpFolder.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tlpFolder.Location = new global::System.Drawing.Point(0, 0);
            tlpFolder.Name = "tlpFolder";
            tlpFolder.RowCount = 2;
            tlpFolder.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFolder.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpFolder.Size = new global::System.Drawing.Size(895, 290);
            tlpFolder.TabIndex = 0;
            // 
            // tlpFolderTop
            // 
            tlpFolderTop.ColumnCount = 4;
            tlpFolderTop.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpFolderTop.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150f));
            tlpFolderTop.Controls.Add(cbHorizontal, 2, 0);
            tlpFolderTop.Controls.Add(lblFolderName, 0, 0);
            tlpFolderTop.Controls.Add(cbVertical, 1, 0);
            tlpFolderTop.Controls.Add(cmdSaveAsPdfEmails, 3, 0);
            tlpFolderTop.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tlpFolderTop.Location = new global::System.Drawing.Point(0, 1);
            tlpFolderTop.Margin = new global::System.Windows.Forms.Padding(0, 1, 0, 0);
            tlpFolderTop.Name = "tlpFolderTop";
            tlpFolderTop.RowCount = 1;
            tlpFolderTop.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpFolderTop.Size = new global::System.Drawing.Size(895, 27);
            tlpFolderTop.TabIndex = 0;
            // 
            // cbHorizontal
            // 
            cbHorizontal.Appearance = global::System.Windows.Forms.Appearance.Button;
            cbHorizontal.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cbHorizontal.ImageKey = "topbottom";
            cbHorizontal.ImageList = il;
            cbHorizontal.Location = new global::System.Drawing.Point(711, 0);
            cbHorizontal.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 0);
            cbHorizontal.Name = "cbHorizontal";
            cbHorizontal.Size = new global::System.Drawing.Size(33, 27);
            cbHorizontal.TabIndex = 2;
            cbHorizontal.TabStop = true;
            cbHorizontal.UseVisualStyleBackColor = true;
            // 
            // il
            // 
            il.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject("il.ImageStream");
            il.TransparentColor = global::System.Drawing.Color.Transparent;
            il.Images.SetKeyName(0, "search");
            il.Images.SetKeyName(1, "kb");
            il.Images.SetKeyName(2, "category");
            il.Images.SetKeyName(3, "type");
            il.Images.SetKeyName(4, "kb_attach");
            il.Images.SetKeyName(5, "leftright");
            il.Images.SetKeyName(6, "topbottom");
            il.Images.SetKeyName(7, "parent");
            // 
            // lblFolderName
            // 
            lblFolderName.AutoSize = true;
            lblFolderName.Checked = true;
            lblFolderName.CheckState = global::System.Windows.Forms.CheckState.Checked;
            lblFolderName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblFolderName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
            lblFolderName.Location = new global::System.Drawing.Point(3, 3);
            lblFolderName.Name = "lblFolderName";
            lblFolderName.Size = new global::System.Drawing.Size(669, 21);
            lblFolderName.TabIndex = 0;
            lblFolderName.Text = "List of EML Files for Conversion to MSG\r\n";
            lblFolderName.UseVisualStyleBackColor = true;
            // 
            // cbVertical
            // 
            cbVertical.Appearance = global::System.Windows.Forms.Appearance.Button;
            cbVertical.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cbVertical.ImageKey = "leftright";
            cbVertical.ImageList = il;
            cbVertical.Location = new global::System.Drawing.Point(676, 0);
            cbVertical.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 0);
            cbVertical.Name = "cbVertical";
            cbVertical.Size = new global::System.Drawing.Size(33, 27);
            cbVertical.TabIndex = 1;
            cbVertical.TabStop = true;
            cbVertical.UseVisualStyleBackColor = true;
            // 
            // cmdSaveAsPdfEmails
            // 
            cmdSaveAsPdfEmails.Dock = global::System.Windows.Forms.DockStyle.Top;
            cmdSaveAsPdfEmails.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            cmdSaveAsPdfEmails.ImageKey = "msg_save";
            cmdSaveAsPdfEmails.ImageList = il16;
            cmdSaveAsPdfEmails.Location = new global::System.Drawing.Point(748, 0);
            cmdSaveAsPdfEmails.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
            cmdSaveAsPdfEmails.Name = "cmdSaveAsPdfEmails";
            cmdSaveAsPdfEmails.Size = new global::System.Drawing.Size(144, 27);
            cmdSaveAsPdfEmails.TabIndex = 3;
            cmdSaveAsPdfEmails.Text = "Save as MSGs";
            cmdSaveAsPdfEmails.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdSaveAsPdfEmails.UseVisualStyleBackColor = true;
            // 
            // tlpMessageDetail
            // 
            tlpMessageDetail.ColumnCount = 1;
            tlpMessageDetail.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpMessageDetail.Controls.Add(tlpSubject, 0, 1);
            tlpMessageDetail.Controls.Add(tbAttachments, 0, 2);
            tlpMessageDetail.Controls.Add(tbFrom, 0, 0);
            tlpMessageDetail.Controls.Add(wbPreviewPanel, 0, 3);
            tlpMessageDetail.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tlpMessageDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            tlpMessageDetail.Location = new global::System.Drawing.Point(0, 0);
            tlpMessageDetail.Name = "tlpMessageDetail";
            tlpMessageDetail.RowCount = 4;
            tlpMessageDetail.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 52f));
            tlpMessageDetail.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpMessageDetail.Size = new global::System.Drawing.Size(895, 257);
            tlpMessageDetail.TabIndex = 0;
            // 
            // tlpSubject
            // 
            tlpSubject.ColumnCount = 3;
            tlpSubject.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpSubject.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 150f));
            tlpSubject.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 35f));
            tlpSubject.Controls.Add(tbSubject, 0, 0);
            tlpSubject.Controls.Add(tbTo, 0, 1);
            tlpSubject.Controls.Add(cmdSaveAsPdfEmail, 1, 0);
            tlpSubject.Controls.Add(cmdPrint, 2, 0);
            tlpSubject.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tlpSubject.Location = new global::System.Drawing.Point(0, 22);
            tlpSubject.Margin = new global::System.Windows.Forms.Padding(0);
            tlpSubject.Name = "tlpSubject";
            tlpSubject.RowCount = 1;
            tlpSubject.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28f));
            tlpSubject.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
            tlpSubject.Size = new global::System.Drawing.Size(895, 52);
            tlpSubject.TabIndex = 1;
            // 
            // tbSubject
            // 
            tbSubject.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            tbSubject.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tbSubject.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            tbSubject.Location = new global::System.Drawing.Point(3, 3);
            tbSubject.Multiline = true;
            tbSubject.Name = "tbSubject";
            tbSubject.ReadOnly = true;
            tbSubject.Size = new global::System.Drawing.Size(704, 22);
            tbSubject.TabIndex = 0;
            tbSubject.Text = "Subject:";
            // 
            // tbTo
            // 
            tbTo.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            tbTo.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tbTo.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            tbTo.Location = new global::System.Drawing.Point(3, 31);
            tbTo.Name = "tbTo";
            tbTo.ReadOnly = true;
            tbTo.Size = new global::System.Drawing.Size(704, 16);
            tbTo.TabIndex = 3;
            tbTo.Text = "To:";
            // 
            // cmdSaveAsPdfEmail
            // 
            cmdSaveAsPdfEmail.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cmdSaveAsPdfEmail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            cmdSaveAsPdfEmail.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            cmdSaveAsPdfEmail.ImageKey = "msg_save";
            cmdSaveAsPdfEmail.ImageList = il16;
            cmdSaveAsPdfEmail.Location = new global::System.Drawing.Point(713, 0);
            cmdSaveAsPdfEmail.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
            cmdSaveAsPdfEmail.Name = "cmdSaveAsPdfEmail";
            cmdSaveAsPdfEmail.Size = new global::System.Drawing.Size(144, 28);
            cmdSaveAsPdfEmail.TabIndex = 1;
            cmdSaveAsPdfEmail.Text = "Save as MSG";
            cmdSaveAsPdfEmail.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdSaveAsPdfEmail.UseVisualStyleBackColor = true;
            // 
            // cmdPrint
            // 
            cmdPrint.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cmdPrint.ImageKey = "print";
            cmdPrint.ImageList = il16;
            cmdPrint.Location = new global::System.Drawing.Point(860, 0);
            cmdPrint.Margin = new global::System.Windows.Forms.Padding(0, 0, 3, 0);
            cmdPrint.Name = "cmdPrint";
            cmdPrint.Size = new global::System.Drawing.Size(32, 28);
            cmdPrint.TabIndex = 2;
            cmdPrint.UseVisualStyleBackColor = true;
            // 
            // tbAttachments
            // 
            tbAttachments.BackColor = global::System.Drawing.Color.MistyRose;
            tbAttachments.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            tbAttachments.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tbAttachments.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            tbAttachments.Location = new global::System.Drawing.Point(3, 77);
            tbAttachments.Name = "tbAttachments";
            tbAttachments.ReadOnly = true;
            tbAttachments.Size = new global::System.Drawing.Size(889, 13);
            tbAttachments.TabIndex = 2;
            tbAttachments.Text = "Attachments:";
            // 
            // tbFrom
            // 
            tbFrom.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            tbFrom.Dock = global::System.Windows.Forms.DockStyle.Fill;
            tbFrom.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            tbFrom.Location = new global::System.Drawing.Point(3, 3);
            tbFrom.Name = "tbFrom";
            tbFrom.ReadOnly = true;
            tbFrom.Size = new global::System.Drawing.Size(889, 16);
            tbFrom.TabIndex = 0;
            tbFrom.Text = "From:";
            // 
            // wbPreviewPanel
            // 
            wbPreviewPanel.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            wbPreviewPanel.Controls.Add(wbPreview);
            wbPreviewPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            wbPreviewPanel.Location = new global::System.Drawing.Point(0, 96);
            wbPreviewPanel.Margin = new global::System.Windows.Forms.Padding(0, 0, 2, 0);
            wbPreviewPanel.Name = "wbPreviewPanel";
            wbPreviewPanel.Size = new global::System.Drawing.Size(893, 161);
            wbPreviewPanel.TabIndex = 3;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            OpenFileDialog1.Multiselect = true;
            // 
            // fMain
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(895, 627);
            Controls.Add(tblRight);
            Controls.Add(tb);
            Controls.Add(sbBar);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "fMain";
            Text = "LorsaRix EML to MSG Converter";
            sbBar.ResumeLayout(false);
            sbBar.PerformLayout();
            tb.ResumeLayout(false);
            tb.PerformLayout();
            tblRight.Panel1.ResumeLayout(false);
            tblRight.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)tblRight).EndInit();
            tblRight.ResumeLayout(false);
            tlpFolder.ResumeLayout(false);
            tlpFolderTop.ResumeLayout(false);
            tlpFolderTop.PerformLayout();
            tlpMessageDetail.ResumeLayout(false);
            tlpMessageDetail.PerformLayout();
            tlpSubject.ResumeLayout(false);
            tlpSubject.PerformLayout();
            wbPreviewPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
