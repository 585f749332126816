using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using LorsaRix.PdfMerger.My;
using LorsaRix.PdfMergerHelper;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;

namespace LorsaRix.PdfMerger
{
    public partial class fSaveFilesAsPdf : Form
    {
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

        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fSaveFilesAsPdf));
            Label2 = new System.Windows.Forms.Label();
            lblDestinationFileFolder = new System.Windows.Forms.Label();
            tbDestinationFolder = new System.Windows.Forms.TextBox();
            cmdBrowse = new System.Windows.Forms.Button();
            cmdConvert = new System.Windows.Forms.Button();
            lblWarning = new System.Windows.Forms.Label();
            FBD = new System.Windows.Forms.FolderBrowserDialog();
            cboTemplatesWatermark1 = new System.Windows.Forms.ComboBox();
            Label1 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            cboTemplatesSecurity1 = new System.Windows.Forms.ComboBox();
            cboPaperSize = new System.Windows.Forms.ComboBox();
            lblPaperSize = new System.Windows.Forms.Label();
            optOrientationLandscape = new System.Windows.Forms.RadioButton();
            optOrientationPortrait = new System.Windows.Forms.RadioButton();
            gbWatermark = new System.Windows.Forms.GroupBox();
            gbWatermarkPanel = new System.Windows.Forms.Panel();
            cbSecurityCustomize = new System.Windows.Forms.Button();
            cbWatermarkCustomize = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Panel1 = new System.Windows.Forms.Panel();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            gbWatermark.SuspendLayout();
            gbWatermarkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // Label2
            // 
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            Label2.Location = new System.Drawing.Point(67, 9);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(653, 74);
            Label2.TabIndex = 0;
            Label2.Text = "You have chosen to merge files to one PDF file";
            // 
            // lblDestinationFileFolder
            // 
            lblDestinationFileFolder.AutoSize = true;
            lblDestinationFileFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblDestinationFileFolder.Location = new System.Drawing.Point(71, 83);
            lblDestinationFileFolder.Name = "lblDestinationFileFolder";
            lblDestinationFileFolder.Size = new System.Drawing.Size(180, 18);
            lblDestinationFileFolder.TabIndex = 1;
            lblDestinationFileFolder.Text = "Save in Destination Folder";
            // 
            // tbDestinationFolder
            // 
            tbDestinationFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            tbDestinationFolder.Location = new System.Drawing.Point(74, 108);
            tbDestinationFolder.Name = "tbDestinationFolder";
            tbDestinationFolder.Size = new System.Drawing.Size(505, 23);
            tbDestinationFolder.TabIndex = 2;
            // 
            // cmdBrowse
            // 
            cmdBrowse.Image = (System.Drawing.Image)resources.GetObject("cmdBrowse.Image");
            cmdBrowse.Location = new System.Drawing.Point(585, 104);
            cmdBrowse.Name = "cmdBrowse";
            cmdBrowse.Size = new System.Drawing.Size(128, 30);
            cmdBrowse.TabIndex = 3;
            cmdBrowse.Text = "Browse...";
            cmdBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdBrowse.UseVisualStyleBackColor = true;
            // 
            // cmdConvert
            // 
            cmdConvert.Image = (System.Drawing.Image)resources.GetObject("cmdConvert.Image");
            cmdConvert.Location = new System.Drawing.Point(423, 282);
            cmdConvert.Name = "cmdConvert";
            cmdConvert.Size = new System.Drawing.Size(142, 35);
            cmdConvert.TabIndex = 7;
            cmdConvert.Text = "Convert";
            cmdConvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cmdConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cmdConvert.UseVisualStyleBackColor = true;
            // 
            // lblWarning
            // 
            lblWarning.ForeColor = System.Drawing.Color.Red;
            lblWarning.Location = new System.Drawing.Point(15, 273);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(402, 44);
            lblWarning.TabIndex = 6;
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTemplatesWatermark1
            // 
            cboTemplatesWatermark1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboTemplatesWatermark1.FormattingEnabled = true;
            cboTemplatesWatermark1.Location = new System.Drawing.Point(113, 3);
            cboTemplatesWatermark1.Name = "cboTemplatesWatermark1";
            cboTemplatesWatermark1.Size = new System.Drawing.Size(183, 21);
            cboTemplatesWatermark1.TabIndex = 1;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(5, 7);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(88, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Apply Watermark";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(5, 33);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(82, 13);
            Label4.TabIndex = 3;
            Label4.Text = "Apply Password";
            // 
            // cboTemplatesSecurity1
            // 
            cboTemplatesSecurity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboTemplatesSecurity1.FormattingEnabled = true;
            cboTemplatesSecurity1.Location = new System.Drawing.Point(113, 30);
            cboTemplatesSecurity1.Name = "cboTemplatesSecurity1";
            cboTemplatesSecurity1.Size = new System.Drawing.Size(182, 21);
            cboTemplatesSecurity1.TabIndex = 4;
            // 
            // cboPaperSize
            // 
            cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPaperSize.FormattingEnabled = true;
            cboPaperSize.Location = new System.Drawing.Point(69, 13);
            cboPaperSize.Name = "cboPaperSize";
            cboPaperSize.Size = new System.Drawing.Size(214, 21);
            cboPaperSize.TabIndex = 1;
            // 
            // lblPaperSize
            // 
            lblPaperSize.AutoSize = true;
            lblPaperSize.Location = new System.Drawing.Point(5, 16);
            lblPaperSize.Name = "lblPaperSize";
            lblPaperSize.Size = new System.Drawing.Size(58, 13);
            lblPaperSize.TabIndex = 0;
            lblPaperSize.Text = "Paper Size";
            // 
            // optOrientationLandscape
            // 
            optOrientationLandscape.AutoSize = true;
            optOrientationLandscape.Location = new System.Drawing.Point(176, 45);
            optOrientationLandscape.Name = "optOrientationLandscape";
            optOrientationLandscape.Size = new System.Drawing.Size(78, 17);
            optOrientationLandscape.TabIndex = 3;
            optOrientationLandscape.TabStop = true;
            optOrientationLandscape.Text = "Landscape";
            optOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // optOrientationPortrait
            // 
            optOrientationPortrait.AutoSize = true;
            optOrientationPortrait.Location = new System.Drawing.Point(85, 45);
            optOrientationPortrait.Name = "optOrientationPortrait";
            optOrientationPortrait.Size = new System.Drawing.Size(58, 17);
            optOrientationPortrait.TabIndex = 2;
            optOrientationPortrait.TabStop = true;
            optOrientationPortrait.Text = "Portrait";
            optOrientationPortrait.UseVisualStyleBackColor = true;
            // 
            // gbWatermark
            // 
            gbWatermark.Controls.Add(gbWatermarkPanel);
            gbWatermark.Location = new System.Drawing.Point(74, 146);
            gbWatermark.Name = "gbWatermark";
            gbWatermark.Size = new System.Drawing.Size(341, 86);
            gbWatermark.TabIndex = 5;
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
            gbWatermarkPanel.Location = new System.Drawing.Point(6, 19);
            gbWatermarkPanel.Name = "gbWatermarkPanel";
            gbWatermarkPanel.Size = new System.Drawing.Size(329, 60);
            gbWatermarkPanel.TabIndex = 0;
            // 
            // cbSecurityCustomize
            // 
            cbSecurityCustomize.Image = (System.Drawing.Image)resources.GetObject("cbSecurityCustomize.Image");
            cbSecurityCustomize.Location = new System.Drawing.Point(302, 29);
            cbSecurityCustomize.Name = "cbSecurityCustomize";
            cbSecurityCustomize.Size = new System.Drawing.Size(24, 24);
            cbSecurityCustomize.TabIndex = 5;
            cbSecurityCustomize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbSecurityCustomize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cbSecurityCustomize.UseVisualStyleBackColor = true;
            // 
            // cbWatermarkCustomize
            // 
            cbWatermarkCustomize.Image = (System.Drawing.Image)resources.GetObject("cbWatermarkCustomize.Image");
            cbWatermarkCustomize.Location = new System.Drawing.Point(302, 3);
            cbWatermarkCustomize.Name = "cbWatermarkCustomize";
            cbWatermarkCustomize.Size = new System.Drawing.Size(24, 24);
            cbWatermarkCustomize.TabIndex = 2;
            cbWatermarkCustomize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbWatermarkCustomize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            cbWatermarkCustomize.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdCancel.Location = new System.Drawing.Point(571, 282);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(142, 35);
            cmdCancel.TabIndex = 8;
            cmdCancel.Text = "&Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = System.Drawing.Color.Silver;
            PictureBox1.Location = new System.Drawing.Point(5, 259);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(770, 1);
            PictureBox1.TabIndex = 41;
            PictureBox1.TabStop = false;
            // 
            // Panel1
            // 
            Panel1.Controls.Add(optOrientationPortrait);
            Panel1.Controls.Add(lblPaperSize);
            Panel1.Controls.Add(cboPaperSize);
            Panel1.Controls.Add(optOrientationLandscape);
            Panel1.Location = new System.Drawing.Point(430, 145);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(290, 80);
            Panel1.TabIndex = 4;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            OpenFileDialog1.Multiselect = true;
            // 
            // fSaveFilesAsPdf
            // 
            AcceptButton = cmdConvert;
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            CancelButton = cmdCancel;
            ClientSize = new System.Drawing.Size(726, 380);
            Controls.Add(lblDestinationFileFolder);
            Controls.Add(Panel1);
            Controls.Add(cmdCancel);
            Controls.Add(PictureBox1);
            Controls.Add(lblWarning);
            Controls.Add(cmdConvert);
            Controls.Add(Label2);
            Controls.Add(gbWatermark);
            Controls.Add(cmdBrowse);
            Controls.Add(tbDestinationFolder);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "fSaveFilesAsPdf";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Merge files into one PDF";
            gbWatermark.ResumeLayout(false);
            gbWatermarkPanel.ResumeLayout(false);
            gbWatermarkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label Label2;

        internal System.Windows.Forms.Label lblDestinationFileFolder;

        internal System.Windows.Forms.TextBox tbDestinationFolder;

        internal System.Windows.Forms.FolderBrowserDialog FBD;

        internal System.Windows.Forms.Label lblWarning;

        internal ComboBox cboTemplatesWatermark1;
        internal Label Label1;
        internal Label Label4;
        internal ComboBox cboTemplatesSecurity1;
        internal ComboBox cboPaperSize;
        internal Label lblPaperSize;
        internal RadioButton optOrientationLandscape;
        internal RadioButton optOrientationPortrait;
        internal GroupBox gbWatermark;
        internal Button cmdCancel;
        internal PictureBox PictureBox1;
        internal Panel gbWatermarkPanel;
        internal Panel Panel1;
        internal OpenFileDialog OpenFileDialog1;
        internal SaveFileDialog SaveFileDialog1;
    }
}
