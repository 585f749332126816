/*
 * Builds the main window's controls, splitters and image lists from form resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended until all controls are configured, then resumes.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.tvFolders = new System.Windows.Forms.TreeView();
            this.il16 = new System.Windows.Forms.ImageList(this.components);
            this.lvEmails = new System.Windows.Forms.ListView();
            this.wbPreview = new System.Windows.Forms.WebBrowser();
            this.sbBar = new System.Windows.Forms.StatusStrip();
            this.lblFilter = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPSTsOpened = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblActiveFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLoadingFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbLoadingFolder = new System.Windows.Forms.ToolStripProgressBar();
            this.cbCancelLoading = new System.Windows.Forms.ToolStripSplitButton();
            this.tb = new System.Windows.Forms.ToolStrip();
            this.cmdOpen = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdClosePst = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSettings = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.HelpManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FAQsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.LicenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckSupportValidityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tblMain = new System.Windows.Forms.SplitContainer();
            this.tlpPST = new System.Windows.Forms.TableLayoutPanel();
            this.tlpPSTTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblFoldersList = new System.Windows.Forms.CheckBox();
            this.cmdSaveAsPdfFolders = new System.Windows.Forms.Button();
            this.cbFilterPst = new System.Windows.Forms.Button();
            this.cbRemoveFilter = new System.Windows.Forms.Button();
            this.tblRight = new System.Windows.Forms.SplitContainer();
            this.tlpMessageDetail = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSubject = new System.Windows.Forms.TableLayoutPanel();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.tbTo = new System.Windows.Forms.TextBox();
            this.cmdSaveAsPdfEmail = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.tbAttachments = new System.Windows.Forms.TextBox();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.wbPreviewPanel = new System.Windows.Forms.Panel();
            this.tlpFolder = new System.Windows.Forms.TableLayoutPanel();
            this.tlpFolderTop = new System.Windows.Forms.TableLayoutPanel();
            this.cbHorizontal = new System.Windows.Forms.RadioButton();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.lblFolderName = new System.Windows.Forms.CheckBox();
            this.cbVertical = new System.Windows.Forms.RadioButton();
            this.cmdSaveAsPdfEmails = new System.Windows.Forms.Button();
            this.chkEmailPreview = new System.Windows.Forms.CheckBox();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tlpFolderWait = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.sbBar.SuspendLayout();
            this.tb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tblMain).BeginInit();
            this.tblMain.Panel1.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tlpPST.SuspendLayout();
            this.tlpPSTTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tblRight).BeginInit();
            this.tblRight.Panel2.SuspendLayout();
            this.tblRight.SuspendLayout();
            this.tlpMessageDetail.SuspendLayout();
            this.tlpSubject.SuspendLayout();
            this.wbPreviewPanel.SuspendLayout();
            this.tlpFolder.SuspendLayout();
            this.tlpFolderTop.SuspendLayout();
            this.tlpFolderWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvFolders
            // 
            this.tvFolders.BackColor = System.Drawing.SystemColors.Window;
            this.tvFolders.CheckBoxes = true;
            this.tvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvFolders.Location = new System.Drawing.Point(3, 30);
            this.tvFolders.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.tvFolders.Name = "tvFolders";
            this.tvFolders.Size = new System.Drawing.Size(178, 521);
            this.tvFolders.TabIndex = 1;
            // 
            // il16
            // 
            this.il16.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16.ImageStream"));
            this.il16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16.Images.SetKeyName(0, "folder2");
            this.il16.Images.SetKeyName(1, "mail");
            this.il16.Images.SetKeyName(2, "mail_attach");
            this.il16.Images.SetKeyName(3, "task");
            this.il16.Images.SetKeyName(4, "appointment");
            this.il16.Images.SetKeyName(5, "contact");
            this.il16.Images.SetKeyName(6, "folder");
            this.il16.Images.SetKeyName(7, "journal");
            this.il16.Images.SetKeyName(8, "appointment_attach");
            this.il16.Images.SetKeyName(9, "task_attach");
            this.il16.Images.SetKeyName(10, "contact_attach");
            this.il16.Images.SetKeyName(11, "journal_attach");
            this.il16.Images.SetKeyName(12, "pst");
            this.il16.Images.SetKeyName(13, "filter_applied");
            this.il16.Images.SetKeyName(14, "filter");
            this.il16.Images.SetKeyName(15, "filter_remove");
            this.il16.Images.SetKeyName(16, "print");
            this.il16.Images.SetKeyName(17, "up");
            this.il16.Images.SetKeyName(18, "down");
            this.il16.Images.SetKeyName(19, "pdf");
            // 
            // lvEmails
            // 
            this.lvEmails.AllowDrop = true;
            this.lvEmails.CheckBoxes = true;
            this.lvEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvEmails.FullRowSelect = true;
            this.lvEmails.Location = new System.Drawing.Point(0, 30);
            this.lvEmails.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.lvEmails.Name = "lvEmails";
            this.lvEmails.Size = new System.Drawing.Size(479, 160);
            this.lvEmails.SmallImageList = this.il16;
            this.lvEmails.TabIndex = 1;
            this.lvEmails.UseCompatibleStateImageBehavior = false;
            this.lvEmails.View = System.Windows.Forms.View.Details;
            // 
            // wbPreview
            // 
            this.wbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPreview.Location = new System.Drawing.Point(0, 0);
            this.wbPreview.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.wbPreview.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbPreview.Name = "wbPreview";
            this.wbPreview.Size = new System.Drawing.Size(572, 137);
            this.wbPreview.TabIndex = 0;
            // 
            // sbBar
            // 
            this.sbBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFilter,
            this.lblPSTsOpened,
            this.lblActiveFolder,
            this.lblVersion,
            this.lblLoadingFolder,
            this.pbLoadingFolder,
            this.cbCancelLoading});
            this.sbBar.Location = new System.Drawing.Point(0, 605);
            this.sbBar.Name = "sbBar";
            this.sbBar.Size = new System.Drawing.Size(1456, 22);
            this.sbBar.TabIndex = 5;
            this.sbBar.Text = "StatusStrip1";
            // 
            // lblFilter
            // 
            this.lblFilter.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(0, 17);
            this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPSTsOpened
            // 
            this.lblPSTsOpened.AutoSize = false;
            this.lblPSTsOpened.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblPSTsOpened.Name = "lblPSTsOpened";
            this.lblPSTsOpened.Size = new System.Drawing.Size(200, 17);
            this.lblPSTsOpened.Text = "PSTs Opened:";
            this.lblPSTsOpened.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActiveFolder
            // 
            this.lblActiveFolder.AutoSize = false;
            this.lblActiveFolder.Name = "lblActiveFolder";
            this.lblActiveFolder.Size = new System.Drawing.Size(400, 17);
            this.lblActiveFolder.Text = "Active Folder:";
            this.lblActiveFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = false;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(150, 17);
            this.lblVersion.Text = "FREE VERSION";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoadingFolder
            // 
            this.lblLoadingFolder.Name = "lblLoadingFolder";
            this.lblLoadingFolder.Size = new System.Drawing.Size(117, 17);
            this.lblLoadingFolder.Text = "Please wait... loading";
            this.lblLoadingFolder.Visible = false;
            // 
            // pbLoadingFolder
            // 
            this.pbLoadingFolder.AutoSize = false;
            this.pbLoadingFolder.Name = "pbLoadingFolder";
            this.pbLoadingFolder.Size = new System.Drawing.Size(250, 16);
            this.pbLoadingFolder.Visible = false;
            // 
            // cbCancelLoading
            // 
            this.cbCancelLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbCancelLoading.Image = ((System.Drawing.Image)(resources.GetObject("cbCancelLoading.Image")));
            this.cbCancelLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cbCancelLoading.Name = "cbCancelLoading";
            this.cbCancelLoading.Size = new System.Drawing.Size(59, 20);
            this.cbCancelLoading.Text = "Cancel";
            this.cbCancelLoading.Visible = false;
            // 
            // tb
            // 
            this.tb.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tb.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOpen,
            this.ToolStripSeparator1,
            this.cmdClosePst,
            this.ToolStripSeparator2,
            this.cmdSettings,
            this.ToolStripSeparator3,
            this.cmdHelp});
            this.tb.Location = new System.Drawing.Point(0, 0);
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(1456, 54);
            this.tb.TabIndex = 0;
            this.tb.Text = "ToolStrip1";
            // 
            // cmdOpen
            // 
            this.cmdOpen.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpen.Image")));
            this.cmdOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmdOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Size = new System.Drawing.Size(79, 51);
            this.cmdOpen.Text = "Add PST files";
            this.cmdOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdClosePst
            // 
            this.cmdClosePst.Image = ((System.Drawing.Image)(resources.GetObject("cmdClosePst.Image")));
            this.cmdClosePst.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmdClosePst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdClosePst.Name = "cmdClosePst";
            this.cmdClosePst.Size = new System.Drawing.Size(62, 51);
            this.cmdClosePst.Text = "Close PST";
            this.cmdClosePst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdSettings
            // 
            this.cmdSettings.Image = ((System.Drawing.Image)(resources.GetObject("cmdSettings.Image")));
            this.cmdSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmdSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSettings.Name = "cmdSettings";
            this.cmdSettings.Size = new System.Drawing.Size(53, 51);
            this.cmdSettings.Text = "Settings";
            this.cmdSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // cmdHelp
            // 
            this.cmdHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpManualToolStripMenuItem,
            this.ProductWebsiteToolStripMenuItem,
            this.FAQsToolStripMenuItem,
            this.ToolStripMenuItem8,
            this.LicenseInformationToolStripMenuItem,
            this.CheckSupportValidityToolStripMenuItem,
            this.ToolStripMenuItem7,
            this.AboutToolStripMenuItem});
            this.cmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("cmdHelp.Image")));
            this.cmdHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(45, 51);
            this.cmdHelp.Text = "Help";
            this.cmdHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // HelpManualToolStripMenuItem
            // 
            this.HelpManualToolStripMenuItem.Name = "HelpManualToolStripMenuItem";
            this.HelpManualToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.HelpManualToolStripMenuItem.Text = "Help Manual";
            this.HelpManualToolStripMenuItem.Visible = false;
            this.HelpManualToolStripMenuItem.Enabled = false;
            // 
            // ProductWebsiteToolStripMenuItem
            // 
            this.ProductWebsiteToolStripMenuItem.Name = "ProductWebsiteToolStripMenuItem";
            this.ProductWebsiteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ProductWebsiteToolStripMenuItem.Text = "Product Website";
            // 
            // FAQsToolStripMenuItem
            // 
            this.FAQsToolStripMenuItem.Name = "FAQsToolStripMenuItem";
            this.FAQsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.FAQsToolStripMenuItem.Text = "FAQs";
            // 
            // ToolStripMenuItem8
            // 
            this.ToolStripMenuItem8.Name = "ToolStripMenuItem8";
            this.ToolStripMenuItem8.Size = new System.Drawing.Size(190, 6);
            // 
            // LicenseInformationToolStripMenuItem
            // 
            this.LicenseInformationToolStripMenuItem.Name = "LicenseInformationToolStripMenuItem";
            this.LicenseInformationToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.LicenseInformationToolStripMenuItem.Text = "License Information";
            // 
            // CheckSupportValidityToolStripMenuItem
            // 
            this.CheckSupportValidityToolStripMenuItem.Name = "CheckSupportValidityToolStripMenuItem";
            this.CheckSupportValidityToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.CheckSupportValidityToolStripMenuItem.Text = "Check Support validity";
            this.CheckSupportValidityToolStripMenuItem.Visible = false;
            this.CheckSupportValidityToolStripMenuItem.Enabled = false;
            // 
            // ToolStripMenuItem7
            // 
            this.ToolStripMenuItem7.Name = "ToolStripMenuItem7";
            this.ToolStripMenuItem7.Size = new System.Drawing.Size(190, 6);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.AboutToolStripMenuItem.Text = "About";
            // 
            // tblMain
            // 
            this.tblMain.Location = new System.Drawing.Point(0, 54);
            this.tblMain.Name = "tblMain";
            // 
            // tblMain.Panel1
            // 
            this.tblMain.Panel1.Controls.Add(this.tlpPST);
            this.tblMain.Size = new System.Drawing.Size(696, 551);
            this.tblMain.SplitterDistance = 184;
            this.tblMain.TabIndex = 1;
            // 
            // tlpPST
            // 
            this.tlpPST.ColumnCount = 1;
            this.tlpPST.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPST.Controls.Add(this.tlpPSTTop, 0, 0);
            this.tlpPST.Controls.Add(this.tvFolders, 0, 1);
            this.tlpPST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPST.Location = new System.Drawing.Point(0, 0);
            this.tlpPST.Name = "tlpPST";
            this.tlpPST.RowCount = 2;
            this.tlpPST.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpPST.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPST.Size = new System.Drawing.Size(184, 551);
            this.tlpPST.TabIndex = 0;
            // 
            // tlpPSTTop
            // 
            this.tlpPSTTop.ColumnCount = 6;
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpPSTTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpPSTTop.Controls.Add(this.lblFoldersList, 0, 0);
            this.tlpPSTTop.Controls.Add(this.cmdSaveAsPdfFolders, 5, 0);
            this.tlpPSTTop.Controls.Add(this.cbFilterPst, 1, 0);
            this.tlpPSTTop.Controls.Add(this.cbRemoveFilter, 3, 0);
            this.tlpPSTTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPSTTop.Location = new System.Drawing.Point(0, 0);
            this.tlpPSTTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPSTTop.Name = "tlpPSTTop";
            this.tlpPSTTop.RowCount = 1;
            this.tlpPSTTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPSTTop.Size = new System.Drawing.Size(184, 28);
            this.tlpPSTTop.TabIndex = 0;
            // 
            // lblFoldersList
            // 
            this.lblFoldersList.AutoSize = true;
            this.lblFoldersList.Checked = true;
            this.lblFoldersList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lblFoldersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFoldersList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFoldersList.Location = new System.Drawing.Point(3, 3);
            this.lblFoldersList.Name = "lblFoldersList";
            this.lblFoldersList.Size = new System.Drawing.Size(1, 22);
            this.lblFoldersList.TabIndex = 1;
            this.lblFoldersList.Text = "PST Folders List";
            this.lblFoldersList.UseVisualStyleBackColor = true;
            // 
            // cmdSaveAsPdfFolders
            // 
            this.cmdSaveAsPdfFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdSaveAsPdfFolders.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSaveAsPdfFolders.ImageKey = "pdf";
            this.cmdSaveAsPdfFolders.ImageList = this.il16;
            this.cmdSaveAsPdfFolders.Location = new System.Drawing.Point(37, 0);
            this.cmdSaveAsPdfFolders.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdSaveAsPdfFolders.Name = "cmdSaveAsPdfFolders";
            this.cmdSaveAsPdfFolders.Size = new System.Drawing.Size(144, 28);
            this.cmdSaveAsPdfFolders.TabIndex = 3;
            this.cmdSaveAsPdfFolders.Text = "Save as PDF";
            this.cmdSaveAsPdfFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAsPdfFolders.UseVisualStyleBackColor = true;
            // 
            // cbFilterPst
            // 
            this.cbFilterPst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFilterPst.Image = ((System.Drawing.Image)(resources.GetObject("cbFilterPst.Image")));
            this.cbFilterPst.Location = new System.Drawing.Point(-24, 0);
            this.cbFilterPst.Margin = new System.Windows.Forms.Padding(0);
            this.cbFilterPst.Name = "cbFilterPst";
            this.cbFilterPst.Size = new System.Drawing.Size(24, 28);
            this.cbFilterPst.TabIndex = 0;
            this.cbFilterPst.UseVisualStyleBackColor = true;
            // 
            // cbRemoveFilter
            // 
            this.cbRemoveFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRemoveFilter.Image = ((System.Drawing.Image)(resources.GetObject("cbRemoveFilter.Image")));
            this.cbRemoveFilter.Location = new System.Drawing.Point(5, 0);
            this.cbRemoveFilter.Margin = new System.Windows.Forms.Padding(0);
            this.cbRemoveFilter.Name = "cbRemoveFilter";
            this.cbRemoveFilter.Size = new System.Drawing.Size(24, 28);
            this.cbRemoveFilter.TabIndex = 2;
            this.cbRemoveFilter.UseVisualStyleBackColor = true;
            // 
            // tblRight
            // 
            this.tblRight.Location = new System.Drawing.Point(852, 54);
            this.tblRight.Name = "tblRight";
            this.tblRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // tblRight.Panel2
            // 
            this.tblRight.Panel2.Controls.Add(this.tlpMessageDetail);
            this.tblRight.Size = new System.Drawing.Size(576, 503);
            this.tblRight.SplitterDistance = 264;
            this.tblRight.TabIndex = 3;
            // 
            // tlpMessageDetail
            // 
            this.tlpMessageDetail.ColumnCount = 1;
            this.tlpMessageDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMessageDetail.Controls.Add(this.tlpSubject, 0, 1);
            this.tlpMessageDetail.Controls.Add(this.tbAttachments, 0, 2);
            this.tlpMessageDetail.Controls.Add(this.tbFrom, 0, 0);
            this.tlpMessageDetail.Controls.Add(this.wbPreviewPanel, 0, 3);
            this.tlpMessageDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMessageDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpMessageDetail.Location = new System.Drawing.Point(0, 0);
            this.tlpMessageDetail.Name = "tlpMessageDetail";
            this.tlpMessageDetail.RowCount = 4;
            this.tlpMessageDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMessageDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpMessageDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMessageDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMessageDetail.Size = new System.Drawing.Size(576, 235);
            this.tlpMessageDetail.TabIndex = 0;
            // 
            // tlpSubject
            // 
            this.tlpSubject.ColumnCount = 3;
            this.tlpSubject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSubject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpSubject.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSubject.Controls.Add(this.tbSubject, 0, 0);
            this.tlpSubject.Controls.Add(this.tbTo, 0, 1);
            this.tlpSubject.Controls.Add(this.cmdSaveAsPdfEmail, 1, 0);
            this.tlpSubject.Controls.Add(this.cmdPrint, 2, 0);
            this.tlpSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSubject.Location = new System.Drawing.Point(0, 22);
            this.tlpSubject.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSubject.Name = "tlpSubject";
            this.tlpSubject.RowCount = 1;
            this.tlpSubject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSubject.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSubject.Size = new System.Drawing.Size(576, 52);
            this.tlpSubject.TabIndex = 1;
            // 
            // tbSubject
            // 
            this.tbSubject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSubject.Location = new System.Drawing.Point(3, 3);
            this.tbSubject.Multiline = true;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.ReadOnly = true;
            this.tbSubject.Size = new System.Drawing.Size(388, 22);
            this.tbSubject.TabIndex = 0;
            this.tbSubject.Text = "Subject:";
            // 
            // tbTo
            // 
            this.tbTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTo.Location = new System.Drawing.Point(3, 31);
            this.tbTo.Name = "tbTo";
            this.tbTo.ReadOnly = true;
            this.tbTo.Size = new System.Drawing.Size(388, 16);
            this.tbTo.TabIndex = 3;
            this.tbTo.Text = "To:";
            // 
            // cmdSaveAsPdfEmail
            // 
            this.cmdSaveAsPdfEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdSaveAsPdfEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSaveAsPdfEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSaveAsPdfEmail.ImageKey = "pdf";
            this.cmdSaveAsPdfEmail.ImageList = this.il16;
            this.cmdSaveAsPdfEmail.Location = new System.Drawing.Point(397, 0);
            this.cmdSaveAsPdfEmail.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdSaveAsPdfEmail.Name = "cmdSaveAsPdfEmail";
            this.cmdSaveAsPdfEmail.Size = new System.Drawing.Size(144, 28);
            this.cmdSaveAsPdfEmail.TabIndex = 1;
            this.cmdSaveAsPdfEmail.Text = "Save as PDF";
            this.cmdSaveAsPdfEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAsPdfEmail.UseVisualStyleBackColor = true;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPrint.ImageKey = "print";
            this.cmdPrint.ImageList = this.il16;
            this.cmdPrint.Location = new System.Drawing.Point(544, 0);
            this.cmdPrint.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(29, 28);
            this.cmdPrint.TabIndex = 2;
            this.cmdPrint.UseVisualStyleBackColor = true;
            // 
            // tbAttachments
            // 
            this.tbAttachments.BackColor = System.Drawing.Color.MistyRose;
            this.tbAttachments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAttachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAttachments.Location = new System.Drawing.Point(3, 77);
            this.tbAttachments.Name = "tbAttachments";
            this.tbAttachments.ReadOnly = true;
            this.tbAttachments.Size = new System.Drawing.Size(570, 13);
            this.tbAttachments.TabIndex = 2;
            this.tbAttachments.Text = "Attachments:";
            // 
            // tbFrom
            // 
            this.tbFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFrom.Location = new System.Drawing.Point(3, 3);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.ReadOnly = true;
            this.tbFrom.Size = new System.Drawing.Size(570, 16);
            this.tbFrom.TabIndex = 0;
            this.tbFrom.Text = "From:";
            // 
            // wbPreviewPanel
            // 
            this.wbPreviewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wbPreviewPanel.Controls.Add(this.wbPreview);
            this.wbPreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPreviewPanel.Location = new System.Drawing.Point(0, 96);
            this.wbPreviewPanel.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.wbPreviewPanel.Name = "wbPreviewPanel";
            this.wbPreviewPanel.Size = new System.Drawing.Size(574, 139);
            this.wbPreviewPanel.TabIndex = 3;
            // 
            // tlpFolder
            // 
            this.tlpFolder.ColumnCount = 1;
            this.tlpFolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFolder.Controls.Add(this.tlpFolderTop, 0, 0);
            this.tlpFolder.Controls.Add(this.lvEmails, 0, 1);
            this.tlpFolder.Location = new System.Drawing.Point(715, 54);
            this.tlpFolder.Name = "tlpFolder";
            this.tlpFolder.RowCount = 2;
            this.tlpFolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpFolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFolder.Size = new System.Drawing.Size(482, 190);
            this.tlpFolder.TabIndex = 2;
            // 
            // tlpFolderTop
            // 
            this.tlpFolderTop.ColumnCount = 7;
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpFolderTop.Controls.Add(this.cbHorizontal, 5, 0);
            this.tlpFolderTop.Controls.Add(this.lblFolderName, 0, 0);
            this.tlpFolderTop.Controls.Add(this.cbVertical, 4, 0);
            this.tlpFolderTop.Controls.Add(this.cmdSaveAsPdfEmails, 6, 0);
            this.tlpFolderTop.Controls.Add(this.chkEmailPreview, 3, 0);
            this.tlpFolderTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFolderTop.Location = new System.Drawing.Point(0, 1);
            this.tlpFolderTop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tlpFolderTop.Name = "tlpFolderTop";
            this.tlpFolderTop.RowCount = 1;
            this.tlpFolderTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFolderTop.Size = new System.Drawing.Size(482, 27);
            this.tlpFolderTop.TabIndex = 0;
            // 
            // cbHorizontal
            // 
            this.cbHorizontal.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbHorizontal.ImageKey = "topbottom";
            this.cbHorizontal.ImageList = this.il;
            this.cbHorizontal.Location = new System.Drawing.Point(298, 0);
            this.cbHorizontal.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbHorizontal.Name = "cbHorizontal";
            this.cbHorizontal.Size = new System.Drawing.Size(33, 27);
            this.cbHorizontal.TabIndex = 3;
            this.cbHorizontal.TabStop = true;
            this.cbHorizontal.UseVisualStyleBackColor = true;
            // 
            // il
            // 
            this.il.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream"));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "search");
            this.il.Images.SetKeyName(1, "kb");
            this.il.Images.SetKeyName(2, "category");
            this.il.Images.SetKeyName(3, "type");
            this.il.Images.SetKeyName(4, "kb_attach");
            this.il.Images.SetKeyName(5, "leftright");
            this.il.Images.SetKeyName(6, "topbottom");
            this.il.Images.SetKeyName(7, "parent");
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Checked = true;
            this.lblFolderName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lblFolderName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolderName.Location = new System.Drawing.Point(3, 3);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(66, 21);
            this.lblFolderName.TabIndex = 0;
            this.lblFolderName.Text = "Folder View";
            this.lblFolderName.UseVisualStyleBackColor = true;
            // 
            // cbVertical
            // 
            this.cbVertical.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVertical.ImageKey = "leftright";
            this.cbVertical.ImageList = this.il;
            this.cbVertical.Location = new System.Drawing.Point(263, 0);
            this.cbVertical.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbVertical.Name = "cbVertical";
            this.cbVertical.Size = new System.Drawing.Size(33, 27);
            this.cbVertical.TabIndex = 2;
            this.cbVertical.TabStop = true;
            this.cbVertical.UseVisualStyleBackColor = true;
            // 
            // cmdSaveAsPdfEmails
            // 
            this.cmdSaveAsPdfEmails.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmdSaveAsPdfEmails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSaveAsPdfEmails.ImageKey = "pdf";
            this.cmdSaveAsPdfEmails.ImageList = this.il16;
            this.cmdSaveAsPdfEmails.Location = new System.Drawing.Point(335, 0);
            this.cmdSaveAsPdfEmails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdSaveAsPdfEmails.Name = "cmdSaveAsPdfEmails";
            this.cmdSaveAsPdfEmails.Size = new System.Drawing.Size(144, 27);
            this.cmdSaveAsPdfEmails.TabIndex = 4;
            this.cmdSaveAsPdfEmails.Text = "Save as PDF";
            this.cmdSaveAsPdfEmails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdSaveAsPdfEmails.UseVisualStyleBackColor = true;
            // 
            // chkEmailPreview
            // 
            this.chkEmailPreview.AutoSize = true;
            this.chkEmailPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEmailPreview.Location = new System.Drawing.Point(145, 3);
            this.chkEmailPreview.Name = "chkEmailPreview";
            this.chkEmailPreview.Size = new System.Drawing.Size(114, 21);
            this.chkEmailPreview.TabIndex = 1;
            this.chkEmailPreview.Text = "Email Preview";
            this.chkEmailPreview.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            this.OpenFileDialog1.Multiselect = true;
            // 
            // tlpFolderWait
            // 
            this.tlpFolderWait.Controls.Add(this.lblLoading);
            this.tlpFolderWait.Location = new System.Drawing.Point(718, 305);
            this.tlpFolderWait.Name = "tlpFolderWait";
            this.tlpFolderWait.Size = new System.Drawing.Size(150, 147);
            this.tlpFolderWait.TabIndex = 4;
            this.tlpFolderWait.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.Location = new System.Drawing.Point(0, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(150, 147);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Please wait... loading items from selected folder";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1456, 627);
            this.Controls.Add(this.tlpFolderWait);
            this.Controls.Add(this.tlpFolder);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.tb);
            this.Controls.Add(this.sbBar);
            this.Controls.Add(this.tblRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fMain";
            this.Text = "LorsaRix PST to PDF Converter";
            this.sbBar.ResumeLayout(false);
            this.sbBar.PerformLayout();
            this.tb.ResumeLayout(false);
            this.tb.PerformLayout();
            this.tblMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblMain)).EndInit();
            this.tblMain.ResumeLayout(false);
            this.tlpPST.ResumeLayout(false);
            this.tlpPSTTop.ResumeLayout(false);
            this.tlpPSTTop.PerformLayout();
            this.tblRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblRight)).EndInit();
            this.tblRight.ResumeLayout(false);
            this.tlpMessageDetail.ResumeLayout(false);
            this.tlpMessageDetail.PerformLayout();
            this.tlpSubject.ResumeLayout(false);
            this.tlpSubject.PerformLayout();
            this.wbPreviewPanel.ResumeLayout(false);
            this.tlpFolder.ResumeLayout(false);
            this.tlpFolderTop.ResumeLayout(false);
            this.tlpFolderTop.PerformLayout();
            this.tlpFolderWait.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
