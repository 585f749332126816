namespace LorsaRix.Common.Gui
{
    partial class frmNag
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmdEnterKey = new System.Windows.Forms.Button();
            this.cmdBuy = new System.Windows.Forms.Button();
            this.cmdContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(420, 28);
            this.lblTitle.TabIndex = 0;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 45);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(420, 60);
            this.lblMessage.TabIndex = 1;
            // 
            // cmdEnterKey
            // 
            this.cmdEnterKey.Location = new System.Drawing.Point(12, 115);
            this.cmdEnterKey.Name = "cmdEnterKey";
            this.cmdEnterKey.Size = new System.Drawing.Size(136, 27);
            this.cmdEnterKey.TabIndex = 2;
            this.cmdEnterKey.Text = "Enter License Key";
            this.cmdEnterKey.UseVisualStyleBackColor = true;
            this.cmdEnterKey.Click += new System.EventHandler(this.cmdEnterKey_Click);
            // 
            // cmdBuy
            // 
            this.cmdBuy.Location = new System.Drawing.Point(154, 115);
            this.cmdBuy.Name = "cmdBuy";
            this.cmdBuy.Size = new System.Drawing.Size(136, 27);
            this.cmdBuy.TabIndex = 3;
            this.cmdBuy.Text = "Buy Now";
            this.cmdBuy.UseVisualStyleBackColor = true;
            this.cmdBuy.Click += new System.EventHandler(this.cmdBuy_Click);
            // 
            // cmdContinue
            // 
            this.cmdContinue.Location = new System.Drawing.Point(296, 115);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(136, 27);
            this.cmdContinue.TabIndex = 4;
            this.cmdContinue.Text = "Continue";
            this.cmdContinue.UseVisualStyleBackColor = true;
            this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
            // 
            // frmNag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 154);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmdEnterKey);
            this.Controls.Add(this.cmdBuy);
            this.Controls.Add(this.cmdContinue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label lblMessage;
        internal System.Windows.Forms.Button cmdEnterKey;
        internal System.Windows.Forms.Button cmdBuy;
        internal System.Windows.Forms.Button cmdContinue;
    }
}
