using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAzureLogin : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAzureLogin));
            picDBConnectionAzure = new Panel();
            cbChooseDBFromAzureServer = new Button();
            cbChooseDBFromAzureServer.Click += new EventHandler(cbChooseDBFromAzureServer_Click);
            Label5 = new Label();
            cmdTestAzure = new Button();
            cmdTestAzure.Click += new EventHandler(cmdTestAzure_Click);
            txtPasswordAzure = new TextBox();
            lblPasswordAzure = new Label();
            txtUserNameAzure = new TextBox();
            lblUserNameAzure = new Label();
            txtDatabaseAzure = new TextBox();
            lblDatabaseAzure = new Label();
            txtServerAzure = new TextBox();
            lblServerAzure = new Label();
            pb = new AMTWebEditNET.ProgBarPlus();
            lblWhichDB = new Label();
            lblStatus = new Label();
            labelDBStatus = new Label();
            cmdCancel = new Button();
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            cmdConnect = new Button();
            cmdConnect.Click += new EventHandler(cmdConnect_Click);
            Label1 = new Label();
            picDBConnectionAzure.SuspendLayout();
            this.SuspendLayout();
            // 
            // picDBConnectionAzure
            // 
            picDBConnectionAzure.Controls.Add(cbChooseDBFromAzureServer);
            picDBConnectionAzure.Controls.Add(Label5);
            picDBConnectionAzure.Controls.Add(cmdTestAzure);
            picDBConnectionAzure.Controls.Add(txtPasswordAzure);
            picDBConnectionAzure.Controls.Add(lblPasswordAzure);
            picDBConnectionAzure.Controls.Add(txtUserNameAzure);
            picDBConnectionAzure.Controls.Add(lblUserNameAzure);
            picDBConnectionAzure.Controls.Add(txtDatabaseAzure);
            picDBConnectionAzure.Controls.Add(lblDatabaseAzure);
            picDBConnectionAzure.Controls.Add(txtServerAzure);
            picDBConnectionAzure.Controls.Add(lblServerAzure);
            picDBConnectionAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            picDBConnectionAzure.Location = new System.Drawing.Point(0, 41);
            picDBConnectionAzure.Name = "picDBConnectionAzure";
            picDBConnectionAzure.Size = new System.Drawing.Size(566, 109);
            picDBConnectionAzure.TabIndex = 6;
            // 
            // cbChooseDBFromAzureServer
            // 
            cbChooseDBFromAzureServer.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cbChooseDBFromAzureServer.Image = (System.Drawing.Image)resources.GetObject("cbChooseDBFromAzureServer.Image");
            cbChooseDBFromAzureServer.Location = new System.Drawing.Point(439, 28);
            cbChooseDBFromAzureServer.Name = "cbChooseDBFromAzureServer";
            cbChooseDBFromAzureServer.Size = new System.Drawing.Size(122, 24);
            cbChooseDBFromAzureServer.TabIndex = 13;
            cbChooseDBFromAzureServer.Text = "Choose...";
            cbChooseDBFromAzureServer.TextAlign = ContentAlignment.MiddleRight;
            cbChooseDBFromAzureServer.TextImageRelation = TextImageRelation.ImageBeforeText;
            cbChooseDBFromAzureServer.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label5.Location = new System.Drawing.Point(295, 3);
            Label5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(138, 20);
            Label5.TabIndex = 2;
            Label5.Text = ".database.windows.net";
            Label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmdTestAzure
            // 
            cmdTestAzure.Image = (System.Drawing.Image)resources.GetObject("cmdTestAzure.Image");
            cmdTestAzure.Location = new System.Drawing.Point(439, 1);
            cmdTestAzure.Name = "cmdTestAzure";
            cmdTestAzure.Size = new System.Drawing.Size(122, 24);
            cmdTestAzure.TabIndex = 10;
            cmdTestAzure.Text = "Test";
            cmdTestAzure.TextAlign = ContentAlignment.MiddleRight;
            cmdTestAzure.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdTestAzure.UseVisualStyleBackColor = true;
            // 
            // txtPasswordAzure
            // 
            txtPasswordAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtPasswordAzure.Location = new System.Drawing.Point(180, 81);
            txtPasswordAzure.Name = "txtPasswordAzure";
            txtPasswordAzure.PasswordChar = Conversions.ToChar("*");
            txtPasswordAzure.Size = new System.Drawing.Size(253, 21);
            txtPasswordAzure.TabIndex = 9;
            // 
            // lblPasswordAzure
            // 
            lblPasswordAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblPasswordAzure.Location = new System.Drawing.Point(15, 80);
            lblPasswordAzure.Name = "lblPasswordAzure";
            lblPasswordAzure.Size = new System.Drawing.Size(159, 20);
            lblPasswordAzure.TabIndex = 8;
            lblPasswordAzure.Text = "Password";
            lblPasswordAzure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserNameAzure
            // 
            txtUserNameAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtUserNameAzure.Location = new System.Drawing.Point(180, 55);
            txtUserNameAzure.Name = "txtUserNameAzure";
            txtUserNameAzure.Size = new System.Drawing.Size(253, 21);
            txtUserNameAzure.TabIndex = 7;
            // 
            // lblUserNameAzure
            // 
            lblUserNameAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblUserNameAzure.Location = new System.Drawing.Point(15, 54);
            lblUserNameAzure.Name = "lblUserNameAzure";
            lblUserNameAzure.Size = new System.Drawing.Size(159, 20);
            lblUserNameAzure.TabIndex = 6;
            lblUserNameAzure.Text = "User ID";
            lblUserNameAzure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDatabaseAzure
            // 
            txtDatabaseAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDatabaseAzure.Location = new System.Drawing.Point(180, 29);
            txtDatabaseAzure.Name = "txtDatabaseAzure";
            txtDatabaseAzure.Size = new System.Drawing.Size(253, 21);
            txtDatabaseAzure.TabIndex = 5;
            // 
            // lblDatabaseAzure
            // 
            lblDatabaseAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDatabaseAzure.Location = new System.Drawing.Point(15, 28);
            lblDatabaseAzure.Name = "lblDatabaseAzure";
            lblDatabaseAzure.Size = new System.Drawing.Size(159, 20);
            lblDatabaseAzure.TabIndex = 3;
            lblDatabaseAzure.Text = "Database";
            lblDatabaseAzure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtServerAzure
            // 
            txtServerAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtServerAzure.Location = new System.Drawing.Point(179, 3);
            txtServerAzure.Name = "txtServerAzure";
            txtServerAzure.Size = new System.Drawing.Size(113, 21);
            txtServerAzure.TabIndex = 1;
            // 
            // lblServerAzure
            // 
            lblServerAzure.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblServerAzure.Location = new System.Drawing.Point(14, 2);
            lblServerAzure.Name = "lblServerAzure";
            lblServerAzure.Size = new System.Drawing.Size(159, 20);
            lblServerAzure.TabIndex = 0;
            lblServerAzure.Text = "Azure Server";
            lblServerAzure.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pb
            // 
            var cBlendItems1 = new AMTWebEditNET.cBlendItems();
            cBlendItems1.iColor = new[] { Color.Navy, Color.Blue };
            cBlendItems1.iPoint = new float[] { 0f, 1f };
            pb.BarColorBlend = cBlendItems1;
            pb.BarColorSolid = Color.MediumBlue;
            pb.BarColorSolidB = Color.White;
            pb.BarLengthValue = 25;
            pb.BarPadding = new System.Windows.Forms.Padding(0);
            pb.BarStyleFill = AMTWebEditNET.ProgBarPlus.eBarStyle.HatchStyle;
            pb.BarStyleHatch = HatchStyle.OutlinedDiamond;
            pb.BarStyleLinear = LinearGradientMode.Horizontal;
            pb.BarStyleTexture = null;
            pb.BarType = AMTWebEditNET.ProgBarPlus.eBarType.Cylon;
            pb.BorderWidth = 1;
            pb.Corners.All = 0;
            pb.Corners.LowerLeft = 0;
            pb.Corners.LowerRight = 0;
            pb.Corners.UpperLeft = 0;
            pb.Corners.UpperRight = 0;
            pb.CylonInterval = 2;
            pb.CylonMove = 3f;
            pb.CylonRun = true;
            pb.Dock = DockStyle.Top;
            var cFocalPoints1 = new AMTWebEditNET.cFocalPoints();
            object refC_CentO;
            object C_CentOb1;
            C_CentOb1 = resources.GetObject("CFocalPoints1.CenterPoint");
            if (C_CentOb1 == null)
            {
                refC_CentO = new PointF();
            }
            else
            {
                refC_CentO = (PointF)C_CentOb1;
            }

            cFocalPoints1.CenterPoint = (PointF)refC_CentO;
            C_CentOb1 = resources.GetObject("CFocalPoints1.FocusScales");
            if (C_CentOb1 == null)
            {
                refC_CentO = new PointF();
            }
            else
            {
                refC_CentO = (PointF)C_CentOb1;
            }

            cFocalPoints1.FocusScales = (PointF)refC_CentO;
            pb.FocalPoints = cFocalPoints1;
            pb.Location = new System.Drawing.Point(0, 0);
            pb.Margin = new System.Windows.Forms.Padding(0);
            pb.Name = "pb";
            pb.ShapeTextFont = new Font("Arial Black", 30f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            pb.Size = new System.Drawing.Size(572, 6);
            pb.TabIndex = 16;
            pb.Value = 50;
            // 
            // lblWhichDB
            // 
            lblWhichDB.Font = new Font("Tahoma", 11f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblWhichDB.ForeColor = Color.Gray;
            lblWhichDB.Location = new System.Drawing.Point(12, 9);
            lblWhichDB.Name = "lblWhichDB";
            lblWhichDB.Size = new System.Drawing.Size(273, 20);
            lblWhichDB.TabIndex = 15;
            lblWhichDB.Text = "Azure SQL";
            // 
            // lblStatus
            // 
            lblStatus.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblStatus.ForeColor = Color.Green;
            lblStatus.Location = new System.Drawing.Point(7, 151);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(554, 19);
            lblStatus.TabIndex = 18;
            lblStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelDBStatus
            // 
            labelDBStatus.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelDBStatus.ForeColor = Color.FromArgb(192, 0, 0);
            labelDBStatus.Location = new System.Drawing.Point(7, 170);
            labelDBStatus.Name = "labelDBStatus";
            labelDBStatus.Size = new System.Drawing.Size(554, 86);
            labelDBStatus.TabIndex = 17;
            labelDBStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(429, 282);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(131, 26);
            cmdCancel.TabIndex = 20;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdConnect
            // 
            cmdConnect.Location = new System.Drawing.Point(292, 282);
            cmdConnect.Name = "cmdConnect";
            cmdConnect.Size = new System.Drawing.Size(131, 26);
            cmdConnect.TabIndex = 19;
            cmdConnect.Text = "Connect";
            cmdConnect.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.BorderStyle = BorderStyle.Fixed3D;
            Label1.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Label1.Location = new System.Drawing.Point(-2, 266);
            Label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(574, 1);
            Label1.TabIndex = 21;
            Label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmAzureLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 340);
            this.Controls.Add(Label1);
            this.Controls.Add(cmdCancel);
            this.Controls.Add(cmdConnect);
            this.Controls.Add(lblStatus);
            this.Controls.Add(labelDBStatus);
            this.Controls.Add(pb);
            this.Controls.Add(lblWhichDB);
            this.Controls.Add(picDBConnectionAzure);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAzureLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Connect to Azure SQL database";
            picDBConnectionAzure.ResumeLayout(false);
            picDBConnectionAzure.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Panel picDBConnectionAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _picDBConnectionAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _picDBConnectionAzure = value; } }
        internal Button cbChooseDBFromAzureServer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _cbChooseDBFromAzureServer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cbChooseDBFromAzureServer = value;
            }
        }
        internal Label Label5 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Label5; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label5 = value; } }
        internal Button cmdTestAzure
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _cmdTestAzure;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdTestAzure = value;
            }
        }
        internal TextBox txtPasswordAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _txtPasswordAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txtPasswordAzure = value; } }
        internal Label lblPasswordAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblPasswordAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblPasswordAzure = value; } }
        internal TextBox txtUserNameAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _txtUserNameAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txtUserNameAzure = value; } }
        internal Label lblUserNameAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblUserNameAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblUserNameAzure = value; } }
        internal TextBox txtDatabaseAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _txtDatabaseAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txtDatabaseAzure = value; } }
        internal Label lblDatabaseAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblDatabaseAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblDatabaseAzure = value; } }
        internal TextBox txtServerAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _txtServerAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _txtServerAzure = value; } }
        internal Label lblServerAzure { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblServerAzure; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblServerAzure = value; } }
        public AMTWebEditNET.ProgBarPlus pb { [MethodImpl(MethodImplOptions.Synchronized)] get { return _pb; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pb = value; } }
        internal Label lblWhichDB { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblWhichDB; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblWhichDB = value; } }
        internal Label lblStatus { [MethodImpl(MethodImplOptions.Synchronized)] get { return _lblStatus; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblStatus = value; } }
        internal Label labelDBStatus { [MethodImpl(MethodImplOptions.Synchronized)] get { return _labelDBStatus; } [MethodImpl(MethodImplOptions.Synchronized)] set { _labelDBStatus = value; } }
        internal Button cmdCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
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

        internal Button cmdConnect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _cmdConnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdConnect = value;
            }
        }

        internal Label Label1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Label1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label1 = value; } }

        [AccessedThroughProperty("cbChooseDBFromAzureServer")]
        private Button _cbChooseDBFromAzureServer;
        [AccessedThroughProperty("cmdTestAzure")]
        private Button _cmdTestAzure;
        [AccessedThroughProperty("cmdCancel")]
        private Button _cmdCancel;
        [AccessedThroughProperty("cmdConnect")]
        private Button _cmdConnect;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("picDBConnectionAzure")]
        private Panel _picDBConnectionAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtPasswordAzure")]
        private TextBox _txtPasswordAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblPasswordAzure")]
        private Label _lblPasswordAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtUserNameAzure")]
        private TextBox _txtUserNameAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblUserNameAzure")]
        private Label _lblUserNameAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtDatabaseAzure")]
        private TextBox _txtDatabaseAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblDatabaseAzure")]
        private Label _lblDatabaseAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtServerAzure")]
        private TextBox _txtServerAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblServerAzure")]
        private Label _lblServerAzure;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pb")]
        private AMTWebEditNET.ProgBarPlus _pb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblWhichDB")]
        private Label _lblWhichDB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblStatus")]
        private Label _lblStatus;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("labelDBStatus")]
        private Label _labelDBStatus;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
    }
}
