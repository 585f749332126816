using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.OLAP.Manager
{
    [DesignerGenerated()]
    public partial class frmMain : System.Windows.Forms.Form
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            AMTWebEditNET.cBlendItems CBlendItems1 = new AMTWebEditNET.cBlendItems();
            AMTWebEditNET.cFocalPoints CFocalPoints5 = new AMTWebEditNET.cFocalPoints();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelTable = new System.Windows.Forms.Panel();
            this.pWait = new System.Windows.Forms.TableLayoutPanel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tlpTrialOver = new System.Windows.Forms.TableLayoutPanel();
            this.lblLicenseKey = new System.Windows.Forms.LinkLabel();
            this.lblPurchaseLicense = new System.Windows.Forms.LinkLabel();
            this.lblProgressMain = new System.Windows.Forms.Label();
            this.imgWait = new System.Windows.Forms.PictureBox();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.tabLeft = new System.Windows.Forms.TableLayoutPanel();
            this.Label1 = new System.Windows.Forms.Label();
            this.tvTables = new System.Windows.Forms.TreeView();
            this.il16 = new System.Windows.Forms.ImageList(this.components);
            this.panelFields = new System.Windows.Forms.Panel();
            this.pFields = new System.Windows.Forms.TableLayoutPanel();
            this.imgField = new System.Windows.Forms.PictureBox();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.tabRight = new System.Windows.Forms.TableLayoutPanel();
            this.tlpFieldLegends = new System.Windows.Forms.TableLayoutPanel();
            this.lblFieldsMeasure = new System.Windows.Forms.Label();
            this.PictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblFieldsCalculated = new System.Windows.Forms.Label();
            this.lblFieldsHierarchy = new System.Windows.Forms.Label();
            this.lblFieldsTable = new System.Windows.Forms.Label();
            this.PictureBox6 = new System.Windows.Forms.PictureBox();
            this.PictureBox5 = new System.Windows.Forms.PictureBox();
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.fps = new FarPoint.Win.Spread.FpSpread();
            this.fps_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tsToolbar = new System.Windows.Forms.ToolStrip();
            this.cmdSaveConfig = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdNewHierarchy = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdNewCalculatedField = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdRunStatistics = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdHelpMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHomepage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpKeyLegends = new System.Windows.Forms.TableLayoutPanel();
            this.lblFK = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblPK = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblFPS = new System.Windows.Forms.Label();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.tlpAccess = new System.Windows.Forms.TableLayoutPanel();
            this.txtDBPath = new System.Windows.Forms.ComboBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblChosenDB = new System.Windows.Forms.Label();
            this.cmdRemoveDb = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblSelectDB = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.pEntepriseLicense2 = new System.Windows.Forms.PictureBox();
            this.pEntepriseLicense1 = new System.Windows.Forms.PictureBox();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.optAzure = new System.Windows.Forms.RadioButton();
            this.optSQL = new System.Windows.Forms.RadioButton();
            this.optAccess = new System.Windows.Forms.RadioButton();
            this.sb = new System.Windows.Forms.StatusStrip();
            this.tsDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsTable = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsFields = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsOthers = new System.Windows.Forms.ToolStripStatusLabel();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.pb = new AMTWebEditNET.ProgBarPlus();
            this.lblProductPage = new System.Windows.Forms.LinkLabel();
            this.tabMain.SuspendLayout();
            this.panelTable.SuspendLayout();
            this.pWait.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.tlpTrialOver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.tabLeft.SuspendLayout();
            this.panelFields.SuspendLayout();
            this.pFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgField)).BeginInit();
            this.tabRight.SuspendLayout();
            this.tlpFieldLegends.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps_Sheet1)).BeginInit();
            this.tsToolbar.SuspendLayout();
            this.tlpKeyLegends.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.tlpAccess.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pEntepriseLicense2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEntepriseLicense1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.sb.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabMain.Controls.Add(this.panelTable, 0, 1);
            this.tabMain.Controls.Add(this.tlpTop, 0, 0);
            this.tabMain.Controls.Add(this.sb, 0, 2);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 3;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74f));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
            this.tabMain.Size = new System.Drawing.Size(1225, 629);
            this.tabMain.TabIndex = 0;
            // 
            // panelTable
            // 
            this.panelTable.Controls.Add(this.pWait);
            this.panelTable.Controls.Add(this.splitMain);
            this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTable.Location = new System.Drawing.Point(0, 74);
            this.panelTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelTable.Name = "panelTable";
            this.panelTable.Size = new System.Drawing.Size(1225, 531);
            this.panelTable.TabIndex = 6;
            // 
            // pWait
            // 
            this.pWait.ColumnCount = 1;
            this.pWait.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.pWait.Controls.Add(this.Panel1, 0, 0);
            this.pWait.Controls.Add(this.imgWait, 0, 1);
            this.pWait.Location = new System.Drawing.Point(3, 345);
            this.pWait.Name = "pWait";
            this.pWait.RowCount = 2;
            this.pWait.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70f));
            this.pWait.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.pWait.Size = new System.Drawing.Size(706, 164);
            this.pWait.TabIndex = 7;
            this.pWait.Visible = false;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.tlpTrialOver);
            this.Panel1.Controls.Add(this.lblProgressMain);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(3, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(700, 64);
            this.Panel1.TabIndex = 8;
            // 
            // tlpTrialOver
            // 
            this.tlpTrialOver.ColumnCount = 3;
            this.tlpTrialOver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.96634f));
            this.tlpTrialOver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
            this.tlpTrialOver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.03366f));
            this.tlpTrialOver.Controls.Add(this.lblProductPage, 2, 0);
            this.tlpTrialOver.Controls.Add(this.lblLicenseKey, 0, 0);
            this.tlpTrialOver.Controls.Add(this.lblPurchaseLicense, 1, 0);
            this.tlpTrialOver.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTrialOver.Location = new System.Drawing.Point(0, 0);
            this.tlpTrialOver.Name = "tlpTrialOver";
            this.tlpTrialOver.RowCount = 1;
            this.tlpTrialOver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpTrialOver.Size = new System.Drawing.Size(700, 21);
            this.tlpTrialOver.TabIndex = 8;
            this.tlpTrialOver.Visible = false;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLicenseKey.Location = new System.Drawing.Point(173, 0);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(102, 21);
            this.lblLicenseKey.TabIndex = 5;
            this.lblLicenseKey.TabStop = true;
            this.lblLicenseKey.Text = "Enter a License Key";
            // 
            // lblPurchaseLicense
            // 
            this.lblPurchaseLicense.AutoSize = true;
            this.lblPurchaseLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPurchaseLicense.Location = new System.Drawing.Point(281, 0);
            this.lblPurchaseLicense.Name = "lblPurchaseLicense";
            this.lblPurchaseLicense.Size = new System.Drawing.Size(114, 21);
            this.lblPurchaseLicense.TabIndex = 6;
            this.lblPurchaseLicense.TabStop = true;
            this.lblPurchaseLicense.Text = "Purchase a License";
            this.lblPurchaseLicense.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblProgressMain
            // 
            this.lblProgressMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProgressMain.Location = new System.Drawing.Point(0, 24);
            this.lblProgressMain.Name = "lblProgressMain";
            this.lblProgressMain.Size = new System.Drawing.Size(700, 40);
            this.lblProgressMain.TabIndex = 4;
            this.lblProgressMain.Text = "Please wait... retrieving";
            this.lblProgressMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgWait
            // 
            this.imgWait.BackColor = System.Drawing.Color.White;
            this.imgWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgWait.Image = (System.Drawing.Image)resources.GetObject("imgWait.Image");
            this.imgWait.Location = new System.Drawing.Point(3, 73);
            this.imgWait.Name = "imgWait";
            this.imgWait.Size = new System.Drawing.Size(700, 88);
            this.imgWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgWait.TabIndex = 7;
            this.imgWait.TabStop = false;
            // 
            // splitMain
            // 
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.tabLeft);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.panelFields);
            this.splitMain.Size = new System.Drawing.Size(1155, 325);
            this.splitMain.SplitterDistance = 199;
            this.splitMain.TabIndex = 5;
            // 
            // tabLeft
            // 
            this.tabLeft.ColumnCount = 1;
            this.tabLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabLeft.Controls.Add(this.Label1, 0, 0);
            this.tabLeft.Controls.Add(this.tvTables, 0, 1);
            this.tabLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLeft.Location = new System.Drawing.Point(0, 0);
            this.tabLeft.Name = "tabLeft";
            this.tabLeft.RowCount = 2;
            this.tabLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tabLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabLeft.Size = new System.Drawing.Size(199, 325);
            this.tabLeft.TabIndex = 2;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label1.Location = new System.Drawing.Point(3, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(193, 20);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Select a Fact Table e.g., Orders, Sales";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvTables
            // 
            this.tvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTables.ImageIndex = 0;
            this.tvTables.ImageList = this.il16;
            this.tvTables.Location = new System.Drawing.Point(3, 20);
            this.tvTables.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.tvTables.Name = "tvTables";
            this.tvTables.SelectedImageIndex = 0;
            this.tvTables.Size = new System.Drawing.Size(196, 302);
            this.tvTables.TabIndex = 4;
            // 
            // il16
            // 
            this.il16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16.ImageStream")));
            this.il16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16.Images.SetKeyName(0, "Hierarchy");
            this.il16.Images.SetKeyName(1, "Chart");
            this.il16.Images.SetKeyName(2, "About");
            this.il16.Images.SetKeyName(3, "table");
            this.il16.Images.SetKeyName(4, "tableselected");
            this.il16.Images.SetKeyName(5, "sum");
            this.il16.Images.SetKeyName(6, "access");
            this.il16.Images.SetKeyName(7, "azure");
            this.il16.Images.SetKeyName(8, "sql");
            this.il16.Images.SetKeyName(9, "dimension");
            this.il16.Images.SetKeyName(10, "save");
            this.il16.Images.SetKeyName(11, "license");
            this.il16.Images.SetKeyName(12, "kb");
            this.il16.Images.SetKeyName(13, "help");
            this.il16.Images.SetKeyName(14, "pdf");
            // 
            // panelFields
            // 
            this.panelFields.Controls.Add(this.pFields);
            this.panelFields.Controls.Add(this.tabRight);
            this.panelFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFields.Location = new System.Drawing.Point(0, 0);
            this.panelFields.Margin = new System.Windows.Forms.Padding(0);
            this.panelFields.Name = "panelFields";
            this.panelFields.Size = new System.Drawing.Size(952, 325);
            this.panelFields.TabIndex = 4;
            // 
            // pFields
            // 
            this.pFields.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pFields.ColumnCount = 1;
            this.pFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.pFields.Controls.Add(this.imgField, 0, 1);
            this.pFields.Controls.Add(this.lblPleaseWait, 0, 0);
            this.pFields.Location = new System.Drawing.Point(3, 210);
            this.pFields.Name = "pFields";
            this.pFields.RowCount = 2;
            this.pFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.pFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.pFields.Size = new System.Drawing.Size(432, 99);
            this.pFields.TabIndex = 8;
            // 
            // imgField
            // 
            this.imgField.BackColor = System.Drawing.Color.White;
            this.imgField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgField.Image = (System.Drawing.Image)resources.GetObject("imgField.Image");
            this.imgField.Location = new System.Drawing.Point(0, 20);
            this.imgField.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.imgField.Name = "imgField";
            this.imgField.Size = new System.Drawing.Size(429, 76);
            this.imgField.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgField.TabIndex = 7;
            this.imgField.TabStop = false;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblPleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPleaseWait.Location = new System.Drawing.Point(3, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(426, 20);
            this.lblPleaseWait.TabIndex = 4;
            this.lblPleaseWait.Text = "Select a fact table from the tree to show the fields";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabRight
            // 
            this.tabRight.ColumnCount = 3;
            this.tabRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110f));
            this.tabRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
            this.tabRight.Controls.Add(this.tlpFieldLegends, 2, 2);
            this.tabRight.Controls.Add(this.fps, 0, 1);
            this.tabRight.Controls.Add(this.tsToolbar, 0, 2);
            this.tabRight.Controls.Add(this.tlpKeyLegends, 1, 2);
            this.tabRight.Controls.Add(this.chkAll, 2, 0);
            this.tabRight.Controls.Add(this.lblFPS, 0, 0);
            this.tabRight.Location = new System.Drawing.Point(10, 3);
            this.tabRight.Name = "tabRight";
            this.tabRight.RowCount = 3;
            this.tabRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tabRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tabRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60f));
            this.tabRight.Size = new System.Drawing.Size(898, 201);
            this.tabRight.TabIndex = 3;
            // 
            // tlpFieldLegends
            // 
            this.tlpFieldLegends.ColumnCount = 2;
            this.tlpFieldLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25f));
            this.tlpFieldLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpFieldLegends.Controls.Add(this.lblFieldsMeasure, 1, 3);
            this.tlpFieldLegends.Controls.Add(this.PictureBox7, 0, 3);
            this.tlpFieldLegends.Controls.Add(this.lblFieldsCalculated, 1, 2);
            this.tlpFieldLegends.Controls.Add(this.lblFieldsHierarchy, 1, 1);
            this.tlpFieldLegends.Controls.Add(this.lblFieldsTable, 1, 0);
            this.tlpFieldLegends.Controls.Add(this.PictureBox6, 0, 2);
            this.tlpFieldLegends.Controls.Add(this.PictureBox5, 0, 0);
            this.tlpFieldLegends.Controls.Add(this.PictureBox4, 0, 1);
            this.tlpFieldLegends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFieldLegends.Location = new System.Drawing.Point(758, 141);
            this.tlpFieldLegends.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFieldLegends.Name = "tlpFieldLegends";
            this.tlpFieldLegends.RowCount = 5;
            this.tlpFieldLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15f));
            this.tlpFieldLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15f));
            this.tlpFieldLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15f));
            this.tlpFieldLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15f));
            this.tlpFieldLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpFieldLegends.Size = new System.Drawing.Size(140, 60);
            this.tlpFieldLegends.TabIndex = 5;
            // 
            // lblFieldsMeasure
            // 
            this.lblFieldsMeasure.AutoSize = true;
            this.lblFieldsMeasure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFieldsMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldsMeasure.Location = new System.Drawing.Point(28, 45);
            this.lblFieldsMeasure.Name = "lblFieldsMeasure";
            this.lblFieldsMeasure.Size = new System.Drawing.Size(109, 15);
            this.lblFieldsMeasure.TabIndex = 37;
            this.lblFieldsMeasure.Text = "Measure Candidate";
            this.lblFieldsMeasure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBox7
            // 
            this.PictureBox7.BackColor = System.Drawing.Color.MistyRose;
            this.PictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox7.Location = new System.Drawing.Point(3, 48);
            this.PictureBox7.Name = "PictureBox7";
            this.PictureBox7.Size = new System.Drawing.Size(19, 9);
            this.PictureBox7.TabIndex = 40;
            this.PictureBox7.TabStop = false;
            // 
            // lblFieldsCalculated
            // 
            this.lblFieldsCalculated.AutoSize = true;
            this.lblFieldsCalculated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFieldsCalculated.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldsCalculated.Location = new System.Drawing.Point(28, 30);
            this.lblFieldsCalculated.Name = "lblFieldsCalculated";
            this.lblFieldsCalculated.Size = new System.Drawing.Size(109, 15);
            this.lblFieldsCalculated.TabIndex = 37;
            this.lblFieldsCalculated.Text = "Calculated Field";
            this.lblFieldsCalculated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFieldsHierarchy
            // 
            this.lblFieldsHierarchy.AutoSize = true;
            this.lblFieldsHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFieldsHierarchy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldsHierarchy.Location = new System.Drawing.Point(28, 15);
            this.lblFieldsHierarchy.Name = "lblFieldsHierarchy";
            this.lblFieldsHierarchy.Size = new System.Drawing.Size(109, 15);
            this.lblFieldsHierarchy.TabIndex = 37;
            this.lblFieldsHierarchy.Text = "Hierarchy Field";
            this.lblFieldsHierarchy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFieldsTable
            // 
            this.lblFieldsTable.AutoSize = true;
            this.lblFieldsTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldsTable.Location = new System.Drawing.Point(28, 0);
            this.lblFieldsTable.Name = "lblFieldsTable";
            this.lblFieldsTable.Size = new System.Drawing.Size(57, 13);
            this.lblFieldsTable.TabIndex = 36;
            this.lblFieldsTable.Text = "Table Field";
            this.lblFieldsTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBox6
            // 
            this.PictureBox6.BackColor = System.Drawing.Color.PaleGreen;
            this.PictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox6.Location = new System.Drawing.Point(3, 33);
            this.PictureBox6.Name = "PictureBox6";
            this.PictureBox6.Size = new System.Drawing.Size(19, 9);
            this.PictureBox6.TabIndex = 40;
            this.PictureBox6.TabStop = false;
            // 
            // PictureBox5
            // 
            this.PictureBox5.BackColor = System.Drawing.Color.Beige;
            this.PictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox5.Location = new System.Drawing.Point(3, 3);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(19, 9);
            this.PictureBox5.TabIndex = 39;
            this.PictureBox5.TabStop = false;
            // 
            // PictureBox4
            // 
            this.PictureBox4.BackColor = System.Drawing.Color.Lavender;
            this.PictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox4.Location = new System.Drawing.Point(3, 18);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(19, 9);
            this.PictureBox4.TabIndex = 9;
            this.PictureBox4.TabStop = false;
            // 
            // fps
            // 
            this.fps.AccessibleDescription = "";
            this.fps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRight.SetColumnSpan(this.fps, 3);
            this.fps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fps.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fps.Location = new System.Drawing.Point(0, 20);
            this.fps.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fps.Name = "fps";
            this.fps.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fps_Sheet1 });
            this.fps.Size = new System.Drawing.Size(895, 121);
            this.fps.TabIndex = 4;
            this.fps.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fps_Sheet1
            // 
            this.fps_Sheet1.Reset();
            this.fps_Sheet1.SheetName = "Sheet1";
            // 
            // tsToolbar
            // 
            this.tsToolbar.AutoSize = false;
            this.tsToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmdSaveConfig, this.ToolStripSeparator4, this.cmdNewHierarchy, this.ToolStripSeparator1, this.cmdNewCalculatedField, this.ToolStripSeparator2, this.cmdRunStatistics, this.ToolStripSeparator3, this.cmdHelpMenu });
            this.tsToolbar.Location = new System.Drawing.Point(0, 141);
            this.tsToolbar.Name = "tsToolbar";
            this.tsToolbar.Size = new System.Drawing.Size(648, 60);
            this.tsToolbar.TabIndex = 4;
            this.tsToolbar.Text = "ToolStrip1";
            // 
            // cmdSaveConfig
            // 
            this.cmdSaveConfig.Image = (System.Drawing.Image)resources.GetObject("cmdSaveConfig.Image");
            this.cmdSaveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSaveConfig.Name = "cmdSaveConfig";
            this.cmdSaveConfig.Size = new System.Drawing.Size(35, 57);
            this.cmdSaveConfig.Text = "Save";
            this.cmdSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            this.ToolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // cmdNewHierarchy
            // 
            this.cmdNewHierarchy.Image = (System.Drawing.Image)resources.GetObject("cmdNewHierarchy.Image");
            this.cmdNewHierarchy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdNewHierarchy.Name = "cmdNewHierarchy";
            this.cmdNewHierarchy.Size = new System.Drawing.Size(89, 57);
            this.cmdNewHierarchy.Text = "New Hierarchy";
            this.cmdNewHierarchy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 60);
            // 
            // cmdNewCalculatedField
            // 
            this.cmdNewCalculatedField.Image = (System.Drawing.Image)resources.GetObject("cmdNewCalculatedField.Image");
            this.cmdNewCalculatedField.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdNewCalculatedField.Name = "cmdNewCalculatedField";
            this.cmdNewCalculatedField.Size = new System.Drawing.Size(122, 57);
            this.cmdNewCalculatedField.Text = "New Calculated Field";
            this.cmdNewCalculatedField.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 60);
            // 
            // cmdRunStatistics
            // 
            this.cmdRunStatistics.Image = (System.Drawing.Image)resources.GetObject("cmdRunStatistics.Image");
            this.cmdRunStatistics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRunStatistics.Name = "cmdRunStatistics";
            this.cmdRunStatistics.Size = new System.Drawing.Size(81, 57);
            this.cmdRunStatistics.Text = "Run Statistics";
            this.cmdRunStatistics.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 60);
            // 
            // cmdHelpMenu
            // 
            this.cmdHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuHelpTopics, this.mnuLicense, this.CToolStripMenuItem, this.mnuPurchase, this.mnuHomepage, this.mnuKB, this.ToolStripMenuItem1, this.mnuUpdate, this.mnuAbout });
            this.cmdHelpMenu.Image = (System.Drawing.Image)resources.GetObject("cmdHelpMenu.Image");
            this.cmdHelpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdHelpMenu.Name = "cmdHelpMenu";
            this.cmdHelpMenu.Size = new System.Drawing.Size(48, 57);
            this.cmdHelpMenu.Text = "Help";
            this.cmdHelpMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.Name = "mnuHelpTopics";
            this.mnuHelpTopics.Size = new System.Drawing.Size(179, 22);
            this.mnuHelpTopics.Text = "Help Topics";
            // 
            // mnuLicense
            // 
            this.mnuLicense.Name = "mnuLicense";
            this.mnuLicense.Size = new System.Drawing.Size(179, 22);
            this.mnuLicense.Text = "License Information";
            // 
            // CToolStripMenuItem
            // 
            this.CToolStripMenuItem.Name = "CToolStripMenuItem";
            this.CToolStripMenuItem.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuPurchase
            // 
            this.mnuPurchase.Name = "mnuPurchase";
            this.mnuPurchase.Size = new System.Drawing.Size(179, 22);
            this.mnuPurchase.Text = "Purchase Now";
            // 
            // mnuHomepage
            // 
            this.mnuHomepage.Name = "mnuHomepage";
            this.mnuHomepage.Size = new System.Drawing.Size(179, 22);
            this.mnuHomepage.Text = "Product Homepage";
            // 
            // mnuKB
            // 
            this.mnuKB.Name = "mnuKB";
            this.mnuKB.Size = new System.Drawing.Size(179, 22);
            this.mnuKB.Text = "Knowledgebase site";
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.Name = "mnuUpdate";
            this.mnuUpdate.Size = new System.Drawing.Size(179, 22);
            this.mnuUpdate.Text = "Check Update";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(179, 22);
            this.mnuAbout.Text = "About";
            // 
            // tlpKeyLegends
            // 
            this.tlpKeyLegends.ColumnCount = 2;
            this.tlpKeyLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23f));
            this.tlpKeyLegends.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpKeyLegends.Controls.Add(this.lblFK, 1, 1);
            this.tlpKeyLegends.Controls.Add(this.Label7, 0, 1);
            this.tlpKeyLegends.Controls.Add(this.lblPK, 1, 0);
            this.tlpKeyLegends.Controls.Add(this.Label5, 0, 0);
            this.tlpKeyLegends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeyLegends.Location = new System.Drawing.Point(651, 144);
            this.tlpKeyLegends.Name = "tlpKeyLegends";
            this.tlpKeyLegends.RowCount = 3;
            this.tlpKeyLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17f));
            this.tlpKeyLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17f));
            this.tlpKeyLegends.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.tlpKeyLegends.Size = new System.Drawing.Size(104, 54);
            this.tlpKeyLegends.TabIndex = 6;
            // 
            // lblFK
            // 
            this.lblFK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFK.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFK.Location = new System.Drawing.Point(23, 17);
            this.lblFK.Margin = new System.Windows.Forms.Padding(0);
            this.lblFK.Name = "lblFK";
            this.lblFK.Size = new System.Drawing.Size(81, 17);
            this.lblFK.TabIndex = 39;
            this.lblFK.Text = "Foreign Key";
            this.lblFK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label7
            // 
            this.Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.Location = new System.Drawing.Point(0, 17);
            this.Label7.Margin = new System.Windows.Forms.Padding(0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(23, 17);
            this.Label7.TabIndex = 39;
            this.Label7.Text = "FK";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPK
            // 
            this.lblPK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPK.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPK.Location = new System.Drawing.Point(23, 0);
            this.lblPK.Margin = new System.Windows.Forms.Padding(0);
            this.lblPK.Name = "lblPK";
            this.lblPK.Size = new System.Drawing.Size(81, 17);
            this.lblPK.TabIndex = 38;
            this.lblPK.Text = "Primary Key";
            this.lblPK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label5
            // 
            this.Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Location = new System.Drawing.Point(0, 0);
            this.Label5.Margin = new System.Windows.Forms.Padding(0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(23, 17);
            this.Label5.TabIndex = 37;
            this.Label5.Text = "PK";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAll
            // 
            this.chkAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAll.Location = new System.Drawing.Point(761, 0);
            this.chkAll.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(137, 20);
            this.chkAll.TabIndex = 4;
            this.chkAll.Text = "Include All";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // lblFPS
            // 
            this.lblFPS.AutoSize = true;
            this.lblFPS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFPS.Location = new System.Drawing.Point(0, 0);
            this.lblFPS.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFPS.Name = "lblFPS";
            this.lblFPS.Size = new System.Drawing.Size(645, 20);
            this.lblFPS.TabIndex = 4;
            this.lblFPS.Text = "Select Fields to be included into the Statistics";
            this.lblFPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 1;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpTop.Controls.Add(this.tlpAccess, 0, 1);
            this.tlpTop.Controls.Add(this.panelTop, 0, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 3);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 2;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42f));
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpTop.Size = new System.Drawing.Size(1225, 71);
            this.tlpTop.TabIndex = 2;
            // 
            // tlpAccess
            // 
            this.tlpAccess.ColumnCount = 4;
            this.tlpAccess.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
            this.tlpAccess.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpAccess.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26f));
            this.tlpAccess.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110f));
            this.tlpAccess.Controls.Add(this.txtDBPath, 1, 0);
            this.tlpAccess.Controls.Add(this.cmdBrowse, 0, 0);
            this.tlpAccess.Controls.Add(this.lblChosenDB, 3, 0);
            this.tlpAccess.Controls.Add(this.cmdRemoveDb, 2, 0);
            this.tlpAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAccess.Location = new System.Drawing.Point(3, 42);
            this.tlpAccess.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpAccess.Name = "tlpAccess";
            this.tlpAccess.RowCount = 1;
            this.tlpAccess.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tlpAccess.Size = new System.Drawing.Size(1219, 29);
            this.tlpAccess.TabIndex = 5;
            // 
            // txtDBPath
            // 
            this.txtDBPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDBPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtDBPath.FormattingEnabled = true;
            this.txtDBPath.Location = new System.Drawing.Point(123, 4);
            this.txtDBPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.Size = new System.Drawing.Size(957, 21);
            this.txtDBPath.TabIndex = 3;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdBrowse.Location = new System.Drawing.Point(3, 3);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(114, 23);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "Browse...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            // 
            // lblChosenDB
            // 
            this.lblChosenDB.AutoSize = true;
            this.lblChosenDB.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblChosenDB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChosenDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChosenDB.Location = new System.Drawing.Point(1112, 4);
            this.lblChosenDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblChosenDB.Name = "lblChosenDB";
            this.lblChosenDB.Size = new System.Drawing.Size(104, 21);
            this.lblChosenDB.TabIndex = 4;
            this.lblChosenDB.Text = "Access db";
            this.lblChosenDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdRemoveDb
            // 
            this.cmdRemoveDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdRemoveDb.Image = (System.Drawing.Image)resources.GetObject("cmdRemoveDb.Image");
            this.cmdRemoveDb.Location = new System.Drawing.Point(1084, 3);
            this.cmdRemoveDb.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.cmdRemoveDb.Name = "cmdRemoveDb";
            this.cmdRemoveDb.Size = new System.Drawing.Size(24, 23);
            this.cmdRemoveDb.TabIndex = 5;
            this.cmdRemoveDb.UseVisualStyleBackColor = true;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblWarning);
            this.panelTop.Controls.Add(this.lblSelectDB);
            this.panelTop.Controls.Add(this.Panel2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1225, 42);
            this.panelTop.TabIndex = 3;
            // 
            // lblWarning
            // 
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(125, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(419, 13);
            this.lblWarning.TabIndex = 4;
            // 
            // lblSelectDB
            // 
            this.lblSelectDB.AutoSize = true;
            this.lblSelectDB.Location = new System.Drawing.Point(3, 0);
            this.lblSelectDB.Name = "lblSelectDB";
            this.lblSelectDB.Size = new System.Drawing.Size(116, 13);
            this.lblSelectDB.TabIndex = 4;
            this.lblSelectDB.Text = "Select a database type";
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.pEntepriseLicense2);
            this.Panel2.Controls.Add(this.pEntepriseLicense1);
            this.Panel2.Controls.Add(this.PictureBox3);
            this.Panel2.Controls.Add(this.PictureBox2);
            this.Panel2.Controls.Add(this.PictureBox1);
            this.Panel2.Controls.Add(this.optAzure);
            this.Panel2.Controls.Add(this.optSQL);
            this.Panel2.Controls.Add(this.optAccess);
            this.Panel2.Location = new System.Drawing.Point(6, 16);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(577, 26);
            this.Panel2.TabIndex = 2;
            // 
            // pEntepriseLicense2
            // 
            this.pEntepriseLicense2.Image = (System.Drawing.Image)resources.GetObject("pEntepriseLicense2.Image");
            this.pEntepriseLicense2.Location = new System.Drawing.Point(486, 5);
            this.pEntepriseLicense2.Name = "pEntepriseLicense2";
            this.pEntepriseLicense2.Size = new System.Drawing.Size(60, 18);
            this.pEntepriseLicense2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pEntepriseLicense2.TabIndex = 9;
            this.pEntepriseLicense2.TabStop = false;
            // 
            // pEntepriseLicense1
            // 
            this.pEntepriseLicense1.Image = (System.Drawing.Image)resources.GetObject("pEntepriseLicense1.Image");
            this.pEntepriseLicense1.Location = new System.Drawing.Point(294, 5);
            this.pEntepriseLicense1.Name = "pEntepriseLicense1";
            this.pEntepriseLicense1.Size = new System.Drawing.Size(60, 18);
            this.pEntepriseLicense1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pEntepriseLicense1.TabIndex = 8;
            this.pEntepriseLicense1.TabStop = false;
            // 
            // PictureBox3
            // 
            this.PictureBox3.Image = (System.Drawing.Image)resources.GetObject("PictureBox3.Image");
            this.PictureBox3.Location = new System.Drawing.Point(176, 0);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(26, 26);
            this.PictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox3.TabIndex = 7;
            this.PictureBox3.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = (System.Drawing.Image)resources.GetObject("PictureBox2.Image");
            this.PictureBox2.Location = new System.Drawing.Point(374, 0);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(26, 26);
            this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox2.TabIndex = 6;
            this.PictureBox2.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(3, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(26, 26);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 5;
            this.PictureBox1.TabStop = false;
            // 
            // optAzure
            // 
            this.optAzure.AutoSize = true;
            this.optAzure.Location = new System.Drawing.Point(406, 6);
            this.optAzure.Name = "optAzure";
            this.optAzure.Size = new System.Drawing.Size(76, 17);
            this.optAzure.TabIndex = 2;
            this.optAzure.TabStop = true;
            this.optAzure.Text = "SQL Azure";
            this.optAzure.UseVisualStyleBackColor = true;
            // 
            // optSQL
            // 
            this.optSQL.AutoSize = true;
            this.optSQL.Location = new System.Drawing.Point(208, 6);
            this.optSQL.Name = "optSQL";
            this.optSQL.Size = new System.Drawing.Size(80, 17);
            this.optSQL.TabIndex = 1;
            this.optSQL.TabStop = true;
            this.optSQL.Text = "SQL Server";
            this.optSQL.UseVisualStyleBackColor = true;
            // 
            // optAccess
            // 
            this.optAccess.AutoSize = true;
            this.optAccess.Checked = true;
            this.optAccess.Location = new System.Drawing.Point(35, 6);
            this.optAccess.Name = "optAccess";
            this.optAccess.Size = new System.Drawing.Size(60, 17);
            this.optAccess.TabIndex = 0;
            this.optAccess.TabStop = true;
            this.optAccess.Text = "Access";
            this.optAccess.UseVisualStyleBackColor = true;
            // 
            // sb
            // 
            this.sb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsDatabase, this.tsTable, this.tsFields, this.tsOthers });
            this.sb.Location = new System.Drawing.Point(0, 605);
            this.sb.Name = "sb";
            this.sb.Size = new System.Drawing.Size(1225, 24);
            this.sb.TabIndex = 4;
            this.sb.Text = "StatusStrip1";
            // 
            // tsDatabase
            // 
            this.tsDatabase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsDatabase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDatabase.Name = "tsDatabase";
            this.tsDatabase.Size = new System.Drawing.Size(59, 19);
            this.tsDatabase.Text = "Database";
            // 
            // tsTable
            // 
            this.tsTable.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsTable.Name = "tsTable";
            this.tsTable.Size = new System.Drawing.Size(39, 19);
            this.tsTable.Text = "Table";
            // 
            // tsFields
            // 
            this.tsFields.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsFields.Name = "tsFields";
            this.tsFields.Size = new System.Drawing.Size(41, 19);
            this.tsFields.Text = "Fields";
            // 
            // tsOthers
            // 
            this.tsOthers.Name = "tsOthers";
            this.tsOthers.Size = new System.Drawing.Size(42, 19);
            this.tsOthers.Text = "Others";
            // 
            // pb
            // 
            CBlendItems1.iColor = new System.Drawing.Color[] { System.Drawing.Color.Navy, System.Drawing.Color.Blue };
            CBlendItems1.iPoint = new float[] { 0f, 1f };
            this.pb.BarColorBlend = CBlendItems1;
            this.pb.BarColorSolid = System.Drawing.Color.MediumBlue;
            this.pb.BarColorSolidB = System.Drawing.Color.White;
            this.pb.BarLengthValue = ((short)(25));
            this.pb.BarPadding = new System.Windows.Forms.Padding(0);
            this.pb.BarStyleFill = AMTWebEditNET.ProgBarPlus.eBarStyle.bsLinearBlend;
            this.pb.BarStyleHatch = System.Drawing.Drawing2D.HatchStyle.OutlinedDiamond;
            this.pb.BarStyleLinear = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pb.BarStyleTexture = null;
            this.pb.BarType = AMTWebEditNET.ProgBarPlus.eBarType.btDashRotate;
            this.pb.BorderWidth = ((short)(1));
            this.pb.Corners.All = ((short)(0));
            this.pb.Corners.LowerLeft = ((short)(0));
            this.pb.Corners.LowerRight = ((short)(0));
            this.pb.Corners.UpperLeft = ((short)(0));
            this.pb.Corners.UpperRight = ((short)(0));
            this.pb.CylonInterval = ((short)(2));
            this.pb.CylonMove = 3f;
            this.pb.CylonRun = true;
            this.pb.Dock = System.Windows.Forms.DockStyle.Top;
            CFocalPoints5.CenterPoint = (System.Drawing.PointF)(resources.GetObject("CFocalPoints5.CenterPoint") ?? default(System.Drawing.PointF));
            CFocalPoints5.FocusScales = (System.Drawing.PointF)(resources.GetObject("CFocalPoints5.FocusScales") ?? default(System.Drawing.PointF));
            this.pb.FocalPoints = CFocalPoints5;
            this.pb.Location = new System.Drawing.Point(0, 0);
            this.pb.Margin = new System.Windows.Forms.Padding(0);
            this.pb.Name = "pb";
            this.pb.ShapeTextFont = new System.Drawing.Font("Arial Black", 30f);
            this.pb.Size = new System.Drawing.Size(1225, 6);
            this.pb.TabIndex = 15;
            this.pb.Value = 50;
            // 
            // lblProductPage
            // 
            this.lblProductPage.AutoSize = true;
            this.lblProductPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProductPage.Location = new System.Drawing.Point(401, 0);
            this.lblProductPage.Name = "lblProductPage";
            this.lblProductPage.Size = new System.Drawing.Size(115, 21);
            this.lblProductPage.TabIndex = 8;
            this.lblProductPage.TabStop = true;
            this.lblProductPage.Text = "Go to Product Website";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 629);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.tabMain);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmMain";
            this.Text = "LorsaRix OLAP Manager";
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.panelTable.ResumeLayout(false);
            this.pWait.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.tlpTrialOver.ResumeLayout(false);
            this.tlpTrialOver.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWait)).EndInit();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.tabLeft.ResumeLayout(false);
            this.tabLeft.PerformLayout();
            this.panelFields.ResumeLayout(false);
            this.pFields.ResumeLayout(false);
            this.pFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgField)).EndInit();
            this.tabRight.ResumeLayout(false);
            this.tabRight.PerformLayout();
            this.tlpFieldLegends.ResumeLayout(false);
            this.tlpFieldLegends.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps_Sheet1)).EndInit();
            this.tsToolbar.ResumeLayout(false);
            this.tsToolbar.PerformLayout();
            this.tlpKeyLegends.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.tlpAccess.ResumeLayout(false);
            this.tlpAccess.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pEntepriseLicense2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pEntepriseLicense1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.sb.ResumeLayout(false);
            this.sb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
