/*
 * Main window that collects PDF files into a checked list view, shows how many embedded
 * attachments each has, and extracts the attachments on a background worker. Files arrive from the
 * open dialog, a folder dialog or a drop, and each path passes through AddFileToList, which asks
 * mPdfMerger for a count and keys the row by its full path. Extraction runs in a fixed order:
 * subReprocessPDFs shows fSaveFilesAsPdf, UpdateFilesQueue copies the checked rows into the shared
 * mGlobal.PDFParameters.dicFiles, ToPDF works through that dictionary off the UI thread and fills
 * dicListOfExtractedFile, and refreshListView writes those results back into the rows. Column
 * widths, sort column and window size are read from mMain.objUISettings on load and written back
 * on close. Reordering rows by drag relies on the hitItem field, which lvFiles_DragDrop sets and
 * lvFiles_MouseMove reads.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.PdfAttachmentExtractorHelper;

namespace LorsaRix.PdfAttachmentExtractor
{
	/// <summary>
	/// Each control lives in a private backing field behind an internal property; where the control
	/// raises events this form handles, the property setter detaches the handlers from the old
	/// control and attaches them to the new one.
	/// </summary>
	[DesignerGenerated()]
	public class fMain : Form
	{
		/// <summary>
		/// Major assembly version only, as text; it forms both _productCode and the first part of
		/// _formCaption.
		/// </summary>
		string _version;
		/// <summary>
		/// Product code passed to every Licensing.LicensingLibrary this form creates; a major
		/// version of 3 gives the suffix "-V3".
		/// </summary>
		string _productCode;
		string _productName;
		string _webSite;
		/// <summary>
		/// Web address handed to the licensing library and to the About dialog.
		/// </summary>
		string _formCaption;
		string _companyName;
		/// <summary>
		/// Trial length given to each licensing object built in fMain_Load, the About item and the
		/// License Information item.
		/// </summary>
		int _trialDays;
		/// <summary>
		/// Starts true and is cleared in fMain_Load once the licensing library reports a licensed
		/// user.
		/// </summary>
		bool _trialMode = true;

		/// <summary>
		/// Container for components that need disposal with the form, such as ilFiles and cmsPdf;
		/// Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Subscribes Load and FormClosing, resets the working fields, builds the controls, and
		/// then derives the product strings from the executing assembly's version.
		/// </summary>
		public fMain()
		{
			Load += fMain_Load;
			FormClosing += fMain_FormClosing;
			// SaveUISettings deletes a folder named by strTempSubFolder only when the string is
			// non-empty, so "" means there is nothing to clean up.
			strTempSubFolder = "";
			m_SortingColumn = null;
			blnCancelLoading = false;
			hitItem = null;
			strEdition = "";
			InitializeComponent();
			_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
			_productCode = "PdfAttachmentExtractor-V" + _version;
			_productName = "lorsaRix PdfAttachmentExtractor";
			_webSite = "http://pdftools.example/";
			_formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
			_companyName = "LorsaRix";
			_trialDays = 14;
			// Sets the program name used by the shared GUI exception handler, which fMain_Load
			// calls when licensing fails.
			Common.Gui.GuiException.ProgramName = "lorsaRix PdfAttachmentExtractor";
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even when disposing the component container
			// throws.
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

		/// <summary>
		/// Builds the layout: tlpMain stacks the toolbar, the folder table (a select-all checkbox
		/// above lvFiles) and the status bar, while tlpProgress holds the centred panelProcessing
		/// and starts hidden. lvFiles is created without columns; ReadUISettings adds them later.
		/// The ilFiles keys "pdf", "pdfa" and "pdfpassword" are the image keys AddFileToList picks
		/// for each row.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(fMain));
			lvFiles = new ListView();
			ilFiles = new ImageList(components);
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
			cmdClearList = new ToolStripButton();
			ToolStripSeparator8 = new ToolStripSeparator();
			cmdDelete = new ToolStripButton();
			ToolStripSeparator3 = new ToolStripSeparator();
			cmdViewAttachments = new ToolStripButton();
			ToolStripSeparator4 = new ToolStripSeparator();
			cmdCombineToOnePdf = new ToolStripButton();
			ToolStripSeparator7 = new ToolStripSeparator();
			cmdHelp = new ToolStripDropDownButton();
			HelpManualToolStripMenuItem = new ToolStripMenuItem();
			ProductWebsiteToolStripMenuItem = new ToolStripMenuItem();
			FAQsToolStripMenuItem = new ToolStripMenuItem();
			ToolStripMenuItem8 = new ToolStripSeparator();
			LicenseInformationToolStripMenuItem = new ToolStripMenuItem();
			CheckSupportValidityToolStripMenuItem = new ToolStripMenuItem();
			ToolStripMenuItem7 = new ToolStripSeparator();
			AboutToolStripMenuItem = new ToolStripMenuItem();
			tlpFolder = new TableLayoutPanel();
			tlpFolderTop = new TableLayoutPanel();
			lblFolderName = new CheckBox();
			SaveFileDialog1 = new SaveFileDialog();
			OpenFileDialog1 = new OpenFileDialog();
			FBD = new FolderBrowserDialog();
			cmsPdf = new ContextMenuStrip(components);
			cmdShowAttachments = new ToolStripMenuItem();
			tlpMain = new TableLayoutPanel();
			panelProcessing = new Panel();
			PictureBox1 = new PictureBox();
			lblPST = new Label();
			lblStatusInner = new Label();
			pb = new ProgressBar();
			cmdCancel = new Button();
			lblStatusParent = new Label();
			pb2 = new ProgressBar();
			BackgroundWorker1 = new BackgroundWorker();
			tlpProgress = new TableLayoutPanel();
			sbBar.SuspendLayout();
			tb.SuspendLayout();
			tlpFolder.SuspendLayout();
			tlpFolderTop.SuspendLayout();
			cmsPdf.SuspendLayout();
			tlpMain.SuspendLayout();
			panelProcessing.SuspendLayout();
			((ISupportInitialize)PictureBox1).BeginInit();
			tlpProgress.SuspendLayout();
			SuspendLayout();
			// 
			// lvFiles
			// 
			lvFiles.AllowColumnReorder = true;
			lvFiles.AllowDrop = true;
			lvFiles.CheckBoxes = true;
			lvFiles.Dock = DockStyle.Fill;
			lvFiles.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lvFiles.Location = new Point(0, 30);
			lvFiles.Margin = new Padding(0, 2, 3, 0);
			lvFiles.Name = "lvFiles";
			lvFiles.Size = new Size(986, 467);
			lvFiles.SmallImageList = ilFiles;
			lvFiles.TabIndex = 1;
			lvFiles.UseCompatibleStateImageBehavior = false;
			lvFiles.View = View.Details;
			// 
			// ilFiles
			// 
			ilFiles.ImageStream = (ImageListStreamer)resources.GetObject("ilFiles.ImageStream");
			ilFiles.TransparentColor = Color.Transparent;
			ilFiles.Images.SetKeyName(0, "pdf");
			ilFiles.Images.SetKeyName(1, "pdfa");
			ilFiles.Images.SetKeyName(2, "pdfpassword");
			// 
			// sbBar
			// 
			sbBar.Items.AddRange(new ToolStripItem[] { lblFilter, lblPSTsOpened, lblVersion, lblLoadingFolder, pbLoadingFolder, cbCancelLoading });
			sbBar.Location = new Point(0, 557);
			sbBar.Name = "sbBar";
			sbBar.Size = new Size(995, 22);
			sbBar.TabIndex = 2;
			sbBar.Text = "StatusStrip1";
			// 
			// lblFilter
			// 
			lblFilter.BorderStyle = Border3DStyle.Bump;
			lblFilter.Name = "lblFilter";
			lblFilter.Size = new Size(0, 17);
			lblFilter.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblPSTsOpened
			// 
			lblPSTsOpened.AutoSize = false;
			lblPSTsOpened.ImageScaling = ToolStripItemImageScaling.None;
			lblPSTsOpened.Name = "lblPSTsOpened";
			lblPSTsOpened.Size = new Size(200, 17);
			lblPSTsOpened.Text = "Files in Queue List : None";
			lblPSTsOpened.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblVersion
			// 
			lblVersion.AutoSize = false;
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(150, 17);
			lblVersion.Text = "FREE VERSION";
			lblVersion.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblLoadingFolder
			// 
			lblLoadingFolder.Name = "lblLoadingFolder";
			lblLoadingFolder.Size = new Size(117, 17);
			lblLoadingFolder.Text = "Please wait... loading";
			lblLoadingFolder.Visible = false;
			// 
			// pbLoadingFolder
			// 
			pbLoadingFolder.AutoSize = false;
			pbLoadingFolder.Name = "pbLoadingFolder";
			pbLoadingFolder.Size = new Size(250, 16);
			pbLoadingFolder.Visible = false;
			// 
			// cbCancelLoading
			// 
			cbCancelLoading.DisplayStyle = ToolStripItemDisplayStyle.Text;
			cbCancelLoading.Image = (Image)resources.GetObject("cbCancelLoading.Image");
			cbCancelLoading.ImageTransparentColor = Color.Magenta;
			cbCancelLoading.Name = "cbCancelLoading";
			cbCancelLoading.Size = new Size(59, 20);
			cbCancelLoading.Text = "Cancel";
			cbCancelLoading.Visible = false;
			// 
			// tb
			// 
			tb.GripStyle = ToolStripGripStyle.Hidden;
			tb.ImageScalingSize = new Size(32, 32);
			tb.Items.AddRange(new ToolStripItem[] { cmdAddFiles, ToolStripSeparator1, cmdAddFolders, ToolStripSeparator2, cmdClearList, ToolStripSeparator8, cmdDelete, ToolStripSeparator3, cmdViewAttachments, ToolStripSeparator4, cmdCombineToOnePdf, ToolStripSeparator7, cmdHelp });
			tb.Location = new Point(0, 0);
			tb.Name = "tb";
			tb.Size = new Size(995, 54);
			tb.TabIndex = 0;
			tb.Text = "ToolStrip1";
			// 
			// cmdAddFiles
			// 
			cmdAddFiles.Image = (Image)resources.GetObject("cmdAddFiles.Image");
			cmdAddFiles.ImageScaling = ToolStripItemImageScaling.None;
			cmdAddFiles.ImageTransparentColor = Color.Magenta;
			cmdAddFiles.Name = "cmdAddFiles";
			cmdAddFiles.Size = new Size(57, 51);
			cmdAddFiles.Text = "Add files";
			cmdAddFiles.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdAddFiles.ToolTipText = " Add files or documents to the queue list from your local or network drives";
			// 
			// ToolStripSeparator1
			// 
			ToolStripSeparator1.Name = "ToolStripSeparator1";
			ToolStripSeparator1.Size = new Size(6, 54);
			// 
			// cmdAddFolders
			// 
			cmdAddFolders.Image = (Image)resources.GetObject("cmdAddFolders.Image");
			cmdAddFolders.ImageScaling = ToolStripItemImageScaling.None;
			cmdAddFolders.ImageTransparentColor = Color.Magenta;
			cmdAddFolders.Name = "cmdAddFolders";
			cmdAddFolders.Size = new Size(69, 51);
			cmdAddFolders.Text = "Add Folder";
			cmdAddFolders.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdAddFolders.ToolTipText = "Add a folder containing files and documents to the queue list below from your local or network drives";
			// 
			// ToolStripSeparator2
			// 
			ToolStripSeparator2.Name = "ToolStripSeparator2";
			ToolStripSeparator2.Size = new Size(6, 54);
			// 
			// cmdClearList
			// 
			cmdClearList.Image = (Image)resources.GetObject("cmdClearList.Image");
			cmdClearList.ImageTransparentColor = Color.Magenta;
			cmdClearList.Name = "cmdClearList";
			cmdClearList.Size = new Size(59, 51);
			cmdClearList.Text = "Clear List";
			cmdClearList.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdClearList.ToolTipText = "Clear all the files from the queue list to start with a new list";
			// 
			// ToolStripSeparator8
			// 
			ToolStripSeparator8.Name = "ToolStripSeparator8";
			ToolStripSeparator8.Size = new Size(6, 54);
			// 
			// cmdDelete
			// 
			cmdDelete.Image = (Image)resources.GetObject("cmdDelete.Image");
			cmdDelete.ImageTransparentColor = Color.Magenta;
			cmdDelete.Name = "cmdDelete";
			cmdDelete.Size = new Size(54, 51);
			cmdDelete.Text = "Remove";
			cmdDelete.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdDelete.ToolTipText = "Remove the selected files from the queue list";
			// 
			// ToolStripSeparator3
			// 
			ToolStripSeparator3.Name = "ToolStripSeparator3";
			ToolStripSeparator3.Size = new Size(6, 54);
			// 
			// cmdViewAttachments
			// 
			cmdViewAttachments.Image = (Image)resources.GetObject("cmdViewAttachments.Image");
			cmdViewAttachments.ImageTransparentColor = Color.Magenta;
			cmdViewAttachments.Name = "cmdViewAttachments";
			cmdViewAttachments.Size = new Size(116, 51);
			cmdViewAttachments.Text = "View Attachments...";
			cmdViewAttachments.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// ToolStripSeparator4
			// 
			ToolStripSeparator4.Name = "ToolStripSeparator4";
			ToolStripSeparator4.Size = new Size(6, 54);
			// 
			// cmdCombineToOnePdf
			// 
			cmdCombineToOnePdf.Image = (Image)resources.GetObject("cmdCombineToOnePdf.Image");
			cmdCombineToOnePdf.ImageTransparentColor = Color.Magenta;
			cmdCombineToOnePdf.Name = "cmdCombineToOnePdf";
			cmdCombineToOnePdf.Size = new Size(127, 51);
			cmdCombineToOnePdf.Text = "Extract Attachments...";
			cmdCombineToOnePdf.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdCombineToOnePdf.ToolTipText = "Combine the checked Files to One PDF file";
			// 
			// ToolStripSeparator7
			// 
			ToolStripSeparator7.Name = "ToolStripSeparator7";
			ToolStripSeparator7.Size = new Size(6, 54);
			// 
			// cmdHelp
			// 
			cmdHelp.DropDownItems.AddRange(new ToolStripItem[] { HelpManualToolStripMenuItem, ProductWebsiteToolStripMenuItem, FAQsToolStripMenuItem, ToolStripMenuItem8, LicenseInformationToolStripMenuItem, CheckSupportValidityToolStripMenuItem, ToolStripMenuItem7, AboutToolStripMenuItem });
			cmdHelp.Image = (Image)resources.GetObject("cmdHelp.Image");
			cmdHelp.ImageTransparentColor = Color.Magenta;
			cmdHelp.Name = "cmdHelp";
			cmdHelp.Size = new Size(45, 51);
			cmdHelp.Text = "Help";
			cmdHelp.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// HelpManualToolStripMenuItem
			// 
			HelpManualToolStripMenuItem.Name = "HelpManualToolStripMenuItem";
			HelpManualToolStripMenuItem.Size = new Size(193, 22);
			HelpManualToolStripMenuItem.Text = "Help Manual";
			HelpManualToolStripMenuItem.Visible = false;
			HelpManualToolStripMenuItem.Enabled = false;
			// 
			// ProductWebsiteToolStripMenuItem
			// 
			ProductWebsiteToolStripMenuItem.Name = "ProductWebsiteToolStripMenuItem";
			ProductWebsiteToolStripMenuItem.Size = new Size(193, 22);
			ProductWebsiteToolStripMenuItem.Text = "Product Website";
			// 
			// FAQsToolStripMenuItem
			// 
			FAQsToolStripMenuItem.Name = "FAQsToolStripMenuItem";
			FAQsToolStripMenuItem.Size = new Size(193, 22);
			FAQsToolStripMenuItem.Text = "FAQs";
			// 
			// ToolStripMenuItem8
			// 
			ToolStripMenuItem8.Name = "ToolStripMenuItem8";
			ToolStripMenuItem8.Size = new Size(190, 6);
			// 
			// LicenseInformationToolStripMenuItem
			// 
			LicenseInformationToolStripMenuItem.Name = "LicenseInformationToolStripMenuItem";
			LicenseInformationToolStripMenuItem.Size = new Size(193, 22);
			LicenseInformationToolStripMenuItem.Text = "License Information";
			// 
			// CheckSupportValidityToolStripMenuItem
			// 
			CheckSupportValidityToolStripMenuItem.Name = "CheckSupportValidityToolStripMenuItem";
			CheckSupportValidityToolStripMenuItem.Size = new Size(193, 22);
			CheckSupportValidityToolStripMenuItem.Text = "Check Support validity";
			CheckSupportValidityToolStripMenuItem.Visible = false;
			CheckSupportValidityToolStripMenuItem.Enabled = false;
			// 
			// ToolStripMenuItem7
			// 
			ToolStripMenuItem7.Name = "ToolStripMenuItem7";
			ToolStripMenuItem7.Size = new Size(190, 6);
			// 
			// AboutToolStripMenuItem
			// 
			AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			AboutToolStripMenuItem.Size = new Size(193, 22);
			AboutToolStripMenuItem.Text = "About";
			// 
			// tlpFolder
			// 
			tlpFolder.ColumnCount = 1;
			tlpFolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpFolder.Controls.Add(lvFiles, 0, 1);
			tlpFolder.Controls.Add(tlpFolderTop, 0, 0);
			tlpFolder.Dock = DockStyle.Fill;
			tlpFolder.Location = new Point(3, 57);
			tlpFolder.Name = "tlpFolder";
			tlpFolder.RowCount = 2;
			tlpFolder.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			tlpFolder.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tlpFolder.Size = new Size(989, 497);
			tlpFolder.TabIndex = 1;
			// 
			// tlpFolderTop
			// 
			tlpFolderTop.ColumnCount = 2;
			tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
			tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tlpFolderTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			tlpFolderTop.Controls.Add(lblFolderName, 0, 0);
			tlpFolderTop.Dock = DockStyle.Fill;
			tlpFolderTop.Location = new Point(0, 1);
			tlpFolderTop.Margin = new Padding(0, 1, 0, 0);
			tlpFolderTop.Name = "tlpFolderTop";
			tlpFolderTop.RowCount = 1;
			tlpFolderTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tlpFolderTop.Size = new Size(989, 27);
			tlpFolderTop.TabIndex = 0;
			// 
			// lblFolderName
			// 
			lblFolderName.AutoSize = true;
			lblFolderName.Checked = true;
			lblFolderName.CheckState = CheckState.Checked;
			lblFolderName.Dock = DockStyle.Fill;
			lblFolderName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lblFolderName.Location = new Point(3, 3);
			lblFolderName.Name = "lblFolderName";
			lblFolderName.Size = new Size(833, 21);
			lblFolderName.TabIndex = 0;
			lblFolderName.Text = "List of PDF files";
			lblFolderName.UseVisualStyleBackColor = true;
			// 
			// OpenFileDialog1
			// 
			OpenFileDialog1.FileName = "OpenFileDialog1";
			OpenFileDialog1.Multiselect = true;
			// 
			// cmsPdf
			// 
			cmsPdf.Items.AddRange(new ToolStripItem[] { cmdShowAttachments });
			cmsPdf.Name = "cmsPDf";
			cmsPdf.Size = new Size(175, 26);
			// 
			// cmdShowAttachments
			// 
			cmdShowAttachments.Name = "cmdShowAttachments";
			cmdShowAttachments.Size = new Size(174, 22);
			cmdShowAttachments.Text = "Show Attachments";
			// 
			// tlpMain
			// 
			tlpMain.ColumnCount = 1;
			tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tlpMain.Controls.Add(tb, 0, 0);
			tlpMain.Controls.Add(tlpFolder, 0, 1);
			tlpMain.Controls.Add(sbBar, 0, 2);
			tlpMain.Dock = DockStyle.Fill;
			tlpMain.Location = new Point(0, 0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 3;
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tlpMain.RowStyles.Add(new RowStyle());
			tlpMain.Size = new Size(995, 579);
			tlpMain.TabIndex = 0;
			// 
			// panelProcessing
			// 
			panelProcessing.BackgroundImage = (Image)resources.GetObject("panelProcessing.BackgroundImage");
			panelProcessing.BackgroundImageLayout = ImageLayout.None;
			panelProcessing.Controls.Add(PictureBox1);
			panelProcessing.Controls.Add(lblPST);
			panelProcessing.Controls.Add(lblStatusInner);
			panelProcessing.Controls.Add(pb);
			panelProcessing.Controls.Add(cmdCancel);
			panelProcessing.Controls.Add(lblStatusParent);
			panelProcessing.Controls.Add(pb2);
			panelProcessing.Location = new Point(122, 92);
			panelProcessing.Name = "panelProcessing";
			panelProcessing.Size = new Size(604, 295);
			panelProcessing.TabIndex = 0;
			// 
			// PictureBox1
			// 
			PictureBox1.BackColor = Color.DarkGray;
			PictureBox1.Location = new Point(1, 224);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(588, 1);
			PictureBox1.TabIndex = 72;
			PictureBox1.TabStop = false;
			// 
			// lblPST
			// 
			lblPST.BackColor = Color.Transparent;
			lblPST.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblPST.ForeColor = Color.Black;
			lblPST.Location = new Point(64, 0);
			lblPST.Name = "lblPST";
			lblPST.Size = new Size(515, 59);
			lblPST.TabIndex = 0;
			lblPST.Text = "Processing chosen PDF files...";
			lblPST.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblStatusInner
			// 
			lblStatusInner.ForeColor = Color.Black;
			lblStatusInner.Location = new Point(11, 174);
			lblStatusInner.Name = "lblStatusInner";
			lblStatusInner.Size = new Size(571, 31);
			lblStatusInner.TabIndex = 4;
			// 
			// pb
			// 
			pb.Location = new Point(11, 146);
			pb.Margin = new Padding(3, 0, 3, 0);
			pb.Name = "pb";
			pb.Size = new Size(571, 8);
			pb.TabIndex = 2;
			pb.Value = 50;
			// 
			// cmdCancel
			// 
			cmdCancel.Image = (Image)resources.GetObject("cmdCancel.Image");
			cmdCancel.Location = new Point(455, 238);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(124, 34);
			cmdCancel.TabIndex = 5;
			cmdCancel.Text = "Cancel";
			cmdCancel.TextAlign = ContentAlignment.MiddleRight;
			cmdCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			cmdCancel.UseVisualStyleBackColor = true;
			// 
			// lblStatusParent
			// 
			lblStatusParent.BackColor = Color.Transparent;
			lblStatusParent.ForeColor = Color.Black;
			lblStatusParent.Location = new Point(11, 105);
			lblStatusParent.Name = "lblStatusParent";
			lblStatusParent.Size = new Size(571, 37);
			lblStatusParent.TabIndex = 1;
			lblStatusParent.TextAlign = ContentAlignment.BottomLeft;
			// 
			// pb2
			// 
			pb2.Location = new Point(11, 160);
			pb2.Margin = new Padding(3, 0, 3, 0);
			pb2.Name = "pb2";
			pb2.Size = new Size(571, 4);
			pb2.TabIndex = 3;
			// 
			// BackgroundWorker1
			// 
			BackgroundWorker1.WorkerReportsProgress = true;
			BackgroundWorker1.WorkerSupportsCancellation = true;
			// 
			// tlpProgress
			// 
			tlpProgress.ColumnCount = 3;
			tlpProgress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpProgress.ColumnStyles.Add(new ColumnStyle());
			tlpProgress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tlpProgress.Controls.Add(panelProcessing, 1, 1);
			tlpProgress.Location = new Point(552, 62);
			tlpProgress.Name = "tlpProgress";
			tlpProgress.RowCount = 3;
			tlpProgress.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpProgress.RowStyles.Add(new RowStyle());
			tlpProgress.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tlpProgress.Size = new Size(848, 479);
			tlpProgress.TabIndex = 1;
			tlpProgress.Visible = false;
			// 
			// fMain
			// 
			AllowDrop = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(995, 579);
			Controls.Add(tlpMain);
			Controls.Add(tlpProgress);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "fMain";
			Text = "LorsaRix PDF Attachment Extractor";
			sbBar.ResumeLayout(false);
			sbBar.PerformLayout();
			tb.ResumeLayout(false);
			tb.PerformLayout();
			tlpFolder.ResumeLayout(false);
			tlpFolderTop.ResumeLayout(false);
			tlpFolderTop.PerformLayout();
			cmsPdf.ResumeLayout(false);
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			panelProcessing.ResumeLayout(false);
			((ISupportInitialize)PictureBox1).EndInit();
			tlpProgress.ResumeLayout(false);
			ResumeLayout(false);
		}

		private System.Windows.Forms.ListView _lvFiles;

		/// <summary>
		/// Every read of lvFiles goes through this property, and every assignment runs the setter
		/// below, even when the same instance is assigned again.
		/// </summary>
		internal System.Windows.Forms.ListView lvFiles
		{
			get
			{
				return _lvFiles;
			}
			// Synchronized locks on the form instance, so two assignments cannot interleave their
			// detach and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The delegates are created once per call, so the same values are used to remove
				// the handlers from the old list and to add them to the new one.
				ColumnClickEventHandler __lvEmails_ColumnClick = lvEmails_ColumnClick;
				KeyEventHandler __lvEmails_KeyDown = lvEmails_KeyDown;
				DragEventHandler __lvFiles_DragEnter = lvFiles_DragEnter;
				DragEventHandler __lvFiles_DragDrop = lvFiles_DragDrop;
				MouseEventHandler __lvFiles_MouseMove = lvFiles_MouseMove;
				MouseEventHandler __lvFiles_MouseClick = lvFiles_MouseClick;
				// Detaching from the previous list first keeps each handler attached once. When
				// the sort helper's result assigns the same ListView back, the six handlers are
				// removed and re-added, which still leaves exactly one subscription each.
				if (_lvFiles != null)
				{
					_lvFiles.ColumnClick -= __lvEmails_ColumnClick;
					_lvFiles.KeyDown -= __lvEmails_KeyDown;
					_lvFiles.DragEnter -= __lvFiles_DragEnter;
					_lvFiles.DragDrop -= __lvFiles_DragDrop;
					_lvFiles.MouseMove -= __lvFiles_MouseMove;
					_lvFiles.MouseClick -= __lvFiles_MouseClick;
				}

				_lvFiles = value;
				if (_lvFiles != null)
				{
					_lvFiles.ColumnClick += __lvEmails_ColumnClick;
					_lvFiles.KeyDown += __lvEmails_KeyDown;
					_lvFiles.DragEnter += __lvFiles_DragEnter;
					_lvFiles.DragDrop += __lvFiles_DragDrop;
					_lvFiles.MouseMove += __lvFiles_MouseMove;
					_lvFiles.MouseClick += __lvFiles_MouseClick;
				}
			}
		}

		/// <summary>
		/// Backing field for lblFilter, declared apart from its property further down.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel _lblFilter;

		/// <summary>
		/// Controls without handled events use a plain wrapper whose setter only stores the value.
		/// </summary>
		private System.Windows.Forms.StatusStrip withEventsField_sbBar;

		internal System.Windows.Forms.StatusStrip sbBar
		{
			get
			{
				return withEventsField_sbBar;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_sbBar = value;
			}
		}

		private System.Windows.Forms.ToolStrip withEventsField_tb;

		internal System.Windows.Forms.ToolStrip tb
		{
			get
			{
				return withEventsField_tb;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_tb = value;
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdAddFiles;

		internal System.Windows.Forms.ToolStripButton cmdAddFiles
		{
			get
			{
				return _cmdAddFiles;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The Add files button is wired to cmdOpen_Click, not to a handler named after the
				// button.
				EventHandler __cmdOpen_Click = cmdOpen_Click;
				if (_cmdAddFiles != null)
				{
					_cmdAddFiles.Click -= __cmdOpen_Click;
				}

				_cmdAddFiles = value;
				if (_cmdAddFiles != null)
				{
					_cmdAddFiles.Click += __cmdOpen_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator1;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
		{
			get
			{
				return withEventsField_ToolStripSeparator1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator1 = value;
			}
		}

		private System.Windows.Forms.SaveFileDialog withEventsField_SaveFileDialog1;

		internal System.Windows.Forms.SaveFileDialog SaveFileDialog1
		{
			get
			{
				return withEventsField_SaveFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_SaveFileDialog1 = value;
			}
		}

		private System.Windows.Forms.OpenFileDialog withEventsField_OpenFileDialog1;

		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1
		{
			get
			{
				return withEventsField_OpenFileDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_OpenFileDialog1 = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel withEventsField_tlpFolder;

		internal System.Windows.Forms.TableLayoutPanel tlpFolder
		{
			get
			{
				return withEventsField_tlpFolder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_tlpFolder = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel withEventsField_tlpFolderTop;

		internal System.Windows.Forms.TableLayoutPanel tlpFolderTop
		{
			get
			{
				return withEventsField_tlpFolderTop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_tlpFolderTop = value;
			}
		}

		/// <summary>
		/// lblFolderName is a CheckBox despite its prefix; its CheckedChanged handler ticks or
		/// unticks every row.
		/// </summary>
		private System.Windows.Forms.CheckBox _lblFolderName;

		internal System.Windows.Forms.CheckBox lblFolderName
		{
			get
			{
				return _lblFolderName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __lblFolderName_CheckedChanged = lblFolderName_CheckedChanged;
				if (_lblFolderName != null)
				{
					_lblFolderName.CheckedChanged -= __lblFolderName_CheckedChanged;
				}

				_lblFolderName = value;
				if (_lblFolderName != null)
				{
					_lblFolderName.CheckedChanged += __lblFolderName_CheckedChanged;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator3;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator3
		{
			get
			{
				return withEventsField_ToolStripSeparator3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator3 = value;
			}
		}

		private System.Windows.Forms.ToolStripDropDownButton withEventsField_cmdHelp;

		internal System.Windows.Forms.ToolStripDropDownButton cmdHelp
		{
			get
			{
				return withEventsField_cmdHelp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_cmdHelp = value;
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _HelpManualToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem HelpManualToolStripMenuItem
		{
			get
			{
				return _HelpManualToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __HelpManualToolStripMenuItem_Click = HelpManualToolStripMenuItem_Click;
				if (_HelpManualToolStripMenuItem != null)
				{
					_HelpManualToolStripMenuItem.Click -= __HelpManualToolStripMenuItem_Click;
				}

				_HelpManualToolStripMenuItem = value;
				if (_HelpManualToolStripMenuItem != null)
				{
					_HelpManualToolStripMenuItem.Click += __HelpManualToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _ProductWebsiteToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem ProductWebsiteToolStripMenuItem
		{
			get
			{
				return _ProductWebsiteToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __ProductWebsiteToolStripMenuItem_Click = ProductWebsiteToolStripMenuItem_Click;
				if (_ProductWebsiteToolStripMenuItem != null)
				{
					_ProductWebsiteToolStripMenuItem.Click -= __ProductWebsiteToolStripMenuItem_Click;
				}

				_ProductWebsiteToolStripMenuItem = value;
				if (_ProductWebsiteToolStripMenuItem != null)
				{
					_ProductWebsiteToolStripMenuItem.Click += __ProductWebsiteToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _FAQsToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem FAQsToolStripMenuItem
		{
			get
			{
				return _FAQsToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __FAQsToolStripMenuItem_Click = FAQsToolStripMenuItem_Click;
				if (_FAQsToolStripMenuItem != null)
				{
					_FAQsToolStripMenuItem.Click -= __FAQsToolStripMenuItem_Click;
				}

				_FAQsToolStripMenuItem = value;
				if (_FAQsToolStripMenuItem != null)
				{
					_FAQsToolStripMenuItem.Click += __FAQsToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripMenuItem8;

		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem8
		{
			get
			{
				return withEventsField_ToolStripMenuItem8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripMenuItem8 = value;
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _LicenseInformationToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem LicenseInformationToolStripMenuItem
		{
			get
			{
				return _LicenseInformationToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __LicenseInformationToolStripMenuItem_Click = LicenseInformationToolStripMenuItem_Click;
				if (_LicenseInformationToolStripMenuItem != null)
				{
					_LicenseInformationToolStripMenuItem.Click -= __LicenseInformationToolStripMenuItem_Click;
				}

				_LicenseInformationToolStripMenuItem = value;
				if (_LicenseInformationToolStripMenuItem != null)
				{
					_LicenseInformationToolStripMenuItem.Click += __LicenseInformationToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem CheckSupportValidityToolStripMenuItem
		{
			get
			{
				return _CheckSupportValidityToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __CheckSupportValidityToolStripMenuItem_Click = CheckSupportValidityToolStripMenuItem_Click;
				if (_CheckSupportValidityToolStripMenuItem != null)
				{
					_CheckSupportValidityToolStripMenuItem.Click -= __CheckSupportValidityToolStripMenuItem_Click;
				}

				_CheckSupportValidityToolStripMenuItem = value;
				if (_CheckSupportValidityToolStripMenuItem != null)
				{
					_CheckSupportValidityToolStripMenuItem.Click += __CheckSupportValidityToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripMenuItem7;

		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem7
		{
			get
			{
				return withEventsField_ToolStripMenuItem7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripMenuItem7 = value;
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _AboutToolStripMenuItem;

		internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem
		{
			get
			{
				return _AboutToolStripMenuItem;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __AboutToolStripMenuItem_Click = AboutToolStripMenuItem_Click;
				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click -= __AboutToolStripMenuItem_Click;
				}

				_AboutToolStripMenuItem = value;
				if (_AboutToolStripMenuItem != null)
				{
					_AboutToolStripMenuItem.Click += __AboutToolStripMenuItem_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdAddFolders;

		internal System.Windows.Forms.ToolStripButton cmdAddFolders
		{
			get
			{
				return _cmdAddFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __cmdAddFolders_Click = cmdAddFolders_Click;
				if (_cmdAddFolders != null)
				{
					_cmdAddFolders.Click -= __cmdAddFolders_Click;
				}

				_cmdAddFolders = value;
				if (_cmdAddFolders != null)
				{
					_cmdAddFolders.Click += __cmdAddFolders_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator2;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
		{
			get
			{
				return withEventsField_ToolStripSeparator2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator2 = value;
			}
		}

		private System.Windows.Forms.ToolStripStatusLabel withEventsField_lblPSTsOpened;

		internal System.Windows.Forms.ToolStripStatusLabel lblPSTsOpened
		{
			get
			{
				return withEventsField_lblPSTsOpened;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblPSTsOpened = value;
			}
		}

		private System.Windows.Forms.ToolStripStatusLabel withEventsField_lblLoadingFolder;

		internal System.Windows.Forms.ToolStripStatusLabel lblLoadingFolder
		{
			get
			{
				return withEventsField_lblLoadingFolder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblLoadingFolder = value;
			}
		}

		private System.Windows.Forms.ToolStripProgressBar withEventsField_pbLoadingFolder;

		internal System.Windows.Forms.ToolStripProgressBar pbLoadingFolder
		{
			get
			{
				return withEventsField_pbLoadingFolder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_pbLoadingFolder = value;
			}
		}

		private System.Windows.Forms.ToolStripSplitButton _cbCancelLoading;

		internal System.Windows.Forms.ToolStripSplitButton cbCancelLoading
		{
			get
			{
				return _cbCancelLoading;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Only ButtonClick, the button part of the split button, is wired; it sets
				// blnCancelLoading for the running loading loop.
				EventHandler __cbCancelLoading_ButtonClick = cbCancelLoading_ButtonClick;
				if (_cbCancelLoading != null)
				{
					_cbCancelLoading.ButtonClick -= __cbCancelLoading_ButtonClick;
				}

				_cbCancelLoading = value;
				if (_cbCancelLoading != null)
				{
					_cbCancelLoading.ButtonClick += __cbCancelLoading_ButtonClick;
				}
			}
		}

		private System.Windows.Forms.ToolStripStatusLabel withEventsField_lblVersion;

		internal System.Windows.Forms.ToolStripStatusLabel lblVersion
		{
			get
			{
				return withEventsField_lblVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblVersion = value;
			}
		}
		/// <summary>
		/// Wrapper over _lblFilter with no handlers attached.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel lblFilter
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

		private System.Windows.Forms.FolderBrowserDialog withEventsField_FBD;

		internal System.Windows.Forms.FolderBrowserDialog FBD
		{
			get
			{
				return withEventsField_FBD;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_FBD = value;
			}
		}

		private System.Windows.Forms.ImageList withEventsField_ilFiles;

		internal System.Windows.Forms.ImageList ilFiles
		{
			get
			{
				return withEventsField_ilFiles;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ilFiles = value;
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdDelete;

		internal System.Windows.Forms.ToolStripButton cmdDelete
		{
			get
			{
				return _cmdDelete;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __cmdDelete_Click = cmdDelete_Click;
				if (_cmdDelete != null)
				{
					_cmdDelete.Click -= __cmdDelete_Click;
				}

				_cmdDelete = value;
				if (_cmdDelete != null)
				{
					_cmdDelete.Click += __cmdDelete_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdCombineToOnePdf;

		internal System.Windows.Forms.ToolStripButton cmdCombineToOnePdf
		{
			get
			{
				return _cmdCombineToOnePdf;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// This is the "Extract Attachments..." toolbar button; its click starts
				// subReprocessPDFs.
				EventHandler __cmdCombineToOnePdf_Click = cmdCombineToOnePdf_Click;
				if (_cmdCombineToOnePdf != null)
				{
					_cmdCombineToOnePdf.Click -= __cmdCombineToOnePdf_Click;
				}

				_cmdCombineToOnePdf = value;
				if (_cmdCombineToOnePdf != null)
				{
					_cmdCombineToOnePdf.Click += __cmdCombineToOnePdf_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator7;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator7
		{
			get
			{
				return withEventsField_ToolStripSeparator7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator7 = value;
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdClearList;

		internal System.Windows.Forms.ToolStripButton cmdClearList
		{
			get
			{
				return _cmdClearList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler __cmdClearList_Click = cmdClearList_Click;
				if (_cmdClearList != null)
				{
					_cmdClearList.Click -= __cmdClearList_Click;
				}

				_cmdClearList = value;
				if (_cmdClearList != null)
				{
					_cmdClearList.Click += __cmdClearList_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator8;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator8
		{
			get
			{
				return withEventsField_ToolStripSeparator8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator8 = value;
			}
		}

		private System.Windows.Forms.ContextMenuStrip withEventsField_cmsPdf;

		internal System.Windows.Forms.ContextMenuStrip cmsPdf
		{
			get
			{
				return withEventsField_cmsPdf;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_cmsPdf = value;
			}
		}

		private System.Windows.Forms.ToolStripMenuItem _cmdShowAttachments;

		internal System.Windows.Forms.ToolStripMenuItem cmdShowAttachments
		{
			get
			{
				return _cmdShowAttachments;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Context menu entry shown by lvFiles_MouseClick; it opens the attachments dialog
				// for the selected row.
				EventHandler __cmdShowAttachments_Click = cmdShowAttachments_Click;
				if (_cmdShowAttachments != null)
				{
					_cmdShowAttachments.Click -= __cmdShowAttachments_Click;
				}

				_cmdShowAttachments = value;
				if (_cmdShowAttachments != null)
				{
					_cmdShowAttachments.Click += __cmdShowAttachments_Click;
				}
			}
		}

		private System.Windows.Forms.TableLayoutPanel withEventsField_tlpMain;

		internal System.Windows.Forms.TableLayoutPanel tlpMain
		{
			get
			{
				return withEventsField_tlpMain;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_tlpMain = value;
			}
		}

		private System.Windows.Forms.Panel withEventsField_panelProcessing;

		internal System.Windows.Forms.Panel panelProcessing
		{
			get
			{
				return withEventsField_panelProcessing;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_panelProcessing = value;
			}
		}

		private System.ComponentModel.BackgroundWorker _BackgroundWorker1;

		internal System.ComponentModel.BackgroundWorker BackgroundWorker1
		{
			get
			{
				return _BackgroundWorker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// DoWork runs ToPDF on a pool thread, while ProgressChanged and RunWorkerCompleted
				// are raised back on the UI thread that started the worker.
				DoWorkEventHandler __BackgroundWorker1_DoWork = BackgroundWorker1_DoWork;
				ProgressChangedEventHandler __BackgroundWorker1_ProgressChanged = BackgroundWorker1_ProgressChanged;
				RunWorkerCompletedEventHandler __BackgroundWorker1_RunWorkerCompleted = BackgroundWorker1_RunWorkerCompleted;
				if (_BackgroundWorker1 != null)
				{
					_BackgroundWorker1.DoWork -= __BackgroundWorker1_DoWork;
					_BackgroundWorker1.ProgressChanged -= __BackgroundWorker1_ProgressChanged;
					_BackgroundWorker1.RunWorkerCompleted -= __BackgroundWorker1_RunWorkerCompleted;
				}

				// BackgroundWorker1_DoWork reassigns this property from the worker thread; because
				// the instance is the same, the three handlers are removed and re-added and stay
				// attached once each.
				_BackgroundWorker1 = value;
				if (_BackgroundWorker1 != null)
				{
					_BackgroundWorker1.DoWork += __BackgroundWorker1_DoWork;
					_BackgroundWorker1.ProgressChanged += __BackgroundWorker1_ProgressChanged;
					_BackgroundWorker1.RunWorkerCompleted += __BackgroundWorker1_RunWorkerCompleted;
				}
			}
		}

		private System.Windows.Forms.PictureBox withEventsField_PictureBox1;

		internal System.Windows.Forms.PictureBox PictureBox1
		{
			get
			{
				return withEventsField_PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_PictureBox1 = value;
			}
		}

		private System.Windows.Forms.Label withEventsField_lblPST;

		internal System.Windows.Forms.Label lblPST
		{
			get
			{
				return withEventsField_lblPST;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblPST = value;
			}
		}

		private System.Windows.Forms.Label withEventsField_lblStatusInner;

		internal System.Windows.Forms.Label lblStatusInner
		{
			get
			{
				return withEventsField_lblStatusInner;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblStatusInner = value;
			}
		}

		private System.Windows.Forms.ProgressBar withEventsField_pb;

		internal System.Windows.Forms.ProgressBar pb
		{
			get
			{
				return withEventsField_pb;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_pb = value;
			}
		}

		private System.Windows.Forms.Button _cmdCancel;

		internal System.Windows.Forms.Button cmdCancel
		{
			get
			{
				return _cmdCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The Cancel button on the progress panel asks the worker to stop.
				EventHandler __cmdCancel_Click = cmdCancel_Click;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click -= __cmdCancel_Click;
				}

				_cmdCancel = value;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click += __cmdCancel_Click;
				}
			}
		}

		private System.Windows.Forms.Label withEventsField_lblStatusParent;

		internal System.Windows.Forms.Label lblStatusParent
		{
			get
			{
				return withEventsField_lblStatusParent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_lblStatusParent = value;
			}
		}

		private System.Windows.Forms.ProgressBar withEventsField_pb2;

		internal System.Windows.Forms.ProgressBar pb2
		{
			get
			{
				return withEventsField_pb2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_pb2 = value;
			}
		}

		private System.Windows.Forms.TableLayoutPanel withEventsField_tlpProgress;

		/// <summary>
		/// Overlay shown instead of tlpMain while extraction runs; subReprocessPDFs and
		/// RunWorkerCompleted switch between the two.
		/// </summary>
		internal System.Windows.Forms.TableLayoutPanel tlpProgress
		{
			get
			{
				return withEventsField_tlpProgress;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_tlpProgress = value;
			}
		}

		private System.Windows.Forms.ToolStripButton _cmdViewAttachments;

		internal System.Windows.Forms.ToolStripButton cmdViewAttachments
		{
			get
			{
				return _cmdViewAttachments;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The toolbar button opens the same attachments dialog as the context menu.
				EventHandler __cmdViewAttachments_Click = cmdViewAttachments_Click;
				if (_cmdViewAttachments != null)
				{
					_cmdViewAttachments.Click -= __cmdViewAttachments_Click;
				}

				_cmdViewAttachments = value;
				if (_cmdViewAttachments != null)
				{
					_cmdViewAttachments.Click += __cmdViewAttachments_Click;
				}
			}
		}

		private System.Windows.Forms.ToolStripSeparator withEventsField_ToolStripSeparator4;

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator4
		{
			get
			{
				return withEventsField_ToolStripSeparator4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				withEventsField_ToolStripSeparator4 = value;
			}
		}
		/// <summary>
		/// Folder that SaveUISettings removes on close when the value is non-empty; it is reset to
		/// "" after the attempt.
		/// </summary>
		private string strTempSubFolder;
		/// <summary>
		/// Header of the current sort column, or null before any sort. It is passed by ref to
		/// mListViewFunctions.lvwBooks_ColumnClick, which can replace it, and its "&gt; " or "&lt;
		/// " text prefix is what SaveUISettings stores as the order.
		/// </summary>
		private ColumnHeader m_SortingColumn;
		/// <summary>
		/// Set by the status bar Cancel button and polled by the loading loops after each
		/// Application.DoEvents; each loop resets it to false when it starts.
		/// </summary>
		private bool blnCancelLoading;
		/// <summary>
		/// Row under the cursor at the last internal drop. lvFiles_MouseMove removes the dragged
		/// originals only when it is set, then clears it. Several methods declare a local of the
		/// same name that hides this field.
		/// </summary>
		private ListViewItem hitItem;
		/// <summary>
		/// Edition text chosen in ReadUISettings and reused by refreshListView to restore the
		/// window title after extraction.
		/// </summary>
		private string strEdition;

		/// <summary>
		/// Asks for one or more PDF files and hands them to ListEmailsInLV. A null result means the
		/// dialog was cancelled or failed; an empty array means nothing was chosen.
		/// </summary>
		private void cmdOpen_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				string[] strPSTFiles = null;
				string strFilter = "";
				strFilter = " Adobe Portable (*.pdf)|*.pdf";

				strPSTFiles = OpenFileFromDisk(strFilter);
				if (strPSTFiles == null)
					return;
				if (strPSTFiles.Count() == 0)
					return;
				ListEmailsInLV(strPSTFiles);
			}
			catch (Exception ex)
			{
				// Most routines here report failures through mErrorHandling.subGlobalErrorHandler
				// instead of rethrowing, so a failed step leaves the list as it stood at that
				// point.
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.cmdOpen_Click");
			}
		}

		/// <summary>
		/// Adds the chosen paths one at a time, with status bar progress and a cancel button; paths
		/// that are not PDFs are skipped but still advance the bar.
		/// </summary>
		private void ListEmailsInLV(string[] strPSTFiles)
		{
			try
			{
				int i = 0;
				blnCancelLoading = false;
				int itemCount = 0;

				// itemCount starts from the rows already present, so the trial limit also counts
				// rows added earlier.
				itemCount = lvFiles.Items.Count;
				i = strPSTFiles.Count();
				if (i > 0)
				{
					// Maximum equals the number of paths, and j is raised once per path before it
					// is written, so Value runs from 1 up to Maximum and never past it; 3 paths
					// give Values 1, 2 and 3.
					pbLoadingFolder.Maximum = i;
					pbLoadingFolder.Visible = true;
					lblLoadingFolder.Visible = true;
					cbCancelLoading.Visible = true;
					int j = 0;

					int intAdded = 0;
					foreach (string file in strPSTFiles)
					{
						if (mFileHandling.IsPdfFile(file))
						{
							// When IsTrialOver returns true and the list already holds a row, the
							// nag is shown and the loop stops. With an empty list and three PDFs,
							// the first is added and the second stops the loop, leaving one row.
							if (mLicense.IsTrialOver() && itemCount >= 1)
							{
								mLicense.subNagUpgradeToPaidVersion();
								break;
							}
							// Only rows actually created raise the counts; a duplicate path or a
							// vanished file does not.
							if (AddFileToList(file))
							{
								intAdded += 1;
								itemCount += 1;
							}
						}
						// DoEvents lets the Cancel click run inside this loop; without it
						// blnCancelLoading could not change until the loop had ended.
						Application.DoEvents();
						if (blnCancelLoading)
							break;

						j += 1;
						pbLoadingFolder.Value = j;
					}

					pbLoadingFolder.Visible = false;
					lblLoadingFolder.Visible = false;
					cbCancelLoading.Visible = false;

					// A remembered sort column is applied again so the new rows take their sorted
					// place. The helper takes the ListView by ref, so the result is assigned back
					// through the lvFiles setter.
					if (m_SortingColumn is object)
					{
						var lvSort = lvFiles;
						LorsaRix.PdfAttachmentExtractorHelper.mListViewFunctions.lvwBooks_ColumnClick(ref lvSort, ref m_SortingColumn, m_SortingColumn.Index);
						lvFiles = lvSort;
					}
					UpdateCount();
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.ListEmailsInLV");
			}
		}

		/// <summary>
		/// Lets the user pick one folder and queues its PDF files through AddFolder.
		/// </summary>
		private void cmdAddFolders_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				string strPSTFolder = "";
				FBD.Description = "Choose a folder from your disk where your PDF files are located.";
				if (FBD.ShowDialog() == DialogResult.OK)
				{
					strPSTFolder = FBD.SelectedPath;
					AddFolder(strPSTFolder);
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cmdAddFolders_Click");
			}
		}

		/// <summary>
		/// Works like ListEmailsInLV but for the files directly inside one folder; GetFiles without
		/// a search option does not descend into subfolders.
		/// </summary>
		private void AddFolder(string strFolderPath)
		{
			try
			{
				int i = 0;
				blnCancelLoading = false;
				int itemCount = 0;
				bool blnAdd = false;
				int intAdded = 0;
				System.IO.DirectoryInfo folderInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strFolderPath);
				bool blnValid = true;
				// Maximum counts every file in the folder, PDF or not, because j advances for each
				// one; 10 files of which 4 are PDFs still run the bar up to 10.
				i = folderInfo.GetFiles().Count();
				if (i > 0)
				{
					pbLoadingFolder.Maximum = i;
					pbLoadingFolder.Visible = true;
					lblLoadingFolder.Visible = true;
					cbCancelLoading.Visible = true;
					itemCount = lvFiles.Items.Count;

					var j = 0;
					foreach (System.IO.FileInfo childInfo in folderInfo.GetFiles())
					{
						blnValid = true;
						if (mFileHandling.IsPdfFile(childInfo.FullName))
						{
							// The same trial limit as ListEmailsInLV applies: once the list holds
							// a row, the first further PDF triggers the nag and ends the loop.
							if (mLicense.IsTrialOver() && itemCount >= 1)
							{
								mLicense.subNagUpgradeToPaidVersion();
								blnAdd = true;
								break;
							}

							if (mLicense.IsTrialOver())
							{
								if (!mFileHandling.IsPdfFile(childInfo.FullName))
								{
									blnValid = false;
								}
							}

							if (blnValid)
							{
								if (AddFileToList(childInfo.FullName))
								{
									itemCount += 1;
									intAdded += 1;
								}
							}
						}

						Application.DoEvents();
						if (blnCancelLoading)
							break;

						j += 1;
						pbLoadingFolder.Value = j;
					}

					pbLoadingFolder.Visible = false;
					lblLoadingFolder.Visible = false;
					cbCancelLoading.Visible = false;
					// The sort is reapplied here for the same reason as in ListEmailsInLV.
					if (m_SortingColumn is object)
					{
						var lvSort = lvFiles;
						LorsaRix.PdfAttachmentExtractorHelper.mListViewFunctions.lvwBooks_ColumnClick(ref lvSort, ref m_SortingColumn, m_SortingColumn.Index);
						lvFiles = lvSort;
					}

					UpdateCount();
				}

				folderInfo = null;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.AddFolder");
			}
		}

		/// <summary>
		/// Refreshes the status bar count from the rows, giving for example "Files in Queue List :
		/// 4"; the add, remove and clear paths call it after changing the list.
		/// </summary>
		private void UpdateCount()
		{
			try
			{
				lblPSTsOpened.Text = "Files in Queue List : " + Conversions.ToString(lvFiles.Items.Count);
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.UpdateCount");
			}
		}

		/// <summary>
		/// Adds one existing PDF as a new row and reports whether a row was created; a missing
		/// file, a path already listed or an exception all return false.
		/// </summary>
		private bool AddFileToList(string strFile)
		{
			bool functionReturnValue = false;
			try
			{
				ListViewItem hitItem = null;
				string strPdfVersion = "";
				int intAttachmentsCount = 0;
				bool blnAdd = false;
				string strAttachmentsCount = "";
				if (My.MyProject.Computer.FileSystem.FileExists(strFile))
				{
					// The row key is the full path (the first argument of Items.Add below), so
					// ContainsKey rejects the same file added a second time.
					if (!lvFiles.Items.ContainsKey(strFile))
					{
						string strPassword = "";
						// GetAttachmentsCount takes a password by ref, starting empty here; its
						// result picks the icon and the count text.
						intAttachmentsCount = LorsaRix.PdfAttachmentExtractorHelper.mPdfMerger.GetAttachmentsCount(strFile, ref strPassword);
						blnAdd = true;
						// -1 selects the password icon, 0 the plain icon, and any other value,
						// including other negatives, the attachment icon.
						switch (intAttachmentsCount)
						{
							case -1:
								{
									strPdfVersion = "pdfpassword";
									break;
								}

							case 0:
								{
									strPdfVersion = "pdf";
									break;
								}

							default:
								{
									strPdfVersion = "pdfa";
									break;
								}
						}

						// -1 is shown as "Require Password"; every other value is shown as its
						// digits, and UpdateFilesQueue and lvFiles_MouseClick later compare
						// against these exact strings.
						if (intAttachmentsCount == -1)
						{
							strAttachmentsCount = "Require Password";
						}
						else
						{
							strAttachmentsCount = Conversions.ToString(intAttachmentsCount);
						}

						var fInfo = My.MyProject.Computer.FileSystem.GetFileInfo(strFile);
						// Sub-items are appended in the column order ReadUISettings creates: 1
						// attachments, 2 size, 3 created, 4 modified, 5 source folder, 6 status, 7
						// output folder. Later code writes to indexes 1, 6 and 7.
						hitItem = lvFiles.Items.Add(strFile, mFileHandling.fncGetFileName(strFile), strPdfVersion);
						hitItem.SubItems.Add(strAttachmentsCount);
						hitItem.SubItems.Add(mFileHandling.GetFileSizeFromBytes(Conversions.ToULong(fInfo.Length)));
						hitItem.SubItems.Add(Conversions.ToString(fInfo.CreationTime));
						hitItem.SubItems.Add(Conversions.ToString(fInfo.LastWriteTime));
						hitItem.SubItems.Add(mFileHandling.fncGetFolderPath(strFile));
						// Status
						hitItem.SubItems.Add("");
						// Output
						hitItem.SubItems.Add("");
						// Rows with attachments start checked, so they are extracted by default,
						// and the first six cells turn Honeydew. UseItemStyleForSubItems is
						// switched off so that the sub-item colours take effect.
						if (intAttachmentsCount > 0)
						{
							hitItem.Checked = true;
							hitItem.UseItemStyleForSubItems = false;
							hitItem.BackColor = Color.Honeydew;
							hitItem.SubItems[1].BackColor = Color.Honeydew;
							hitItem.SubItems[2].BackColor = Color.Honeydew;
							hitItem.SubItems[3].BackColor = Color.Honeydew;
							hitItem.SubItems[4].BackColor = Color.Honeydew;
							hitItem.SubItems[5].BackColor = Color.Honeydew;
						}
						else if (intAttachmentsCount == -1)
						{
							// Rows that need a password stay unchecked and only the item
							// background turns MistyRose.
							hitItem.BackColor = Color.MistyRose;
						}
					}

					// blnAdd is true only when this call created a new row.
					functionReturnValue = blnAdd;
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.AddFileToList");
			}

			return functionReturnValue;
		}

		/// <summary>
		/// Turns a count into display text: positive counts become their digits, while zero or
		/// negative counts become ""; 3 gives "3" and -1 gives "".
		/// </summary>
		private string GetAttachmentsInfoListView(int intAttachmentsCount)
		{
			string finalReturn = null;
			try
			{
				string strNoOfAttachments = "";

				if (intAttachmentsCount > 0)
				{
					strNoOfAttachments = Conversions.ToString(intAttachmentsCount);
				}

				finalReturn = strNoOfAttachments;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.GetAttachmentsInfoListView");
			}

			return finalReturn;
		}

		/// <summary>
		/// Shows the multi-select open dialog with the given filter and returns the chosen paths,
		/// or null when the dialog is cancelled or an error occurs.
		/// </summary>
		public string[] OpenFileFromDisk(string strFilter)
		{
			string[] finalReturn = null;
			try
			{
				var files = (string[])null;
				// The dialog starts in the last used folder only if that folder still exists.
				if (My.MyProject.Computer.FileSystem.DirectoryExists(mMain.objUISettings.strPSTFolder))
				{
					OpenFileDialog1.InitialDirectory = mMain.objUISettings.strPSTFolder;
				}

				OpenFileDialog1.Filter = strFilter;
				// Clearing FileName drops the designer default "OpenFileDialog1", so the name box
				// starts empty.
				OpenFileDialog1.FileName = "";
				if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
				{
					files = OpenFileDialog1.FileNames;
					if (files.Count() > 0)
					{
						// The folder of the first chosen file becomes the remembered start folder
						// and is saved at once.
						var strPST = files[0];
						if (My.MyProject.Computer.FileSystem.FileExists(strPST))
						{
							mMain.objUISettings.strPSTFolder = mFileHandling.fncGetFolderPath(strPST);
							mMain.objUISettings.SaveUICommon();
						}
					}
				}

				finalReturn = files;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.OpenFileFromDisk");
			}

			return finalReturn;
		}

		/// <summary>
		/// Checks the license first, then builds the columns and restores the sort marker. The two
		/// phases have separate try blocks, so a licensing error does not stop the settings from
		/// loading.
		/// </summary>
		private void fMain_Load(object sender, EventArgs e)
		{
			try
			{
				var licensing = new Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
				licensing.TrialDays = _trialDays;
				licensing.CheckLicense();
				// An unlicensed user sees the nag dialog. If the license check still fails
				// afterwards, Application.Exit is called; _trialMode is cleared only if the user
				// became licensed.
				if (!licensing.LicensedUser)
				{
					new Common.Gui.frmNag(licensing, "http://pdftools.example").ShowDialog(this);
					if (!licensing.CheckLicense())
					{
						Application.Exit();
					}

					if (licensing.LicensedUser)
					{
						_trialMode = false;
					}
				}
				else
				{
					_trialMode = false;
				}
			}
			catch (Exception ex)
			{
				// Licensing failures go to the shared GUI exception handler rather than to
				// mErrorHandling.
				Common.Gui.GuiException.HandleException(ex);
			}

			try
			{
				// ReadUISettings adds the columns, so the saved sort column can only be looked up
				// after it has run.
				ReadUISettings();
				if (m_SortingColumn == null)
				{
					// The saved name is a column key such as "Col_Size"; an unknown or empty name
					// leaves no sort column.
					if (lvFiles.Columns.ContainsKey(mMain.objUISettings.SortingColumnName))
					{
						m_SortingColumn = lvFiles.Columns[mMain.objUISettings.SortingColumnName];
						if (m_SortingColumn is object)
						{
							string strText = "";
							// The stored order is written inverted into the header text: a saved
							// ">" becomes a "< " prefix and a saved "<" becomes a "> " prefix, and
							// any other value adds no prefix. Trim lets the stored "> " match ">".
							// For a saved "> " on Col_Size, "Size" becomes "< Size".
							if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), ">", false) == 0)
							{
								strText = "< ";
							}
							else if (Operators.CompareString(Strings.Trim(mMain.objUISettings.SortingColumnOrder), "<", false) == 0)
							{
								strText = "> ";
							}

							m_SortingColumn.Text = strText + m_SortingColumn.Text;
						}
					}
				}
				else
				{
					// When a sort column is already set, the existing prefix is swapped instead,
					// "> " to "< " and back again.
					if (m_SortingColumn.Text.StartsWith("> "))
					{
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "> ", "< ");
					}
					else if (m_SortingColumn.Text.StartsWith("< "))
					{
						m_SortingColumn.Text = Strings.Replace(m_SortingColumn.Text, "< ", "> ");
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.fMain_Load");
			}
		}

		private void fMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Column widths, the sort column and the window size are persisted only on close.
			// When the trial is over the window closes from Load, before its settings were read.
			if (lvFiles.Columns.Count > 0)
			{
				// SaveUISettings looks up all eight columns by key, so it needs the columns that
				// ReadUISettings adds.
				SaveUISettings();
			}
		}

		/// <summary>
		/// Loads UI settings into a new shared mMain.objUISettings, sets the edition label and
		/// window title, creates the eight list columns with saved or default widths, and restores
		/// window state and size. It adds the columns each time it runs and is called from
		/// fMain_Load.
		/// </summary>
		private void ReadUISettings()
		{
			try
			{
				mMain.objUISettings = new LorsaRix.PdfAttachmentExtractorHelper.cUISettings();
				mMain.objUISettings.ReadUICommon();

				// mLicense.blnRegistered alone decides the edition label, separately from the
				// licensing check in fMain_Load.
				if (LorsaRix.PdfAttachmentExtractorHelper.mLicense.blnRegistered)
				{
					strEdition = "LORSARIX";
				}
				else
				{
					strEdition = "FREE EDITION";
				}

				lblVersion.Text = strEdition;
				Text = "LorsaRix PDF Attachment Extractor (" + LorsaRix.PdfAttachmentExtractorHelper.mFunctions.fncAppVersion() + ") " + strEdition;

				var intWidthStatus = mMain.objUISettings.Col_Status;
				var intWidthAttachments = mMain.objUISettings.Col_Attachments;
				var intWidthFile = mMain.objUISettings.Col_File;
				var intWidthCreated = mMain.objUISettings.Col_Created;
				var intWidthModified = mMain.objUISettings.Col_Modified;
				var intWidthSize = mMain.objUISettings.Col_Size;
				var intWidthSourceFolder = mMain.objUISettings.Col_SourceFolder;
				var intWidthOutputFolder = mMain.objUISettings.Col_OutputFolder;
				ColumnHeader colAdded = null;
				// A saved width of 0 means no stored value. The defaults are 200 for the file and
				// folder columns, 100 for size and 150 for the others.
				if (intWidthStatus == 0)
				{
					intWidthStatus = 150;
				}

				if (intWidthAttachments == 0)
				{
					intWidthAttachments = 150;
				}

				if (intWidthFile == 0)
				{
					intWidthFile = 200;
				}

				if (intWidthCreated == 0)
				{
					intWidthCreated = 150;
				}

				if (intWidthModified == 0)
				{
					intWidthModified = 150;
				}

				if (intWidthSourceFolder == 0)
				{
					intWidthSourceFolder = 200;
				}

				if (intWidthOutputFolder == 0)
				{
					intWidthOutputFolder = 200;
				}

				if (intWidthSize == 0)
				{
					intWidthSize = 100;
				}

				// The column keys match the objUISettings property names and are also stored in
				// Tag. SaveUISettings and subReprocessPDFs look columns up by these keys, and the
				// order of these calls fixes the sub-item indexes used elsewhere.
				var cLV = lvFiles;
				cLV.Columns.Add("Col_File", "File Name", intWidthFile).Tag = "Col_File";
				colAdded = cLV.Columns.Add("Col_Attachments", "Attachments", intWidthAttachments);
				{
					var withBlock = colAdded;
					withBlock.Tag = "Col_Attachments";
					withBlock.TextAlign = HorizontalAlignment.Center;
				}

				cLV.Columns.Add("Col_Size", "Size", intWidthSize).Tag = "Col_Size";
				cLV.Columns.Add("Col_Created", "Created", intWidthCreated).Tag = "Col_Created";
				cLV.Columns.Add("Col_Modified", "Modified", intWidthModified).Tag = "Col_Modified";
				cLV.Columns.Add("Col_SourceFolder", "Source Folder", intWidthSourceFolder).Tag = "Col_SourceFolder";
				cLV.Columns.Add("Col_Status", "Extraction Status", intWidthStatus).Tag = "Col_Status";
				cLV.Columns.Add("Col_OutputFolder", "Output Folder", intWidthOutputFolder).Tag = "Col_OutputFolder";
				cLV = null;

				// width
				var intWidth = mMain.objUISettings.Form_Width;
				var intheight = mMain.objUISettings.Form_Height;
				// The size is raised to at least 800 by 500; a saved 640 by 900 becomes 800 by
				// 900.
				if (intWidth < 800)
				{
					intWidth = 800;
				}

				if (intheight < 500)
				{
					intheight = 500;
				}

				// The saved state is cast straight to FormWindowState. A minimized state is reset
				// to Normal without applying the saved size, while Normal or Maximized apply it.
				WindowState = (FormWindowState)mMain.objUISettings.WindowState;
				if (WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}
				else
				{
					Width = intWidth;
					Height = intheight;
				}

				// On first load m_SortingColumn is still null at this point, so this sort runs
				// only if the field was set before the call.
				if (m_SortingColumn is object)
				{
					var lvSort = lvFiles;
					LorsaRix.PdfAttachmentExtractorHelper.mListViewFunctions.lvwBooks_ColumnClick(ref lvSort, ref m_SortingColumn, m_SortingColumn.Index);
					lvFiles = lvSort;
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileOI.ReadUISettings");
			}
		}

		/// <summary>
		/// Removes the temporary folder if one is recorded, then writes column widths, the sort
		/// column and the window geometry into objUISettings and saves them.
		/// </summary>
		private void SaveUISettings()
		{
			try
			{
				if (Operators.CompareString(strTempSubFolder, "", false) != 0)
				{
					if (My.MyProject.Computer.FileSystem.DirectoryExists(strTempSubFolder))
					{
						// Deletion errors are swallowed so that the settings are still saved.
						try
						{
							My.MyProject.Computer.FileSystem.DeleteDirectory(strTempSubFolder, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
						}
						catch (Exception ex)
						{
							Information.Err().Clear();
						}
					}

					strTempSubFolder = "";
				}

				// Each lookup is by key; a missing column returns null, the Width read throws, and
				// the handler skips everything after it, including SaveUICommon.
				mMain.objUISettings.Col_Status = lvFiles.Columns["Col_Status"].Width;
				mMain.objUISettings.Col_Attachments = lvFiles.Columns["Col_Attachments"].Width;
				mMain.objUISettings.Col_File = lvFiles.Columns["Col_File"].Width;
				mMain.objUISettings.Col_Created = lvFiles.Columns["Col_Created"].Width;
				mMain.objUISettings.Col_Modified = lvFiles.Columns["Col_Modified"].Width;
				mMain.objUISettings.Col_Size = lvFiles.Columns["Col_Size"].Width;
				mMain.objUISettings.Col_SourceFolder = lvFiles.Columns["Col_SourceFolder"].Width;
				mMain.objUISettings.Col_OutputFolder = lvFiles.Columns["Col_OutputFolder"].Width;
				// Only the column name and its prefix are saved; a header with neither "> " nor "<
				// " leaves the previous order value in place.
				if (m_SortingColumn is object)
				{
					mMain.objUISettings.SortingColumnName = m_SortingColumn.Name;
					if (m_SortingColumn.Text.StartsWith("> "))
					{
						mMain.objUISettings.SortingColumnOrder = "> ";
					}
					else if (m_SortingColumn.Text.StartsWith("< "))
					{
						mMain.objUISettings.SortingColumnOrder = "< ";
					}
				}

				// While the window is minimized nothing about it is saved. The size is saved only
				// in Normal state, so a maximized window keeps its earlier normal size on disk.
				if (WindowState != FormWindowState.Minimized)
				{
					mMain.objUISettings.WindowState = (int)WindowState;
					if (WindowState == FormWindowState.Normal)
					{
						mMain.objUISettings.Form_Width = Width;
						mMain.objUISettings.Form_Height = Height;
					}
				}

				mMain.objUISettings.SaveUICommon();
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.SaveUISettings");
			}
		}

		/// <summary>
		/// The header checkbox sets every row's check state to its own, regardless of whether a row
		/// has attachments.
		/// </summary>
		private void lblFolderName_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				foreach (ListViewItem hitItem in lvFiles.Items)
					hitItem.Checked = lblFolderName.Checked;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "MSOffice.lblFolderName_CheckedChanged");
			}
		}

		/// <summary>
		/// Starts extraction when at least one row is checked and the options dialog returns OK;
		/// otherwise it does nothing.
		/// </summary>
		private void subReprocessPDFs()
		{
			try
			{
				if (lvFiles.CheckedItems.Count > 0)
				{
					var f = new fSaveFilesAsPdf();
					if (f.ShowDialog() == DialogResult.OK)
					{
						// dicFiles must be filled before RunWorkerAsync, because ToPDF reads only
						// that dictionary.
						UpdateFilesQueue();
						// The list is hidden and the progress table fills the window until
						// RunWorkerCompleted reverses this.
						tlpMain.Visible = false;
						tlpProgress.Dock = DockStyle.Fill;
						tlpProgress.Visible = true;
						cmdCancel.Visible = true;
						var strMode = "";
						// intFilter 0 adds no note, 1 and 2 append the configured extensions or
						// keyword, and other values leave the note blank; 1 with "doc" gives
						// "Filter by extensions (doc)".
						switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intFilter)
						{
							case 0:
								{
									strMode = "";
									break;
								}

							case 1:
								{
									strMode = "Filter by extensions (" + LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterExtensions + ")";
									break;
								}

							case 2:
								{
									strMode = "Filter by keyword (" + LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FilterName + ")";
									break;
								}
						}

						// The header is found by the key "Col_Status", and its new text stays
						// after the run.
						lvFiles.Columns["Col_Status"].Text = "Attachments Extraction Status : " + strMode;
						// Old status text and colours on sub-item 6 are cleared only for the
						// checked rows, which are the rows refreshListView rewrites afterwards.
						foreach (ListViewItem hitItem in lvFiles.CheckedItems)
						{
							hitItem.SubItems[6].Text = "";
							hitItem.SubItems[6].ResetStyle();
						}

						// RunWorkerAsync throws InvalidOperationException if the worker is still
						// busy; the handler below catches it.
						BackgroundWorker1.RunWorkerAsync();
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "MSOffice.subReprocessPDFs");
			}
		}

		/// <summary>
		/// Rebuilds the shared dicFiles from the checked rows, skipping rows with no attachments
		/// and, when intIgnorePassword is non-zero, rows that need a password.
		/// </summary>
		private void UpdateFilesQueue()
		{
			try
			{
				ListViewItem hitItem = null;
				string strFile = "";
				string strFolder = "";
				string strFileName = "";
				string strPassword = "";
				bool blnAdd = false;
				string strAttachmentCount = "";
				LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.Clear();
				foreach (ListViewItem hitItem_loopVariable in lvFiles.CheckedItems)
				{
					hitItem = hitItem_loopVariable;
					blnAdd = true;
					strAttachmentCount = hitItem.SubItems[1].Text;
					// The decision reads the display text of sub-item 1, so it depends on the
					// exact strings "0" and "Require Password" written by AddFileToList and
					// refreshListView.
					if (Operators.CompareString(strAttachmentCount, "0", false) == 0)
					{
						blnAdd = false;
					}
					else if (Operators.CompareString(strAttachmentCount, "Require Password", false) == 0 & LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intIgnorePassword != 0)
					{
						blnAdd = false;
					}

					if (blnAdd)
					{
						var fInfo = new LorsaRix.PdfAttachmentExtractorHelper.mGlobal.cFileInfo();
						strFile = hitItem.Name;
						strFileName = mFileHandling.GetFileNameWithoutExtension(strFile);
						// The row Tag carries a password stored by subShowAttachmentsInPdfFile or
						// refreshListView.
						strPassword = Conversions.ToString(hitItem.Tag);
						// 0 keeps the source folder, 1 builds a subfolder named after the file
						// without its extension, and 2 uses the fixed destination. For choice 1, a
						// source folder of C:\Docs and a name of report give C:\Docs\report\. Any
						// other value keeps strFolder from the previous row, or "" for the first.
						switch (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intOutputChoice)
						{
							case 0:
								{
									// Same Folder
									strFolder = mFileHandling.fncGetFolderPath(strFile);
									break;
								}

							case 1:
								{
									// Sub Folder
									strFolder = mFileHandling.fncClearEndSlash(mFileHandling.fncGetFolderPath(strFile)) + "\\" + strFileName + "\\";
									break;
								}

							case 2:
								{
									// Fixed Folder
									strFolder = LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.FolderDestinationFolder;
									break;
								}
						}

						fInfo.SourceFile = strFile;
						fInfo.OutputFolder = strFolder;
						fInfo.Password = strPassword;
						// The keys are full paths, which are already unique in the list, so this
						// check only guards the Add against an exception.
						if (!LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.ContainsKey(strFile))
						{
							LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.Add(strFile, fInfo);
						}
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.UpdateFilesQueue");
			}
		}

		/// <summary>
		/// Sorts by the clicked column through the shared helper, which receives m_SortingColumn by
		/// ref and can replace it; assigning lvSort back runs the lvFiles setter again.
		/// </summary>
		private void lvEmails_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				var lvSort = lvFiles;
				LorsaRix.PdfAttachmentExtractorHelper.mListViewFunctions.lvwBooks_ColumnClick(ref lvSort, ref m_SortingColumn, e.Column);
				lvFiles = lvSort;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "MSOffice.lvEmails_ColumnClick");
			}
		}

		/// <summary>
		/// Only raises the flag; the loading loops see it after their next DoEvents.
		/// </summary>
		private void cbCancelLoading_ButtonClick(System.Object sender, System.EventArgs e)
		{
			blnCancelLoading = true;
		}

		/// <summary>
		/// Builds a fresh licensing object and checks it so that the About dialog can show its
		/// AdditionalInfo.
		/// </summary>
		private void AboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			var licensing = new Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
			licensing.TrialDays = _trialDays;
			licensing.CheckLicense();
			new Common.Gui.frmAbout(_productName, _formCaption, _companyName, _webSite, "info@pdftools.example", "support@pdftools.example", licensing.AdditionalInfo).ShowDialog(this);
		}

		private void ProductWebsiteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mUrl.ProductUrl();
		}

		private void FAQsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mUrl.KnowledgeBaseUrl();
		}

		private void CheckSupportValidityToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mLicense.subCheckSupportSubscription();
		}

		/// <summary>
		/// The registration dialog receives a licensing object on which CheckLicense has not been
		/// called.
		/// </summary>
		private void LicenseInformationToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			var licensing = new Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
			licensing.TrialDays = _trialDays;
			new Common.Gui.frmRegistration(licensing).ShowDialog(this);
		}

		private void HelpManualToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			mMain.OpenHelpPDFFile();
		}

		/// <summary>
		/// Ctrl+A selects all rows, Ctrl+Z clears the selection, and Delete removes the selected
		/// rows.
		/// </summary>
		private void lvEmails_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.A & e.Control)
				{
					if (lvFiles.Items.Count > 0)
					{
						foreach (ListViewItem hitItem in lvFiles.Items)
							hitItem.Selected = true;
					}
				}
				else if (e.KeyCode == Keys.Z & e.Control)
				{
					if (lvFiles.Items.Count > 0)
					{
						foreach (ListViewItem hitItem in lvFiles.Items)
							hitItem.Selected = false;
					}
				}
				else if (e.KeyCode == Keys.Delete)
				{
					RemoveFiles();
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "lvEmails_KeyDown");
			}
		}

		/// <summary>
		/// Removes the selected rows, a single row directly and several by walking SelectedItems,
		/// then updates the count; with nothing selected it does nothing.
		/// </summary>
		private void RemoveFiles()
		{
			try
			{
				if (lvFiles.SelectedItems.Count > 0)
				{
					ListViewItem hitItem = null;
					string strFile = "";
					if (lvFiles.SelectedItems.Count == 1)
					{
						hitItem = lvFiles.SelectedItems[0];
						hitItem.Remove();
					}
					else
					{
						var listToDel = new List<string>();
						foreach (ListViewItem hitItem_loopVariable in lvFiles.SelectedItems)
						{
							hitItem = hitItem_loopVariable;
							strFile = hitItem.Name;
							listToDel.Add(strFile);
						}

						if (listToDel.Count > 0)
						{
							foreach (ListViewItem hitItem_loopVariable in lvFiles.SelectedItems)
							{
								hitItem = hitItem_loopVariable;
								hitItem.Remove();
							}
						}
					}

					UpdateCount();
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "RemoveMsgFiles");
			}
		}

		private void cmdCombineToOnePdf_Click(System.Object sender, System.EventArgs e)
		{
			subReprocessPDFs();
		}

		/// <summary>
		/// Files from outside the form are copied. Rows dragged within the list are moved, or
		/// copied when bit 8 of KeyState, the Ctrl key, is set. Other data leaves Effect unchanged.
		/// </summary>
		private void lvFiles_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
				}
				else if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
				{
					if ((e.KeyState & 8) == 8)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else
					{
						e.Effect = DragDropEffects.Move;
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_DragEnter");
			}
		}

		/// <summary>
		/// Handles two kinds of drop. A file drop loads the paths and returns. For a row drag,
		/// GetData(FileDrop) yields null, the Count() call throws, the error is cleared, and the
		/// second block inserts the dragged rows before the row under the cursor.
		/// </summary>
		private void lvFiles_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			ListView objFiles = null;
			ListViewHitTestInfo hitTest = null;
			ListView.SelectedListViewItemCollection selItems = null;
			try
			{
				objFiles = (ListView)sender;
				// Determine where item is coming from / where dropped
				var sourceFiles = objFiles.PointToClient(Cursor.Position);
				hitTest = objFiles.HitTest(sourceFiles);
				// hitItem is cleared first, so lvFiles_MouseMove removes the originals only after
				// a drop that landed on a row.
				hitItem = null;
				// Retrieve selected items (usually in DragOver event)
				selItems = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
				string[] dragFiles = null;
				dragFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (dragFiles.Count() > 0)
				{
					if (dragFiles.Count() > 0)
					{
						LoadDraggedFilesToListView(dragFiles);
					}

					return;
				}
			}
			catch (Exception ex)
			{
				Information.Err().Clear();
			}

			try
			{
				// The sorter is removed so the inserted rows stay where they are placed.
				lvFiles.ListViewItemSorter = null;
				ListViewItem lviFile = null;
				if (hitTest is object)
				{
					hitItem = hitTest.Item;
				}

				if (hitItem is object)
				{
					foreach (ListViewItem selItem in selItems)
					{
						var strFile = selItem.Name;
						// Insert is called by late binding with the target row's index and a clone
						// of the dragged row; the clone's Name is then set from the source so it
						// keeps the path key. A drop on empty space inserts nothing, and the
						// originals are kept.
						lviFile = (ListViewItem)NewLateBinding.LateGet(objFiles.Items, null, "Insert", new object[] { hitItem.Index, selItem.Clone() }, null, null, null);
						lviFile.Name = strFile;
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_DragDrop");
			}
		}

		/// <summary>
		/// Each dropped path is either a folder, whose top-level files are added, or a single file.
		/// Both go through AddFileToList under the same trial limit as the dialogs, but without a
		/// progress bar or cancel button.
		/// </summary>
		private void LoadDraggedFilesToListView(string[] files)
		{
			try
			{
				var strPath = "";
				System.IO.DirectoryInfo folderInfo = null;
				bool blnValid = true;
				var itemCount = lvFiles.Items.Count;
				foreach (var file in files)
				{
					strPath = file;
					if (My.MyProject.Computer.FileSystem.DirectoryExists(strPath))
					{
						folderInfo = My.MyProject.Computer.FileSystem.GetDirectoryInfo(strPath);
						if (folderInfo is object)
						{
							foreach (System.IO.FileInfo childInfo in folderInfo.GetFiles())
							{
								blnValid = true;
								if (mFileHandling.IsPdfFile(childInfo.FullName))
								{
									// Inside a folder this break leaves only that folder's loop,
									// and the outer loop moves on to the next dropped path, where
									// the limit is met again. For a dropped file, the break in the
									// other branch ends the whole drop.
									if (mLicense.IsTrialOver() && itemCount >= 1)
									{
										mLicense.subNagUpgradeToPaidVersion();
										break;
									}
									else if (mLicense.IsTrialOver())
									{
										if (!mFileHandling.IsPdfFile(childInfo.FullName))
										{
											blnValid = false;
										}
									}

									if (blnValid)
									{
										if (AddFileToList(childInfo.FullName))
										{
											itemCount += 1;
										}
									}
								}
							}
						}

						folderInfo = null;
					}
					else
					{
						blnValid = true;
						if (mFileHandling.IsPdfFile(strPath))
						{
							if (mLicense.IsTrialOver() && itemCount >= 1)
							{
								mLicense.subNagUpgradeToPaidVersion();
								break;
							}
							else if (mLicense.IsTrialOver())
							{
								if (!mFileHandling.IsPdfFile(strPath))
								{
									blnValid = false;
								}
							}

							if (blnValid)
							{
								if (AddFileToList(strPath))
								{
									itemCount += 1;
								}
							}
						}
					}
				}

				UpdateCount();
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.LoadDraggedFilesToListView");
			}
		}

		private void cmdUp_Click(System.Object sender, System.EventArgs e)
		{
			subMoveUp();
		}

		/// <summary>
		/// Moves the single selected row up one place; it returns when no row or several rows are
		/// selected, or when the row is already first.
		/// </summary>
		private void subMoveUp()
		{
			try
			{
				if (lvFiles.SelectedIndices.Count == 0)
				{
					return;
				}
				else if (lvFiles.SelectedIndices.Count > 1)
				{
					return;
				}

				var intIndex = lvFiles.SelectedIndices[0];
				if (intIndex == 0)
				{
					return;
				}

				ListViewItem lviThisItem = lvFiles.Items[intIndex - 1];
				var strName1 = lviThisItem.Name;
				var strName2 = lvFiles.Items[intIndex].Name;
				// Both rows are replaced by clones and the keys are set afterwards from the saved
				// names. With index 3 selected, it swaps with index 2, and selection and focus
				// move to index 2.
				lvFiles.Items[intIndex - 1] = (ListViewItem)lvFiles.Items[intIndex].Clone();
				lvFiles.Items[intIndex] = (ListViewItem)lviThisItem.Clone();
				lvFiles.Items[intIndex - 1].Name = strName2;
				lvFiles.Items[intIndex].Name = strName1;
				lvFiles.Items[intIndex - 1].Focused = true;
				lvFiles.Items[intIndex - 1].Selected = true;
				lvFiles.Select();
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cbUp_Click");
			}
		}

		private void cmdDown_Click(System.Object sender, System.EventArgs e)
		{
			subMoveDown();
		}

		/// <summary>
		/// Mirror of subMoveUp: it swaps the single selected row with the one below, unless the row
		/// is last.
		/// </summary>
		private void subMoveDown()
		{
			try
			{
				if (lvFiles.SelectedIndices.Count == 0)
				{
					return;
				}
				else if (lvFiles.SelectedIndices.Count > 1)
				{
					return;
				}

				var intIndex = lvFiles.SelectedIndices[0];
				if (intIndex == lvFiles.Items.Count - 1)
				{
					return;
				}

				ListViewItem lviThisItem = lvFiles.Items[intIndex + 1];
				var strName1 = lviThisItem.Name;
				var strName2 = lvFiles.Items[intIndex].Name;
				lvFiles.Items[intIndex + 1] = (ListViewItem)lvFiles.Items[intIndex].Clone();
				lvFiles.Items[intIndex] = (ListViewItem)lviThisItem.Clone();
				lvFiles.Items[intIndex + 1].Name = strName2;
				lvFiles.Items[intIndex].Name = strName1;
				lvFiles.Items[intIndex + 1].Focused = true;
				lvFiles.Items[intIndex + 1].Selected = true;
				lvFiles.Select();
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.cbDown_Click");
			}
		}

		private void cmdDelete_Click(System.Object sender, System.EventArgs e)
		{
			RemoveFiles();
		}

		private void lvFiles_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					var objFiles = (ListView)sender;
					// DoDragDrop blocks until the drop ends. A Move result after lvFiles_DragDrop
					// inserted copies removes the selected originals, but only when that drop hit
					// a row, so the copies remain in their new place.
					if (objFiles.DoDragDrop(objFiles.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move) == DragDropEffects.Move)
					{
						if (hitItem is object)
						{
							foreach (ListViewItem hitItem_loopVariable in objFiles.SelectedItems)
							{
								objFiles.Items.Remove(hitItem_loopVariable);
							}

							hitItem = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.lvFiles_MouseMove");
			}
		}

		private void cmdClearList_Click(System.Object sender, System.EventArgs e)
		{
			// Clears every row without asking and resets the count text to 0.
			lvFiles.Items.Clear();
			UpdateCount();
		}

		/// <summary>
		/// A right-click with exactly one selected row shows the context menu unless that row's
		/// attachment text is "0", so rows showing "Require Password" also get it. Errors here are
		/// cleared without being reported.
		/// </summary>
		private void lvFiles_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					if (lvFiles.SelectedItems is object)
					{
						if (lvFiles.SelectedItems.Count == 1)
						{
							ListViewItem hitItem = null;
							hitItem = lvFiles.SelectedItems[0];
							if (Operators.CompareString(hitItem.SubItems[1].Text, "0", false) != 0)
							{
								cmsPdf.Show((Control)sender, e.Location);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Information.Err().Clear();
			}
		}

		private void cmdShowAttachments_Click(System.Object sender, System.EventArgs e)
		{
			subShowAttachmentsInPdfFile();
		}

		/// <summary>
		/// Needs a selected row; with none, SelectedItems[0] throws and the handler reports it.
		/// Opens fAttachments with the row's path and stored password, then keeps in the Tag
		/// whatever password the dialog ends with.
		/// </summary>
		private void subShowAttachmentsInPdfFile()
		{
			try
			{
				string strAttachmentsCount = "";
				ListViewItem hitItem = null;
				hitItem = lvFiles.SelectedItems[0];
				var f = new fAttachments();
				f.strPdfFile = hitItem.Name;
				f.strPassword = Conversions.ToString(hitItem.Tag);
				f.ShowDialog();
				hitItem.Tag = f.strPassword;
				// With a non-empty password the count is read again and written to sub-item 1, and
				// a positive count checks the row; the icon and colours stay as they were first
				// set.
				if (Operators.CompareString(f.strPassword, "", false) != 0)
				{
					{
						int intNoOfAttachments = 0;
						intNoOfAttachments = LorsaRix.PdfAttachmentExtractorHelper.mPdfMerger.GetAttachmentsCount(hitItem.Name, ref f.strPassword);
						hitItem.SubItems[1].Text = Conversions.ToString(intNoOfAttachments);
						if (intNoOfAttachments > 0)
						{
							hitItem.Checked = true;
						}
					}
				}

				f.Close();
				f = null;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "frmShellOptions.subShowAttachmentsInPdfFile");
			}
		}

		private void BackgroundWorker1_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread. The worker is copied to a local because ToPDF takes
				// it by ref, and then written back, which runs the BackgroundWorker1 setter again.
				var worker = BackgroundWorker1;
				ToPDF(ref worker, ref e);
				BackgroundWorker1 = worker;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "fOutlookAlert.BackgroundWorker1_DoWork");
			}
		}

		/// <summary>
		/// Result for one extracted PDF, kept by ToPDF and read by refreshListView: the output
		/// folder, the text for the status column, and the password value left after extraction.
		/// </summary>
		public class cOutputInfo
		{
			public string OutputFolder;
			public string OutputDescription;
			public string Password;
		}

		/// <summary>
		/// Written by ToPDF on the worker thread and read by refreshListView after completion,
		/// keyed by source path; only files with a non-empty extraction result get an entry.
		/// </summary>
		private Dictionary<string, cOutputInfo> dicListOfExtractedFile;
		/// <summary>
		/// Extracts each queued file in dicFiles order, checking for cancellation before each one
		/// and reporting progress before each extraction call.
		/// </summary>
		public void ToPDF(ref System.ComponentModel.BackgroundWorker BackgroundWorker1, ref System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				string strFile = "";
				string strPdfFile = "";
				string strTempFolder = "";
				string strOperation = "";
				string strPassword = "";
				int i = 0;
				string strStatus = "";
				string strResult = "";
				dicListOfExtractedFile = new Dictionary<string, cOutputInfo>();
				foreach (var fInfo in LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.Values)
				{
					i += 1;
					strTempFolder = "";
					strOperation = "";
					// Cancellation is checked only between files, so a file already being
					// extracted finishes first.
					if (BackgroundWorker1.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					strPdfFile = fInfo.SourceFile;
					strTempFolder = fInfo.OutputFolder;
					strPassword = fInfo.Password;
					strFile = mFileHandling.fncGetFileName(strPdfFile);
					// The second of five files gives "2 of 5 (name)", with the name shortened by
					// GetFileName30characters.
					strStatus = Conversions.ToString(i) + " of " + Conversions.ToString(LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.Count) + " (" + mFileHandling.GetFileName30characters(mFileHandling.DecodeWindowFileName(strFile)) + ")";
					// ReportProgress carries i as its value rather than a percentage, together
					// with a ControlWithText holding the total as its maximum and false for inner
					// progress, so ProgressChanged drives the outer bar.
					BackgroundWorker1.ReportProgress(i, new LorsaRix.PdfAttachmentExtractorHelper.mFileHandling.ControlWithText(strStatus, LorsaRix.PdfAttachmentExtractorHelper.mGlobal.PDFParameters.dicFiles.Count, false, strFile));
					// The result is a comma-separated list of extracted names; "" means nothing
					// was extracted and no entry is made, which refreshListView later shows as "No
					// Match Found".
					strResult = LorsaRix.PdfAttachmentExtractorHelper.mPdfMerger.ExtractAttachmentsFromPdfFile(strPdfFile, strTempFolder, ref strPassword);
					if (Operators.CompareString(strResult, "", false) != 0)
					{
						var objList = new LorsaRix.PdfAttachmentExtractorHelper.cSingleList();
						objList.FromString(strResult, ",");
						var obj = new cOutputInfo();
						obj.OutputFolder = strTempFolder;
						obj.Password = strPassword;
						// The count comes from cSingleList's dicList after parsing the result on
						// ",", and the description is that count followed by " files extracted ("
						// and the raw result.
						obj.OutputDescription = Conversions.ToString(objList.dicList.Count) + " files extracted (" + strResult + ")";
						// Add would throw on a repeated key, but dicFiles keys are unique paths,
						// so each source appears only once.
						dicListOfExtractedFile.Add(strPdfFile, obj);
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "FileToPDFMain.ToPDF");
			}
		}

		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			// Cancellation is requested without waiting for the worker to finish its current file;
			// RunWorkerCompleted then shows the list again.
			BackgroundWorker1.CancelAsync();
			BackgroundWorker1.Dispose();
		}

		private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				if (e.UserState is LorsaRix.PdfAttachmentExtractorHelper.mFileHandling.ControlWithText)
				{
					var c = (LorsaRix.PdfAttachmentExtractorHelper.mFileHandling.ControlWithText)e.UserState;
					if (!c.blnInnerProgress)
					{
						// Maximum is set before Value because a ProgressBar rejects a Value above
						// its Maximum.
						pb.Maximum = c.Maximum;
						pb.Value = e.ProgressPercentage;
						lblStatusParent.Text = c.Text;
						lblPST.Text = "Extracting attachments from PDF and saving to local disk";
						pb2.Visible = false;
						lblStatusInner.Visible = false;
						// The title shows the rounded outer percentage; a value of 2 with a
						// maximum of 3 gives 66.67, shown as "67 %".
						Text = "Progress Status (" + Conversions.ToString((int)Math.Round(pb.Value / (double)pb.Maximum * 100)) + " %)";
					}
					else
					{
						// Inner progress (blnInnerProgress true) uses pb2 and the inner label;
						// ToPDF itself sends only outer updates.
						pb2.Maximum = c.Maximum;
						pb2.Visible = true;
						pb2.Value = e.ProgressPercentage;
						lblStatusInner.Text = c.Text;
						lblStatusInner.Visible = true;
					}
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "fOutlookAlert.BackgroundWorker1_ProgressChanged");
			}
		}

		/// <summary>
		/// Runs when ToPDF returns, including after cancellation or a caught error: it hides the
		/// progress view, shows the list, and refreshes the rows from dicListOfExtractedFile.
		/// </summary>
		private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				{
					cmdCancel.Visible = false;
					tlpMain.Visible = true;
					tlpProgress.Visible = false;
					BackgroundWorker1.Dispose();
					refreshListView();
				}
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "fOutlookAlert.BackgroundWorker1_RunWorkerCompleted");
			}
		}

		public void refreshListView()
		{
			try
			{
				ListViewItem hitItem = null;
				string strPassword = "";
				int intAttachmentCount = 0;
				string strAttachmentCount = "";
				if (lvFiles.CheckedItems.Count > 0)
				{
					// Only checked rows are updated, matched to results by row key, which is the
					// full path.
					foreach (ListViewItem hitItem_loopVariable in lvFiles.CheckedItems)
					{
						hitItem = hitItem_loopVariable;
						// A row without a result keeps its own password.
						strPassword = Conversions.ToString(hitItem.Tag);
						if (dicListOfExtractedFile.ContainsKey(hitItem.Name))
						{
							var obj = dicListOfExtractedFile[hitItem.Name];
							strPassword = obj.Password;
							hitItem.SubItems[6].Text = obj.OutputDescription;
							hitItem.UseItemStyleForSubItems = false;
							hitItem.SubItems[6].BackColor = Color.LightGreen;
							hitItem.SubItems[7].Text = obj.OutputFolder;
							hitItem.SubItems[7].BackColor = Color.LightGreen;
						}
						else
						{
							// The cell colours are not reset on this path; subReprocessPDFs
							// cleared sub-item 6 before the run.
							hitItem.SubItems[6].Text = "No Match Found";
							hitItem.SubItems[7].Text = "";
						}

						// The Tag receives the password from the result, or keeps the row's own
						// when there is no result.
						hitItem.Tag = strPassword;
						// When intRemoveAttachments is non-zero, the file's count is read again
						// with the current password and written to sub-item 1, using the same
						// "Require Password" text for -1.
						if (LorsaRix.PdfAttachmentExtractorHelper.mGlobal.objGlobalSettings.intRemoveAttachments != 0)
						{
							intAttachmentCount = LorsaRix.PdfAttachmentExtractorHelper.mPdfMerger.GetAttachmentsCount(hitItem.Name, ref strPassword);
							if (intAttachmentCount == -1)
							{
								strAttachmentCount = "Require Password";
							}
							else
							{
								strAttachmentCount = Conversions.ToString(intAttachmentCount);
							}

							hitItem.SubItems[1].Text = strAttachmentCount;
						}
					}
				}

				// Restores the window title that ProgressChanged replaced with the percentage.
				Text = "LorsaRix PDF Attachment Extractor (" + LorsaRix.PdfAttachmentExtractorHelper.mFunctions.fncAppVersion() + ") " + strEdition;
			}
			catch (Exception ex)
			{
				mErrorHandling.subGlobalErrorHandler(ex.Message, ex.HResult, Information.Erl(), "MSOffice.refreshListView");
			}
		}

		/// <summary>
		/// Toolbar entry to the same attachments dialog as the context menu; it needs a selected
		/// row in the same way.
		/// </summary>
		private void cmdViewAttachments_Click(System.Object sender, System.EventArgs e)
		{
			subShowAttachmentsInPdfFile();
		}
	}
}
