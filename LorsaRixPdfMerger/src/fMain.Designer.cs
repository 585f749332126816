using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using Microsoft.VisualBasic.FileIO;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PdfMerger
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class fMain : Form
	{
        public fMain()
        {
            Load += fMain_Load;
            FormClosing += fMain_FormClosing;
            strTempSubFolder = "";
            m_SortingColumn = null;
            blnCancelLoading = false;
            hitItem = null;
            InitializeComponent();

            _version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "PdfMerger-V" + _version;
            _productName = "lorsaRix PdfMerger";
            _webSite = "http://www.pdfmerger.example/";
            _formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            _trialDays = 14;
            LorsaRix.Common.Gui.GuiException.ProgramName = "lorsaRix PdfMerger";
        }

        //Form overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
			this.lvFiles = new System.Windows.Forms.ListView();
			this.ilFiles = new System.Windows.Forms.ImageList(this.components);
			this.sbBar = new System.Windows.Forms.StatusStrip();
			this.lblFilter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPSTsOpened = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblLoadingFolder = new System.Windows.Forms.ToolStripStatusLabel();
			this.pbLoadingFolder = new System.Windows.Forms.ToolStripProgressBar();
			this.cbCancelLoading = new System.Windows.Forms.ToolStripSplitButton();
			this.tb = new System.Windows.Forms.ToolStrip();
			this.cmdAddFiles = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdAddFolders = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdClearList = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdDelete = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdUp = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdDown = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdMergeAs = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdCombineToOnePdf = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdSettings = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.HelpManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ProductWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FAQsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.LicenseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CheckSupportValidityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tlpFolder = new System.Windows.Forms.TableLayoutPanel();
			this.tlpFolderTop = new System.Windows.Forms.TableLayoutPanel();
			this.lblFolderName = new System.Windows.Forms.CheckBox();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.FBD = new System.Windows.Forms.FolderBrowserDialog();
			this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MergeAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConvertToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.RemoveFromQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoveUpInTheQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoveDownInTheQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsMerge = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.sbBar.SuspendLayout();
			this.tb.SuspendLayout();
			this.tlpFolder.SuspendLayout();
			this.tlpFolderTop.SuspendLayout();
			this.cms.SuspendLayout();
			this.cmsMerge.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvFiles
			// 
			this.lvFiles.AllowColumnReorder = true;
			this.lvFiles.AllowDrop = true;
			this.lvFiles.CheckBoxes = true;
			this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.Location = new System.Drawing.Point(0, 30);
			this.lvFiles.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.Size = new System.Drawing.Size(1355, 521);
			this.lvFiles.SmallImageList = this.ilFiles;
			this.lvFiles.TabIndex = 1;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			// 
			// ilFiles
			// 
			this.ilFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilFiles.ImageSize = new System.Drawing.Size(16, 16);
			this.ilFiles.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// sbBar
			// 
			this.sbBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.lblFilter, this.lblPSTsOpened, this.lblVersion, this.lblLoadingFolder, this.pbLoadingFolder, this.cbCancelLoading});
			this.sbBar.Location = new System.Drawing.Point(0, 605);
			this.sbBar.Name = "sbBar";
			this.sbBar.Size = new System.Drawing.Size(1358, 22);
			this.sbBar.TabIndex = 2;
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
			this.lblPSTsOpened.Text = "Files in Queue List : None";
			this.lblPSTsOpened.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.cbCancelLoading.Image = (System.Drawing.Image)resources.GetObject("cbCancelLoading.Image");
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
			this.tb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.cmdAddFiles, this.ToolStripSeparator1, this.cmdAddFolders, this.ToolStripSeparator2, this.cmdClearList, this.ToolStripSeparator8, this.cmdDelete, this.ToolStripSeparator3, this.cmdUp, this.ToolStripSeparator9, this.cmdDown, this.ToolStripSeparator4, this.cmdMergeAs, this.ToolStripSeparator5, this.cmdCombineToOnePdf, this.ToolStripSeparator7, this.cmdSettings, this.ToolStripSeparator6, this.cmdHelp});
			this.tb.Location = new System.Drawing.Point(0, 0);
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(1358, 54);
			this.tb.TabIndex = 0;
			this.tb.Text = "ToolStrip1";
			// 
			// cmdAddFiles
			// 
			this.cmdAddFiles.Image = (System.Drawing.Image)resources.GetObject("cmdAddFiles.Image");
			this.cmdAddFiles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.cmdAddFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdAddFiles.Name = "cmdAddFiles";
			this.cmdAddFiles.Size = new System.Drawing.Size(57, 51);
			this.cmdAddFiles.Text = "Add files";
			this.cmdAddFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdAddFiles.ToolTipText = " Add files or documents to the queue list from your local or network drives";
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdAddFolders
			// 
			this.cmdAddFolders.Image = (System.Drawing.Image)resources.GetObject("cmdAddFolders.Image");
			this.cmdAddFolders.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.cmdAddFolders.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdAddFolders.Name = "cmdAddFolders";
			this.cmdAddFolders.Size = new System.Drawing.Size(69, 51);
			this.cmdAddFolders.Text = "Add Folder";
			this.cmdAddFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdAddFolders.ToolTipText = "Add a folder containing files and documents to the queue list below from your loc" + "al or network drives";
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdClearList
			// 
			this.cmdClearList.Image = (System.Drawing.Image)resources.GetObject("cmdClearList.Image");
			this.cmdClearList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdClearList.Name = "cmdClearList";
			this.cmdClearList.Size = new System.Drawing.Size(59, 51);
			this.cmdClearList.Text = "Clear List";
			this.cmdClearList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdClearList.ToolTipText = "Clear all the files from the queue list to start with a new list";
			// 
			// ToolStripSeparator8
			// 
			this.ToolStripSeparator8.Name = "ToolStripSeparator8";
			this.ToolStripSeparator8.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdDelete
			// 
			this.cmdDelete.Image = (System.Drawing.Image)resources.GetObject("cmdDelete.Image");
			this.cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(44, 51);
			this.cmdDelete.Text = "Delete";
			this.cmdDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdDelete.ToolTipText = "Remove the selected files from the queue list";
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdUp
			// 
			this.cmdUp.Image = (System.Drawing.Image)resources.GetObject("cmdUp.Image");
			this.cmdUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(36, 51);
			this.cmdUp.Text = "Up";
			this.cmdUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdUp.ToolTipText = "Move the selected files one level up in the queue";
			// 
			// ToolStripSeparator9
			// 
			this.ToolStripSeparator9.Name = "ToolStripSeparator9";
			this.ToolStripSeparator9.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdDown
			// 
			this.cmdDown.Image = (System.Drawing.Image)resources.GetObject("cmdDown.Image");
			this.cmdDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.Size = new System.Drawing.Size(42, 51);
			this.cmdDown.Text = "Down";
			this.cmdDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdDown.ToolTipText = "Move the selected files one level down in the queue";
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			this.ToolStripSeparator4.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdMergeAs
			// 
			this.cmdMergeAs.Image = (System.Drawing.Image)resources.GetObject("cmdMergeAs.Image");
			this.cmdMergeAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdMergeAs.Name = "cmdMergeAs";
			this.cmdMergeAs.Size = new System.Drawing.Size(89, 51);
			this.cmdMergeAs.Text = "Set Merge As...";
			this.cmdMergeAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdMergeAs.ToolTipText = "Choose if the selected files in the queue list will be merged as pages or attachm" + "ents to the final one PDF file";
			// 
			// ToolStripSeparator5
			// 
			this.ToolStripSeparator5.Name = "ToolStripSeparator5";
			this.ToolStripSeparator5.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdCombineToOnePdf
			// 
			this.cmdCombineToOnePdf.Image = (System.Drawing.Image)resources.GetObject("cmdCombineToOnePdf.Image");
			this.cmdCombineToOnePdf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdCombineToOnePdf.Name = "cmdCombineToOnePdf";
			this.cmdCombineToOnePdf.Size = new System.Drawing.Size(84, 51);
			this.cmdCombineToOnePdf.Text = "Merge to One";
			this.cmdCombineToOnePdf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdCombineToOnePdf.ToolTipText = "Combine the checked Files to One PDF file";
			// 
			// ToolStripSeparator7
			// 
			this.ToolStripSeparator7.Name = "ToolStripSeparator7";
			this.ToolStripSeparator7.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdSettings
			// 
			this.cmdSettings.Image = (System.Drawing.Image)resources.GetObject("cmdSettings.Image");
			this.cmdSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.cmdSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSettings.Name = "cmdSettings";
			this.cmdSettings.Size = new System.Drawing.Size(62, 51);
			this.cmdSettings.Text = "Settings...";
			this.cmdSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdSettings.ToolTipText = "Configure the PDF output settings";
			// 
			// ToolStripSeparator6
			// 
			this.ToolStripSeparator6.Name = "ToolStripSeparator6";
			this.ToolStripSeparator6.Size = new System.Drawing.Size(6, 54);
			// 
			// cmdHelp
			// 
			this.cmdHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.HelpManualToolStripMenuItem, this.ProductWebsiteToolStripMenuItem, this.FAQsToolStripMenuItem, this.ToolStripMenuItem8, this.LicenseInformationToolStripMenuItem, this.CheckSupportValidityToolStripMenuItem, this.ToolStripMenuItem7, this.AboutToolStripMenuItem});
			this.cmdHelp.Image = (System.Drawing.Image)resources.GetObject("cmdHelp.Image");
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
			// tlpFolder
			// 
			this.tlpFolder.ColumnCount = 1;
			this.tlpFolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFolder.Controls.Add(this.lvFiles, 0, 1);
			this.tlpFolder.Controls.Add(this.tlpFolderTop, 0, 0);
			this.tlpFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpFolder.Location = new System.Drawing.Point(0, 54);
			this.tlpFolder.Name = "tlpFolder";
			this.tlpFolder.RowCount = 2;
			this.tlpFolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpFolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFolder.Size = new System.Drawing.Size(1358, 551);
			this.tlpFolder.TabIndex = 1;
			// 
			// tlpFolderTop
			// 
			this.tlpFolderTop.ColumnCount = 2;
			this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpFolderTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpFolderTop.Controls.Add(this.lblFolderName, 0, 0);
			this.tlpFolderTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpFolderTop.Location = new System.Drawing.Point(0, 1);
			this.tlpFolderTop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tlpFolderTop.Name = "tlpFolderTop";
			this.tlpFolderTop.RowCount = 1;
			this.tlpFolderTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFolderTop.Size = new System.Drawing.Size(1358, 27);
			this.tlpFolderTop.TabIndex = 0;
			// lblFolderName
			// 
			this.lblFolderName.AutoSize = true;
			this.lblFolderName.Checked = true;
			this.lblFolderName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lblFolderName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFolderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFolderName.Location = new System.Drawing.Point(3, 3);
			this.lblFolderName.Name = "lblFolderName";
			this.lblFolderName.Size = new System.Drawing.Size(1202, 21);
			this.lblFolderName.TabIndex = 0;
			this.lblFolderName.Text = "List of files to be merged to one PDF";
			this.lblFolderName.UseVisualStyleBackColor = true;
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.FileName = "OpenFileDialog1";
			this.OpenFileDialog1.Multiselect = true;
			// 
			// cms
			// 
			this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.MergeAsToolStripMenuItem, this.ConvertToPDFToolStripMenuItem, this.ToolStripMenuItem1, this.RemoveFromQueueToolStripMenuItem, this.MoveUpInTheQueueToolStripMenuItem, this.MoveDownInTheQueueToolStripMenuItem});
			this.cms.Name = "cms";
			this.cms.Size = new System.Drawing.Size(210, 120);
			// 
			// MergeAsToolStripMenuItem
			// 
			this.MergeAsToolStripMenuItem.Name = "MergeAsToolStripMenuItem";
			this.MergeAsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.MergeAsToolStripMenuItem.Text = "Set Merge As...";
			// 
			// ConvertToPDFToolStripMenuItem
			// 
			this.ConvertToPDFToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ConvertToPDFToolStripMenuItem.Image");
			this.ConvertToPDFToolStripMenuItem.Name = "ConvertToPDFToolStripMenuItem";
			this.ConvertToPDFToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.ConvertToPDFToolStripMenuItem.Text = "Convert to PDF";
			// 
			// ToolStripMenuItem1
			// 
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			this.ToolStripMenuItem1.Size = new System.Drawing.Size(206, 6);
			// 
			// RemoveFromQueueToolStripMenuItem
			// 
			this.RemoveFromQueueToolStripMenuItem.Name = "RemoveFromQueueToolStripMenuItem";
			this.RemoveFromQueueToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.RemoveFromQueueToolStripMenuItem.Text = "Remove from Queue";
			// 
			// MoveUpInTheQueueToolStripMenuItem
			// 
			this.MoveUpInTheQueueToolStripMenuItem.Name = "MoveUpInTheQueueToolStripMenuItem";
			this.MoveUpInTheQueueToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.MoveUpInTheQueueToolStripMenuItem.Text = "Move Up in the Queue";
			// 
			// MoveDownInTheQueueToolStripMenuItem
			// 
			this.MoveDownInTheQueueToolStripMenuItem.Name = "MoveDownInTheQueueToolStripMenuItem";
			this.MoveDownInTheQueueToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.MoveDownInTheQueueToolStripMenuItem.Text = "Move Down in the Queue";
			// 
			// cmsMerge
			// 
			this.cmsMerge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItem2});
			this.cmsMerge.Name = "cms";
			this.cmsMerge.Size = new System.Drawing.Size(153, 26);
			// 
			// ToolStripMenuItem2
			// 
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem2.Text = "Set Merge As...";
			// 
			// fMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1358, 627);
			this.Controls.Add(this.tlpFolder);
			this.Controls.Add(this.tb);
			this.Controls.Add(this.sbBar);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "fMain";
			this.Text = "LorsaRix PDF Merger";
			this.sbBar.ResumeLayout(false);
			this.sbBar.PerformLayout();
			this.tb.ResumeLayout(false);
			this.tb.PerformLayout();
			this.tlpFolder.ResumeLayout(false);
			this.tlpFolderTop.ResumeLayout(false);
			this.tlpFolderTop.PerformLayout();
			this.cms.ResumeLayout(false);
			this.cmsMerge.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		internal System.Windows.Forms.ListView lvFiles {
			get { return _lvFiles; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ColumnClickEventHandler eventHandler = lvEmails_ColumnClick;
				KeyEventHandler eventHandler1 = lvEmails_KeyDown;
				DragEventHandler eventHandler2 = lvFiles_DragEnter;
				DragEventHandler eventHandler3 = lvFiles_DragDrop;
				EventHandler eventHandler4 = lvFiles_SelectedIndexChanged;
				MouseEventHandler eventHandler5 = lvFiles_MouseClick;
				MouseEventHandler eventHandler6 = lvFiles_MouseMove;
				MouseEventHandler eventHandler7 = lvFiles_MouseUp;
				
				if (_lvFiles != null) {
					_lvFiles.ColumnClick -= eventHandler;
					_lvFiles.KeyDown -= eventHandler1;
					_lvFiles.DragEnter -= eventHandler2;
					_lvFiles.DragDrop -= eventHandler3;
					_lvFiles.SelectedIndexChanged -= eventHandler4;
					_lvFiles.MouseClick -= eventHandler5;
					_lvFiles.MouseMove -= eventHandler6;
					_lvFiles.MouseUp -= eventHandler7;
				}
				_lvFiles = value;
				if (_lvFiles != null) {
					_lvFiles.ColumnClick += eventHandler;
					_lvFiles.KeyDown += eventHandler1;
					_lvFiles.DragEnter += eventHandler2;
					_lvFiles.DragDrop += eventHandler3;
					_lvFiles.SelectedIndexChanged += eventHandler4;
					_lvFiles.MouseClick += eventHandler5;
					_lvFiles.MouseMove += eventHandler6;
					_lvFiles.MouseUp += eventHandler7;
				}
			}
		}
		private System.Windows.Forms.ListView _lvFiles;
		internal System.Windows.Forms.StatusStrip sbBar {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _sbBar; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _sbBar = value; }
		}
		private System.Windows.Forms.StatusStrip _sbBar;
		internal System.Windows.Forms.ToolStrip tb {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _tb; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tb = value; }
		}

		private System.Windows.Forms.ToolStrip _tb;
		internal System.Windows.Forms.ToolStripButton cmdAddFiles {
			get { return _cmdAddFiles; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = cmdOpen_Click;
                if (_cmdAddFiles != null)
                {
			        _cmdAddFiles.Click -= eventHandler;
			    }
			    _cmdAddFiles = value;
                if (_cmdAddFiles != null)
                {
			        _cmdAddFiles.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripButton _cmdAddFiles;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator1 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
		internal System.Windows.Forms.SaveFileDialog SaveFileDialog1 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _SaveFileDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _SaveFileDialog1 = value; }
		}
		private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _OpenFileDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OpenFileDialog1 = value; }
		}
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		internal System.Windows.Forms.ToolStripButton cmdSettings {
			get { return _cmdSettings; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = cmdSettings_Click;
                if (_cmdSettings != null)
                {
			        _cmdSettings.Click -= eventHandler;
			    }
			    _cmdSettings = value;
                if (_cmdSettings != null)
                {
			        _cmdSettings.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripButton _cmdSettings;
		internal System.Windows.Forms.TableLayoutPanel tlpFolder {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _tlpFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tlpFolder = value; }
		}
		private System.Windows.Forms.TableLayoutPanel _tlpFolder;
		internal System.Windows.Forms.TableLayoutPanel tlpFolderTop {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _tlpFolderTop; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tlpFolderTop = value; }
		}
		private System.Windows.Forms.TableLayoutPanel _tlpFolderTop;


internal System.Windows.Forms.CheckBox lblFolderName {
	get { return _lblFolderName; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = lblFolderName_CheckedChanged;
		
		if (_lblFolderName != null) {
			_lblFolderName.CheckedChanged -= eventHandler;
		}
		_lblFolderName = value;
		if (_lblFolderName != null) {
			_lblFolderName.CheckedChanged += eventHandler;
		}
	}
}
private System.Windows.Forms.CheckBox _lblFolderName;
internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator3 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator3 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;
		internal System.Windows.Forms.ToolStripDropDownButton cmdHelp {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _cmdHelp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cmdHelp = value; }
		}
		private System.Windows.Forms.ToolStripDropDownButton _cmdHelp;
		internal System.Windows.Forms.ToolStripMenuItem HelpManualToolStripMenuItem {
			get { return _HelpManualToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = HelpManualToolStripMenuItem_Click;
                if (_HelpManualToolStripMenuItem != null)
                {
			        _HelpManualToolStripMenuItem.Click -= eventHandler;
			    }
			    _HelpManualToolStripMenuItem = value;
                if (_HelpManualToolStripMenuItem != null)
                {
			        _HelpManualToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _HelpManualToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ProductWebsiteToolStripMenuItem {
			get { return _ProductWebsiteToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = ProductWebsiteToolStripMenuItem_Click;
                if (_ProductWebsiteToolStripMenuItem != null)
                {
			        _ProductWebsiteToolStripMenuItem.Click -= eventHandler;
			    }
			    _ProductWebsiteToolStripMenuItem = value;
                if (_ProductWebsiteToolStripMenuItem != null)
                {
			        _ProductWebsiteToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _ProductWebsiteToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem FAQsToolStripMenuItem {
			get { return _FAQsToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = FAQsToolStripMenuItem_Click;
                if (_FAQsToolStripMenuItem != null)
                {
			        _FAQsToolStripMenuItem.Click -= eventHandler;
			    }
			    _FAQsToolStripMenuItem = value;
                if (_FAQsToolStripMenuItem != null)
                {
			        _FAQsToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _FAQsToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem8 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripMenuItem8; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripMenuItem8 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripMenuItem8;
		internal System.Windows.Forms.ToolStripMenuItem LicenseInformationToolStripMenuItem {
			get { return _LicenseInformationToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = LicenseInformationToolStripMenuItem_Click;
                if (_LicenseInformationToolStripMenuItem != null)
                {
			        _LicenseInformationToolStripMenuItem.Click -= eventHandler;
			    }
			    _LicenseInformationToolStripMenuItem = value;
                if (_LicenseInformationToolStripMenuItem != null)
                {
			        _LicenseInformationToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _LicenseInformationToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem CheckSupportValidityToolStripMenuItem {
			get { return _CheckSupportValidityToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = CheckSupportValidityToolStripMenuItem_Click;
                if (_CheckSupportValidityToolStripMenuItem != null)
                {
			        _CheckSupportValidityToolStripMenuItem.Click -= eventHandler;
			    }
			    _CheckSupportValidityToolStripMenuItem = value;
                if (_CheckSupportValidityToolStripMenuItem != null)
                {
			        _CheckSupportValidityToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem7 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripMenuItem7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripMenuItem7 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripMenuItem7;
		internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem {
			get { return _AboutToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = AboutToolStripMenuItem_Click;
                if (_AboutToolStripMenuItem != null)
                {
			        _AboutToolStripMenuItem.Click -= eventHandler;
			    }
			    _AboutToolStripMenuItem = value;
                if (_AboutToolStripMenuItem != null)
                {
			        _AboutToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _AboutToolStripMenuItem;
		internal System.Windows.Forms.ToolStripButton cmdAddFolders {
			get { return _cmdAddFolders; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = cmdAddFolders_Click;
                if (_cmdAddFolders != null)
                {
			        _cmdAddFolders.Click -= eventHandler;
			    }
			    _cmdAddFolders = value;
                if (_cmdAddFolders != null)
                {
			        _cmdAddFolders.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripButton _cmdAddFolders;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator2 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
		internal System.Windows.Forms.ToolStripStatusLabel lblPSTsOpened {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _lblPSTsOpened; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblPSTsOpened = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _lblPSTsOpened;
		internal System.Windows.Forms.ToolStripStatusLabel lblLoadingFolder {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _lblLoadingFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblLoadingFolder = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _lblLoadingFolder;
		internal System.Windows.Forms.ToolStripProgressBar pbLoadingFolder {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _pbLoadingFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pbLoadingFolder = value; }
		}
		private System.Windows.Forms.ToolStripProgressBar _pbLoadingFolder;


internal System.Windows.Forms.ToolStripSplitButton cbCancelLoading {
	get { return _cbCancelLoading; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cbCancelLoading_ButtonClick;
		
		if (_cbCancelLoading != null) {
			_cbCancelLoading.ButtonClick -= eventHandler;
		}
		_cbCancelLoading = value;
		if (_cbCancelLoading != null) {
			_cbCancelLoading.ButtonClick += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripSplitButton _cbCancelLoading;
internal System.Windows.Forms.ToolStripStatusLabel lblVersion {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _lblVersion; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblVersion = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _lblVersion;
		internal System.Windows.Forms.ToolStripStatusLabel lblFilter {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _lblFilter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblFilter = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _lblFilter;
		internal System.Windows.Forms.FolderBrowserDialog FBD {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _FBD; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FBD = value; }
		}
		private System.Windows.Forms.FolderBrowserDialog _FBD;
		internal System.Windows.Forms.ImageList ilFiles {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ilFiles; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ilFiles = value; }
		}
		private System.Windows.Forms.ImageList _ilFiles;


internal System.Windows.Forms.ToolStripButton cmdDelete {
	get { return _cmdDelete; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cmdDelete_Click;
		
		if (_cmdDelete != null) {
			_cmdDelete.Click -= eventHandler;
		}
		_cmdDelete = value;
		if (_cmdDelete != null) {
			_cmdDelete.Click += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripButton _cmdDelete;
internal System.Windows.Forms.ToolStripButton cmdUp {
	get { return _cmdUp; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cmdUp_Click;
		
		if (_cmdUp != null) {
			_cmdUp.Click -= eventHandler;
		}
		_cmdUp = value;
		if (_cmdUp != null) {
			_cmdUp.Click += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripButton _cmdUp;


internal System.Windows.Forms.ToolStripButton cmdDown {
	get { return _cmdDown; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cmdDown_Click;
		
		if (_cmdDown != null) {
			_cmdDown.Click -= eventHandler;
		}
		_cmdDown = value;
		if (_cmdDown != null) {
			_cmdDown.Click += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripButton _cmdDown;
internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator4 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator4 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator6 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator6 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator6;


internal System.Windows.Forms.ToolStripButton cmdCombineToOnePdf {
	get { return _cmdCombineToOnePdf; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cmdCombineToOnePdf_Click;
		
		if (_cmdCombineToOnePdf != null) {
			_cmdCombineToOnePdf.Click -= eventHandler;
		}
		_cmdCombineToOnePdf = value;
		if (_cmdCombineToOnePdf != null) {
			_cmdCombineToOnePdf.Click += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripButton _cmdCombineToOnePdf;
internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator7 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator7 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator7;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator9 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator9 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator9;
		internal System.Windows.Forms.ContextMenuStrip cms {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _cms; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cms = value; }
		}
		private System.Windows.Forms.ContextMenuStrip _cms;
		internal System.Windows.Forms.ToolStripMenuItem ConvertToPDFToolStripMenuItem {
			get { return _ConvertToPDFToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = ConvertToPDFToolStripMenuItem_Click;
                if (_ConvertToPDFToolStripMenuItem != null)
                {
			        _ConvertToPDFToolStripMenuItem.Click -= eventHandler;
			    }
			    _ConvertToPDFToolStripMenuItem = value;
                if (_ConvertToPDFToolStripMenuItem != null)
                {
			        _ConvertToPDFToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _ConvertToPDFToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripMenuItem1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripMenuItem1 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem RemoveFromQueueToolStripMenuItem {
			get { return _RemoveFromQueueToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = RemoveFromQueueToolStripMenuItem_Click;
                if (_RemoveFromQueueToolStripMenuItem != null)
                {
			        _RemoveFromQueueToolStripMenuItem.Click -= eventHandler;
			    }
			    _RemoveFromQueueToolStripMenuItem = value;
                if (_RemoveFromQueueToolStripMenuItem != null)
                {
			        _RemoveFromQueueToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _RemoveFromQueueToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem MoveUpInTheQueueToolStripMenuItem {
			get { return _MoveUpInTheQueueToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = MoveUpInTheQueueToolStripMenuItem_Click;
                if (_MoveUpInTheQueueToolStripMenuItem != null)
                {
			        _MoveUpInTheQueueToolStripMenuItem.Click -= eventHandler;
			    }
			    _MoveUpInTheQueueToolStripMenuItem = value;
                if (_MoveUpInTheQueueToolStripMenuItem != null)
                {
			        _MoveUpInTheQueueToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _MoveUpInTheQueueToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem MoveDownInTheQueueToolStripMenuItem {
			get { return _MoveDownInTheQueueToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = MoveDownInTheQueueToolStripMenuItem_Click;
                if (_MoveDownInTheQueueToolStripMenuItem != null)
                {
			        _MoveDownInTheQueueToolStripMenuItem.Click -= eventHandler;
			    }
			    _MoveDownInTheQueueToolStripMenuItem = value;
                if (_MoveDownInTheQueueToolStripMenuItem != null)
                {
			        _MoveDownInTheQueueToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _MoveDownInTheQueueToolStripMenuItem;


internal System.Windows.Forms.ToolStripButton cmdMergeAs {
	get { return _cmdMergeAs; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set
	{
		EventHandler eventHandler = cmdMergeAs_Click;
		
		if (_cmdMergeAs != null) {
			_cmdMergeAs.Click -= eventHandler;
		}
		_cmdMergeAs = value;
		if (_cmdMergeAs != null) {
			_cmdMergeAs.Click += eventHandler;
		}
	}
}
private System.Windows.Forms.ToolStripButton _cmdMergeAs;
internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator5 {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _ToolStripSeparator5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator5 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator5;
		internal System.Windows.Forms.ToolStripMenuItem MergeAsToolStripMenuItem {
			get { return _MergeAsToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = MergeAsToolStripMenuItem_Click;
                if (_MergeAsToolStripMenuItem != null)
                {
			        _MergeAsToolStripMenuItem.Click -= eventHandler;
			    }
			    _MergeAsToolStripMenuItem = value;
                if (_MergeAsToolStripMenuItem != null)
                {
			        _MergeAsToolStripMenuItem.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _MergeAsToolStripMenuItem;
		internal System.Windows.Forms.ContextMenuStrip cmsMerge {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _cmsMerge; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cmsMerge = value; }
		}
		private System.Windows.Forms.ContextMenuStrip _cmsMerge;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2 {
			get { return _ToolStripMenuItem2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = ToolStripMenuItem2_Click;
                if (_ToolStripMenuItem2 != null)
                {
			        _ToolStripMenuItem2.Click -= eventHandler;
			    }
			    _ToolStripMenuItem2 = value;
                if (_ToolStripMenuItem2 != null)
                {
			        _ToolStripMenuItem2.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem2;
		internal System.Windows.Forms.ToolStripButton cmdClearList {
			get { return _cmdClearList; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
			    EventHandler eventHandler = cmdClearList_Click;
                if (_cmdClearList != null)
                {
			        _cmdClearList.Click -= eventHandler;
			    }
			    _cmdClearList = value;
                if (_cmdClearList != null)
                {
			        _cmdClearList.Click += eventHandler;
			    }
			}
		}
		private System.Windows.Forms.ToolStripButton _cmdClearList;


internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator8 {
	get { return _ToolStripSeparator8; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set { _ToolStripSeparator8 = value; }
}
private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator8;
		
		private string _version;
		private string _productCode;
		private string _productName;
		private string _webSite;
		private string _formCaption;
		private string _companyName;
		private int _trialDays;
		private bool _trialMode = true;
		
	}
	
}
