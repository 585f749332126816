using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf
{
	[DesignerGenerated()]
	public partial class fSaveAsPdfEmails : System.Windows.Forms.Form
	{
		// Overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.RadioButton _optExtractAttachment;
		private System.Windows.Forms.RadioButton _optEmbedAttachment;
		private System.Windows.Forms.RadioButton _optAttachmentToPdf;
		private System.Windows.Forms.RadioButton _optCombineEmailAndAttachmentsToOnePdf;
		private System.Windows.Forms.RadioButton _optCombineAttachmentsToOnePdf;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Label _Label3;
		private System.Windows.Forms.TextBox _tbDestinationFolder;
		private System.Windows.Forms.Button _cmdBrowse;
		private System.Windows.Forms.Button _cmdConvert;
		private System.Windows.Forms.RadioButton _optNone;
		private System.Windows.Forms.FolderBrowserDialog _FBD;
		private System.Windows.Forms.Label _lblWarning;
		private System.Windows.Forms.GroupBox _gbEach;
		private System.Windows.Forms.GroupBox _gbCombine;
		private System.Windows.Forms.RadioButton _optCombineNone;
		private System.Windows.Forms.RadioButton _optCombineAttachmentToPdf;
		private System.Windows.Forms.RadioButton _optCombineEmbedAttachment;
		private System.Windows.Forms.RadioButton _optCombineExtractAttachment;
		private System.Windows.Forms.TextBox _tbOnePdfName;
		private System.Windows.Forms.Label _lblPdf;
		private System.Windows.Forms.ComboBox _cboTemplatesWatermark1;
		private System.Windows.Forms.Label _Label1;
		private System.Windows.Forms.Label _Label4;
		private System.Windows.Forms.ComboBox _cboTemplatesSecurity1;
		private System.Windows.Forms.ComboBox _cboPaperSize;
		private System.Windows.Forms.Label _lblPaperSize;
		private System.Windows.Forms.RadioButton _optOrientationLandscape;
		private System.Windows.Forms.RadioButton _optOrientationPortrait;
		private System.Windows.Forms.GroupBox _gbWatermark;
		private System.Windows.Forms.Label _lblOnePdfName;
		private System.Windows.Forms.Button _cmdCancel;
		private System.Windows.Forms.PictureBox _PictureBox1;
		private System.Windows.Forms.Button _cbSecurityCustomize;
		private System.Windows.Forms.Button _cbWatermarkCustomize;
		private System.Windows.Forms.Panel _gbCombinePanel;
		private System.Windows.Forms.Label _lblPremium1;
		private System.Windows.Forms.LinkLabel _lblPurchase;
		private System.Windows.Forms.Panel _gbWatermarkPanel;
		private System.Windows.Forms.PictureBox _premium5;
		private System.Windows.Forms.PictureBox _premium4;
		private System.Windows.Forms.PictureBox _premium3;
		private System.Windows.Forms.PictureBox _premium2;
		private System.Windows.Forms.PictureBox _premium1;
		private System.Windows.Forms.PictureBox _premium9;
		private System.Windows.Forms.PictureBox _premium10;
		private System.Windows.Forms.PictureBox _premium8;
		private System.Windows.Forms.PictureBox _premium7;
		private System.Windows.Forms.PictureBox _premium6;
		private System.Windows.Forms.Panel _Panel1;
		private System.Windows.Forms.ComboBox _cmbPDF;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSaveAsPdfEmails));
			this.optExtractAttachment = new System.Windows.Forms.RadioButton();
			this.optEmbedAttachment = new System.Windows.Forms.RadioButton();
			this.optAttachmentToPdf = new System.Windows.Forms.RadioButton();
			this.optCombineEmailAndAttachmentsToOnePdf = new System.Windows.Forms.RadioButton();
			this.optCombineAttachmentsToOnePdf = new System.Windows.Forms.RadioButton();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.tbDestinationFolder = new System.Windows.Forms.TextBox();
			this.cmdBrowse = new System.Windows.Forms.Button();
			this.cmdConvert = new System.Windows.Forms.Button();
			this.lblWarning = new System.Windows.Forms.Label();
			this.optNone = new System.Windows.Forms.RadioButton();
			this.FBD = new System.Windows.Forms.FolderBrowserDialog();
			this.gbEach = new System.Windows.Forms.GroupBox();
			this.premium5 = new System.Windows.Forms.PictureBox();
			this.premium4 = new System.Windows.Forms.PictureBox();
			this.premium3 = new System.Windows.Forms.PictureBox();
			this.premium2 = new System.Windows.Forms.PictureBox();
			this.premium1 = new System.Windows.Forms.PictureBox();
			this.gbCombine = new System.Windows.Forms.GroupBox();
			this.optCombineNone = new System.Windows.Forms.RadioButton();
			this.premium8 = new System.Windows.Forms.PictureBox();
			this.optCombineEmbedAttachment = new System.Windows.Forms.RadioButton();
			this.optCombineExtractAttachment = new System.Windows.Forms.RadioButton();
			this.premium7 = new System.Windows.Forms.PictureBox();
			this.optCombineAttachmentToPdf = new System.Windows.Forms.RadioButton();
			this.premium6 = new System.Windows.Forms.PictureBox();
			this.gbCombinePanel = new System.Windows.Forms.Panel();
			this.lblOnePdfName = new System.Windows.Forms.Label();
			this.tbOnePdfName = new System.Windows.Forms.TextBox();
			this.lblPdf = new System.Windows.Forms.Label();
			this.cboTemplatesWatermark1 = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.cboTemplatesSecurity1 = new System.Windows.Forms.ComboBox();
			this.cboPaperSize = new System.Windows.Forms.ComboBox();
			this.lblPaperSize = new System.Windows.Forms.Label();
			this.optOrientationLandscape = new System.Windows.Forms.RadioButton();
			this.optOrientationPortrait = new System.Windows.Forms.RadioButton();
			this.gbWatermark = new System.Windows.Forms.GroupBox();
			this.premium9 = new System.Windows.Forms.PictureBox();
			this.gbWatermarkPanel = new System.Windows.Forms.Panel();
			this.cbSecurityCustomize = new System.Windows.Forms.Button();
			this.cbWatermarkCustomize = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblPremium1 = new System.Windows.Forms.Label();
			this.lblPurchase = new System.Windows.Forms.LinkLabel();
			this.premium10 = new System.Windows.Forms.PictureBox();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.cmbPDF = new System.Windows.Forms.ComboBox();
			this.gbEach.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium1)).BeginInit();
			this.gbCombine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium6)).BeginInit();
			this.gbCombinePanel.SuspendLayout();
			this.gbWatermark.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium9)).BeginInit();
			this.gbWatermarkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.premium10)).BeginInit();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// optExtractAttachment
			// 
			this.optExtractAttachment.AutoSize = true;
			this.optExtractAttachment.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optExtractAttachment.Location = new System.Drawing.Point(24, 75);
			this.optExtractAttachment.Name = "optExtractAttachment";
			this.optExtractAttachment.Size = new System.Drawing.Size(178, 17);
			this.optExtractAttachment.TabIndex = 2;
			this.optExtractAttachment.Text = "Extract Attachments separately";
			this.optExtractAttachment.UseVisualStyleBackColor = true;
			// 
			// optEmbedAttachment
			// 
			this.optEmbedAttachment.AutoSize = true;
			this.optEmbedAttachment.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optEmbedAttachment.Location = new System.Drawing.Point(24, 103);
			this.optEmbedAttachment.Name = "optEmbedAttachment";
			this.optEmbedAttachment.Size = new System.Drawing.Size(156, 17);
			this.optEmbedAttachment.TabIndex = 3;
			this.optEmbedAttachment.Text = "Embed Attachments to PDF";
			this.optEmbedAttachment.UseVisualStyleBackColor = true;
			// 
			// optAttachmentToPdf
			// 
			this.optAttachmentToPdf.AutoSize = true;
			this.optAttachmentToPdf.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optAttachmentToPdf.Location = new System.Drawing.Point(24, 47);
			this.optAttachmentToPdf.Name = "optAttachmentToPdf";
			this.optAttachmentToPdf.Size = new System.Drawing.Size(208, 17);
			this.optAttachmentToPdf.TabIndex = 1;
			this.optAttachmentToPdf.Text = "Convert Attachments to own PDF files";
			this.optAttachmentToPdf.UseVisualStyleBackColor = true;
			// 
			// optCombineEmailAndAttachmentsToOnePdf
			// 
			this.optCombineEmailAndAttachmentsToOnePdf.AutoSize = true;
			this.optCombineEmailAndAttachmentsToOnePdf.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineEmailAndAttachmentsToOnePdf.Location = new System.Drawing.Point(24, 159);
			this.optCombineEmailAndAttachmentsToOnePdf.Name = "optCombineEmailAndAttachmentsToOnePdf";
			this.optCombineEmailAndAttachmentsToOnePdf.Size = new System.Drawing.Size(225, 17);
			this.optCombineEmailAndAttachmentsToOnePdf.TabIndex = 5;
			this.optCombineEmailAndAttachmentsToOnePdf.Text = "Combine Email && Attachments to One PDF";
			this.optCombineEmailAndAttachmentsToOnePdf.UseVisualStyleBackColor = true;
			// 
			// optCombineAttachmentsToOnePdf
			// 
			this.optCombineAttachmentsToOnePdf.AutoSize = true;
			this.optCombineAttachmentsToOnePdf.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineAttachmentsToOnePdf.Location = new System.Drawing.Point(24, 131);
			this.optCombineAttachmentsToOnePdf.Name = "optCombineAttachmentsToOnePdf";
			this.optCombineAttachmentsToOnePdf.Size = new System.Drawing.Size(188, 17);
			this.optCombineAttachmentsToOnePdf.TabIndex = 4;
			this.optCombineAttachmentsToOnePdf.Text = "Combine Attachments to One PDF";
			this.optCombineAttachmentsToOnePdf.UseVisualStyleBackColor = true;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label2.Location = new System.Drawing.Point(67, 9);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(238, 24);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Choose PDF export option:";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label3.Location = new System.Drawing.Point(68, 272);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(180, 18);
			this.Label3.TabIndex = 3;
			this.Label3.Text = "Save in Destination Folder";
			// 
			// tbDestinationFolder
			// 
			this.tbDestinationFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDestinationFolder.Location = new System.Drawing.Point(71, 297);
			this.tbDestinationFolder.Name = "tbDestinationFolder";
			this.tbDestinationFolder.Size = new System.Drawing.Size(505, 23);
			this.tbDestinationFolder.TabIndex = 4;
			// 
			// cmdBrowse
			// 
			this.cmdBrowse.Image = ((System.Drawing.Image)(resources.GetObject("cmdBrowse.Image")));
			this.cmdBrowse.Location = new System.Drawing.Point(582, 293);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new System.Drawing.Size(128, 30);
			this.cmdBrowse.TabIndex = 5;
			this.cmdBrowse.Text = "Browse...";
			this.cmdBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdBrowse.UseVisualStyleBackColor = true;
			// 
			// cmdConvert
			// 
			this.cmdConvert.Image = ((System.Drawing.Image)(resources.GetObject("cmdConvert.Image")));
			this.cmdConvert.Location = new System.Drawing.Point(420, 455);
			this.cmdConvert.Name = "cmdConvert";
			this.cmdConvert.Size = new System.Drawing.Size(142, 35);
			this.cmdConvert.TabIndex = 9;
			this.cmdConvert.Text = "Convert";
			this.cmdConvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cmdConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cmdConvert.UseVisualStyleBackColor = true;
			// 
			// lblWarning
			// 
			this.lblWarning.ForeColor = System.Drawing.Color.Red;
			this.lblWarning.Location = new System.Drawing.Point(12, 446);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(402, 44);
			this.lblWarning.TabIndex = 8;
			this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// optNone
			// 
			this.optNone.AutoSize = true;
			this.optNone.Checked = true;
			this.optNone.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optNone.Location = new System.Drawing.Point(24, 19);
			this.optNone.Name = "optNone";
			this.optNone.Size = new System.Drawing.Size(50, 17);
			this.optNone.TabIndex = 0;
			this.optNone.TabStop = true;
			this.optNone.Text = "None";
			this.optNone.UseVisualStyleBackColor = true;
			// 
			// gbEach
			// 
			this.gbEach.Controls.Add(this.premium5);
			this.gbEach.Controls.Add(this.optNone);
			this.gbEach.Controls.Add(this.optAttachmentToPdf);
			this.gbEach.Controls.Add(this.premium4);
			this.gbEach.Controls.Add(this.optEmbedAttachment);
			this.gbEach.Controls.Add(this.optCombineEmailAndAttachmentsToOnePdf);
			this.gbEach.Controls.Add(this.premium3);
			this.gbEach.Controls.Add(this.optExtractAttachment);
			this.gbEach.Controls.Add(this.optCombineAttachmentsToOnePdf);
			this.gbEach.Controls.Add(this.premium2);
			this.gbEach.Controls.Add(this.premium1);
			this.gbEach.Location = new System.Drawing.Point(71, 72);
			this.gbEach.Name = "gbEach";
			this.gbEach.Size = new System.Drawing.Size(343, 194);
			this.gbEach.TabIndex = 2;
			this.gbEach.TabStop = false;
			this.gbEach.Text = "Attachment Options";
			// 
			// premium5
			// 
			this.premium5.Image = ((System.Drawing.Image)(resources.GetObject("premium5.Image")));
			this.premium5.Location = new System.Drawing.Point(282, 162);
			this.premium5.Name = "premium5";
			this.premium5.Size = new System.Drawing.Size(50, 11);
			this.premium5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium5.TabIndex = 47;
			this.premium5.TabStop = false;
			// 
			// premium4
			// 
			this.premium4.Image = ((System.Drawing.Image)(resources.GetObject("premium4.Image")));
			this.premium4.Location = new System.Drawing.Point(282, 137);
			this.premium4.Name = "premium4";
			this.premium4.Size = new System.Drawing.Size(50, 11);
			this.premium4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium4.TabIndex = 46;
			this.premium4.TabStop = false;
			// 
			// premium3
			// 
			this.premium3.Image = ((System.Drawing.Image)(resources.GetObject("premium3.Image")));
			this.premium3.Location = new System.Drawing.Point(282, 109);
			this.premium3.Name = "premium3";
			this.premium3.Size = new System.Drawing.Size(50, 11);
			this.premium3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium3.TabIndex = 45;
			this.premium3.TabStop = false;
			// 
			// premium2
			// 
			this.premium2.Image = ((System.Drawing.Image)(resources.GetObject("premium2.Image")));
			this.premium2.Location = new System.Drawing.Point(282, 81);
			this.premium2.Name = "premium2";
			this.premium2.Size = new System.Drawing.Size(50, 11);
			this.premium2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium2.TabIndex = 44;
			this.premium2.TabStop = false;
			// 
			// premium1
			// 
			this.premium1.Image = ((System.Drawing.Image)(resources.GetObject("premium1.Image")));
			this.premium1.Location = new System.Drawing.Point(282, 53);
			this.premium1.Name = "premium1";
			this.premium1.Size = new System.Drawing.Size(50, 11);
			this.premium1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium1.TabIndex = 43;
			this.premium1.TabStop = false;
			// 
			// gbCombine
			// 
			this.gbCombine.Controls.Add(this.optCombineNone);
			this.gbCombine.Controls.Add(this.premium8);
			this.gbCombine.Controls.Add(this.optCombineEmbedAttachment);
			this.gbCombine.Controls.Add(this.optCombineExtractAttachment);
			this.gbCombine.Controls.Add(this.premium7);
			this.gbCombine.Controls.Add(this.optCombineAttachmentToPdf);
			this.gbCombine.Controls.Add(this.premium6);
			this.gbCombine.Location = new System.Drawing.Point(3, 44);
			this.gbCombine.Name = "gbCombine";
			this.gbCombine.Size = new System.Drawing.Size(340, 147);
			this.gbCombine.TabIndex = 3;
			this.gbCombine.TabStop = false;
			this.gbCombine.Text = "Attachment Options";
			// 
			// optCombineNone
			// 
			this.optCombineNone.AutoSize = true;
			this.optCombineNone.Checked = true;
			this.optCombineNone.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineNone.Location = new System.Drawing.Point(24, 25);
			this.optCombineNone.Name = "optCombineNone";
			this.optCombineNone.Size = new System.Drawing.Size(50, 17);
			this.optCombineNone.TabIndex = 0;
			this.optCombineNone.TabStop = true;
			this.optCombineNone.Text = "None";
			this.optCombineNone.UseVisualStyleBackColor = true;
			// 
			// premium8
			// 
			this.premium8.Image = ((System.Drawing.Image)(resources.GetObject("premium8.Image")));
			this.premium8.Location = new System.Drawing.Point(276, 115);
			this.premium8.Name = "premium8";
			this.premium8.Size = new System.Drawing.Size(50, 11);
			this.premium8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium8.TabIndex = 46;
			this.premium8.TabStop = false;
			// 
			// optCombineEmbedAttachment
			// 
			this.optCombineEmbedAttachment.AutoSize = true;
			this.optCombineEmbedAttachment.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineEmbedAttachment.Location = new System.Drawing.Point(24, 109);
			this.optCombineEmbedAttachment.Name = "optCombineEmbedAttachment";
			this.optCombineEmbedAttachment.Size = new System.Drawing.Size(156, 17);
			this.optCombineEmbedAttachment.TabIndex = 3;
			this.optCombineEmbedAttachment.Text = "Embed Attachments to PDF";
			this.optCombineEmbedAttachment.UseVisualStyleBackColor = true;
			// 
			// optCombineExtractAttachment
			// 
			this.optCombineExtractAttachment.AutoSize = true;
			this.optCombineExtractAttachment.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineExtractAttachment.Location = new System.Drawing.Point(24, 81);
			this.optCombineExtractAttachment.Name = "optCombineExtractAttachment";
			this.optCombineExtractAttachment.Size = new System.Drawing.Size(178, 17);
			this.optCombineExtractAttachment.TabIndex = 2;
			this.optCombineExtractAttachment.Text = "Extract Attachments separately";
			this.optCombineExtractAttachment.UseVisualStyleBackColor = true;
			// 
			// premium7
			// 
			this.premium7.Image = ((System.Drawing.Image)(resources.GetObject("premium7.Image")));
			this.premium7.Location = new System.Drawing.Point(276, 87);
			this.premium7.Name = "premium7";
			this.premium7.Size = new System.Drawing.Size(50, 11);
			this.premium7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium7.TabIndex = 45;
			this.premium7.TabStop = false;
			// 
			// optCombineAttachmentToPdf
			// 
			this.optCombineAttachmentToPdf.AutoSize = true;
			this.optCombineAttachmentToPdf.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optCombineAttachmentToPdf.Location = new System.Drawing.Point(24, 53);
			this.optCombineAttachmentToPdf.Name = "optCombineAttachmentToPdf";
			this.optCombineAttachmentToPdf.Size = new System.Drawing.Size(194, 17);
			this.optCombineAttachmentToPdf.TabIndex = 1;
			this.optCombineAttachmentToPdf.Text = "Append Attachments as PDF Pages";
			this.optCombineAttachmentToPdf.UseVisualStyleBackColor = true;
			// 
			// premium6
			// 
			this.premium6.Image = ((System.Drawing.Image)(resources.GetObject("premium6.Image")));
			this.premium6.Location = new System.Drawing.Point(277, 59);
			this.premium6.Name = "premium6";
			this.premium6.Size = new System.Drawing.Size(50, 11);
			this.premium6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium6.TabIndex = 44;
			this.premium6.TabStop = false;
			// 
			// gbCombinePanel
			// 
			this.gbCombinePanel.Controls.Add(this.lblOnePdfName);
			this.gbCombinePanel.Controls.Add(this.gbCombine);
			this.gbCombinePanel.Controls.Add(this.tbOnePdfName);
			this.gbCombinePanel.Controls.Add(this.lblPdf);
			this.gbCombinePanel.Location = new System.Drawing.Point(63, 567);
			this.gbCombinePanel.Name = "gbCombinePanel";
			this.gbCombinePanel.Size = new System.Drawing.Size(343, 194);
			this.gbCombinePanel.TabIndex = 13;
			// 
			// lblOnePdfName
			// 
			this.lblOnePdfName.AutoSize = true;
			this.lblOnePdfName.Location = new System.Drawing.Point(8, 15);
			this.lblOnePdfName.Name = "lblOnePdfName";
			this.lblOnePdfName.Size = new System.Drawing.Size(73, 13);
			this.lblOnePdfName.TabIndex = 0;
			this.lblOnePdfName.Text = "PDF file name";
			// 
			// tbOnePdfName
			// 
			this.tbOnePdfName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbOnePdfName.Location = new System.Drawing.Point(87, 12);
			this.tbOnePdfName.Name = "tbOnePdfName";
			this.tbOnePdfName.Size = new System.Drawing.Size(184, 20);
			this.tbOnePdfName.TabIndex = 1;
			this.tbOnePdfName.Text = "Sample";
			// 
			// lblPdf
			// 
			this.lblPdf.AutoSize = true;
			this.lblPdf.Location = new System.Drawing.Point(277, 15);
			this.lblPdf.Name = "lblPdf";
			this.lblPdf.Size = new System.Drawing.Size(25, 13);
			this.lblPdf.TabIndex = 2;
			this.lblPdf.Text = ".pdf";
			// 
			// cboTemplatesWatermark1
			// 
			this.cboTemplatesWatermark1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTemplatesWatermark1.FormattingEnabled = true;
			this.cboTemplatesWatermark1.Location = new System.Drawing.Point(113, 3);
			this.cboTemplatesWatermark1.Name = "cboTemplatesWatermark1";
			this.cboTemplatesWatermark1.Size = new System.Drawing.Size(183, 21);
			this.cboTemplatesWatermark1.TabIndex = 1;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(5, 7);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(88, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Apply Watermark";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(5, 33);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(82, 13);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Apply Password";
			// 
			// cboTemplatesSecurity1
			// 
			this.cboTemplatesSecurity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTemplatesSecurity1.FormattingEnabled = true;
			this.cboTemplatesSecurity1.Location = new System.Drawing.Point(113, 30);
			this.cboTemplatesSecurity1.Name = "cboTemplatesSecurity1";
			this.cboTemplatesSecurity1.Size = new System.Drawing.Size(182, 21);
			this.cboTemplatesSecurity1.TabIndex = 4;
			// 
			// cboPaperSize
			// 
			this.cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPaperSize.FormattingEnabled = true;
			this.cboPaperSize.Location = new System.Drawing.Point(69, 13);
			this.cboPaperSize.Name = "cboPaperSize";
			this.cboPaperSize.Size = new System.Drawing.Size(214, 21);
			this.cboPaperSize.TabIndex = 1;
			// 
			// lblPaperSize
			// 
			this.lblPaperSize.AutoSize = true;
			this.lblPaperSize.Location = new System.Drawing.Point(5, 16);
			this.lblPaperSize.Name = "lblPaperSize";
			this.lblPaperSize.Size = new System.Drawing.Size(58, 13);
			this.lblPaperSize.TabIndex = 0;
			this.lblPaperSize.Text = "Paper Size";
			// 
			// optOrientationLandscape
			// 
			this.optOrientationLandscape.AutoSize = true;
			this.optOrientationLandscape.Location = new System.Drawing.Point(176, 45);
			this.optOrientationLandscape.Name = "optOrientationLandscape";
			this.optOrientationLandscape.Size = new System.Drawing.Size(78, 17);
			this.optOrientationLandscape.TabIndex = 3;
			this.optOrientationLandscape.TabStop = true;
			this.optOrientationLandscape.Text = "Landscape";
			this.optOrientationLandscape.UseVisualStyleBackColor = true;
			// 
			// optOrientationPortrait
			// 
			this.optOrientationPortrait.AutoSize = true;
			this.optOrientationPortrait.Location = new System.Drawing.Point(85, 45);
			this.optOrientationPortrait.Name = "optOrientationPortrait";
			this.optOrientationPortrait.Size = new System.Drawing.Size(58, 17);
			this.optOrientationPortrait.TabIndex = 2;
			this.optOrientationPortrait.TabStop = true;
			this.optOrientationPortrait.Text = "Portrait";
			this.optOrientationPortrait.UseVisualStyleBackColor = true;
			// 
			// gbWatermark
			// 
			this.gbWatermark.Controls.Add(this.premium9);
			this.gbWatermark.Controls.Add(this.gbWatermarkPanel);
			this.gbWatermark.Location = new System.Drawing.Point(71, 335);
			this.gbWatermark.Name = "gbWatermark";
			this.gbWatermark.Size = new System.Drawing.Size(341, 86);
			this.gbWatermark.TabIndex = 7;
			this.gbWatermark.TabStop = false;
			this.gbWatermark.Text = "PDF Security";
			// 
			// premium9
			// 
			this.premium9.Image = ((System.Drawing.Image)(resources.GetObject("premium9.Image")));
			this.premium9.Location = new System.Drawing.Point(90, 0);
			this.premium9.Name = "premium9";
			this.premium9.Size = new System.Drawing.Size(50, 11);
			this.premium9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium9.TabIndex = 43;
			this.premium9.TabStop = false;
			// 
			// gbWatermarkPanel
			// 
			this.gbWatermarkPanel.Controls.Add(this.cboTemplatesWatermark1);
			this.gbWatermarkPanel.Controls.Add(this.cbSecurityCustomize);
			this.gbWatermarkPanel.Controls.Add(this.cboTemplatesSecurity1);
			this.gbWatermarkPanel.Controls.Add(this.cbWatermarkCustomize);
			this.gbWatermarkPanel.Controls.Add(this.Label4);
			this.gbWatermarkPanel.Controls.Add(this.Label1);
			this.gbWatermarkPanel.Location = new System.Drawing.Point(6, 19);
			this.gbWatermarkPanel.Name = "gbWatermarkPanel";
			this.gbWatermarkPanel.Size = new System.Drawing.Size(329, 60);
			this.gbWatermarkPanel.TabIndex = 0;
			// 
			// cbSecurityCustomize
			// 
			this.cbSecurityCustomize.Image = ((System.Drawing.Image)(resources.GetObject("cbSecurityCustomize.Image")));
			this.cbSecurityCustomize.Location = new System.Drawing.Point(302, 29);
			this.cbSecurityCustomize.Name = "cbSecurityCustomize";
			this.cbSecurityCustomize.Size = new System.Drawing.Size(24, 24);
			this.cbSecurityCustomize.TabIndex = 5;
			this.cbSecurityCustomize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbSecurityCustomize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbSecurityCustomize.UseVisualStyleBackColor = true;
			// 
			// cbWatermarkCustomize
			// 
			this.cbWatermarkCustomize.Image = ((System.Drawing.Image)(resources.GetObject("cbWatermarkCustomize.Image")));
			this.cbWatermarkCustomize.Location = new System.Drawing.Point(302, 3);
			this.cbWatermarkCustomize.Name = "cbWatermarkCustomize";
			this.cbWatermarkCustomize.Size = new System.Drawing.Size(24, 24);
			this.cbWatermarkCustomize.TabIndex = 2;
			this.cbWatermarkCustomize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbWatermarkCustomize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cbWatermarkCustomize.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(568, 455);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(142, 35);
			this.cmdCancel.TabIndex = 10;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// PictureBox1
			// 
			this.PictureBox1.BackColor = System.Drawing.Color.Silver;
			this.PictureBox1.Location = new System.Drawing.Point(2, 432);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(770, 1);
			this.PictureBox1.TabIndex = 41;
			this.PictureBox1.TabStop = false;
			// 
			// lblPremium1
			// 
			this.lblPremium1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPremium1.Location = new System.Drawing.Point(68, 494);
			this.lblPremium1.Name = "lblPremium1";
			this.lblPremium1.Size = new System.Drawing.Size(237, 20);
			this.lblPremium1.TabIndex = 11;
			this.lblPremium1.Text = "Paper Size";
			this.lblPremium1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPurchase
			// 
			this.lblPurchase.Location = new System.Drawing.Point(9, 512);
			this.lblPurchase.Name = "lblPurchase";
			this.lblPurchase.Size = new System.Drawing.Size(296, 20);
			this.lblPurchase.TabIndex = 12;
			this.lblPurchase.TabStop = true;
			this.lblPurchase.Text = "Enable Premium features today! Buy a License";
			this.lblPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// premium10
			// 
			this.premium10.Image = ((System.Drawing.Image)(resources.GetObject("premium10.Image")));
			this.premium10.Location = new System.Drawing.Point(12, 498);
			this.premium10.Name = "premium10";
			this.premium10.Size = new System.Drawing.Size(50, 11);
			this.premium10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.premium10.TabIndex = 44;
			this.premium10.TabStop = false;
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.optOrientationPortrait);
			this.Panel1.Controls.Add(this.lblPaperSize);
			this.Panel1.Controls.Add(this.cboPaperSize);
			this.Panel1.Controls.Add(this.optOrientationLandscape);
			this.Panel1.Location = new System.Drawing.Point(427, 334);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(290, 80);
			this.Panel1.TabIndex = 6;
			// 
			// cmbPDF
			// 
			this.cmbPDF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPDF.FormattingEnabled = true;
			this.cmbPDF.Location = new System.Drawing.Point(71, 45);
			this.cmbPDF.Name = "cmbPDF";
			this.cmbPDF.Size = new System.Drawing.Size(343, 21);
			this.cmbPDF.TabIndex = 1;
			// 
			// fSaveAsPdfEmails
			// 
			this.AcceptButton = this.cmdConvert;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = (System.Drawing.Image)(resources.GetObject("$this.BackgroundImage"));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(726, 537);
			this.Controls.Add(this.gbCombinePanel);
			this.Controls.Add(this.cmbPDF);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.premium10);
			this.Controls.Add(this.lblPremium1);
			this.Controls.Add(this.lblPurchase);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.lblWarning);
			this.Controls.Add(this.cmdConvert);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.gbWatermark);
			this.Controls.Add(this.gbEach);
			this.Controls.Add(this.cmdBrowse);
			this.Controls.Add(this.tbDestinationFolder);
			this.Controls.Add(this.Label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fSaveAsPdfEmails";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Emails to PDF Batch Export Options";
			this.gbEach.ResumeLayout(false);
			this.gbEach.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium1)).EndInit();
			this.gbCombine.ResumeLayout(false);
			this.gbCombine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium6)).EndInit();
			this.gbCombinePanel.ResumeLayout(false);
			this.gbCombinePanel.PerformLayout();
			this.gbWatermark.ResumeLayout(false);
			this.gbWatermark.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.premium9)).EndInit();
			this.gbWatermarkPanel.ResumeLayout(false);
			this.gbWatermarkPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.premium10)).EndInit();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.RadioButton optExtractAttachment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optExtractAttachment;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optExtractAttachment = value;
			}
		}

		internal System.Windows.Forms.RadioButton optEmbedAttachment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optEmbedAttachment;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optEmbedAttachment = value;
			}
		}

		internal System.Windows.Forms.RadioButton optAttachmentToPdf
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optAttachmentToPdf;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optAttachmentToPdf = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineEmailAndAttachmentsToOnePdf
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineEmailAndAttachmentsToOnePdf;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineEmailAndAttachmentsToOnePdf = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineAttachmentsToOnePdf
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineAttachmentsToOnePdf;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineAttachmentsToOnePdf = value;
			}
		}

		internal System.Windows.Forms.Label Label2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._Label2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal System.Windows.Forms.Label Label3
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._Label3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		internal System.Windows.Forms.TextBox tbDestinationFolder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._tbDestinationFolder;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._tbDestinationFolder = value;
			}
		}

		internal System.Windows.Forms.Button cmdBrowse
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cmdBrowse;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.cmdBrowse_Click;
				if (this._cmdBrowse != null)
				{
					this._cmdBrowse.Click -= obj;
				}
				this._cmdBrowse = value;
				if (this._cmdBrowse != null)
				{
					this._cmdBrowse.Click += obj;
				}
			}
		}

		internal System.Windows.Forms.Button cmdConvert
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cmdConvert;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.cmdConvert_Click;
				if (this._cmdConvert != null)
				{
					this._cmdConvert.Click -= obj;
				}
				this._cmdConvert = value;
				if (this._cmdConvert != null)
				{
					this._cmdConvert.Click += obj;
				}
			}
		}

		internal System.Windows.Forms.RadioButton optNone
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optNone;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optNone = value;
			}
		}

		internal System.Windows.Forms.FolderBrowserDialog FBD
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._FBD;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FBD = value;
			}
		}

		internal System.Windows.Forms.Label lblWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblWarning;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblWarning = value;
			}
		}

		internal System.Windows.Forms.GroupBox gbEach
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._gbEach;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._gbEach = value;
			}
		}

		internal System.Windows.Forms.GroupBox gbCombine
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._gbCombine;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._gbCombine = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineNone
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineNone;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineNone = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineAttachmentToPdf
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineAttachmentToPdf;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineAttachmentToPdf = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineEmbedAttachment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineEmbedAttachment;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineEmbedAttachment = value;
			}
		}

		internal System.Windows.Forms.RadioButton optCombineExtractAttachment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optCombineExtractAttachment;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optCombineExtractAttachment = value;
			}
		}

		internal System.Windows.Forms.TextBox tbOnePdfName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._tbOnePdfName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._tbOnePdfName = value;
			}
		}

		internal System.Windows.Forms.Label lblPdf
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblPdf;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblPdf = value;
			}
		}

		internal System.Windows.Forms.ComboBox cboTemplatesWatermark1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cboTemplatesWatermark1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._cboTemplatesWatermark1 = value;
			}
		}

		internal System.Windows.Forms.Label Label1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		internal System.Windows.Forms.Label Label4
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._Label4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}

		internal System.Windows.Forms.ComboBox cboTemplatesSecurity1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cboTemplatesSecurity1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._cboTemplatesSecurity1 = value;
			}
		}

		internal System.Windows.Forms.ComboBox cboPaperSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cboPaperSize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._cboPaperSize = value;
			}
		}

		internal System.Windows.Forms.Label lblPaperSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblPaperSize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblPaperSize = value;
			}
		}

		internal System.Windows.Forms.RadioButton optOrientationLandscape
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optOrientationLandscape;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optOrientationLandscape = value;
			}
		}

		internal System.Windows.Forms.RadioButton optOrientationPortrait
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._optOrientationPortrait;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._optOrientationPortrait = value;
			}
		}

		internal System.Windows.Forms.GroupBox gbWatermark
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._gbWatermark;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._gbWatermark = value;
			}
		}

		internal System.Windows.Forms.Label lblOnePdfName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblOnePdfName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblOnePdfName = value;
			}
		}

		internal System.Windows.Forms.Button cmdCancel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cmdCancel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._cmdCancel = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._PictureBox1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PictureBox1 = value;
			}
		}

		internal System.Windows.Forms.Button cbSecurityCustomize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cbSecurityCustomize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.cbSecurityCustomize_Click;
				if (this._cbSecurityCustomize != null)
				{
					this._cbSecurityCustomize.Click -= obj;
				}
				this._cbSecurityCustomize = value;
				if (this._cbSecurityCustomize != null)
				{
					this._cbSecurityCustomize.Click += obj;
				}
			}
		}

		internal System.Windows.Forms.Button cbWatermarkCustomize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cbWatermarkCustomize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.cbWatermarkCustomize_Click;
				if (this._cbWatermarkCustomize != null)
				{
					this._cbWatermarkCustomize.Click -= obj;
				}
				this._cbWatermarkCustomize = value;
				if (this._cbWatermarkCustomize != null)
				{
					this._cbWatermarkCustomize.Click += obj;
				}
			}
		}

		internal System.Windows.Forms.Panel gbCombinePanel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._gbCombinePanel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._gbCombinePanel = value;
			}
		}

		internal System.Windows.Forms.Label lblPremium1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblPremium1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._lblPremium1 = value;
			}
		}

		internal System.Windows.Forms.LinkLabel lblPurchase
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._lblPurchase;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.LinkLabelLinkClickedEventHandler obj = this.lblPurchase_LinkClicked;
				if (this._lblPurchase != null)
				{
					this._lblPurchase.LinkClicked -= obj;
				}
				this._lblPurchase = value;
				if (this._lblPurchase != null)
				{
					this._lblPurchase.LinkClicked += obj;
				}
			}
		}

		internal System.Windows.Forms.Panel gbWatermarkPanel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._gbWatermarkPanel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._gbWatermarkPanel = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium5
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium5 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium4
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium4 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium3
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium3 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium2 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium1 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium9
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium9;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium9 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium10
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium10;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium10 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium8
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium8 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium7
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium7;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium7 = value;
			}
		}

		internal System.Windows.Forms.PictureBox premium6
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._premium6;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._premium6 = value;
			}
		}

		internal System.Windows.Forms.Panel Panel1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._Panel1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Panel1 = value;
			}
		}

		internal System.Windows.Forms.ComboBox cmbPDF
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._cmbPDF;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler obj = this.cmbPDF_SelectedIndexChanged;
				if (this._cmbPDF != null)
				{
					this._cmbPDF.SelectedIndexChanged -= obj;
				}
				this._cmbPDF = value;
				if (this._cmbPDF != null)
				{
					this._cmbPDF.SelectedIndexChanged += obj;
				}
			}
		}
	}
}
