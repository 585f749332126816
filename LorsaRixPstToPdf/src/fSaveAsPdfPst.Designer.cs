using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fSaveAsPdfPst : Form
    {
        public fSaveAsPdfPst()
        {
            Load += fSaveAsPdf_Load;
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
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
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fSaveAsPdfPst));
            optExtractAttachment = new RadioButton();
            optEmbedAttachment = new RadioButton();
            optAttachmentToPdf = new RadioButton();
            optCombineEmailAndAttachmentsToOnePdf = new RadioButton();
            optCombineAttachmentsToOnePdf = new RadioButton();
            Label2 = new Label();
            Label3 = new Label();
            tbDestinationFolder = new TextBox();
            cmdBrowse = new Button();
            cmdConvert = new Button();
            lblWarning = new Label();
            optNone = new RadioButton();
            FBD = new FolderBrowserDialog();
            gbEach = new GroupBox();
            premium5 = new PictureBox();
            premium4 = new PictureBox();
            premium3 = new PictureBox();
            premium2 = new PictureBox();
            premium1 = new PictureBox();
            gbFolderCombine = new GroupBox();
            premium8 = new PictureBox();
            premium7 = new PictureBox();
            premium6 = new PictureBox();
            optCombineFolderNone = new RadioButton();
            optCombineFolderAttachmentToPdf = new RadioButton();
            optCombineFolderEmbedAttachment = new RadioButton();
            optCombineFolderExtractAttachment = new RadioButton();
            cboTemplatesWatermark1 = new ComboBox();
            Label1 = new Label();
            Label4 = new Label();
            cboTemplatesSecurity1 = new ComboBox();
            cboPaperSize = new ComboBox();
            lblPaperSize = new Label();
            optOrientationLandscape = new RadioButton();
            optOrientationPortrait = new RadioButton();
            gbWatermark = new GroupBox();
            gbWatermarkPanel = new Panel();
            cbSecurityCustomize = new Button();
            cbWatermarkCustomize = new Button();
            premium12 = new PictureBox();
            gbPstCombine = new GroupBox();
            premium11 = new PictureBox();
            premium10 = new PictureBox();
            premium9 = new PictureBox();
            optCombinePstNone = new RadioButton();
            optCombinePstAttachmentToPdf = new RadioButton();
            optCombinePstEmbedAttachment = new RadioButton();
            optCombinePstExtractAttachment = new RadioButton();
            cmdCancel = new Button();
            PictureBox1 = new PictureBox();
            lblPremium1 = new Label();
            lblPurchase = new LinkLabel();
            premium13 = new PictureBox();
            Panel1 = new Panel();
            cmbPDF = new ComboBox();
            gbEach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)premium5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium1).BeginInit();
            gbFolderCombine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)premium8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium6).BeginInit();
            gbWatermark.SuspendLayout();
            gbWatermarkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)premium12).BeginInit();
            gbPstCombine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)premium11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)premium13).BeginInit();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // optExtractAttachment
            // 
            optExtractAttachment.AutoSize = true;
            optExtractAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optExtractAttachment.Location = new Point(24, 75);
            optExtractAttachment.Name = "optExtractAttachment";
            optExtractAttachment.Size = new Size(178, 17);
            optExtractAttachment.TabIndex = 2;
            optExtractAttachment.Text = "Extract Attachments separately";
            optExtractAttachment.UseVisualStyleBackColor = true;
            // 
            // optEmbedAttachment
            // 
            optEmbedAttachment.AutoSize = true;
            optEmbedAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optEmbedAttachment.Location = new Point(24, 103);
            optEmbedAttachment.Name = "optEmbedAttachment";
            optEmbedAttachment.Size = new Size(156, 17);
            optEmbedAttachment.TabIndex = 3;
            optEmbedAttachment.Text = "Embed Attachments to PDF";
            optEmbedAttachment.UseVisualStyleBackColor = true;
            // 
            // optAttachmentToPdf
            // 
            optAttachmentToPdf.AutoSize = true;
            optAttachmentToPdf.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optAttachmentToPdf.Location = new Point(24, 47);
            optAttachmentToPdf.Name = "optAttachmentToPdf";
            optAttachmentToPdf.Size = new Size(208, 17);
            optAttachmentToPdf.TabIndex = 1;
            optAttachmentToPdf.Text = "Convert Attachments to own PDF files";
            optAttachmentToPdf.UseVisualStyleBackColor = true;
            // 
            // optCombineEmailAndAttachmentsToOnePdf
            // 
            optCombineEmailAndAttachmentsToOnePdf.AutoSize = true;
            optCombineEmailAndAttachmentsToOnePdf.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineEmailAndAttachmentsToOnePdf.Location = new Point(24, 159);
            optCombineEmailAndAttachmentsToOnePdf.Name = "optCombineEmailAndAttachmentsToOnePdf";
            optCombineEmailAndAttachmentsToOnePdf.Size = new Size(225, 17);
            optCombineEmailAndAttachmentsToOnePdf.TabIndex = 5;
            optCombineEmailAndAttachmentsToOnePdf.Text = "Combine Email && Attachments to One PDF";
            optCombineEmailAndAttachmentsToOnePdf.UseVisualStyleBackColor = true;
            // 
            // optCombineAttachmentsToOnePdf
            // 
            optCombineAttachmentsToOnePdf.AutoSize = true;
            optCombineAttachmentsToOnePdf.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineAttachmentsToOnePdf.Location = new Point(24, 131);
            optCombineAttachmentsToOnePdf.Name = "optCombineAttachmentsToOnePdf";
            optCombineAttachmentsToOnePdf.Size = new Size(188, 17);
            optCombineAttachmentsToOnePdf.TabIndex = 4;
            optCombineAttachmentsToOnePdf.Text = "Combine Attachments to One PDF";
            optCombineAttachmentsToOnePdf.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Microsoft Sans Serif", 14.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            Label2.Location = new Point(61, 9);
            Label2.Name = "Label2";
            Label2.Size = new Size(383, 24);
            Label2.TabIndex = 0;
            Label2.Text = "Choose one of the PDF export option below:";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            Label3.Location = new Point(68, 272);
            Label3.Name = "Label3";
            Label3.Size = new Size(180, 18);
            Label3.TabIndex = 3;
            Label3.Text = "Save in Destination Folder";
            // 
            // tbDestinationFolder
            // 
            tbDestinationFolder.Font = new Font("Microsoft Sans Serif", 10.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            tbDestinationFolder.Location = new Point(71, 295);
            tbDestinationFolder.Name = "tbDestinationFolder";
            tbDestinationFolder.Size = new Size(485, 23);
            tbDestinationFolder.TabIndex = 4;
            // 
            // cmdBrowse
            // 
            cmdBrowse.Image = (Image)resources.GetObject("cmdBrowse.Image");
            cmdBrowse.Location = new Point(562, 291);
            cmdBrowse.Name = "cmdBrowse";
            cmdBrowse.Size = new Size(151, 30);
            cmdBrowse.TabIndex = 5;
            cmdBrowse.Text = "Browse...";
            cmdBrowse.TextAlign = ContentAlignment.MiddleRight;
            cmdBrowse.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdBrowse.UseVisualStyleBackColor = true;
            // 
            // cmdConvert
            // 
            cmdConvert.Image = (Image)resources.GetObject("cmdConvert.Image");
            cmdConvert.Location = new Point(428, 447);
            cmdConvert.Name = "cmdConvert";
            cmdConvert.Size = new Size(142, 35);
            cmdConvert.TabIndex = 9;
            cmdConvert.Text = "Convert";
            cmdConvert.TextAlign = ContentAlignment.MiddleRight;
            cmdConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdConvert.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            lblWarning.ForeColor = Color.Red;
            lblWarning.Location = new Point(12, 439);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new Size(410, 33);
            lblWarning.TabIndex = 8;
            lblWarning.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // optNone
            // 
            optNone.AutoSize = true;
            optNone.Checked = true;
            optNone.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optNone.Location = new Point(24, 19);
            optNone.Name = "optNone";
            optNone.Size = new Size(50, 17);
            optNone.TabIndex = 0;
            optNone.TabStop = true;
            optNone.Text = "None";
            optNone.UseVisualStyleBackColor = true;
            // 
            // gbEach
            // 
            gbEach.Controls.Add(premium5);
            gbEach.Controls.Add(optNone);
            gbEach.Controls.Add(optAttachmentToPdf);
            gbEach.Controls.Add(premium4);
            gbEach.Controls.Add(optEmbedAttachment);
            gbEach.Controls.Add(optCombineEmailAndAttachmentsToOnePdf);
            gbEach.Controls.Add(premium3);
            gbEach.Controls.Add(optExtractAttachment);
            gbEach.Controls.Add(optCombineAttachmentsToOnePdf);
            gbEach.Controls.Add(premium2);
            gbEach.Controls.Add(premium1);
            gbEach.Location = new Point(65, 73);
            gbEach.Name = "gbEach";
            gbEach.Size = new Size(357, 190);
            gbEach.TabIndex = 2;
            gbEach.TabStop = false;
            gbEach.Text = "Attachment Options";
            // 
            // premium5
            // 
            premium5.Image = (Image)resources.GetObject("premium5.Image");
            premium5.Location = new Point(288, 165);
            premium5.Name = "premium5";
            premium5.Size = new Size(50, 11);
            premium5.SizeMode = PictureBoxSizeMode.AutoSize;
            premium5.TabIndex = 48;
            premium5.TabStop = false;
            // 
            // premium4
            // 
            premium4.Image = (Image)resources.GetObject("premium4.Image");
            premium4.Location = new Point(288, 137);
            premium4.Name = "premium4";
            premium4.Size = new Size(50, 11);
            premium4.SizeMode = PictureBoxSizeMode.AutoSize;
            premium4.TabIndex = 47;
            premium4.TabStop = false;
            // 
            // premium3
            // 
            premium3.Image = (Image)resources.GetObject("premium3.Image");
            premium3.Location = new Point(288, 109);
            premium3.Name = "premium3";
            premium3.Size = new Size(50, 11);
            premium3.SizeMode = PictureBoxSizeMode.AutoSize;
            premium3.TabIndex = 46;
            premium3.TabStop = false;
            // 
            // premium2
            // 
            premium2.Image = (Image)resources.GetObject("premium2.Image");
            premium2.Location = new Point(288, 81);
            premium2.Name = "premium2";
            premium2.Size = new Size(50, 11);
            premium2.SizeMode = PictureBoxSizeMode.AutoSize;
            premium2.TabIndex = 45;
            premium2.TabStop = false;
            // 
            // premium1
            // 
            premium1.Image = (Image)resources.GetObject("premium1.Image");
            premium1.Location = new Point(288, 53);
            premium1.Name = "premium1";
            premium1.Size = new Size(50, 11);
            premium1.SizeMode = PictureBoxSizeMode.AutoSize;
            premium1.TabIndex = 44;
            premium1.TabStop = false;
            // 
            // gbFolderCombine
            // 
            gbFolderCombine.Controls.Add(premium8);
            gbFolderCombine.Controls.Add(premium7);
            gbFolderCombine.Controls.Add(premium6);
            gbFolderCombine.Controls.Add(optCombineFolderNone);
            gbFolderCombine.Controls.Add(optCombineFolderAttachmentToPdf);
            gbFolderCombine.Controls.Add(optCombineFolderEmbedAttachment);
            gbFolderCombine.Controls.Add(optCombineFolderExtractAttachment);
            gbFolderCombine.Location = new Point(444, 571);
            gbFolderCombine.Name = "gbFolderCombine";
            gbFolderCombine.Size = new Size(357, 190);
            gbFolderCombine.TabIndex = 14;
            gbFolderCombine.TabStop = false;
            gbFolderCombine.Text = "Attachment Options";
            // 
            // premium8
            // 
            premium8.Image = (Image)resources.GetObject("premium8.Image");
            premium8.Location = new Point(288, 111);
            premium8.Name = "premium8";
            premium8.Size = new Size(50, 11);
            premium8.SizeMode = PictureBoxSizeMode.AutoSize;
            premium8.TabIndex = 47;
            premium8.TabStop = false;
            // 
            // premium7
            // 
            premium7.Image = (Image)resources.GetObject("premium7.Image");
            premium7.Location = new Point(288, 83);
            premium7.Name = "premium7";
            premium7.Size = new Size(50, 11);
            premium7.SizeMode = PictureBoxSizeMode.AutoSize;
            premium7.TabIndex = 46;
            premium7.TabStop = false;
            // 
            // premium6
            // 
            premium6.Image = (Image)resources.GetObject("premium6.Image");
            premium6.Location = new Point(288, 55);
            premium6.Name = "premium6";
            premium6.Size = new Size(50, 11);
            premium6.SizeMode = PictureBoxSizeMode.AutoSize;
            premium6.TabIndex = 45;
            premium6.TabStop = false;
            // 
            // optCombineFolderNone
            // 
            optCombineFolderNone.AutoSize = true;
            optCombineFolderNone.Checked = true;
            optCombineFolderNone.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineFolderNone.Location = new Point(24, 27);
            optCombineFolderNone.Name = "optCombineFolderNone";
            optCombineFolderNone.Size = new Size(50, 17);
            optCombineFolderNone.TabIndex = 0;
            optCombineFolderNone.TabStop = true;
            optCombineFolderNone.Text = "None";
            optCombineFolderNone.UseVisualStyleBackColor = true;
            // 
            // optCombineFolderAttachmentToPdf
            // 
            optCombineFolderAttachmentToPdf.AutoSize = true;
            optCombineFolderAttachmentToPdf.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineFolderAttachmentToPdf.Location = new Point(24, 55);
            optCombineFolderAttachmentToPdf.Name = "optCombineFolderAttachmentToPdf";
            optCombineFolderAttachmentToPdf.Size = new Size(194, 17);
            optCombineFolderAttachmentToPdf.TabIndex = 1;
            optCombineFolderAttachmentToPdf.Text = "Append Attachments as PDF Pages";
            optCombineFolderAttachmentToPdf.UseVisualStyleBackColor = true;
            // 
            // optCombineFolderEmbedAttachment
            // 
            optCombineFolderEmbedAttachment.AutoSize = true;
            optCombineFolderEmbedAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineFolderEmbedAttachment.Location = new Point(24, 111);
            optCombineFolderEmbedAttachment.Name = "optCombineFolderEmbedAttachment";
            optCombineFolderEmbedAttachment.Size = new Size(156, 17);
            optCombineFolderEmbedAttachment.TabIndex = 3;
            optCombineFolderEmbedAttachment.Text = "Embed Attachments to PDF";
            optCombineFolderEmbedAttachment.UseVisualStyleBackColor = true;
            // 
            // optCombineFolderExtractAttachment
            // 
            optCombineFolderExtractAttachment.AutoSize = true;
            optCombineFolderExtractAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombineFolderExtractAttachment.Location = new Point(24, 83);
            optCombineFolderExtractAttachment.Name = "optCombineFolderExtractAttachment";
            optCombineFolderExtractAttachment.Size = new Size(178, 17);
            optCombineFolderExtractAttachment.TabIndex = 2;
            optCombineFolderExtractAttachment.Text = "Extract Attachments separately";
            optCombineFolderExtractAttachment.UseVisualStyleBackColor = true;
            // 
            // cboTemplatesWatermark1
            // 
            cboTemplatesWatermark1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTemplatesWatermark1.FormattingEnabled = true;
            cboTemplatesWatermark1.Location = new Point(115, 6);
            cboTemplatesWatermark1.Name = "cboTemplatesWatermark1";
            cboTemplatesWatermark1.Size = new Size(194, 21);
            cboTemplatesWatermark1.TabIndex = 1;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(7, 10);
            Label1.Name = "Label1";
            Label1.Size = new Size(88, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Apply Watermark";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(7, 36);
            Label4.Name = "Label4";
            Label4.Size = new Size(82, 13);
            Label4.TabIndex = 3;
            Label4.Text = "Apply Password";
            // 
            // cboTemplatesSecurity1
            // 
            cboTemplatesSecurity1.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTemplatesSecurity1.FormattingEnabled = true;
            cboTemplatesSecurity1.Location = new Point(115, 33);
            cboTemplatesSecurity1.Name = "cboTemplatesSecurity1";
            cboTemplatesSecurity1.Size = new Size(194, 21);
            cboTemplatesSecurity1.TabIndex = 4;
            // 
            // cboPaperSize
            // 
            cboPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPaperSize.FormattingEnabled = true;
            cboPaperSize.Location = new Point(71, 8);
            cboPaperSize.Name = "cboPaperSize";
            cboPaperSize.Size = new Size(205, 21);
            cboPaperSize.TabIndex = 1;
            // 
            // lblPaperSize
            // 
            lblPaperSize.AutoSize = true;
            lblPaperSize.Location = new Point(4, 11);
            lblPaperSize.Name = "lblPaperSize";
            lblPaperSize.Size = new Size(58, 13);
            lblPaperSize.TabIndex = 0;
            lblPaperSize.Text = "Paper Size";
            // 
            // optOrientationLandscape
            // 
            optOrientationLandscape.AutoSize = true;
            optOrientationLandscape.Location = new Point(174, 35);
            optOrientationLandscape.Name = "optOrientationLandscape";
            optOrientationLandscape.Size = new Size(78, 17);
            optOrientationLandscape.TabIndex = 3;
            optOrientationLandscape.TabStop = true;
            optOrientationLandscape.Text = "Landscape";
            optOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // optOrientationPortrait
            // 
            optOrientationPortrait.AutoSize = true;
            optOrientationPortrait.Location = new Point(71, 34);
            optOrientationPortrait.Name = "optOrientationPortrait";
            optOrientationPortrait.Size = new Size(58, 17);
            optOrientationPortrait.TabIndex = 2;
            optOrientationPortrait.TabStop = true;
            optOrientationPortrait.Text = "Portrait";
            optOrientationPortrait.UseVisualStyleBackColor = true;
            // 
            // gbWatermark
            // 
            gbWatermark.Controls.Add(gbWatermarkPanel);
            gbWatermark.Controls.Add(premium12);
            gbWatermark.Location = new Point(71, 332);
            gbWatermark.Name = "gbWatermark";
            gbWatermark.Size = new Size(360, 82);
            gbWatermark.TabIndex = 6;
            gbWatermark.TabStop = false;
            gbWatermark.Text = "PDF Security";
            // 
            // gbWatermarkPanel
            // 
            gbWatermarkPanel.Controls.Add(cboTemplatesWatermark1);
            gbWatermarkPanel.Controls.Add(cbSecurityCustomize);
            gbWatermarkPanel.Controls.Add(cboTemplatesSecurity1);
            gbWatermarkPanel.Controls.Add(cbWatermarkCustomize);
            gbWatermarkPanel.Controls.Add(Label4);
            gbWatermarkPanel.Controls.Add(Label1);
            gbWatermarkPanel.Location = new Point(8, 15);
            gbWatermarkPanel.Name = "gbWatermarkPanel";
            gbWatermarkPanel.Size = new Size(345, 61);
            gbWatermarkPanel.TabIndex = 0;
            // 
            // cbSecurityCustomize
            // 
            cbSecurityCustomize.Image = (Image)resources.GetObject("cbSecurityCustomize.Image");
            cbSecurityCustomize.Location = new Point(315, 32);
            cbSecurityCustomize.Name = "cbSecurityCustomize";
            cbSecurityCustomize.Size = new Size(24, 24);
            cbSecurityCustomize.TabIndex = 5;
            cbSecurityCustomize.TextAlign = ContentAlignment.MiddleRight;
            cbSecurityCustomize.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbSecurityCustomize.UseVisualStyleBackColor = true;
            // 
            // cbWatermarkCustomize
            // 
            cbWatermarkCustomize.Image = (Image)resources.GetObject("cbWatermarkCustomize.Image");
            cbWatermarkCustomize.Location = new Point(315, 6);
            cbWatermarkCustomize.Name = "cbWatermarkCustomize";
            cbWatermarkCustomize.Size = new Size(24, 24);
            cbWatermarkCustomize.TabIndex = 2;
            cbWatermarkCustomize.TextAlign = ContentAlignment.MiddleRight;
            cbWatermarkCustomize.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbWatermarkCustomize.UseVisualStyleBackColor = true;
            // 
            // premium12
            // 
            premium12.Image = (Image)resources.GetObject("premium12.Image");
            premium12.Location = new Point(87, 0);
            premium12.Name = "premium12";
            premium12.Size = new Size(50, 11);
            premium12.SizeMode = PictureBoxSizeMode.AutoSize;
            premium12.TabIndex = 49;
            premium12.TabStop = false;
            // 
            // gbPstCombine
            // 
            gbPstCombine.Controls.Add(premium11);
            gbPstCombine.Controls.Add(premium10);
            gbPstCombine.Controls.Add(premium9);
            gbPstCombine.Controls.Add(optCombinePstNone);
            gbPstCombine.Controls.Add(optCombinePstAttachmentToPdf);
            gbPstCombine.Controls.Add(optCombinePstEmbedAttachment);
            gbPstCombine.Controls.Add(optCombinePstExtractAttachment);
            gbPstCombine.Location = new Point(61, 571);
            gbPstCombine.Name = "gbPstCombine";
            gbPstCombine.Size = new Size(357, 190);
            gbPstCombine.TabIndex = 13;
            gbPstCombine.TabStop = false;
            gbPstCombine.Text = "Attachment Options";
            // 
            // premium11
            // 
            premium11.Image = (Image)resources.GetObject("premium11.Image");
            premium11.Location = new Point(288, 121);
            premium11.Name = "premium11";
            premium11.Size = new Size(50, 11);
            premium11.SizeMode = PictureBoxSizeMode.AutoSize;
            premium11.TabIndex = 47;
            premium11.TabStop = false;
            // 
            // premium10
            // 
            premium10.Image = (Image)resources.GetObject("premium10.Image");
            premium10.Location = new Point(288, 93);
            premium10.Name = "premium10";
            premium10.Size = new Size(50, 11);
            premium10.SizeMode = PictureBoxSizeMode.AutoSize;
            premium10.TabIndex = 46;
            premium10.TabStop = false;
            // 
            // premium9
            // 
            premium9.Image = (Image)resources.GetObject("premium9.Image");
            premium9.Location = new Point(288, 63);
            premium9.Name = "premium9";
            premium9.Size = new Size(50, 11);
            premium9.SizeMode = PictureBoxSizeMode.AutoSize;
            premium9.TabIndex = 45;
            premium9.TabStop = false;
            // 
            // optCombinePstNone
            // 
            optCombinePstNone.AutoSize = true;
            optCombinePstNone.Checked = true;
            optCombinePstNone.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombinePstNone.Location = new Point(24, 29);
            optCombinePstNone.Name = "optCombinePstNone";
            optCombinePstNone.Size = new Size(50, 17);
            optCombinePstNone.TabIndex = 0;
            optCombinePstNone.TabStop = true;
            optCombinePstNone.Text = "None";
            optCombinePstNone.UseVisualStyleBackColor = true;
            // 
            // optCombinePstAttachmentToPdf
            // 
            optCombinePstAttachmentToPdf.AutoSize = true;
            optCombinePstAttachmentToPdf.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombinePstAttachmentToPdf.Location = new Point(24, 57);
            optCombinePstAttachmentToPdf.Name = "optCombinePstAttachmentToPdf";
            optCombinePstAttachmentToPdf.Size = new Size(194, 17);
            optCombinePstAttachmentToPdf.TabIndex = 1;
            optCombinePstAttachmentToPdf.Text = "Append Attachments as PDF Pages";
            optCombinePstAttachmentToPdf.UseVisualStyleBackColor = true;
            // 
            // optCombinePstEmbedAttachment
            // 
            optCombinePstEmbedAttachment.AutoSize = true;
            optCombinePstEmbedAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombinePstEmbedAttachment.Location = new Point(24, 113);
            optCombinePstEmbedAttachment.Name = "optCombinePstEmbedAttachment";
            optCombinePstEmbedAttachment.Size = new Size(156, 17);
            optCombinePstEmbedAttachment.TabIndex = 3;
            optCombinePstEmbedAttachment.Text = "Embed Attachments to PDF";
            optCombinePstEmbedAttachment.UseVisualStyleBackColor = true;
            // 
            // optCombinePstExtractAttachment
            // 
            optCombinePstExtractAttachment.AutoSize = true;
            optCombinePstExtractAttachment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            optCombinePstExtractAttachment.Location = new Point(24, 85);
            optCombinePstExtractAttachment.Name = "optCombinePstExtractAttachment";
            optCombinePstExtractAttachment.Size = new Size(178, 17);
            optCombinePstExtractAttachment.TabIndex = 2;
            optCombinePstExtractAttachment.Text = "Extract Attachments separately";
            optCombinePstExtractAttachment.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(576, 447);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(142, 35);
            cmdCancel.TabIndex = 10;
            cmdCancel.Text = "&Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.DarkGray;
            PictureBox1.Location = new Point(7, 423);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(1000, 1);
            PictureBox1.TabIndex = 39;
            PictureBox1.TabStop = false;
            // 
            // lblPremium1
            // 
            lblPremium1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, Conversions.ToByte("0"));
            lblPremium1.Location = new Point(69, 482);
            lblPremium1.Name = "lblPremium1";
            lblPremium1.Size = new Size(193, 20);
            lblPremium1.TabIndex = 11;
            lblPremium1.Text = "Paper Size";
            lblPremium1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPurchase
            // 
            lblPurchase.Location = new Point(13, 501);
            lblPurchase.Name = "lblPurchase";
            lblPurchase.Size = new Size(249, 20);
            lblPurchase.TabIndex = 12;
            lblPurchase.TabStop = true;
            lblPurchase.Text = "Enable Premium features today! Buy a License";
            lblPurchase.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // premium13
            // 
            premium13.Image = (Image)resources.GetObject("premium13.Image");
            premium13.Location = new Point(15, 486);
            premium13.Name = "premium13";
            premium13.Size = new Size(50, 11);
            premium13.SizeMode = PictureBoxSizeMode.AutoSize;
            premium13.TabIndex = 49;
            premium13.TabStop = false;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(cboPaperSize);
            Panel1.Controls.Add(lblPaperSize);
            Panel1.Controls.Add(optOrientationPortrait);
            Panel1.Controls.Add(optOrientationLandscape);
            Panel1.Location = new Point(437, 342);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(281, 72);
            Panel1.TabIndex = 7;
            // 
            // cmbPDF
            // 
            cmbPDF.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPDF.FormattingEnabled = true;
            cmbPDF.Location = new Point(65, 46);
            cmbPDF.Name = "cmbPDF";
            cmbPDF.Size = new Size(357, 21);
            cmbPDF.TabIndex = 1;
            // 
            // fSaveAsPdfPst
            // 
            AcceptButton = cmdConvert;
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.None;
            CancelButton = cmdCancel;
            ClientSize = new Size(727, 529);
            Controls.Add(cmbPDF);
            Controls.Add(Panel1);
            Controls.Add(premium13);
            Controls.Add(lblPremium1);
            Controls.Add(lblPurchase);
            Controls.Add(cmdCancel);
            Controls.Add(PictureBox1);
            Controls.Add(lblWarning);
            Controls.Add(cmdConvert);
            Controls.Add(Label2);
            Controls.Add(gbPstCombine);
            Controls.Add(gbWatermark);
            Controls.Add(gbFolderCombine);
            Controls.Add(gbEach);
            Controls.Add(cmdBrowse);
            Controls.Add(tbDestinationFolder);
            Controls.Add(Label3);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fSaveAsPdfPst";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PST to PDF Batch Export Options";
            gbEach.ResumeLayout(false);
            gbEach.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)premium5).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium4).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium3).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium2).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium1).EndInit();
            gbFolderCombine.ResumeLayout(false);
            gbFolderCombine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)premium8).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium7).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium6).EndInit();
            gbWatermark.ResumeLayout(false);
            gbWatermark.PerformLayout();
            gbWatermarkPanel.ResumeLayout(false);
            gbWatermarkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)premium12).EndInit();
            gbPstCombine.ResumeLayout(false);
            gbPstCombine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)premium11).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium10).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium9).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)premium13).EndInit();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private RadioButton _optExtractAttachment;

        internal RadioButton optExtractAttachment
        {
            get
            {
                return _optExtractAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optExtractAttachment = value;
            }
        }

        private RadioButton _optEmbedAttachment;

        internal RadioButton optEmbedAttachment
        {
            get
            {
                return _optEmbedAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optEmbedAttachment = value;
            }
        }

        private RadioButton _optAttachmentToPdf;

        internal RadioButton optAttachmentToPdf
        {
            get
            {
                return _optAttachmentToPdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optAttachmentToPdf = value;
            }
        }

        private RadioButton _optCombineEmailAndAttachmentsToOnePdf;

        internal RadioButton optCombineEmailAndAttachmentsToOnePdf
        {
            get
            {
                return _optCombineEmailAndAttachmentsToOnePdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineEmailAndAttachmentsToOnePdf = value;
            }
        }

        private RadioButton _optCombineAttachmentsToOnePdf;

        internal RadioButton optCombineAttachmentsToOnePdf
        {
            get
            {
                return _optCombineAttachmentsToOnePdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineAttachmentsToOnePdf = value;
            }
        }

        private Label _Label2;

        internal Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private Label _Label3;

        internal Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private TextBox _tbDestinationFolder;

        internal TextBox tbDestinationFolder
        {
            get
            {
                return _tbDestinationFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbDestinationFolder = value;
            }
        }

        private Button _cmdBrowse;

        internal Button cmdBrowse
        {
            get
            {
                return _cmdBrowse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = cmdBrowse_Click;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click -= value_Click;
                }

                _cmdBrowse = value;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click += value_Click;
                }
            }
        }

        private Button _cmdConvert;

        internal Button cmdConvert
        {
            get
            {
                return _cmdConvert;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = cmdConvert_Click;
                if (_cmdConvert != null)
                {
                    _cmdConvert.Click -= value_Click;
                }

                _cmdConvert = value;
                if (_cmdConvert != null)
                {
                    _cmdConvert.Click += value_Click;
                }
            }
        }

        private RadioButton _optNone;

        internal RadioButton optNone
        {
            get
            {
                return _optNone;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optNone = value;
            }
        }

        private FolderBrowserDialog _FBD;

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

        private Label _lblWarning;

        internal Label lblWarning
        {
            get
            {
                return _lblWarning;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWarning = value;
            }
        }

        private GroupBox _gbEach;

        internal GroupBox gbEach
        {
            get
            {
                return _gbEach;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbEach = value;
            }
        }

        private GroupBox _gbFolderCombine;

        internal GroupBox gbFolderCombine
        {
            get
            {
                return _gbFolderCombine;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbFolderCombine = value;
            }
        }

        private RadioButton _optCombineFolderNone;

        internal RadioButton optCombineFolderNone
        {
            get
            {
                return _optCombineFolderNone;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineFolderNone = value;
            }
        }

        private RadioButton _optCombineFolderAttachmentToPdf;

        internal RadioButton optCombineFolderAttachmentToPdf
        {
            get
            {
                return _optCombineFolderAttachmentToPdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineFolderAttachmentToPdf = value;
            }
        }

        private RadioButton _optCombineFolderEmbedAttachment;

        internal RadioButton optCombineFolderEmbedAttachment
        {
            get
            {
                return _optCombineFolderEmbedAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineFolderEmbedAttachment = value;
            }
        }

        private RadioButton _optCombineFolderExtractAttachment;

        internal RadioButton optCombineFolderExtractAttachment
        {
            get
            {
                return _optCombineFolderExtractAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombineFolderExtractAttachment = value;
            }
        }

        private ComboBox _cboTemplatesWatermark1;

        internal ComboBox cboTemplatesWatermark1
        {
            get
            {
                return _cboTemplatesWatermark1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cboTemplatesWatermark1 = value;
            }
        }

        private Label _Label1;

        internal Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private Label _Label4;

        internal Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private ComboBox _cboTemplatesSecurity1;

        internal ComboBox cboTemplatesSecurity1
        {
            get
            {
                return _cboTemplatesSecurity1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cboTemplatesSecurity1 = value;
            }
        }

        private ComboBox _cboPaperSize;

        internal ComboBox cboPaperSize
        {
            get
            {
                return _cboPaperSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cboPaperSize = value;
            }
        }

        private Label _lblPaperSize;

        internal Label lblPaperSize
        {
            get
            {
                return _lblPaperSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPaperSize = value;
            }
        }

        private RadioButton _optOrientationLandscape;

        internal RadioButton optOrientationLandscape
        {
            get
            {
                return _optOrientationLandscape;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optOrientationLandscape = value;
            }
        }

        private RadioButton _optOrientationPortrait;

        internal RadioButton optOrientationPortrait
        {
            get
            {
                return _optOrientationPortrait;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optOrientationPortrait = value;
            }
        }

        private GroupBox _gbWatermark;

        internal GroupBox gbWatermark
        {
            get
            {
                return _gbWatermark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbWatermark = value;
            }
        }

        private GroupBox _gbPstCombine;

        internal GroupBox gbPstCombine
        {
            get
            {
                return _gbPstCombine;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbPstCombine = value;
            }
        }

        private RadioButton _optCombinePstNone;

        internal RadioButton optCombinePstNone
        {
            get
            {
                return _optCombinePstNone;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombinePstNone = value;
            }
        }

        private RadioButton _optCombinePstAttachmentToPdf;

        internal RadioButton optCombinePstAttachmentToPdf
        {
            get
            {
                return _optCombinePstAttachmentToPdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombinePstAttachmentToPdf = value;
            }
        }

        private RadioButton _optCombinePstEmbedAttachment;

        internal RadioButton optCombinePstEmbedAttachment
        {
            get
            {
                return _optCombinePstEmbedAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombinePstEmbedAttachment = value;
            }
        }

        private RadioButton _optCombinePstExtractAttachment;

        internal RadioButton optCombinePstExtractAttachment
        {
            get
            {
                return _optCombinePstExtractAttachment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _optCombinePstExtractAttachment = value;
            }
        }

        private Button _cmdCancel;

        internal Button cmdCancel
        {
            get
            {
                return _cmdCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdCancel = value;
            }
        }

        private PictureBox _PictureBox1;

        internal PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private Label _lblPremium1;

        internal Label lblPremium1
        {
            get
            {
                return _lblPremium1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPremium1 = value;
            }
        }

        private PictureBox _premium4;

        internal PictureBox premium4
        {
            get
            {
                return _premium4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium4 = value;
            }
        }

        private PictureBox _premium3;

        internal PictureBox premium3
        {
            get
            {
                return _premium3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium3 = value;
            }
        }

        private PictureBox _premium2;

        internal PictureBox premium2
        {
            get
            {
                return _premium2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium2 = value;
            }
        }

        private PictureBox _premium1;

        internal PictureBox premium1
        {
            get
            {
                return _premium1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium1 = value;
            }
        }

        private PictureBox _premium5;

        internal PictureBox premium5
        {
            get
            {
                return _premium5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium5 = value;
            }
        }

        private PictureBox _premium8;

        internal PictureBox premium8
        {
            get
            {
                return _premium8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium8 = value;
            }
        }

        private PictureBox _premium7;

        internal PictureBox premium7
        {
            get
            {
                return _premium7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium7 = value;
            }
        }

        private PictureBox _premium6;

        internal PictureBox premium6
        {
            get
            {
                return _premium6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium6 = value;
            }
        }

        private PictureBox _premium11;

        internal PictureBox premium11
        {
            get
            {
                return _premium11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium11 = value;
            }
        }

        private PictureBox _premium10;

        internal PictureBox premium10
        {
            get
            {
                return _premium10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium10 = value;
            }
        }

        private PictureBox _premium9;

        internal PictureBox premium9
        {
            get
            {
                return _premium9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium9 = value;
            }
        }

        private PictureBox _premium13;

        internal PictureBox premium13
        {
            get
            {
                return _premium13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium13 = value;
            }
        }

        private PictureBox _premium12;

        internal PictureBox premium12
        {
            get
            {
                return _premium12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _premium12 = value;
            }
        }

        private Button _cbWatermarkCustomize;

        internal Button cbWatermarkCustomize
        {
            get
            {
                return _cbWatermarkCustomize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = cbWatermarkCustomize_Click;
                if (_cbWatermarkCustomize != null)
                {
                    _cbWatermarkCustomize.Click -= value_Click;
                }

                _cbWatermarkCustomize = value;
                if (_cbWatermarkCustomize != null)
                {
                    _cbWatermarkCustomize.Click += value_Click;
                }
            }
        }

        private Button _cbSecurityCustomize;

        internal Button cbSecurityCustomize
        {
            get
            {
                return _cbSecurityCustomize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = cbSecurityCustomize_Click;
                if (_cbSecurityCustomize != null)
                {
                    _cbSecurityCustomize.Click -= value_Click;
                }

                _cbSecurityCustomize = value;
                if (_cbSecurityCustomize != null)
                {
                    _cbSecurityCustomize.Click += value_Click;
                }
            }
        }

        private LinkLabel _lblPurchase;

        internal LinkLabel lblPurchase
        {
            get
            {
                return _lblPurchase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblPurchase_LinkClicked;
                if (_lblPurchase != null)
                {
                    _lblPurchase.LinkClicked -= value_LinkClicked;
                }

                _lblPurchase = value;
                if (_lblPurchase != null)
                {
                    _lblPurchase.LinkClicked += value_LinkClicked;
                }
            }
        }

        private Panel _gbWatermarkPanel;

        internal Panel gbWatermarkPanel
        {
            get
            {
                return _gbWatermarkPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbWatermarkPanel = value;
            }
        }

        private Panel _Panel1;

        internal Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        private ComboBox _cmbPDF;

        internal ComboBox cmbPDF
        {
            get
            {
                return _cmbPDF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = cmbPDF_SelectedIndexChanged;
                if (_cmbPDF != null)
                {
                    _cmbPDF.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cmbPDF = value;
                if (_cmbPDF != null)
                {
                    _cmbPDF.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
    }
}
