using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AMTWebEditNET;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Manager
{
	[DesignerGenerated()]
	public partial class frmSQLLogin : Form
	{
		private IContainer components;
		private Button _cbChooseDBFromSQLServer;
		private Button _cmdTest;
		private CheckBox _chkIntegratedSecurity;
		private Button _cmdConnect;
		private Button _cmdCancel;

		// Form overrides dispose to clean up the component list.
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
		internal Panel picDBConnection { get; set; }
		internal Button cbChooseDBFromSQLServer
		{
			get { return _cbChooseDBFromSQLServer; }
			set
			{
				if (_cbChooseDBFromSQLServer != null)
				{
					_cbChooseDBFromSQLServer.Click -= cbChooseDBFromSQLServer_Click;
				}

				_cbChooseDBFromSQLServer = value;
				if (_cbChooseDBFromSQLServer != null)
				{
					_cbChooseDBFromSQLServer.Click += cbChooseDBFromSQLServer_Click;
				}
			}
		}
		internal Button cmdTest
		{
			get { return _cmdTest; }
			set
			{
				if (_cmdTest != null)
				{
					_cmdTest.Click -= cmdTest_Click;
				}

				_cmdTest = value;
				if (_cmdTest != null)
				{
					_cmdTest.Click += cmdTest_Click;
				}
			}
		}
		internal CheckBox chkIntegratedSecurity
		{
			get { return _chkIntegratedSecurity; }
			set
			{
				if (_chkIntegratedSecurity != null)
				{
					_chkIntegratedSecurity.CheckedChanged -= chkIntegratedSecurity_CheckedChanged;
				}

				_chkIntegratedSecurity = value;
				if (_chkIntegratedSecurity != null)
				{
					_chkIntegratedSecurity.CheckedChanged += chkIntegratedSecurity_CheckedChanged;
				}
			}
		}
		internal TextBox txtPassword { get; set; }
		internal Label lblPassword { get; set; }
		internal TextBox txtUserName { get; set; }
		internal Label lblUserName { get; set; }

		internal TextBox txtDatabase { get; set; }
		internal Label lblDatabase { get; set; }
		internal TextBox txtServer { get; set; }
		internal Label lblServer { get; set; }
		internal Label lblWhichDB { get; set; }
		internal Button cmdConnect
		{
			get { return _cmdConnect; }
			set
			{
				if (_cmdConnect != null)
				{
					_cmdConnect.Click -= cmdConnect_Click;
				}

				_cmdConnect = value;
				if (_cmdConnect != null)
				{
					_cmdConnect.Click += cmdConnect_Click;
				}
			}
		}
		internal Button cmdCancel
		{
			get { return _cmdCancel; }
			set
			{
				if (_cmdCancel != null)
				{
					_cmdCancel.Click -= cmdCancel_Click;
				}

				_cmdCancel = value;
				if (_cmdCancel != null)
				{
					_cmdCancel.Click += cmdCancel_Click;
				}
			}
		}
		internal Label lblStatus { get; set; }
		internal Label labelDBStatus { get; set; }
		public AMTWebEditNET.ProgBarPlus pb { get; set; }
		internal Label Label1 { get; set; }

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
		    var res = new ComponentResourceManager(typeof(frmSQLLogin));
		    var CBlendItems1 = new cBlendItems();
		    var CFocalPoints1 = new cFocalPoints();
		    this.picDBConnection = new System.Windows.Forms.Panel();
		    this.lblStatus = new System.Windows.Forms.Label();
		    this.labelDBStatus = new System.Windows.Forms.Label();
		    this.cbChooseDBFromSQLServer = new System.Windows.Forms.Button();
		    this.cmdTest = new System.Windows.Forms.Button();
		    this.chkIntegratedSecurity = new System.Windows.Forms.CheckBox();
		    this.txtPassword = new System.Windows.Forms.TextBox();
		    this.lblPassword = new System.Windows.Forms.Label();
		    this.txtUserName = new System.Windows.Forms.TextBox();
		    this.lblUserName = new System.Windows.Forms.Label();
		    this.txtDatabase = new System.Windows.Forms.TextBox();
		    this.lblDatabase = new System.Windows.Forms.Label();
		    this.txtServer = new System.Windows.Forms.TextBox();
		    this.lblServer = new System.Windows.Forms.Label();
		    this.lblWhichDB = new System.Windows.Forms.Label();
		    this.cmdConnect = new System.Windows.Forms.Button();
		    this.cmdCancel = new System.Windows.Forms.Button();
		    this.pb = new AMTWebEditNET.ProgBarPlus();
		    this.Label1 = new System.Windows.Forms.Label();
		    this.picDBConnection.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // picDBConnection
		    // 
		    this.picDBConnection.Controls.Add(this.lblStatus);
		    this.picDBConnection.Controls.Add(this.labelDBStatus);
		    this.picDBConnection.Controls.Add(this.cbChooseDBFromSQLServer);
		    this.picDBConnection.Controls.Add(this.cmdTest);
		    this.picDBConnection.Controls.Add(this.chkIntegratedSecurity);
		    this.picDBConnection.Controls.Add(this.txtPassword);
		    this.picDBConnection.Controls.Add(this.lblPassword);
		    this.picDBConnection.Controls.Add(this.txtUserName);
		    this.picDBConnection.Controls.Add(this.lblUserName);
		    this.picDBConnection.Controls.Add(this.txtDatabase);
		    this.picDBConnection.Controls.Add(this.lblDatabase);
		    this.picDBConnection.Controls.Add(this.txtServer);
		    this.picDBConnection.Controls.Add(this.lblServer);
		    this.picDBConnection.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.picDBConnection.Location = new System.Drawing.Point(12, 41);
		    this.picDBConnection.Name = "picDBConnection";
		    this.picDBConnection.Size = new System.Drawing.Size(521, 238);
		    this.picDBConnection.TabIndex = 5;
		    // 
		    // lblStatus
		    // 
		    this.lblStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.lblStatus.ForeColor = System.Drawing.Color.Green;
		    this.lblStatus.Location = new System.Drawing.Point(3, 124);
		    this.lblStatus.Name = "lblStatus";
		    this.lblStatus.Size = new System.Drawing.Size(517, 19);
		    this.lblStatus.TabIndex = 13;
		    this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		    // 
		    // labelDBStatus
		    // 
		    this.labelDBStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.labelDBStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		    this.labelDBStatus.Location = new System.Drawing.Point(8, 150);
		    this.labelDBStatus.Name = "labelDBStatus";
		    this.labelDBStatus.Size = new System.Drawing.Size(507, 86);
		    this.labelDBStatus.TabIndex = 9;
		    this.labelDBStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		    // 
		    // cbChooseDBFromSQLServer
		    // 
		    this.cbChooseDBFromSQLServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.cbChooseDBFromSQLServer.Image = ((System.Drawing.Image)(res.GetObject("cbChooseDBFromSQLServer.Image")));
		    this.cbChooseDBFromSQLServer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.cbChooseDBFromSQLServer.Location = new System.Drawing.Point(379, 26);
		    this.cbChooseDBFromSQLServer.Name = "cbChooseDBFromSQLServer";
		    this.cbChooseDBFromSQLServer.Size = new System.Drawing.Size(131, 24);
		    this.cbChooseDBFromSQLServer.TabIndex = 12;
		    this.cbChooseDBFromSQLServer.Text = "Choose...";
		    this.cbChooseDBFromSQLServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		    this.cbChooseDBFromSQLServer.UseVisualStyleBackColor = true;
		    // 
		    // cmdTest
		    // 
		    this.cmdTest.Image = ((System.Drawing.Image)(res.GetObject("cmdTest.Image")));
		    this.cmdTest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		    this.cmdTest.Location = new System.Drawing.Point(379, 1);
		    this.cmdTest.Name = "cmdTest";
		    this.cmdTest.Size = new System.Drawing.Size(131, 24);
		    this.cmdTest.TabIndex = 9;
		    this.cmdTest.Text = "Test";
		    this.cmdTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		    this.cmdTest.UseVisualStyleBackColor = true;
		    // 
		    // chkIntegratedSecurity
		    // 
		    this.chkIntegratedSecurity.AutoSize = true;
		    this.chkIntegratedSecurity.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.chkIntegratedSecurity.Location = new System.Drawing.Point(121, 104);
		    this.chkIntegratedSecurity.Name = "chkIntegratedSecurity";
		    this.chkIntegratedSecurity.Size = new System.Drawing.Size(141, 17);
		    this.chkIntegratedSecurity.TabIndex = 10;
		    this.chkIntegratedSecurity.Text = "Use Integrated Security";
		    this.chkIntegratedSecurity.UseVisualStyleBackColor = true;
		    // 
		    // txtPassword
		    // 
		    this.txtPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.txtPassword.Location = new System.Drawing.Point(120, 81);
		    this.txtPassword.Name = "txtPassword";
		    this.txtPassword.PasswordChar = '*';
		    this.txtPassword.Size = new System.Drawing.Size(253, 21);
		    this.txtPassword.TabIndex = 8;
		    // 
		    // lblPassword
		    // 
		    this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.lblPassword.Location = new System.Drawing.Point(15, 80);
		    this.lblPassword.Name = "lblPassword";
		    this.lblPassword.Size = new System.Drawing.Size(99, 20);
		    this.lblPassword.TabIndex = 7;
		    this.lblPassword.Text = "Password";
		    this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // txtUserName
		    // 
		    this.txtUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.txtUserName.Location = new System.Drawing.Point(120, 55);
		    this.txtUserName.Name = "txtUserName";
		    this.txtUserName.Size = new System.Drawing.Size(253, 21);
		    this.txtUserName.TabIndex = 6;
		    // 
		    // lblUserName
		    // 
		    this.lblUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.lblUserName.Location = new System.Drawing.Point(15, 54);
		    this.lblUserName.Name = "lblUserName";
		    this.lblUserName.Size = new System.Drawing.Size(99, 20);
		    this.lblUserName.TabIndex = 5;
		    this.lblUserName.Text = "UserName";
		    this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // txtDatabase
		    // 
		    this.txtDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.txtDatabase.Location = new System.Drawing.Point(120, 29);
		    this.txtDatabase.Name = "txtDatabase";
		    this.txtDatabase.Size = new System.Drawing.Size(253, 21);
		    this.txtDatabase.TabIndex = 3;
		    // 
		    // lblDatabase
		    // 
		    this.lblDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.lblDatabase.Location = new System.Drawing.Point(15, 28);
		    this.lblDatabase.Name = "lblDatabase";
		    this.lblDatabase.Size = new System.Drawing.Size(99, 20);
		    this.lblDatabase.TabIndex = 2;
		    this.lblDatabase.Text = "Database";
		    this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // txtServer
		    // 
		    this.txtServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.txtServer.Location = new System.Drawing.Point(120, 3);
		    this.txtServer.Name = "txtServer";
		    this.txtServer.Size = new System.Drawing.Size(254, 21);
		    this.txtServer.TabIndex = 1;
		    // 
		    // lblServer
		    // 
		    this.lblServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.lblServer.Location = new System.Drawing.Point(14, 2);
		    this.lblServer.Name = "lblServer";
		    this.lblServer.Size = new System.Drawing.Size(100, 20);
		    this.lblServer.TabIndex = 0;
		    this.lblServer.Text = "Server";
		    this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		    // 
		    // lblWhichDB
		    // 
		    this.lblWhichDB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
		    this.lblWhichDB.ForeColor = System.Drawing.Color.Gray;
		    this.lblWhichDB.Location = new System.Drawing.Point(12, 9);
		    this.lblWhichDB.Name = "lblWhichDB";
		    this.lblWhichDB.Size = new System.Drawing.Size(273, 20);
		    this.lblWhichDB.TabIndex = 6;
		    this.lblWhichDB.Text = "SQL Server";
		    // 
		    // cmdConnect
		    // 
		    this.cmdConnect.Location = new System.Drawing.Point(259, 294);
		    this.cmdConnect.Name = "cmdConnect";
		    this.cmdConnect.Size = new System.Drawing.Size(131, 26);
		    this.cmdConnect.TabIndex = 7;
		    this.cmdConnect.Text = "Connect";
		    this.cmdConnect.UseVisualStyleBackColor = true;
		    // 
		    // cmdCancel
		    // 
		    this.cmdCancel.Location = new System.Drawing.Point(396, 294);
		    this.cmdCancel.Name = "cmdCancel";
		    this.cmdCancel.Size = new System.Drawing.Size(131, 26);
		    this.cmdCancel.TabIndex = 8;
		    this.cmdCancel.Text = "Cancel";
		    this.cmdCancel.UseVisualStyleBackColor = true;
		    // 
		    // pb
		    // 
		    CBlendItems1.iColor = new Color[]{Color.Navy, Color.Blue};
		    CBlendItems1.iPoint = new float[]{0F, 1F};
		    this.pb.BarColorBlend = CBlendItems1;
		    this.pb.BarColorSolid = Color.MediumBlue;
		    this.pb.BarColorSolidB = Color.White;
		    this.pb.BarLengthValue = ((short)(25));
		    this.pb.BarPadding = new System.Windows.Forms.Padding(0);
		    this.pb.BarStyleFill = AMTWebEditNET.ProgBarPlus.eBarStyle.Blend;
		    this.pb.BarStyleHatch = HatchStyle.OutlinedDiamond;
		    this.pb.BarStyleLinear = LinearGradientMode.Horizontal;
		    this.pb.BarStyleTexture = null;
		    this.pb.BarType = ProgBarPlus.eBarType.Cylon;
		    this.pb.BorderWidth = ((short)(1));
		    this.pb.Corners.All = ((short)(0));
		    this.pb.Corners.LowerLeft = ((short)(0));
		    this.pb.Corners.LowerRight = ((short)(0));
		    this.pb.Corners.UpperLeft = ((short)(0));
		    this.pb.Corners.UpperRight = ((short)(0));
		    this.pb.CylonInterval = ((short)(2));
		    this.pb.CylonMove = 3F;
		    this.pb.CylonRun = true;
		    this.pb.Dock = System.Windows.Forms.DockStyle.Top;
		    CFocalPoints1.CenterPoint = ((PointF)(res.GetObject("CFocalPoints1.CenterPoint")));
		    CFocalPoints1.FocusScales = ((PointF)(res.GetObject("CFocalPoints1.FocusScales")));
		    this.pb.FocalPoints = CFocalPoints1;
		    this.pb.Location = new System.Drawing.Point(0, 0);
		    this.pb.Margin = new System.Windows.Forms.Padding(0);
		    this.pb.Name = "pb";
		    this.pb.ShapeTextFont = new System.Drawing.Font("Arial Black", 30F);
		    this.pb.Size = new System.Drawing.Size(540, 6);
		    this.pb.TabIndex = 14;
		    this.pb.Value = 50;
		    // 
		    // Label1
		    // 
		    this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    this.Label1.Location = new System.Drawing.Point(-17, 280);
		    this.Label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
		    this.Label1.Name = "Label1";
		    this.Label1.Size = new System.Drawing.Size(574, 1);
		    this.Label1.TabIndex = 22;
		    this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    // 
		    // frmSQLLogin
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(540, 350);
		    this.Controls.Add(this.Label1);
		    this.Controls.Add(this.pb);
		    this.Controls.Add(this.cmdCancel);
		    this.Controls.Add(this.cmdConnect);
		    this.Controls.Add(this.lblWhichDB);
		    this.Controls.Add(this.picDBConnection);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "frmSQLLogin";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "Enter SQL Server Info";
		    this.picDBConnection.ResumeLayout(false);
		    this.picDBConnection.PerformLayout();
		    this.ResumeLayout(false);
		}
	}
}
