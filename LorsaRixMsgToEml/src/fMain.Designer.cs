using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.MsgToEml
{
    [DesignerGenerated()]
    public partial class fMain : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            il16 = new ImageList(components);
            lvEmails = new ListView();
            wbPreview = new WebBrowser();
            sbBar = new StatusStrip();
            lblFilter = new ToolStripStatusLabel();
            lblPSTsOpened = new ToolStripStatusLabel();
            lblVersion = new ToolStripStatusLabel();
            lblLoadingFolder = new ToolStripStatusLabel();
            pbLoadingFolder = new ToolStripProgressBar();
            cbCancelLoading = new ToolStripSplitButton();
            tb = new ToolStrip();
            cmdAddFiles = new ToolStripButton();
            ToolStripSeparator1 = new ToolStripSeparator();
            cmdAddFolders = new ToolStripButton();
            ToolStripSeparator2 = new ToolStripSeparator();
            cmdHelp = new ToolStripDropDownButton();
            HelpManualToolStripMenuItem = new ToolStripMenuItem();
            ProductWebsiteToolStripMenuItem = new ToolStripMenuItem();
            FAQsToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem8 = new ToolStripSeparator();
            LicenseInformationToolStripMenuItem = new ToolStripMenuItem();
            CheckSupportValidityToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem7 = new ToolStripSeparator();
            AboutToolStripMenuItem = new ToolStripMenuItem();
            tblRight = new SplitContainer();
            tlpFolder = new TableLayoutPanel();
            tlpFolderTop = new TableLayoutPanel();
            cbHorizontal = new RadioButton();
            il = new ImageList(components);
            lblFolderName = new CheckBox();
            cbVertical = new RadioButton();
            cmdSaveAsPdfEmails = new Button();
            tlpMessageDetail = new TableLayoutPanel();
            tlpSubject = new TableLayoutPanel();
            tbSubject = new TextBox();
            tbTo = new TextBox();
            cmdSaveAsPdfEmail = new Button();
            cmdPrint = new Button();
            tbAttachments = new TextBox();
            tbFrom = new TextBox();
            wbPreviewPanel = new Panel();
            SaveFileDialog1 = new SaveFileDialog();
            OpenFileDialog1 = new OpenFileDialog();
            FBD = new FolderBrowserDialog();
            sbBar.SuspendLayout();
            tb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tblRight).BeginInit();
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
            il16.ImageStream = (ImageListStreamer)resources.GetObject("il16.ImageStream");
            il16.TransparentColor = System.Drawing.Color.Transparent;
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
            lvEmails.Dock = DockStyle.Fill;
            lvEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvEmails.FullRowSelect = true;
            lvEmails.Location = new System.Drawing.Point(3, 30);
            lvEmails.Margin = new Padding(3, 2, 3, 0);
            lvEmails.Name = "lvEmails";
            lvEmails.Size = new System.Drawing.Size(1078, 275);
            lvEmails.SmallImageList = il16;
            lvEmails.TabIndex = 1;
            lvEmails.UseCompatibleStateImageBehavior = false;
            lvEmails.View = View.Details;
            // 
            // wbPreview
            // 
            wbPreview.Dock = DockStyle.Fill;
            wbPreview.Location = new System.Drawing.Point(0, 0);
            wbPreview.Margin = new Padding(3, 0, 3, 0);
            wbPreview.MinimumSize = new System.Drawing.Size(20, 20);
            wbPreview.Name = "wbPreview";
            wbPreview.Size = new System.Drawing.Size(1076, 174);
            wbPreview.TabIndex = 0;
            // 
            // sbBar
            // 
            sbBar.Items.AddRange(new ToolStripItem[] { lblFilter, lblPSTsOpened, lblVersion, lblLoadingFolder, pbLoadingFolder, cbCancelLoading });
            sbBar.Location = new System.Drawing.Point(0, 635);
            sbBar.Name = "sbBar";
            sbBar.Size = new System.Drawing.Size(1084, 22);
            sbBar.TabIndex = 2;
            sbBar.Text = "StatusStrip1";
            // 
            // lblFilter
            // 
            lblFilter.BorderStyle = Border3DStyle.Bump;
            lblFilter.Name = "lblFilter";
            lblFilter.Size = new System.Drawing.Size(0, 17);
            lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPSTsOpened
            // 
            lblPSTsOpened.AutoSize = false;
            lblPSTsOpened.ImageScaling = ToolStripItemImageScaling.None;
            lblPSTsOpened.Name = "lblPSTsOpened";
            lblPSTsOpened.Size = new System.Drawing.Size(200, 17);
            lblPSTsOpened.Text = "MSG files in List : None";
            lblPSTsOpened.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = false;
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(150, 17);
            lblVersion.Text = "FREE VERSION";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoadingFolder
            // 
            lblLoadingFolder.Name = "lblLoadingFolder";
            lblLoadingFolder.Size = new System.Drawing.Size(117, 17);
            lblLoadingFolder.Text = "Please wait... loading";
            lblLoadingFolder.Visible = false;
            // 
            // pbLoadingFolder
            // 
            pbLoadingFolder.AutoSize = false;
            pbLoadingFolder.Name = "pbLoadingFolder";
            pbLoadingFolder.Size = new System.Drawing.Size(250, 16);
            pbLoadingFolder.Visible = false;
            // 
            // cbCancelLoading
            // 
            cbCancelLoading.DisplayStyle = ToolStripItemDisplayStyle.Text;
            cbCancelLoading.Image = (System.Drawing.Image)resources.GetObject("cbCancelLoading.Image");
            cbCancelLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            cbCancelLoading.Name = "cbCancelLoading";
            cbCancelLoading.Size = new System.Drawing.Size(59, 20);
            cbCancelLoading.Text = "Cancel";
            cbCancelLoading.Visible = false;
            // 
            // tb
            // 
            tb.GripStyle = ToolStripGripStyle.Hidden;
            tb.ImageScalingSize = new System.Drawing.Size(32, 32);
            tb.Items.AddRange(new ToolStripItem[] { cmdAddFiles, ToolStripSeparator1, cmdAddFolders, ToolStripSeparator2, cmdHelp });
            tb.Location = new System.Drawing.Point(0, 0);
            tb.Name = "tb";
            tb.Size = new System.Drawing.Size(1084, 54);
            tb.TabIndex = 0;
            tb.Text = "ToolStrip1";
            // 
            // cmdAddFiles
            // 
            cmdAddFiles.Image = (System.Drawing.Image)resources.GetObject("cmdAddFiles.Image");
            cmdAddFiles.ImageScaling = ToolStripItemImageScaling.None;
            cmdAddFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdAddFiles.Name = "cmdAddFiles";
            cmdAddFiles.Size = new System.Drawing.Size(85, 51);
            cmdAddFiles.Text = "Add MSG files";
            cmdAddFiles.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdAddFolders
            // 
            cmdAddFolders.Image = (System.Drawing.Image)resources.GetObject("cmdAddFolders.Image");
            cmdAddFolders.ImageScaling = ToolStripItemImageScaling.None;
            cmdAddFolders.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdAddFolders.Name = "cmdAddFolders";
            cmdAddFolders.Size = new System.Drawing.Size(102, 51);
            cmdAddFolders.Text = "Add MSG Folders";
            cmdAddFolders.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdHelp
            // 
            cmdHelp.DropDownItems.AddRange(new ToolStripItem[] { HelpManualToolStripMenuItem, ProductWebsiteToolStripMenuItem, FAQsToolStripMenuItem, ToolStripMenuItem8, LicenseInformationToolStripMenuItem, CheckSupportValidityToolStripMenuItem, ToolStripMenuItem7, AboutToolStripMenuItem });
            cmdHelp.Image = (System.Drawing.Image)resources.GetObject("cmdHelp.Image");
            cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdHelp.Name = "cmdHelp";
            cmdHelp.Size = new System.Drawing.Size(45, 51);
            cmdHelp.Text = "Help";
            cmdHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // HelpManualToolStripMenuItem
            // 
            HelpManualToolStripMenuItem.Name = "HelpManualToolStripMenuItem";
            HelpManualToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            HelpManualToolStripMenuItem.Text = "Help Manual";
            HelpManualToolStripMenuItem.Visible = false;
            HelpManualToolStripMenuItem.Enabled = false;
            // 
            // ProductWebsiteToolStripMenuItem
            // 
            ProductWebsiteToolStripMenuItem.Name = "ProductWebsiteToolStripMenuItem";
            ProductWebsiteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            ProductWebsiteToolStripMenuItem.Text = "Product Website";
            // 
            // FAQsToolStripMenuItem
            // 
            FAQsToolStripMenuItem.Name = "FAQsToolStripMenuItem";
            FAQsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            FAQsToolStripMenuItem.Text = "FAQs";
            // 
            // ToolStripMenuItem8
            // 
            ToolStripMenuItem8.Name = "ToolStripMenuItem8";
            ToolStripMenuItem8.Size = new System.Drawing.Size(190, 6);
            // 
            // LicenseInformationToolStripMenuItem
            // 
            LicenseInformationToolStripMenuItem.Name = "LicenseInformationToolStripMenuItem";
            LicenseInformationToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            LicenseInformationToolStripMenuItem.Text = "License Information";
            // 
            // CheckSupportValidityToolStripMenuItem
            // 
            CheckSupportValidityToolStripMenuItem.Name = "CheckSupportValidityToolStripMenuItem";
            CheckSupportValidityToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            CheckSupportValidityToolStripMenuItem.Text = "Check Support validity";
            CheckSupportValidityToolStripMenuItem.Visible = false;
            CheckSupportValidityToolStripMenuItem.Enabled = false;
            // 
            // ToolStripMenuItem7
            // 
            ToolStripMenuItem7.Name = "ToolStripMenuItem7";
            ToolStripMenuItem7.Size = new System.Drawing.Size(190, 6);
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            AboutToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            AboutToolStripMenuItem.Text = "About";
            // 
            // tblRight
            // 
            tblRight.Dock = DockStyle.Fill;
            tblRight.Location = new System.Drawing.Point(0, 54);
            tblRight.Name = "tblRight";
            tblRight.Orientation = Orientation.Horizontal;
            // 
            // tblRight.Panel1
            // 
            tblRight.Panel1.Controls.Add(tlpFolder);
            // 
            // tblRight.Panel2
            // 
            tblRight.Panel2.Controls.Add(tlpMessageDetail);
            tblRight.Size = new System.Drawing.Size(1084, 581);
            tblRight.SplitterDistance = 305;
            tblRight.TabIndex = 1;
            // 
            // tlpFolder
            // 
            tlpFolder.ColumnCount = 1;
            tlpFolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFolder.Controls.Add(lvEmails, 0, 1);
            tlpFolder.Controls.Add(tlpFolderTop, 0, 0);
            tlpFolder.Dock = DockStyle.Fill;
            tlpFolder.Location = new System.Drawing.Point(0, 0);
            tlpFolder.Name = "tlpFolder";
            tlpFolder.RowCount = 2;
            tlpFolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            tlpFolder.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpFolder.Size = new System.Drawing.Size(1084, 305);
            tlpFolder.TabIndex = 0;
            // 
            // tlpFolderTop
            // 
            tlpFolderTop.ColumnCount = 4;
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
            tlpFolderTop.Controls.Add(cbHorizontal, 2, 0);
            tlpFolderTop.Controls.Add(lblFolderName, 0, 0);
            tlpFolderTop.Controls.Add(cbVertical, 1, 0);
            tlpFolderTop.Controls.Add(cmdSaveAsPdfEmails, 3, 0);
            tlpFolderTop.Dock = DockStyle.Fill;
            tlpFolderTop.Location = new System.Drawing.Point(0, 1);
            tlpFolderTop.Margin = new Padding(0, 1, 0, 0);
            tlpFolderTop.Name = "tlpFolderTop";
            tlpFolderTop.RowCount = 1;
            tlpFolderTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpFolderTop.Size = new System.Drawing.Size(1084, 27);
            tlpFolderTop.TabIndex = 0;
            // 
            // cbHorizontal
            // 
            cbHorizontal.Appearance = Appearance.Button;
            cbHorizontal.Dock = DockStyle.Fill;
            cbHorizontal.ImageKey = "topbottom";
            cbHorizontal.ImageList = il;
            cbHorizontal.Location = new System.Drawing.Point(900, 0);
            cbHorizontal.Margin = new Padding(1, 0, 1, 0);
            cbHorizontal.Name = "cbHorizontal";
            cbHorizontal.Size = new System.Drawing.Size(33, 27);
            cbHorizontal.TabIndex = 2;
            cbHorizontal.TabStop = true;
            cbHorizontal.UseVisualStyleBackColor = true;
            // 
            // il
            // 
            il.ImageStream = (ImageListStreamer)resources.GetObject("il.ImageStream");
            il.TransparentColor = System.Drawing.Color.Transparent;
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
            lblFolderName.CheckState = CheckState.Checked;
            lblFolderName.Dock = DockStyle.Fill;
            lblFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFolderName.Location = new System.Drawing.Point(3, 3);
            lblFolderName.Name = "lblFolderName";
            lblFolderName.Size = new System.Drawing.Size(858, 21);
            lblFolderName.TabIndex = 0;
            lblFolderName.Text = "List of MSG Files for Conversion to EML";
            lblFolderName.UseVisualStyleBackColor = true;
            // 
            // cbVertical
            // 
            cbVertical.Appearance = Appearance.Button;
            cbVertical.Dock = DockStyle.Fill;
            cbVertical.ImageKey = "leftright";
            cbVertical.ImageList = il;
            cbVertical.Location = new System.Drawing.Point(865, 0);
            cbVertical.Margin = new Padding(1, 0, 1, 0);
            cbVertical.Name = "cbVertical";
            cbVertical.Size = new System.Drawing.Size(33, 27);
            cbVertical.TabIndex = 1;
            cbVertical.TabStop = true;
            cbVertical.UseVisualStyleBackColor = true;
            // 
            // cmdSaveAsPdfEmails
            // 
            cmdSaveAsPdfEmails.Dock = DockStyle.Top;
            cmdSaveAsPdfEmails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdSaveAsPdfEmails.ImageKey = "msg_save";
            cmdSaveAsPdfEmails.ImageList = il16;
            cmdSaveAsPdfEmails.Location = new System.Drawing.Point(937, 0);
            cmdSaveAsPdfEmails.Margin = new Padding(3, 0, 3, 0);
            cmdSaveAsPdfEmails.Name = "cmdSaveAsPdfEmails";
            cmdSaveAsPdfEmails.Size = new System.Drawing.Size(144, 27);
            cmdSaveAsPdfEmails.TabIndex = 3;
            cmdSaveAsPdfEmails.Text = "Save as EMLs";
            cmdSaveAsPdfEmails.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSaveAsPdfEmails.UseVisualStyleBackColor = true;
            // 
            // tlpMessageDetail
            // 
            tlpMessageDetail.ColumnCount = 1;
            tlpMessageDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpMessageDetail.Controls.Add(tlpSubject, 0, 1);
            tlpMessageDetail.Controls.Add(tbAttachments, 0, 2);
            tlpMessageDetail.Controls.Add(tbFrom, 0, 0);
            tlpMessageDetail.Controls.Add(wbPreviewPanel, 0, 3);
            tlpMessageDetail.Dock = DockStyle.Fill;
            tlpMessageDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tlpMessageDetail.Location = new System.Drawing.Point(0, 0);
            tlpMessageDetail.Name = "tlpMessageDetail";
            tlpMessageDetail.RowCount = 4;
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 52f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpMessageDetail.Size = new System.Drawing.Size(1084, 272);
            tlpMessageDetail.TabIndex = 0;
            // 
            // tlpSubject
            // 
            tlpSubject.ColumnCount = 3;
            tlpSubject.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpSubject.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
            tlpSubject.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35f));
            tlpSubject.Controls.Add(tbSubject, 0, 0);
            tlpSubject.Controls.Add(tbTo, 0, 1);
            tlpSubject.Controls.Add(cmdSaveAsPdfEmail, 1, 0);
            tlpSubject.Controls.Add(cmdPrint, 2, 0);
            tlpSubject.Dock = DockStyle.Fill;
            tlpSubject.Location = new System.Drawing.Point(0, 22);
            tlpSubject.Margin = new Padding(0);
            tlpSubject.Name = "tlpSubject";
            tlpSubject.RowCount = 1;
            tlpSubject.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            tlpSubject.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpSubject.Size = new System.Drawing.Size(1084, 52);
            tlpSubject.TabIndex = 1;
            // 
            // tbSubject
            // 
            tbSubject.BorderStyle = BorderStyle.None;
            tbSubject.Dock = DockStyle.Fill;
            tbSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbSubject.Location = new System.Drawing.Point(3, 3);
            tbSubject.Multiline = true;
            tbSubject.Name = "tbSubject";
            tbSubject.ReadOnly = true;
            tbSubject.Size = new System.Drawing.Size(893, 22);
            tbSubject.TabIndex = 0;
            tbSubject.Text = "Subject:";
            // 
            // tbTo
            // 
            tbTo.BorderStyle = BorderStyle.None;
            tbTo.Dock = DockStyle.Fill;
            tbTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbTo.Location = new System.Drawing.Point(3, 31);
            tbTo.Name = "tbTo";
            tbTo.ReadOnly = true;
            tbTo.Size = new System.Drawing.Size(893, 16);
            tbTo.TabIndex = 3;
            tbTo.Text = "To:";
            // 
            // cmdSaveAsPdfEmail
            // 
            cmdSaveAsPdfEmail.Dock = DockStyle.Fill;
            cmdSaveAsPdfEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmdSaveAsPdfEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdSaveAsPdfEmail.ImageKey = "msg_save";
            cmdSaveAsPdfEmail.ImageList = il16;
            cmdSaveAsPdfEmail.Location = new System.Drawing.Point(902, 0);
            cmdSaveAsPdfEmail.Margin = new Padding(3, 0, 3, 0);
            cmdSaveAsPdfEmail.Name = "cmdSaveAsPdfEmail";
            cmdSaveAsPdfEmail.Size = new System.Drawing.Size(144, 28);
            cmdSaveAsPdfEmail.TabIndex = 1;
            cmdSaveAsPdfEmail.Text = "Save as EML";
            cmdSaveAsPdfEmail.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSaveAsPdfEmail.UseVisualStyleBackColor = true;
            // 
            // cmdPrint
            // 
            cmdPrint.Dock = DockStyle.Fill;
            cmdPrint.ImageKey = "print";
            cmdPrint.ImageList = il16;
            cmdPrint.Location = new System.Drawing.Point(1049, 0);
            cmdPrint.Margin = new Padding(0, 0, 3, 0);
            cmdPrint.Name = "cmdPrint";
            cmdPrint.Size = new System.Drawing.Size(32, 28);
            cmdPrint.TabIndex = 2;
            cmdPrint.UseVisualStyleBackColor = true;
            // 
            // tbAttachments
            // 
            tbAttachments.BackColor = System.Drawing.Color.MistyRose;
            tbAttachments.BorderStyle = BorderStyle.None;
            tbAttachments.Dock = DockStyle.Fill;
            tbAttachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbAttachments.Location = new System.Drawing.Point(3, 77);
            tbAttachments.Name = "tbAttachments";
            tbAttachments.ReadOnly = true;
            tbAttachments.Size = new System.Drawing.Size(1078, 13);
            tbAttachments.TabIndex = 2;
            tbAttachments.Text = "Attachments:";
            // 
            // tbFrom
            // 
            tbFrom.BorderStyle = BorderStyle.None;
            tbFrom.Dock = DockStyle.Fill;
            tbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tbFrom.Location = new System.Drawing.Point(3, 3);
            tbFrom.Name = "tbFrom";
            tbFrom.ReadOnly = true;
            tbFrom.Size = new System.Drawing.Size(1078, 16);
            tbFrom.TabIndex = 0;
            tbFrom.Text = "From:";
            // 
            // wbPreviewPanel
            // 
            wbPreviewPanel.BorderStyle = BorderStyle.FixedSingle;
            wbPreviewPanel.Controls.Add(wbPreview);
            wbPreviewPanel.Dock = DockStyle.Fill;
            wbPreviewPanel.Location = new System.Drawing.Point(3, 96);
            wbPreviewPanel.Margin = new Padding(3, 0, 3, 0);
            wbPreviewPanel.Name = "wbPreviewPanel";
            wbPreviewPanel.Size = new System.Drawing.Size(1078, 176);
            wbPreviewPanel.TabIndex = 3;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            OpenFileDialog1.Multiselect = true;
            // 
            // fMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1084, 657);
            Controls.Add(tblRight);
            Controls.Add(tb);
            Controls.Add(sbBar);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "fMain";
            Text = "LorsaRix MSG to EML Converter";
            sbBar.ResumeLayout(false);
            sbBar.PerformLayout();
            tb.ResumeLayout(false);
            tb.PerformLayout();
            tblRight.Panel1.ResumeLayout(false);
            tblRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tblRight).EndInit();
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

        internal ListView lvEmails
        {
            get
            {
                return _lvEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewItemSelectionChangedEventHandler SelectedIndexChangedEventHandler = lvEmails_ItemSelectionChanged;
                ColumnClickEventHandler ColumnClickEventHandler = lvEmails_ColumnClick;
                KeyEventHandler KeyDownEventHandler = lvEmails_KeyDown;
                EventHandler SelectedIndexChangedEventHandler1 = lvEmails_SelectedIndexChanged;
                ListView withEventsValue = _lvEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.ItemSelectionChanged -= SelectedIndexChangedEventHandler;
                    withEventsValue.ColumnClick -= ColumnClickEventHandler;
                    withEventsValue.KeyDown -= KeyDownEventHandler;
                    withEventsValue.SelectedIndexChanged -= SelectedIndexChangedEventHandler1;
                }
                _lvEmails = value;
                withEventsValue = _lvEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.ItemSelectionChanged += SelectedIndexChangedEventHandler;
                    withEventsValue.ColumnClick += ColumnClickEventHandler;
                    withEventsValue.KeyDown += KeyDownEventHandler;
                    withEventsValue.SelectedIndexChanged += SelectedIndexChangedEventHandler1;
                }
            }
        }

        internal WebBrowser wbPreview
        {
            get
            {
                return _wbPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _wbPreview = value;
            }
        }

        internal StatusStrip sbBar
        {
            get
            {
                return _sbBar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _sbBar = value;
            }
        }

        internal ToolStrip tb
        {
            get
            {
                return _tb;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tb = value;
            }
        }

        internal ToolStripButton cmdAddFiles
        {
            get
            {
                return _cmdAddFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdOpen_Click;
                ToolStripButton withEventsValue = _cmdAddFiles;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdAddFiles = value;
                withEventsValue = _cmdAddFiles;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal SplitContainer tblRight
        {
            get
            {
                return _tblRight;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tblRight = value;
            }
        }

        internal ImageList il16
        {
            get
            {
                return _il16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _il16 = value;
            }
        }

        internal ToolStripSeparator ToolStripSeparator1
        {
            get
            {
                return _ToolStripSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }

        internal Panel wbPreviewPanel
        {
            get
            {
                return _wbPreviewPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _wbPreviewPanel = value;
            }
        }

        internal SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }

        internal OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        internal TableLayoutPanel tlpMessageDetail
        {
            get
            {
                return _tlpMessageDetail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpMessageDetail = value;
            }
        }

        internal TextBox tbAttachments
        {
            get
            {
                return _tbAttachments;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbAttachments = value;
            }
        }

        internal TextBox tbTo
        {
            get
            {
                return _tbTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbTo = value;
            }
        }

        internal TextBox tbSubject
        {
            get
            {
                return _tbSubject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbSubject = value;
            }
        }

        internal TextBox tbFrom
        {
            get
            {
                return _tbFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbFrom = value;
            }
        }

        internal TableLayoutPanel tlpSubject
        {
            get
            {
                return _tlpSubject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpSubject = value;
            }
        }

        internal Button cmdSaveAsPdfEmail
        {
            get
            {
                return _cmdSaveAsPdfEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdSaveAsPdfEmail_Click;
                Button withEventsValue = _cmdSaveAsPdfEmail;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdSaveAsPdfEmail = value;
                withEventsValue = _cmdSaveAsPdfEmail;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal TableLayoutPanel tlpFolder
        {
            get
            {
                return _tlpFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpFolder = value;
            }
        }

        internal TableLayoutPanel tlpFolderTop
        {
            get
            {
                return _tlpFolderTop;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpFolderTop = value;
            }
        }

        internal Button cmdSaveAsPdfEmails
        {
            get
            {
                return _cmdSaveAsPdfEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdSaveAsPdfEmails_Click;
                Button withEventsValue = _cmdSaveAsPdfEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdSaveAsPdfEmails = value;
                withEventsValue = _cmdSaveAsPdfEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal CheckBox lblFolderName
        {
            get
            {
                return _lblFolderName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CheckedChangedEventHandler = lblFolderName_CheckedChanged;
                CheckBox withEventsValue = _lblFolderName;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _lblFolderName = value;
                withEventsValue = _lblFolderName;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal ToolStripDropDownButton cmdHelp
        {
            get
            {
                return _cmdHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdHelp = value;
            }
        }

        internal ToolStripMenuItem HelpManualToolStripMenuItem
        {
            get
            {
                return _HelpManualToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = HelpManualToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _HelpManualToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _HelpManualToolStripMenuItem = value;
                withEventsValue = _HelpManualToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripMenuItem ProductWebsiteToolStripMenuItem
        {
            get
            {
                return _ProductWebsiteToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = ProductWebsiteToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _ProductWebsiteToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _ProductWebsiteToolStripMenuItem = value;
                withEventsValue = _ProductWebsiteToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripMenuItem FAQsToolStripMenuItem
        {
            get
            {
                return _FAQsToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = FAQsToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _FAQsToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _FAQsToolStripMenuItem = value;
                withEventsValue = _FAQsToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripMenuItem8
        {
            get
            {
                return _ToolStripMenuItem8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripMenuItem8 = value;
            }
        }

        internal ToolStripMenuItem LicenseInformationToolStripMenuItem
        {
            get
            {
                return _LicenseInformationToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = LicenseInformationToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _LicenseInformationToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _LicenseInformationToolStripMenuItem = value;
                withEventsValue = _LicenseInformationToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripMenuItem CheckSupportValidityToolStripMenuItem
        {
            get
            {
                return _CheckSupportValidityToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = CheckSupportValidityToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _CheckSupportValidityToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _CheckSupportValidityToolStripMenuItem = value;
                withEventsValue = _CheckSupportValidityToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripMenuItem7
        {
            get
            {
                return _ToolStripMenuItem7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripMenuItem7 = value;
            }
        }

        internal ToolStripMenuItem AboutToolStripMenuItem
        {
            get
            {
                return _AboutToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = AboutToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _AboutToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _AboutToolStripMenuItem = value;
                withEventsValue = _AboutToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal RadioButton cbHorizontal
        {
            get
            {
                return _cbHorizontal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CheckedChangedEventHandler = cbKBHorizontal_CheckedChanged;
                RadioButton withEventsValue = _cbHorizontal;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _cbHorizontal = value;
                withEventsValue = _cbHorizontal;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal ImageList il
        {
            get
            {
                return _il;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _il = value;
            }
        }

        internal RadioButton cbVertical
        {
            get
            {
                return _cbVertical;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler CheckedChangedEventHandler = cbKBVertical_CheckedChanged;
                RadioButton withEventsValue = _cbVertical;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _cbVertical = value;
                withEventsValue = _cbVertical;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal ToolStripButton cmdAddFolders
        {
            get
            {
                return _cmdAddFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdAddFolders_Click;
                ToolStripButton withEventsValue = _cmdAddFolders;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdAddFolders = value;
                withEventsValue = _cmdAddFolders;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator2
        {
            get
            {
                return _ToolStripSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator2 = value;
            }
        }

        internal ToolStripStatusLabel lblPSTsOpened
        {
            get
            {
                return _lblPSTsOpened;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPSTsOpened = value;
            }
        }

        internal ToolStripStatusLabel lblLoadingFolder
        {
            get
            {
                return _lblLoadingFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLoadingFolder = value;
            }
        }

        internal ToolStripProgressBar pbLoadingFolder
        {
            get
            {
                return _pbLoadingFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbLoadingFolder = value;
            }
        }

        internal ToolStripSplitButton cbCancelLoading
        {
            get
            {
                return _cbCancelLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ButtonClickEventHandler = cbCancelLoading_ButtonClick;
                ToolStripSplitButton withEventsValue = _cbCancelLoading;
                if (withEventsValue != null)
                {
                    withEventsValue.ButtonClick -= ButtonClickEventHandler;
                }

                _cbCancelLoading = value;
                withEventsValue = _cbCancelLoading;
                if (withEventsValue != null)
                {
                    withEventsValue.ButtonClick += ButtonClickEventHandler;
                }
            }
        }

        internal ToolStripStatusLabel lblVersion
        {
            get
            {
                return _lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersion = value;
            }
        }

        internal ToolStripStatusLabel lblFilter
        {
            get
            {
                return _lblFilter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFilter = value;
            }
        }

        internal FolderBrowserDialog FBD
        {
            get
            {
                return _FBD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FBD = value;
            }
        }

        internal Button cmdPrint
        {
            get
            {
                return _cmdPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdPrint_Click;
                Button withEventsValue = _cmdPrint;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdPrint = value;
                withEventsValue = _cmdPrint;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        private ListView _lvEmails;
        private ToolStripButton _cmdAddFiles;
        private Button _cmdSaveAsPdfEmail;
        private Button _cmdSaveAsPdfEmails;
        private CheckBox _lblFolderName;
        private ToolStripMenuItem _HelpManualToolStripMenuItem;
        private ToolStripMenuItem _ProductWebsiteToolStripMenuItem;
        private ToolStripMenuItem _FAQsToolStripMenuItem;
        private ToolStripMenuItem _LicenseInformationToolStripMenuItem;
        private ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;
        private ToolStripMenuItem _AboutToolStripMenuItem;
        private RadioButton _cbHorizontal;
        private RadioButton _cbVertical;
        private ToolStripButton _cmdAddFolders;
        private ToolStripSplitButton _cbCancelLoading;
        private Button _cmdPrint;
        private string strTempSubFolder;
        private ColumnHeader m_SortingColumn;
        private bool blnCancelLoading;
        private WebBrowser _wbPreview;
        private StatusStrip _sbBar;
        private ToolStrip _tb;
        private SplitContainer _tblRight;
        private ImageList _il16;
        private ToolStripSeparator _ToolStripSeparator1;
        private Panel _wbPreviewPanel;
        private SaveFileDialog _SaveFileDialog1;
        private OpenFileDialog _OpenFileDialog1;
        private TableLayoutPanel _tlpMessageDetail;
        private TextBox _tbAttachments;
        private TextBox _tbTo;
        private TextBox _tbSubject;
        private TextBox _tbFrom;
        private TableLayoutPanel _tlpSubject;
        private TableLayoutPanel _tlpFolder;
        private TableLayoutPanel _tlpFolderTop;
        private ToolStripDropDownButton _cmdHelp;
        private ToolStripSeparator _ToolStripMenuItem8;
        private ToolStripSeparator _ToolStripMenuItem7;
        private ImageList _il;
        private ToolStripSeparator _ToolStripSeparator2;
        private ToolStripStatusLabel _lblPSTsOpened;
        private ToolStripStatusLabel _lblLoadingFolder;
        private ToolStripProgressBar _pbLoadingFolder;
        private ToolStripStatusLabel _lblVersion;
        private ToolStripStatusLabel _lblFilter;
        private FolderBrowserDialog _FBD;

        private bool _trialMode = true;
    }
}
