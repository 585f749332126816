namespace LorsaRix.OLAP.Helper
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmUpdates : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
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

        [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [field: global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdNo")]
        internal System.Windows.Forms.Button cmdNo { get; set; }

        [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [field: global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdYes")]
        internal System.Windows.Forms.Button cmdYes { get; set; }

        [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [field: global::System.Runtime.CompilerServices.AccessedThroughProperty("wb")]
        public System.Windows.Forms.WebBrowser wb { get; set; }

        [field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [field: global::System.Runtime.CompilerServices.AccessedThroughProperty("lblProceed")]
        public System.Windows.Forms.Label lblProceed { get; set; }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdates));
            this.wb = new System.Windows.Forms.WebBrowser();
            this.cmdNo = new System.Windows.Forms.Button();
            this.cmdNo.Click += new System.EventHandler(cmdNo_Click);
            this.cmdYes = new System.Windows.Forms.Button();
            this.cmdYes.Click += new System.EventHandler(cmdYes_Click);
            this.lblProceed = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.Location = new System.Drawing.Point(12, 103);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(623, 239);
            this.wb.TabIndex = 0;
            // 
            // cmdNo
            // 
            this.cmdNo.Image = (System.Drawing.Image)resources.GetObject("cmdNo.Image");
            this.cmdNo.Location = new System.Drawing.Point(528, 60);
            this.cmdNo.Name = "cmdNo";
            this.cmdNo.Size = new System.Drawing.Size(107, 28);
            this.cmdNo.TabIndex = 2;
            this.cmdNo.Text = "No";
            this.cmdNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdNo.UseVisualStyleBackColor = true;
            // 
            // cmdYes
            // 
            this.cmdYes.Image = (System.Drawing.Image)resources.GetObject("cmdYes.Image");
            this.cmdYes.Location = new System.Drawing.Point(415, 60);
            this.cmdYes.Name = "cmdYes";
            this.cmdYes.Size = new System.Drawing.Size(107, 28);
            this.cmdYes.TabIndex = 3;
            this.cmdYes.Text = "Yes";
            this.cmdYes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdYes.UseVisualStyleBackColor = true;
            // 
            // lblProceed
            // 
            this.lblProceed.Location = new System.Drawing.Point(9, 9);
            this.lblProceed.Name = "lblProceed";
            this.lblProceed.Size = new System.Drawing.Size(624, 48);
            this.lblProceed.TabIndex = 4;
            this.lblProceed.Text = "A new version of Issue Tracker Addin is available ([DATE])! Would you like to dow" +
    "nload and upgrade to this new version? [LF] NOTE: Shutdown Outlook before runnin" +
    "g the upgrade!";
            this.lblProceed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 354);
            this.Controls.Add(this.lblProceed);
            this.Controls.Add(this.cmdYes);
            this.Controls.Add(this.cmdNo);
            this.Controls.Add(this.wb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Version Available";
            this.ResumeLayout(false);
        }
    }
}
