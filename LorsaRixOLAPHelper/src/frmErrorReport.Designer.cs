using System;
using System.Text;

using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Helper
{
    [DesignerGenerated()]
    public class frmErrorReport : Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]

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

        //Required by the Windows Form Designer

        private IContainer components;

        public frmErrorReport()
        {
            Load += frmErrorReport_Load;
            InitializeComponent();
        }


        private Label _lblTitle;

        public Label lblTitle
        {
            get { return _lblTitle; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblTitle = value; }
        }

        private Label _Label2;

        internal Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        private Button _cmdCancel;

        internal Button cmdCancel
        {
            get { return _cmdCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = cmdCancel_Click;
                Button obj = _cmdCancel;
                if (obj != null)
                {
                    obj.Click -= EventHandler;
                }
                _cmdCancel = value;
                obj = _cmdCancel;
                if (obj != null)
                {
                    obj.Click += EventHandler;
                }
            }
        }

        private Label _Label3;

        internal Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        private LinkLabel _LinkLabel1;

        internal LinkLabel LinkLabel1
        {
            get { return _LinkLabel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _LinkLabel1 = value; }
        }

        private GroupBox _GroupBox1;

        internal GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }

        private TextBox _txtReport;

        public TextBox txtReport
        {
            get { return _txtReport; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtReport = value; }
        }

        private Label _lblBuild;

        public Label lblBuild
        {
            get { return _lblBuild; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblBuild = value; }
        }

        private Button _cmdSendNow;

        internal Button cmdSendNow
        {
            get { return _cmdSendNow; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = cmdSendNow_Click;
                Button obj = _cmdSendNow;
                if (obj != null)
                {
                    obj.Click -= EventHandler;
                }
                _cmdSendNow = value;
                obj = _cmdSendNow;
                if (obj != null)
                {
                    obj.Click += EventHandler;
                }
            }
        }
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorReport));
            this.lblTitle = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.lblBuild = new System.Windows.Forms.Label();
            this.cmdSendNow = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(7, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(311, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "LorsaRix OLAP Manager";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(11, 40);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(460, 38);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "An unknown exception has occured. A report on the exception has been generated. I" +
    "t is highly recommended that you send this report to us to help diagnose the exc" +
    "eption.";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(126, 76);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(114, 26);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(11, 117);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(460, 52);
            this.Label3.TabIndex = 5;
            this.Label3.Text = resources.GetString("Label3.Text");
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Location = new System.Drawing.Point(11, 169);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(267, 13);
            this.LinkLabel1.TabIndex = 8;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "Click here to learn more about our error reporting policy,";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.txtReport);
            this.GroupBox1.Location = new System.Drawing.Point(12, 195);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(479, 240);
            this.GroupBox1.TabIndex = 9;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Report Detail";
            // 
            // txtReport
            // 
            this.txtReport.Location = new System.Drawing.Point(6, 13);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReport.Size = new System.Drawing.Size(467, 221);
            this.txtReport.TabIndex = 0;
            // 
            // lblBuild
            // 
            this.lblBuild.Location = new System.Drawing.Point(347, 87);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(124, 15);
            this.lblBuild.TabIndex = 10;
            this.lblBuild.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdSendNow
            // 
            this.cmdSendNow.Location = new System.Drawing.Point(0, 76);
            this.cmdSendNow.Name = "cmdSendNow";
            this.cmdSendNow.Size = new System.Drawing.Size(120, 26);
            this.cmdSendNow.TabIndex = 12;
            this.cmdSendNow.Text = "Send Now";
            this.cmdSendNow.UseVisualStyleBackColor = true;
            // 
            // frmErrorReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 443);
            this.Controls.Add(this.cmdSendNow);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmErrorReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unknown Exception";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdOpenEmail_Click(object sender, EventArgs e)
        {
            this.Close();
            modErrorHandling.subOpenEmail(txtReport.Text);
        }

        private void frmErrorReport_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "LorsaRix OLAP";
        }

        private void cmdSendNow_Click(object sender, EventArgs e)
        {
            this.Close();
            modErrorHandling.subOpenEmail(txtReport.Text);
        }
    }
}
