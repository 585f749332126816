using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdf
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Assigning controls through their properties here also attaches their event handlers.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            il16 = new System.Windows.Forms.ImageList(components);
            lvEmails = new System.Windows.Forms.ListView();
            wbPreview = new System.Windows.Forms.WebBrowser();
            sbBar = new System.Windows.Forms.StatusStrip();
            lblFilter = new System.Windows.Forms.ToolStripStatusLabel();
            lblPSTsOpened = new System.Windows.Forms.ToolStripStatusLabel();
            lblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            lblLoadingFolder = new System.Windows.Forms.ToolStripStatusLabel();
            pbLoadingFolder = new System.Windows.Forms.ToolStripProgressBar();
            cbCancelLoading = new System.Windows.Forms.ToolStripSplitButton();
            tb = new System.Windows.Forms.ToolStrip();
            cmdAddFiles = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            cmdAddFolders = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            cmdUp = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            cmdDown = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            cmdClearList = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            cmdSaveAsPdf = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            cmdSettings = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            cmdHelp = new System.Windows.Forms.ToolStripDropDownButton();
            HelpManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ProductWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FAQsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            LicenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CheckSupportValidityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tblRight = new System.Windows.Forms.SplitContainer();
            tlpFolder = new System.Windows.Forms.TableLayoutPanel();
            tlpFolderTop = new System.Windows.Forms.TableLayoutPanel();
            cbHorizontal = new System.Windows.Forms.RadioButton();
            il = new System.Windows.Forms.ImageList(components);
            lblFolderName = new System.Windows.Forms.CheckBox();
            cbVertical = new System.Windows.Forms.RadioButton();
            chkEmailPreview = new System.Windows.Forms.CheckBox();
            tlpMessageDetail = new System.Windows.Forms.TableLayoutPanel();
            tlpSubject = new System.Windows.Forms.TableLayoutPanel();
            tbSubject = new System.Windows.Forms.TextBox();
            tbTo = new System.Windows.Forms.TextBox();
            cmdSaveAsPdfEmail = new System.Windows.Forms.Button();
            cmdPrint = new System.Windows.Forms.Button();
            tbAttachments = new System.Windows.Forms.TextBox();
            tbFrom = new System.Windows.Forms.TextBox();
            wbPreviewPanel = new System.Windows.Forms.Panel();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            FBD = new System.Windows.Forms.FolderBrowserDialog();
            tblMain = new System.Windows.Forms.Panel();
            lblLoading = new System.Windows.Forms.Label();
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
            tblMain.SuspendLayout();
            SuspendLayout();
            // 
            // il16
            // 
            il16.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il16.ImageStream");
            il16.TransparentColor = System.Drawing.Color.Transparent;
            il16.Images.SetKeyName(0, "folder2");
            il16.Images.SetKeyName(1, "mail");
            il16.Images.SetKeyName(2, "mail_attach");
            il16.Images.SetKeyName(3, "task");
            il16.Images.SetKeyName(4, "appointment");
            il16.Images.SetKeyName(5, "contact");
            il16.Images.SetKeyName(6, "folder");
            il16.Images.SetKeyName(7, "journal");
            il16.Images.SetKeyName(8, "appointment_attach");
            il16.Images.SetKeyName(9, "task_attach");
            il16.Images.SetKeyName(10, "contact_attach");
            il16.Images.SetKeyName(11, "journal_attach");
            il16.Images.SetKeyName(12, "pst");
            il16.Images.SetKeyName(13, "filter_applied");
            il16.Images.SetKeyName(14, "p");
            il16.Images.SetKeyName(15, "filter_remove");
            il16.Images.SetKeyName(16, "print");
            il16.Images.SetKeyName(17, "pdf");
            // 
            // lvEmails
            // 
            lvEmails.AllowDrop = true;
            lvEmails.CheckBoxes = true;
            lvEmails.Dock = DockStyle.Fill;
            lvEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lvEmails.FullRowSelect = true;
            lvEmails.Location = new System.Drawing.Point(0, 30);
            lvEmails.Margin = new Padding(0, 2, 3, 0);
            lvEmails.Name = "lvEmails";
            lvEmails.Size = new System.Drawing.Size(518, 260);
            lvEmails.SmallImageList = il16;
            lvEmails.TabIndex = 1;
            lvEmails.UseCompatibleStateImageBehavior = false;
            lvEmails.View = View.Details;
            // 
            // wbPreview
            // 
            wbPreview.Dock = DockStyle.Fill;
            wbPreview.Location = new System.Drawing.Point(0, 0);
            wbPreview.Margin = new Padding(0, 0, 3, 0);
            wbPreview.MinimumSize = new System.Drawing.Size(20, 20);
            wbPreview.Name = "wbPreview";
            wbPreview.Size = new System.Drawing.Size(604, 145);
            wbPreview.TabIndex = 0;
            // 
            // sbBar
            // 
            sbBar.Items.AddRange(new ToolStripItem[] {
            lblFilter,
            lblPSTsOpened,
            lblVersion,
            lblLoadingFolder,
            pbLoadingFolder,
            cbCancelLoading});
            sbBar.Location = new System.Drawing.Point(0, 605);
            sbBar.Name = "sbBar";
            sbBar.Size = new System.Drawing.Size(1118, 22);
            sbBar.TabIndex = 3;
            sbBar.Text = "StatusStrip1";
            // 
            // lblFilter
            // 
            lblFilter.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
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
            tb.Items.AddRange(new ToolStripItem[] {
            cmdAddFiles,
            ToolStripSeparator1,
            cmdAddFolders,
            ToolStripSeparator2,
            cmdUp,
            ToolStripSeparator5,
            cmdDown,
            ToolStripSeparator6,
            cmdClearList,
            ToolStripSeparator4,
            cmdSaveAsPdf,
            ToolStripSeparator7,
            cmdSettings,
            ToolStripSeparator3,
            cmdHelp});
            tb.Location = new System.Drawing.Point(0, 0);
            tb.Name = "tb";
            tb.Size = new System.Drawing.Size(1118, 54);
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
            // cmdUp
            // 
            cmdUp.Image = (System.Drawing.Image)resources.GetObject("cmdUp.Image");
            cmdUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdUp.Name = "cmdUp";
            cmdUp.Size = new System.Drawing.Size(36, 51);
            cmdUp.Text = "Up";
            cmdUp.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator5
            // 
            ToolStripSeparator5.Name = "ToolStripSeparator5";
            ToolStripSeparator5.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdDown
            // 
            cmdDown.Image = (System.Drawing.Image)resources.GetObject("cmdDown.Image");
            cmdDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdDown.Name = "cmdDown";
            cmdDown.Size = new System.Drawing.Size(42, 51);
            cmdDown.Text = "Down";
            cmdDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator6
            // 
            ToolStripSeparator6.Name = "ToolStripSeparator6";
            ToolStripSeparator6.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdClearList
            // 
            cmdClearList.Image = (System.Drawing.Image)resources.GetObject("cmdClearList.Image");
            cmdClearList.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdClearList.Name = "cmdClearList";
            cmdClearList.Size = new System.Drawing.Size(59, 51);
            cmdClearList.Text = "Clear List";
            cmdClearList.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator4
            // 
            ToolStripSeparator4.Name = "ToolStripSeparator4";
            ToolStripSeparator4.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdSaveAsPdf
            // 
            cmdSaveAsPdf.Image = (System.Drawing.Image)resources.GetObject("cmdSaveAsPdf.Image");
            cmdSaveAsPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdSaveAsPdf.Name = "cmdSaveAsPdf";
            cmdSaveAsPdf.Size = new System.Drawing.Size(75, 51);
            cmdSaveAsPdf.Text = "Save As PDF";
            cmdSaveAsPdf.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator7
            // 
            ToolStripSeparator7.Name = "ToolStripSeparator7";
            ToolStripSeparator7.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdSettings
            // 
            cmdSettings.Image = (System.Drawing.Image)resources.GetObject("cmdSettings.Image");
            cmdSettings.ImageScaling = ToolStripItemImageScaling.None;
            cmdSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            cmdSettings.Name = "cmdSettings";
            cmdSettings.Size = new System.Drawing.Size(53, 51);
            cmdSettings.Text = "Settings";
            cmdSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdHelp
            // 
            cmdHelp.DropDownItems.AddRange(new ToolStripItem[] {
            HelpManualToolStripMenuItem,
            ProductWebsiteToolStripMenuItem,
            FAQsToolStripMenuItem,
            ToolStripMenuItem8,
            LicenseInformationToolStripMenuItem,
            CheckSupportValidityToolStripMenuItem,
            ToolStripMenuItem7,
            AboutToolStripMenuItem});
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
            tblRight.Location = new System.Drawing.Point(226, 63);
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
            tblRight.Size = new System.Drawing.Size(608, 521);
            tblRight.SplitterDistance = 274;
            tblRight.TabIndex = 2;
            // 
            // tlpFolder
            // 
            tlpFolder.ColumnCount = 1;
            tlpFolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFolder.Controls.Add(lvEmails, 0, 1);
            tlpFolder.Controls.Add(tlpFolderTop, 0, 0);
            tlpFolder.Location = new System.Drawing.Point(0, 0);
            tlpFolder.Name = "tlpFolder";
            tlpFolder.RowCount = 2;
            tlpFolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            tlpFolder.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpFolder.Size = new System.Drawing.Size(521, 290);
            tlpFolder.TabIndex = 0;
            // 
            // tlpFolderTop
            // 
            tlpFolderTop.ColumnCount = 4;
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35f));
            tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tlpFolderTop.Controls.Add(cbHorizontal, 3, 0);
            tlpFolderTop.Controls.Add(lblFolderName, 0, 0);
            tlpFolderTop.Controls.Add(cbVertical, 2, 0);
            tlpFolderTop.Controls.Add(chkEmailPreview, 1, 0);
            tlpFolderTop.Dock = DockStyle.Fill;
            tlpFolderTop.Location = new System.Drawing.Point(0, 1);
            tlpFolderTop.Margin = new Padding(0, 1, 0, 0);
            tlpFolderTop.Name = "tlpFolderTop";
            tlpFolderTop.RowCount = 1;
            tlpFolderTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpFolderTop.Size = new System.Drawing.Size(521, 27);
            tlpFolderTop.TabIndex = 0;
            // 
            // cbHorizontal
            // 
            cbHorizontal.Appearance = Appearance.Button;
            cbHorizontal.Dock = DockStyle.Fill;
            cbHorizontal.ImageKey = "topbottom";
            cbHorizontal.ImageList = il;
            cbHorizontal.Location = new System.Drawing.Point(487, 0);
            cbHorizontal.Margin = new Padding(1, 0, 1, 0);
            cbHorizontal.Name = "cbHorizontal";
            cbHorizontal.Size = new System.Drawing.Size(33, 27);
            cbHorizontal.TabIndex = 3;
            cbHorizontal.TabStop = true;
            cbHorizontal.UseVisualStyleBackColor = true;
            // 
            // il
            // 
            il.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il.ImageStream");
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
            lblFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblFolderName.Location = new System.Drawing.Point(3, 3);
            lblFolderName.Name = "lblFolderName";
            lblFolderName.Size = new System.Drawing.Size(325, 21);
            lblFolderName.TabIndex = 1;
            lblFolderName.Text = "List of MSG Files for Conversion to PDF";
            lblFolderName.UseVisualStyleBackColor = true;
            // 
            // cbVertical
            // 
            cbVertical.Appearance = Appearance.Button;
            cbVertical.Dock = DockStyle.Fill;
            cbVertical.ImageKey = "leftright";
            cbVertical.ImageList = il;
            cbVertical.Location = new System.Drawing.Point(452, 0);
            cbVertical.Margin = new Padding(1, 0, 1, 0);
            cbVertical.Name = "cbVertical";
            cbVertical.Size = new System.Drawing.Size(33, 27);
            cbVertical.TabIndex = 0;
            cbVertical.TabStop = true;
            cbVertical.UseVisualStyleBackColor = true;
            // 
            // chkEmailPreview
            // 
            chkEmailPreview.AutoSize = true;
            chkEmailPreview.Dock = DockStyle.Fill;
            chkEmailPreview.Location = new System.Drawing.Point(334, 3);
            chkEmailPreview.Name = "chkEmailPreview";
            chkEmailPreview.Size = new System.Drawing.Size(114, 21);
            chkEmailPreview.TabIndex = 2;
            chkEmailPreview.Text = "Preview Email";
            chkEmailPreview.UseVisualStyleBackColor = true;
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
            tlpMessageDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tlpMessageDetail.Location = new System.Drawing.Point(0, 0);
            tlpMessageDetail.Name = "tlpMessageDetail";
            tlpMessageDetail.RowCount = 4;
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 52f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            tlpMessageDetail.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpMessageDetail.Size = new System.Drawing.Size(608, 243);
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
            tlpSubject.Size = new System.Drawing.Size(608, 52);
            tlpSubject.TabIndex = 1;
            // 
            // tbSubject
            // 
            tbSubject.BorderStyle = BorderStyle.None;
            tbSubject.Dock = DockStyle.Fill;
            tbSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tbSubject.Location = new System.Drawing.Point(3, 3);
            tbSubject.Multiline = true;
            tbSubject.Name = "tbSubject";
            tbSubject.ReadOnly = true;
            tbSubject.Size = new System.Drawing.Size(417, 22);
            tbSubject.TabIndex = 0;
            tbSubject.Text = "Subject:";
            // 
            // tbTo
            // 
            tbTo.BorderStyle = BorderStyle.None;
            tbTo.Dock = DockStyle.Fill;
            tbTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tbTo.Location = new System.Drawing.Point(3, 31);
            tbTo.Name = "tbTo";
            tbTo.ReadOnly = true;
            tbTo.Size = new System.Drawing.Size(417, 16);
            tbTo.TabIndex = 3;
            tbTo.Text = "To:";
            // 
            // cmdSaveAsPdfEmail
            // 
            cmdSaveAsPdfEmail.Dock = DockStyle.Fill;
            cmdSaveAsPdfEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmdSaveAsPdfEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdSaveAsPdfEmail.ImageKey = "pdf";
            cmdSaveAsPdfEmail.ImageList = il16;
            cmdSaveAsPdfEmail.Location = new System.Drawing.Point(426, 0);
            cmdSaveAsPdfEmail.Margin = new Padding(3, 0, 3, 0);
            cmdSaveAsPdfEmail.Name = "cmdSaveAsPdfEmail";
            cmdSaveAsPdfEmail.Size = new System.Drawing.Size(144, 28);
            cmdSaveAsPdfEmail.TabIndex = 1;
            cmdSaveAsPdfEmail.Text = "Save as PDF";
            cmdSaveAsPdfEmail.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSaveAsPdfEmail.UseVisualStyleBackColor = true;
            // 
            // cmdPrint
            // 
            cmdPrint.Dock = DockStyle.Fill;
            cmdPrint.ImageKey = "print";
            cmdPrint.ImageList = il16;
            cmdPrint.Location = new System.Drawing.Point(573, 0);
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
            tbAttachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tbAttachments.Location = new System.Drawing.Point(3, 77);
            tbAttachments.Name = "tbAttachments";
            tbAttachments.ReadOnly = true;
            tbAttachments.Size = new System.Drawing.Size(602, 13);
            tbAttachments.TabIndex = 2;
            tbAttachments.Text = "Attachments:";
            // 
            // tbFrom
            // 
            tbFrom.BorderStyle = BorderStyle.None;
            tbFrom.Dock = DockStyle.Fill;
            tbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tbFrom.Location = new System.Drawing.Point(3, 3);
            tbFrom.Name = "tbFrom";
            tbFrom.ReadOnly = true;
            tbFrom.Size = new System.Drawing.Size(602, 16);
            tbFrom.TabIndex = 0;
            tbFrom.Text = "From:";
            // 
            // wbPreviewPanel
            // 
            wbPreviewPanel.BorderStyle = BorderStyle.FixedSingle;
            wbPreviewPanel.Controls.Add(wbPreview);
            wbPreviewPanel.Dock = DockStyle.Fill;
            wbPreviewPanel.Location = new System.Drawing.Point(0, 96);
            wbPreviewPanel.Margin = new Padding(0, 0, 2, 0);
            wbPreviewPanel.Name = "wbPreviewPanel";
            wbPreviewPanel.Size = new System.Drawing.Size(606, 147);
            wbPreviewPanel.TabIndex = 3;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            OpenFileDialog1.Multiselect = true;
            // 
            // tblMain
            // 
            tblMain.Controls.Add(lblLoading);
            tblMain.Location = new System.Drawing.Point(12, 63);
            tblMain.Name = "tblMain";
            tblMain.Size = new System.Drawing.Size(184, 521);
            tblMain.TabIndex = 1;
            // 
            // lblLoading
            // 
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLoading.Location = new System.Drawing.Point(0, 0);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new System.Drawing.Size(184, 521);
            lblLoading.TabIndex = 0;
            lblLoading.Text = "Please wait... loading items from selected source";
            lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblLoading.Visible = false;
            // 
            // fMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1118, 627);
            Controls.Add(tblMain);
            Controls.Add(tblRight);
            Controls.Add(tb);
            Controls.Add(sbBar);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "fMain";
            Text = "LorsaRix MSG to PDF Converter";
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
            tblMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
