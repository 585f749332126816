namespace LorsaRix.MsgToPdfHelper
{
    partial class frmSecurity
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
            this.chkOpenPassword = new System.Windows.Forms.CheckBox();
            this.txtOpenPassword = new System.Windows.Forms.TextBox();
            this.chkPermissionsPassword = new System.Windows.Forms.CheckBox();
            this.txtPermissionsPassword = new System.Windows.Forms.TextBox();
            this.chkAllowPrinting = new System.Windows.Forms.CheckBox();
            this.chkAllowCopy = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(150, 20);
            this.lblName.Text = "Profile name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(168, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 20);
            this.txtName.TabIndex = 0;
            // 
            // chkOpenPassword
            // 
            this.chkOpenPassword.Location = new System.Drawing.Point(12, 44);
            this.chkOpenPassword.Name = "chkOpenPassword";
            this.chkOpenPassword.Size = new System.Drawing.Size(150, 20);
            this.chkOpenPassword.TabIndex = 1;
            this.chkOpenPassword.Text = "Password to open:";
            // 
            // txtOpenPassword
            // 
            this.txtOpenPassword.Location = new System.Drawing.Point(168, 44);
            this.txtOpenPassword.Name = "txtOpenPassword";
            this.txtOpenPassword.Size = new System.Drawing.Size(240, 20);
            this.txtOpenPassword.TabIndex = 2;
            this.txtOpenPassword.UseSystemPasswordChar = true;
            // 
            // chkPermissionsPassword
            // 
            this.chkPermissionsPassword.Location = new System.Drawing.Point(12, 72);
            this.chkPermissionsPassword.Name = "chkPermissionsPassword";
            this.chkPermissionsPassword.Size = new System.Drawing.Size(150, 20);
            this.chkPermissionsPassword.TabIndex = 3;
            this.chkPermissionsPassword.Text = "Permissions password:";
            // 
            // txtPermissionsPassword
            // 
            this.txtPermissionsPassword.Location = new System.Drawing.Point(168, 72);
            this.txtPermissionsPassword.Name = "txtPermissionsPassword";
            this.txtPermissionsPassword.Size = new System.Drawing.Size(240, 20);
            this.txtPermissionsPassword.TabIndex = 4;
            this.txtPermissionsPassword.UseSystemPasswordChar = true;
            // 
            // chkAllowPrinting
            // 
            this.chkAllowPrinting.Location = new System.Drawing.Point(168, 100);
            this.chkAllowPrinting.Name = "chkAllowPrinting";
            this.chkAllowPrinting.Size = new System.Drawing.Size(240, 20);
            this.chkAllowPrinting.TabIndex = 5;
            this.chkAllowPrinting.Text = "Allow printing";
            // 
            // chkAllowCopy
            // 
            this.chkAllowCopy.Location = new System.Drawing.Point(168, 124);
            this.chkAllowCopy.Name = "chkAllowCopy";
            this.chkAllowCopy.Size = new System.Drawing.Size(240, 20);
            this.chkAllowCopy.TabIndex = 6;
            this.chkAllowCopy.Text = "Allow copying text and images";
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 152);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(396, 20);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(222, 178);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(90, 27);
            this.cmdSave.TabIndex = 7;
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(318, 178);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 27);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 217);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.chkOpenPassword, this.txtOpenPassword, this.chkPermissionsPassword, this.txtPermissionsPassword, this.chkAllowPrinting, this.chkAllowCopy, this.lblMessage, this.cmdSave, this.cmdCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecurity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security Profile";
            this.Load += new System.EventHandler(this.frmSecurity_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.CheckBox chkOpenPassword;
        internal System.Windows.Forms.TextBox txtOpenPassword;
        internal System.Windows.Forms.CheckBox chkPermissionsPassword;
        internal System.Windows.Forms.TextBox txtPermissionsPassword;
        internal System.Windows.Forms.CheckBox chkAllowPrinting;
        internal System.Windows.Forms.CheckBox chkAllowCopy;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.Button cmdSave;
        internal System.Windows.Forms.Button cmdCancel;
    }
}
