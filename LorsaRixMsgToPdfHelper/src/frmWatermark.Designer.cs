namespace LorsaRix.MsgToPdfHelper
{
    partial class frmWatermark
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.optText = new System.Windows.Forms.RadioButton();
            this.txtText = new System.Windows.Forms.TextBox();
            this.optImage = new System.Windows.Forms.RadioButton();
            this.txtImagePath = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.nudFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.nudOpacity = new System.Windows.Forms.NumericUpDown();
            this.lblRotation = new System.Windows.Forms.Label();
            this.nudRotation = new System.Windows.Forms.NumericUpDown();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(90, 20);
            this.lblName.Text = "Profile name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 0;
            // 
            // optText
            // 
            this.optText.Location = new System.Drawing.Point(12, 44);
            this.optText.Name = "optText";
            this.optText.Size = new System.Drawing.Size(90, 20);
            this.optText.TabIndex = 1;
            this.optText.Text = "Text";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(108, 44);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(300, 60);
            this.txtText.TabIndex = 2;
            // 
            // optImage
            // 
            this.optImage.Location = new System.Drawing.Point(12, 114);
            this.optImage.Name = "optImage";
            this.optImage.Size = new System.Drawing.Size(90, 20);
            this.optImage.TabIndex = 3;
            this.optImage.Text = "Image";
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(108, 114);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Size = new System.Drawing.Size(264, 20);
            this.txtImagePath.TabIndex = 4;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(378, 112);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(30, 23);
            this.cmdBrowse.TabIndex = 5;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // lblFontSize, nudFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(12, 148);
            this.lblFontSize.Size = new System.Drawing.Size(90, 20);
            this.lblFontSize.Text = "Font size:";
            this.nudFontSize.Location = new System.Drawing.Point(108, 146);
            this.nudFontSize.Maximum = 200;
            this.nudFontSize.Minimum = 6;
            this.nudFontSize.Name = "nudFontSize";
            this.nudFontSize.Size = new System.Drawing.Size(60, 20);
            this.nudFontSize.TabIndex = 6;
            this.nudFontSize.Value = 48;
            // 
            // lblOpacity, nudOpacity
            // 
            this.lblOpacity.Location = new System.Drawing.Point(12, 176);
            this.lblOpacity.Size = new System.Drawing.Size(90, 20);
            this.lblOpacity.Text = "Opacity (%):";
            this.nudOpacity.Location = new System.Drawing.Point(108, 174);
            this.nudOpacity.Minimum = 1;
            this.nudOpacity.Name = "nudOpacity";
            this.nudOpacity.Size = new System.Drawing.Size(60, 20);
            this.nudOpacity.TabIndex = 7;
            this.nudOpacity.Value = 30;
            // 
            // lblRotation, nudRotation
            // 
            this.lblRotation.Location = new System.Drawing.Point(12, 204);
            this.lblRotation.Size = new System.Drawing.Size(90, 20);
            this.lblRotation.Text = "Angle:";
            this.nudRotation.Location = new System.Drawing.Point(108, 202);
            this.nudRotation.Maximum = 360;
            this.nudRotation.Name = "nudRotation";
            this.nudRotation.Size = new System.Drawing.Size(60, 20);
            this.nudRotation.TabIndex = 8;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 232);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(396, 20);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(222, 258);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(90, 27);
            this.cmdSave.TabIndex = 9;
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(318, 258);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 27);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmWatermark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 297);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.optText, this.txtText, this.optImage, this.txtImagePath, this.cmdBrowse, this.lblFontSize, this.nudFontSize, this.lblOpacity, this.nudOpacity, this.lblRotation, this.nudRotation, this.lblMessage, this.cmdSave, this.cmdCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWatermark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Watermark Profile";
            this.Load += new System.EventHandler(this.frmWatermark_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.RadioButton optText;
        internal System.Windows.Forms.TextBox txtText;
        internal System.Windows.Forms.RadioButton optImage;
        internal System.Windows.Forms.TextBox txtImagePath;
        internal System.Windows.Forms.Button cmdBrowse;
        internal System.Windows.Forms.Label lblFontSize;
        internal System.Windows.Forms.NumericUpDown nudFontSize;
        internal System.Windows.Forms.Label lblOpacity;
        internal System.Windows.Forms.NumericUpDown nudOpacity;
        internal System.Windows.Forms.Label lblRotation;
        internal System.Windows.Forms.NumericUpDown nudRotation;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.Button cmdSave;
        internal System.Windows.Forms.Button cmdCancel;
    }
}
