using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.PstToPdf;

[DesignerGenerated]
public partial class fSaveAsPdfEmail : Form
{
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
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
	/// Required by the Windows Form Designer
	/// </summary>
	private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Button _cmdConvert;
    private System.Windows.Forms.Button _cbSecurityCustomize;
    private System.Windows.Forms.Button _cbWatermarkCustomize;
    private System.Windows.Forms.LinkLabel _lblPurchase;
    private System.Windows.Forms.RadioButton _optExtractAttachment;
    private System.Windows.Forms.RadioButton _optEmbedAttachment;
    private System.Windows.Forms.RadioButton _optAttachmentToPdf;
    private System.Windows.Forms.RadioButton _optCombineEmailAndAttachmentsToOnePdf;
    private System.Windows.Forms.RadioButton _optCombineAttachmentsToOnePdf;
    private System.Windows.Forms.Label _Label2;
    private System.Windows.Forms.RadioButton _optNone;
    private System.Windows.Forms.Label _lblWarning;
    private System.Windows.Forms.GroupBox _gbEach;
    private System.Windows.Forms.ComboBox _cboTemplatesWatermark1;
    private System.Windows.Forms.Label _Label1;
    private System.Windows.Forms.Label _Label4;
    private System.Windows.Forms.ComboBox _cboTemplatesSecurity1;
    private System.Windows.Forms.ComboBox _cboPaperSize;
    private System.Windows.Forms.Label _lblPaperSize;
    private System.Windows.Forms.RadioButton _optOrientationLandscape;
    private System.Windows.Forms.RadioButton _optOrientationPortrait;
    private System.Windows.Forms.GroupBox _gbWatermark;
    private System.Windows.Forms.PictureBox _PictureBox1;
    private System.Windows.Forms.Button _cmdCancel;
    private System.Windows.Forms.Panel _gbEachPanel;
    private System.Windows.Forms.Panel _gbWatermarkPanel;
    private System.Windows.Forms.Label _lblPremium1;
    private System.Windows.Forms.PictureBox _premium5;
    private System.Windows.Forms.PictureBox _premium4;
    private System.Windows.Forms.PictureBox _premium3;
    private System.Windows.Forms.PictureBox _premium2;
    private System.Windows.Forms.PictureBox _premium1;
    private System.Windows.Forms.PictureBox _premium6;
    private System.Windows.Forms.PictureBox _premium7;

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSaveAsPdfEmail));
            this.optExtractAttachment = new System.Windows.Forms.RadioButton();
            this.optEmbedAttachment = new System.Windows.Forms.RadioButton();
            this.optAttachmentToPdf = new System.Windows.Forms.RadioButton();
            this.optCombineEmailAndAttachmentsToOnePdf = new System.Windows.Forms.RadioButton();
            this.optCombineAttachmentsToOnePdf = new System.Windows.Forms.RadioButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmdConvert = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.optNone = new System.Windows.Forms.RadioButton();
            this.gbEach = new System.Windows.Forms.GroupBox();
            this.gbEachPanel = new System.Windows.Forms.Panel();
            this.premium5 = new System.Windows.Forms.PictureBox();
            this.premium4 = new System.Windows.Forms.PictureBox();
            this.premium3 = new System.Windows.Forms.PictureBox();
            this.premium2 = new System.Windows.Forms.PictureBox();
            this.premium1 = new System.Windows.Forms.PictureBox();
            this.cboTemplatesWatermark1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.cboTemplatesSecurity1 = new System.Windows.Forms.ComboBox();
            this.cboPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.optOrientationLandscape = new System.Windows.Forms.RadioButton();
            this.optOrientationPortrait = new System.Windows.Forms.RadioButton();
            this.gbWatermark = new System.Windows.Forms.GroupBox();
            this.premium6 = new System.Windows.Forms.PictureBox();
            this.gbWatermarkPanel = new System.Windows.Forms.Panel();
            this.cbSecurityCustomize = new System.Windows.Forms.Button();
            this.cbWatermarkCustomize = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblPurchase = new System.Windows.Forms.LinkLabel();
            this.lblPremium1 = new System.Windows.Forms.Label();
            this.premium7 = new System.Windows.Forms.PictureBox();
            this.gbEach.SuspendLayout();
            this.gbEachPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.premium5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium1)).BeginInit();
            this.gbWatermark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.premium6)).BeginInit();
            this.gbWatermarkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium7)).BeginInit();
            this.SuspendLayout();
            // 
            // optExtractAttachment
            // 
            this.optExtractAttachment.AutoSize = true;
            this.optExtractAttachment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optExtractAttachment.Location = new System.Drawing.Point(17, 61);
            this.optExtractAttachment.Name = "optExtractAttachment";
            this.optExtractAttachment.Size = new System.Drawing.Size(178, 17);
            this.optExtractAttachment.TabIndex = 2;
            this.optExtractAttachment.Text = "Extract Attachments separately";
            this.optExtractAttachment.UseVisualStyleBackColor = true;
            // 
            // optEmbedAttachment
            // 
            this.optEmbedAttachment.AutoSize = true;
            this.optEmbedAttachment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optEmbedAttachment.Location = new System.Drawing.Point(17, 89);
            this.optEmbedAttachment.Name = "optEmbedAttachment";
            this.optEmbedAttachment.Size = new System.Drawing.Size(156, 17);
            this.optEmbedAttachment.TabIndex = 3;
            this.optEmbedAttachment.Text = "Embed Attachments to PDF";
            this.optEmbedAttachment.UseVisualStyleBackColor = true;
            // 
            // optAttachmentToPdf
            // 
            this.optAttachmentToPdf.AutoSize = true;
            this.optAttachmentToPdf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optAttachmentToPdf.Location = new System.Drawing.Point(17, 33);
            this.optAttachmentToPdf.Name = "optAttachmentToPdf";
            this.optAttachmentToPdf.Size = new System.Drawing.Size(208, 17);
            this.optAttachmentToPdf.TabIndex = 1;
            this.optAttachmentToPdf.Text = "Convert Attachments to own PDF files";
            this.optAttachmentToPdf.UseVisualStyleBackColor = true;
            // 
            // optCombineEmailAndAttachmentsToOnePdf
            // 
            this.optCombineEmailAndAttachmentsToOnePdf.AutoSize = true;
            this.optCombineEmailAndAttachmentsToOnePdf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCombineEmailAndAttachmentsToOnePdf.Location = new System.Drawing.Point(17, 145);
            this.optCombineEmailAndAttachmentsToOnePdf.Name = "optCombineEmailAndAttachmentsToOnePdf";
            this.optCombineEmailAndAttachmentsToOnePdf.Size = new System.Drawing.Size(225, 17);
            this.optCombineEmailAndAttachmentsToOnePdf.TabIndex = 5;
            this.optCombineEmailAndAttachmentsToOnePdf.Text = "Combine Email && Attachments to One PDF";
            this.optCombineEmailAndAttachmentsToOnePdf.UseVisualStyleBackColor = true;
            // 
            // optCombineAttachmentsToOnePdf
            // 
            this.optCombineAttachmentsToOnePdf.AutoSize = true;
            this.optCombineAttachmentsToOnePdf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCombineAttachmentsToOnePdf.Location = new System.Drawing.Point(17, 117);
            this.optCombineAttachmentsToOnePdf.Name = "optCombineAttachmentsToOnePdf";
            this.optCombineAttachmentsToOnePdf.Size = new System.Drawing.Size(188, 17);
            this.optCombineAttachmentsToOnePdf.TabIndex = 4;
            this.optCombineAttachmentsToOnePdf.Text = "Combine Attachments to One PDF";
            this.optCombineAttachmentsToOnePdf.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(59, 9);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(298, 24);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Attachments PDF Export (optional)";
            // 
            // cmdConvert
            // 
            this.cmdConvert.Image = ((System.Drawing.Image)(resources.GetObject("cmdConvert.Image")));
            this.cmdConvert.Location = new System.Drawing.Point(499, 282);
            this.cmdConvert.Name = "cmdConvert";
            this.cmdConvert.Size = new System.Drawing.Size(142, 35);
            this.cmdConvert.TabIndex = 8;
            this.cmdConvert.Text = "Convert";
            this.cmdConvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdConvert.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(12, 279);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(406, 38);
            this.lblWarning.TabIndex = 7;
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // optNone
            // 
            this.optNone.AutoSize = true;
            this.optNone.Checked = true;
            this.optNone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optNone.Location = new System.Drawing.Point(17, 5);
            this.optNone.Name = "optNone";
            this.optNone.Size = new System.Drawing.Size(50, 17);
            this.optNone.TabIndex = 0;
            this.optNone.TabStop = true;
            this.optNone.Text = "None";
            this.optNone.UseVisualStyleBackColor = true;
            // 
            // gbEach
            // 
            this.gbEach.Controls.Add(this.gbEachPanel);
            this.gbEach.Location = new System.Drawing.Point(66, 56);
            this.gbEach.Name = "gbEach";
            this.gbEach.Size = new System.Drawing.Size(352, 197);
            this.gbEach.TabIndex = 1;
            this.gbEach.TabStop = false;
            this.gbEach.Text = "Attachment Options";
            // 
            // gbEachPanel
            // 
            this.gbEachPanel.Controls.Add(this.premium5);
            this.gbEachPanel.Controls.Add(this.premium4);
            this.gbEachPanel.Controls.Add(this.premium3);
            this.gbEachPanel.Controls.Add(this.premium2);
            this.gbEachPanel.Controls.Add(this.premium1);
            this.gbEachPanel.Controls.Add(this.optNone);
            this.gbEachPanel.Controls.Add(this.optCombineAttachmentsToOnePdf);
            this.gbEachPanel.Controls.Add(this.optExtractAttachment);
            this.gbEachPanel.Controls.Add(this.optCombineEmailAndAttachmentsToOnePdf);
            this.gbEachPanel.Controls.Add(this.optEmbedAttachment);
            this.gbEachPanel.Controls.Add(this.optAttachmentToPdf);
            this.gbEachPanel.Location = new System.Drawing.Point(6, 19);
            this.gbEachPanel.Name = "gbEachPanel";
            this.gbEachPanel.Size = new System.Drawing.Size(340, 171);
            this.gbEachPanel.TabIndex = 0;
            // 
            // premium5
            // 
            this.premium5.Image = ((System.Drawing.Image)(resources.GetObject("premium5.Image")));
            this.premium5.Location = new System.Drawing.Point(287, 151);
            this.premium5.Name = "premium5";
            this.premium5.Size = new System.Drawing.Size(50, 11);
            this.premium5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium5.TabIndex = 48;
            this.premium5.TabStop = false;
            // 
            // premium4
            // 
            this.premium4.Image = ((System.Drawing.Image)(resources.GetObject("premium4.Image")));
            this.premium4.Location = new System.Drawing.Point(287, 123);
            this.premium4.Name = "premium4";
            this.premium4.Size = new System.Drawing.Size(50, 11);
            this.premium4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium4.TabIndex = 47;
            this.premium4.TabStop = false;
            // 
            // premium3
            // 
            this.premium3.Image = ((System.Drawing.Image)(resources.GetObject("premium3.Image")));
            this.premium3.Location = new System.Drawing.Point(287, 95);
            this.premium3.Name = "premium3";
            this.premium3.Size = new System.Drawing.Size(50, 11);
            this.premium3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium3.TabIndex = 46;
            this.premium3.TabStop = false;
            // 
            // premium2
            // 
            this.premium2.Image = ((System.Drawing.Image)(resources.GetObject("premium2.Image")));
            this.premium2.Location = new System.Drawing.Point(287, 67);
            this.premium2.Name = "premium2";
            this.premium2.Size = new System.Drawing.Size(50, 11);
            this.premium2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium2.TabIndex = 45;
            this.premium2.TabStop = false;
            // 
            // premium1
            // 
            this.premium1.Image = ((System.Drawing.Image)(resources.GetObject("premium1.Image")));
            this.premium1.Location = new System.Drawing.Point(287, 39);
            this.premium1.Name = "premium1";
            this.premium1.Size = new System.Drawing.Size(50, 11);
            this.premium1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium1.TabIndex = 44;
            this.premium1.TabStop = false;
            // 
            // cboTemplatesWatermark1
            // 
            this.cboTemplatesWatermark1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplatesWatermark1.FormattingEnabled = true;
            this.cboTemplatesWatermark1.Location = new System.Drawing.Point(117, 3);
            this.cboTemplatesWatermark1.Name = "cboTemplatesWatermark1";
            this.cboTemplatesWatermark1.Size = new System.Drawing.Size(191, 21);
            this.cboTemplatesWatermark1.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(9, 7);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(88, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Apply Watermark";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(9, 33);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(82, 13);
            this.Label4.TabIndex = 3;
            this.Label4.Text = "Apply Password";
            // 
            // cboTemplatesSecurity1
            // 
            this.cboTemplatesSecurity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplatesSecurity1.FormattingEnabled = true;
            this.cboTemplatesSecurity1.Location = new System.Drawing.Point(117, 30);
            this.cboTemplatesSecurity1.Name = "cboTemplatesSecurity1";
            this.cboTemplatesSecurity1.Size = new System.Drawing.Size(191, 21);
            this.cboTemplatesSecurity1.TabIndex = 4;
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperSize.FormattingEnabled = true;
            this.cboPaperSize.Location = new System.Drawing.Point(560, 154);
            this.cboPaperSize.Name = "cboPaperSize";
            this.cboPaperSize.Size = new System.Drawing.Size(191, 21);
            this.cboPaperSize.TabIndex = 4;
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(493, 157);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(58, 13);
            this.lblPaperSize.TabIndex = 3;
            this.lblPaperSize.Text = "Paper Size";
            // 
            // optOrientationLandscape
            // 
            this.optOrientationLandscape.AutoSize = true;
            this.optOrientationLandscape.Location = new System.Drawing.Point(647, 181);
            this.optOrientationLandscape.Name = "optOrientationLandscape";
            this.optOrientationLandscape.Size = new System.Drawing.Size(78, 17);
            this.optOrientationLandscape.TabIndex = 6;
            this.optOrientationLandscape.TabStop = true;
            this.optOrientationLandscape.Text = "Landscape";
            this.optOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // optOrientationPortrait
            // 
            this.optOrientationPortrait.AutoSize = true;
            this.optOrientationPortrait.Location = new System.Drawing.Point(564, 181);
            this.optOrientationPortrait.Name = "optOrientationPortrait";
            this.optOrientationPortrait.Size = new System.Drawing.Size(58, 17);
            this.optOrientationPortrait.TabIndex = 5;
            this.optOrientationPortrait.TabStop = true;
            this.optOrientationPortrait.Text = "Portrait";
            this.optOrientationPortrait.UseVisualStyleBackColor = true;
            // 
            // gbWatermark
            // 
            this.gbWatermark.Controls.Add(this.premium6);
            this.gbWatermark.Controls.Add(this.gbWatermarkPanel);
            this.gbWatermark.Location = new System.Drawing.Point(437, 56);
            this.gbWatermark.Name = "gbWatermark";
            this.gbWatermark.Size = new System.Drawing.Size(355, 84);
            this.gbWatermark.TabIndex = 2;
            this.gbWatermark.TabStop = false;
            this.gbWatermark.Text = "PDF Security";
            // 
            // premium6
            // 
            this.premium6.Image = ((System.Drawing.Image)(resources.GetObject("premium6.Image")));
            this.premium6.Location = new System.Drawing.Point(90, 0);
            this.premium6.Name = "premium6";
            this.premium6.Size = new System.Drawing.Size(50, 11);
            this.premium6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium6.TabIndex = 44;
            this.premium6.TabStop = false;
            // 
            // gbWatermarkPanel
            // 
            this.gbWatermarkPanel.Controls.Add(this.cbSecurityCustomize);
            this.gbWatermarkPanel.Controls.Add(this.cboTemplatesWatermark1);
            this.gbWatermarkPanel.Controls.Add(this.cbWatermarkCustomize);
            this.gbWatermarkPanel.Controls.Add(this.cboTemplatesSecurity1);
            this.gbWatermarkPanel.Controls.Add(this.Label4);
            this.gbWatermarkPanel.Controls.Add(this.Label1);
            this.gbWatermarkPanel.Location = new System.Drawing.Point(6, 19);
            this.gbWatermarkPanel.Name = "gbWatermarkPanel";
            this.gbWatermarkPanel.Size = new System.Drawing.Size(343, 56);
            this.gbWatermarkPanel.TabIndex = 0;
            // 
            // cbSecurityCustomize
            // 
            this.cbSecurityCustomize.Image = ((System.Drawing.Image)(resources.GetObject("cbSecurityCustomize.Image")));
            this.cbSecurityCustomize.Location = new System.Drawing.Point(314, 30);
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
            this.cbWatermarkCustomize.Location = new System.Drawing.Point(314, 3);
            this.cbWatermarkCustomize.Name = "cbWatermarkCustomize";
            this.cbWatermarkCustomize.Size = new System.Drawing.Size(24, 24);
            this.cbWatermarkCustomize.TabIndex = 2;
            this.cbWatermarkCustomize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbWatermarkCustomize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbWatermarkCustomize.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            this.PictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.PictureBox1.Location = new System.Drawing.Point(2, 269);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(800, 1);
            this.PictureBox1.TabIndex = 36;
            this.PictureBox1.TabStop = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(647, 282);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(142, 35);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // lblPurchase
            // 
            this.lblPurchase.Location = new System.Drawing.Point(16, 343);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(246, 20);
            this.lblPurchase.TabIndex = 11;
            this.lblPurchase.TabStop = true;
            this.lblPurchase.Text = "Enable Premium features today! Buy a License";
            this.lblPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPremium1
            // 
            this.lblPremium1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPremium1.Location = new System.Drawing.Point(69, 326);
            this.lblPremium1.Name = "lblPremium1";
            this.lblPremium1.Size = new System.Drawing.Size(240, 20);
            this.lblPremium1.TabIndex = 10;
            this.lblPremium1.Text = "Paper Size";
            this.lblPremium1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // premium7
            // 
            this.premium7.Image = ((System.Drawing.Image)(resources.GetObject("premium7.Image")));
            this.premium7.Location = new System.Drawing.Point(15, 329);
            this.premium7.Name = "premium7";
            this.premium7.Size = new System.Drawing.Size(50, 11);
            this.premium7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.premium7.TabIndex = 44;
            this.premium7.TabStop = false;
            // 
            // fSaveAsPdfEmail
            // 
            this.AcceptButton = this.cmdConvert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(803, 368);
            this.Controls.Add(this.premium7);
            this.Controls.Add(this.lblPremium1);
            this.Controls.Add(this.lblPurchase);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.optOrientationLandscape);
            this.Controls.Add(this.cmdConvert);
            this.Controls.Add(this.optOrientationPortrait);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.gbWatermark);
            this.Controls.Add(this.gbEach);
            this.Controls.Add(this.cboPaperSize);
            this.Controls.Add(this.lblPaperSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSaveAsPdfEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convert Email to PDF";
            this.gbEach.ResumeLayout(false);
            this.gbEachPanel.ResumeLayout(false);
            this.gbEachPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.premium5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium1)).EndInit();
            this.gbWatermark.ResumeLayout(false);
            this.gbWatermark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.premium6)).EndInit();
            this.gbWatermarkPanel.ResumeLayout(false);
            this.gbWatermarkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.premium7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    internal System.Windows.Forms.RadioButton optExtractAttachment
    {
        get
        {
            return this._optExtractAttachment;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optExtractAttachment = value;
        }
    }

    internal System.Windows.Forms.RadioButton optEmbedAttachment
    {
        get
        {
            return this._optEmbedAttachment;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optEmbedAttachment = value;
        }
    }

    internal System.Windows.Forms.RadioButton optAttachmentToPdf
    {
        get
        {
            return this._optAttachmentToPdf;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optAttachmentToPdf = value;
        }
    }

    internal System.Windows.Forms.RadioButton optCombineEmailAndAttachmentsToOnePdf
    {
        get
        {
            return this._optCombineEmailAndAttachmentsToOnePdf;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optCombineEmailAndAttachmentsToOnePdf = value;
        }
    }

    internal System.Windows.Forms.RadioButton optCombineAttachmentsToOnePdf
    {
        get
        {
            return this._optCombineAttachmentsToOnePdf;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optCombineAttachmentsToOnePdf = value;
        }
    }

    internal System.Windows.Forms.Label Label2
    {
        get
        {
            return this._Label2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label2 = value;
        }
    }

    internal System.Windows.Forms.Button cmdConvert
    {
        get
        {
            return this._cmdConvert;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = this.cmdConvert_Click;
            if (this._cmdConvert is not null)
            {
                this._cmdConvert.Click -= handler;
            }
            this._cmdConvert = value;
            if (this._cmdConvert is not null)
            {
                this._cmdConvert.Click += handler;
            }
        }
    }

    internal System.Windows.Forms.RadioButton optNone
    {
        get
        {
            return this._optNone;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optNone = value;
        }
    }

    internal System.Windows.Forms.Label lblWarning
    {
        get
        {
            return this._lblWarning;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._lblWarning = value;
        }
    }

    internal System.Windows.Forms.GroupBox gbEach
    {
        get
        {
            return this._gbEach;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._gbEach = value;
        }
    }

    internal System.Windows.Forms.ComboBox cboTemplatesWatermark1
    {
        get
        {
            return this._cboTemplatesWatermark1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cboTemplatesWatermark1 = value;
        }
    }

    internal System.Windows.Forms.Label Label1
    {
        get
        {
            return this._Label1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label1 = value;
        }
    }

    internal System.Windows.Forms.Label Label4
    {
        get
        {
            return this._Label4;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label4 = value;
        }
    }

    internal System.Windows.Forms.ComboBox cboTemplatesSecurity1
    {
        get
        {
            return this._cboTemplatesSecurity1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cboTemplatesSecurity1 = value;
        }
    }

    internal System.Windows.Forms.ComboBox cboPaperSize
    {
        get
        {
            return this._cboPaperSize;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cboPaperSize = value;
        }
    }

    internal System.Windows.Forms.Label lblPaperSize
    {
        get
        {
            return this._lblPaperSize;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._lblPaperSize = value;
        }
    }

    internal System.Windows.Forms.RadioButton optOrientationLandscape
    {
        get
        {
            return this._optOrientationLandscape;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optOrientationLandscape = value;
        }
    }

    internal System.Windows.Forms.RadioButton optOrientationPortrait
    {
        get
        {
            return this._optOrientationPortrait;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._optOrientationPortrait = value;
        }
    }

    internal System.Windows.Forms.GroupBox gbWatermark
    {
        get
        {
            return this._gbWatermark;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._gbWatermark = value;
        }
    }

    internal System.Windows.Forms.PictureBox PictureBox1
    {
        get
        {
            return this._PictureBox1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._PictureBox1 = value;
        }
    }

    internal System.Windows.Forms.Button cmdCancel
    {
        get
        {
            return this._cmdCancel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cmdCancel = value;
        }
    }

    internal System.Windows.Forms.Button cbSecurityCustomize
    {
        get
        {
            return this._cbSecurityCustomize;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = cbSecurityCustomize_Click;
            if (this._cbSecurityCustomize is not null)
            {
                this._cbSecurityCustomize.Click -= handler;
            }
            this._cbSecurityCustomize = value;
            if (this._cbSecurityCustomize is not null)
            {
                this._cbSecurityCustomize.Click += handler;
            }
        }
    }

    internal System.Windows.Forms.Button cbWatermarkCustomize
    {
        get
        {
            return this._cbWatermarkCustomize;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = cbWatermarkCustomize_Click;
            if (this._cbWatermarkCustomize is not null)
            {
                this._cbWatermarkCustomize.Click -= handler;
            }
            this._cbWatermarkCustomize = value;
            if (this._cbWatermarkCustomize is not null)
            {
                this._cbWatermarkCustomize.Click += handler;
            }
        }
    }

    internal System.Windows.Forms.LinkLabel lblPurchase
    {
        get
        {
            return this._lblPurchase;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            LinkLabelLinkClickedEventHandler handler = lblPurchase_LinkClicked;
            if (this._lblPurchase is not null)
            {
                this._lblPurchase.LinkClicked -= handler;
            }
            this._lblPurchase = value;
            if (this._lblPurchase is not null)
            {
                this._lblPurchase.LinkClicked += handler;
            }
        }
    }

    internal System.Windows.Forms.Panel gbEachPanel
    {
        get
        {
            return this._gbEachPanel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._gbEachPanel = value;
        }
    }

    internal System.Windows.Forms.Panel gbWatermarkPanel
    {
        get
        {
            return this._gbWatermarkPanel;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._gbWatermarkPanel = value;
        }
    }

    internal System.Windows.Forms.Label lblPremium1
    {
        get
        {
            return this._lblPremium1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._lblPremium1 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium5
    {
        get
        {
            return this._premium5;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium5 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium4
    {
        get
        {
            return this._premium4;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium4 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium3
    {
        get
        {
            return this._premium3;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium3 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium2
    {
        get
        {
            return this._premium2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium2 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium1
    {
        get
        {
            return this._premium1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium1 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium6
    {
        get
        {
            return this._premium6;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium6 = value;
        }
    }

    internal System.Windows.Forms.PictureBox premium7
    {
        get
        {
            return this._premium7;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._premium7 = value;
        }
    }
}
