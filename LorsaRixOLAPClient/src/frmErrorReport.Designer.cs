using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Client
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmErrorReport : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::LorsaRix.OLAP.Client.frmErrorReport));
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            _cmdOpenEmail = new System.Windows.Forms.Button();
            _cmdOpenEmail.Click += new System.EventHandler(cmdOpenEmail_Click);
            _cmdCancel = new System.Windows.Forms.Button();
            _cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
            Label3 = new System.Windows.Forms.Label();
            cmdViewReport = new System.Windows.Forms.Button();
            LinkLabel1 = new System.Windows.Forms.LinkLabel();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            txtReport = new System.Windows.Forms.TextBox();
            lblBuild = new System.Windows.Forms.Label();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            Label1.Location = new System.Drawing.Point(7, 9);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(295, 29);
            Label1.TabIndex = 0;
            Label1.Text = "LorsaRix OLAP";
            // 
            // Label2
            // 
            Label2.Location = new System.Drawing.Point(11, 40);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(460, 38);
            Label2.TabIndex = 1;
            Label2.Text = "An unknown exception has occured. A report on the exception has been generated. It is highly recommended that you send this report to us to help diagnose the exception.";
            // 
            // cmdOpenEmail
            // 
            _cmdOpenEmail.Location = new System.Drawing.Point(14, 76);
            _cmdOpenEmail.Name = "cmdOpenEmail";
            _cmdOpenEmail.Size = new System.Drawing.Size(106, 26);
            _cmdOpenEmail.TabIndex = 3;
            _cmdOpenEmail.Text = "Open Email";
            _cmdOpenEmail.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            _cmdCancel.Location = new System.Drawing.Point(126, 76);
            _cmdCancel.Name = "cmdCancel";
            _cmdCancel.Size = new System.Drawing.Size(114, 26);
            _cmdCancel.TabIndex = 4;
            _cmdCancel.Text = "Cancel";
            _cmdCancel.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            Label3.Location = new System.Drawing.Point(11, 117);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(460, 52);
            Label3.TabIndex = 5;
            Label3.Text = resources.GetString("Label3.Text");
            // 
            // cmdViewReport
            // 
            cmdViewReport.Location = new System.Drawing.Point(357, 145);
            cmdViewReport.Name = "cmdViewReport";
            cmdViewReport.Size = new System.Drawing.Size(114, 24);
            cmdViewReport.TabIndex = 6;
            cmdViewReport.Text = "View Report";
            cmdViewReport.UseVisualStyleBackColor = true;
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Location = new System.Drawing.Point(11, 169);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new System.Drawing.Size(267, 13);
            LinkLabel1.TabIndex = 8;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "Click here to learn more about our error reporting policy,";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(txtReport);
            GroupBox1.Location = new System.Drawing.Point(12, 195);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(479, 218);
            GroupBox1.TabIndex = 9;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Report Detail";
            // 
            // txtReport
            // 
            txtReport.Location = new System.Drawing.Point(6, 13);
            txtReport.Multiline = true;
            txtReport.Name = "txtReport";
            txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtReport.Size = new System.Drawing.Size(467, 199);
            txtReport.TabIndex = 0;
            // 
            // lblBuild
            // 
            lblBuild.Location = new System.Drawing.Point(348, 8);
            lblBuild.Name = "lblBuild";
            lblBuild.Size = new System.Drawing.Size(142, 16);
            lblBuild.TabIndex = 10;
            lblBuild.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmErrorReport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(498, 424);
            Controls.Add(lblBuild);
            Controls.Add(GroupBox1);
            Controls.Add(LinkLabel1);
            Controls.Add(cmdViewReport);
            Controls.Add(Label3);
            Controls.Add(_cmdCancel);
            Controls.Add(_cmdOpenEmail);
            Controls.Add(Label2);
            Controls.Add(Label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "frmErrorReport";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Unknown Exception";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Button _cmdOpenEmail;

        internal System.Windows.Forms.Button cmdOpenEmail
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _cmdOpenEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                EventHandler eventHandler = new EventHandler(cmdOpenEmail_Click);
                if (_cmdOpenEmail != null)
                {
                    _cmdOpenEmail.Click -= eventHandler;
                }

                _cmdOpenEmail = value;
                if (_cmdOpenEmail != null)
                {
                    _cmdOpenEmail.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _cmdCancel;

        internal System.Windows.Forms.Button cmdCancel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _cmdCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                EventHandler eventHandler = new EventHandler(cmdCancel_Click);
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click -= eventHandler;
                }

                _cmdCancel = value;
                if (_cmdCancel != null)
                {
                    _cmdCancel.Click += eventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button cmdViewReport;
        internal System.Windows.Forms.LinkLabel LinkLabel1;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txtReport;
        internal System.Windows.Forms.Label lblBuild;
    }
}
