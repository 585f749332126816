/*
 * Holds the manager form's control fields, its state fields and the properties that wrap some of
 * those fields. Most fields have no wrapper, so assigning them wires nothing. The wrapped fields
 * use setters marked Synchronized, which lock the form instance while the field is replaced. The
 * setters for the combo box, the browse button and the two radio buttons also move their handler
 * from the old control to the new one.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.OLAP.Manager
{
    /// <summary>
    /// The fields behind frmMain's control properties, the controls that InitializeComponent
    /// creates with no property of their own, and the form's state.
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// These are plain fields with no property, so assigning one attaches no event handler.
        /// </summary>
        private TreeView _tvTables;
        private TableLayoutPanel _tabRight;
        private CheckBox _chkAll;
        private Label _lblFPS;
        private FarPoint.Win.Spread.FpSpread _fps;
        private FarPoint.Win.Spread.SheetView _fps_Sheet1;
        private ToolStrip _tsToolbar;
        private ToolStripButton _cmdNewHierarchy;
        private ToolStripButton _cmdNewCalculatedField;
        private ToolStripButton _cmdRunStatistics;
        private StatusStrip _sb;
        private SplitContainer _splitMain;
        private ToolStripSeparator _ToolStripSeparator1;
        private ToolStripSeparator _ToolStripSeparator2;
        private ToolStripSeparator _ToolStripSeparator3;
        private ToolStripStatusLabel _tsDatabase;
        private ToolStripStatusLabel _tsTable;
        private ToolStripStatusLabel _tsFields;
        private ToolStripStatusLabel _tsOthers;
        private ImageList _il16;
        private OpenFileDialog _OFD;
        private Panel _panelTable;
        private TableLayoutPanel _pWait;
        private PictureBox _imgWait;
        private Label _lblProgressMain;
        private TableLayoutPanel _pFields;
        private PictureBox _imgField;
        private Label _lblPleaseWait;
        private Label _lblWarning;
        private TableLayoutPanel _tlpTop;
        private TableLayoutPanel _tlpAccess;
        private Panel _panelTop;
        private Label _lblSelectDB;
        private RadioButton _optAzure;
        private Label _lblChosenDB;
        private PictureBox _PictureBox3;
        private PictureBox _PictureBox2;
        private PictureBox _PictureBox1;
        private Panel _panelFields;
        private Button _cmdRemoveDb;
        private AMTWebEditNET.ProgBarPlus _pb;
        private TableLayoutPanel _tlpFieldLegends;
        private Label _lblFieldsCalculated;
        private Label _lblFieldsHierarchy;
        private Label _lblFieldsTable;
        private PictureBox _PictureBox6;
        private PictureBox _PictureBox5;
        private PictureBox _PictureBox4;
        private Label _lblFieldsMeasure;
        private PictureBox _PictureBox7;
        private TableLayoutPanel _tlpKeyLegends;
        private Label _lblFK;
        private Label _Label7;
        private Label _lblPK;
        private Label _Label5;
        private ToolStripButton _cmdSaveConfig;
        private ToolStripSeparator _ToolStripSeparator4;
        private ToolStripSplitButton _cmdHelpMenu;
        private ToolStripMenuItem _mnuHelpTopics;
        private ToolStripMenuItem _mnuLicense;
        private ToolStripMenuItem _mnuHomepage;
        private ToolStripMenuItem _mnuKB;
        private ToolStripSeparator _CToolStripMenuItem;
        private ToolStripSeparator _ToolStripMenuItem1;
        private ToolStripMenuItem _mnuUpdate;
        private ToolStripMenuItem _mnuAbout;
        private ToolStripMenuItem _mnuPurchase;
        private Panel _Panel1;
        private LinkLabel _lblLicenseKey;
        private TableLayoutPanel cc;
        private LinkLabel _lblPurchaseLicense;
        private PictureBox _pEntepriseLicense2;
        private PictureBox _pEntepriseLicense1;
        private LinkLabel _lblProductPage;

        private bool blnProcessing;
        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;

        private TableLayoutPanel _tabMain;

        /// <summary>
        /// This property has a wrapper but no event: the getter reads without a lock, and the
        /// setter takes the lock and only stores the value.
        /// </summary>
        internal TableLayoutPanel tabMain
        {
            get
            {
                return _tabMain;
            }

            // Synchronized on an instance setter locks on this, so two threads replacing controls
            // of the same form take turns; the getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tabMain = value;
            }
        }

        private TableLayoutPanel _tabLeft;

        internal TableLayoutPanel tabLeft
        {
            get
            {
                return _tabLeft;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tabLeft = value;
            }
        }

        private Label _Label1;

        internal Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private Panel _Panel2;

        internal Panel Panel2
        {
            get
            {
                return _Panel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel2 = value;
            }
        }

        private ComboBox _txtDBPath;

        internal ComboBox txtDBPath
        {
            get
            {
                return _txtDBPath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The delegate is built once, so the same handler is removed from the old combo
                // box and added to the new one. Removal matches by method and target, so there is
                // never a duplicate subscription.
                System.EventHandler value2 = txtDBPath_SelectedIndexChanged;
                // The first assignment has no old control, so there is nothing to detach.
                if (_txtDBPath != null)
                {
                    _txtDBPath.SelectedIndexChanged -= value2;
                }
                _txtDBPath = value;
                // Assigning null detaches the handler and leaves nothing to attach to.
                if (_txtDBPath != null)
                {
                    _txtDBPath.SelectedIndexChanged += value2;
                }
            }
        }

        private Button _cmdBrowse;

        internal Button cmdBrowse
        {
            get
            {
                return _cmdBrowse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same swap for Click: the browse handler follows whichever button the field
                // holds.
                System.EventHandler value2 = cmdBrowse_Click;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click -= value2;
                }
                _cmdBrowse = value;
                if (_cmdBrowse != null)
                {
                    _cmdBrowse.Click += value2;
                }
            }
        }

        private RadioButton _optAccess;

        internal RadioButton optAccess
        {
            get
            {
                return _optAccess;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged fires both when the option is checked and when it is unchecked,
                // so optAccess_CheckedChanged runs whenever the option's state flips.
                System.EventHandler value2 = optAccess_CheckedChanged;
                if (_optAccess != null)
                {
                    _optAccess.CheckedChanged -= value2;
                }
                _optAccess = value;
                if (_optAccess != null)
                {
                    _optAccess.CheckedChanged += value2;
                }
            }
        }

        private RadioButton _optSQL;

        internal RadioButton optSQL
        {
            get
            {
                return _optSQL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // optSQL gets its own handler through the same swap, so the two radio buttons are
                // wired independently.
                System.EventHandler value2 = optSQL_CheckedChanged;
                if (_optSQL != null)
                {
                    _optSQL.CheckedChanged -= value2;
                }
                _optSQL = value;
                if (_optSQL != null)
                {
                    _optSQL.CheckedChanged += value2;
                }
            }
        }
    }
}
