namespace LorsaRix.Common.Gui
{
    partial class frmAbout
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.lblInfoMail = new System.Windows.Forms.Label();
            this.lblSupportMail = new System.Windows.Forms.Label();
            this.lblAdditionalInfo = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblProduct.Location = new System.Drawing.Point(12, 9);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(360, 28);
            this.lblProduct.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(12, 42);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(360, 20);
            this.lblCaption.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(12, 66);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(360, 20);
            this.lblCompany.TabIndex = 2;
            // 
            // lblWebSite
            // 
            this.lblWebSite.Location = new System.Drawing.Point(12, 90);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(360, 20);
            this.lblWebSite.TabIndex = 3;
            // 
            // lblInfoMail
            // 
            this.lblInfoMail.Location = new System.Drawing.Point(12, 114);
            this.lblInfoMail.Name = "lblInfoMail";
            this.lblInfoMail.Size = new System.Drawing.Size(360, 20);
            this.lblInfoMail.TabIndex = 4;
            // 
            // lblSupportMail
            // 
            this.lblSupportMail.Location = new System.Drawing.Point(12, 138);
            this.lblSupportMail.Name = "lblSupportMail";
            this.lblSupportMail.Size = new System.Drawing.Size(360, 20);
            this.lblSupportMail.TabIndex = 5;
            // 
            // lblAdditionalInfo
            // 
            this.lblAdditionalInfo.Location = new System.Drawing.Point(12, 162);
            this.lblAdditionalInfo.Name = "lblAdditionalInfo";
            this.lblAdditionalInfo.Size = new System.Drawing.Size(360, 20);
            this.lblAdditionalInfo.TabIndex = 6;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(266, 192);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(106, 27);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 231);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblWebSite);
            this.Controls.Add(this.lblInfoMail);
            this.Controls.Add(this.lblSupportMail);
            this.Controls.Add(this.lblAdditionalInfo);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblProduct;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.Label lblCompany;
        internal System.Windows.Forms.Label lblWebSite;
        internal System.Windows.Forms.Label lblInfoMail;
        internal System.Windows.Forms.Label lblSupportMail;
        internal System.Windows.Forms.Label lblAdditionalInfo;
        internal System.Windows.Forms.Button cmdOK;
    }
}
