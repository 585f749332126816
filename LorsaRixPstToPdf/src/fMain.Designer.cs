using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToPdf
{
    public partial class fMain : System.Windows.Forms.Form
    {
        private IContainer components;

        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;

        internal TreeView tvFolders
        {
            get
            {
                return _tvFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                TreeViewEventHandler value1 = new TreeViewEventHandler(tvFolders_AfterSelect);
                if (_tvFolders is object)
                {
                    _tvFolders.AfterSelect -= value1;
                }

                _tvFolders = value;
                if (_tvFolders is object)
                {
                    _tvFolders.AfterSelect += value1;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tvFolders")]
        private TreeView _tvFolders;

        internal ListView lvEmails
        {
            get
            {
                return _lvEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewItemSelectionChangedEventHandler value1 = new ListViewItemSelectionChangedEventHandler(lvEmails_ItemSelectionChanged);
                ColumnClickEventHandler value2 = new ColumnClickEventHandler(lvEmails_ColumnClick);
                EventHandler value3 = new EventHandler(lvEmails_SelectedIndexChanged);
                DragEventHandler value4 = new DragEventHandler(lvFiles_DragDrop);
                DragEventHandler value5 = new DragEventHandler(lvFiles_DragEnter);
                MouseEventHandler value6 = new MouseEventHandler(lvFiles_MouseMove);
                if (_lvEmails is object)
                {
                    _lvEmails.ItemSelectionChanged -= value1;
                    _lvEmails.ColumnClick -= value2;
                    _lvEmails.SelectedIndexChanged -= value3;
                    _lvEmails.DragDrop -= value4;
                    _lvEmails.DragEnter -= value5;
                    _lvEmails.MouseMove -= value6;
                }

                _lvEmails = value;
                if (_lvEmails is object)
                {
                    _lvEmails.ItemSelectionChanged += value1;
                    _lvEmails.ColumnClick += value2;
                    _lvEmails.SelectedIndexChanged += value3;
                    _lvEmails.DragDrop += value4;
                    _lvEmails.DragEnter += value5;
                    _lvEmails.MouseMove += value6;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lvEmails")]
        private ListView _lvEmails;

        internal WebBrowser wbPreview
        {
            get
            {
                return _wbPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _wbPreview = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("wbPreview")]
        private WebBrowser _wbPreview;

        internal StatusStrip sbBar
        {
            get
            {
                return _sbBar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _sbBar = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("sbBar")]
        private StatusStrip _sbBar;

        internal ToolStrip tb
        {
            get
            {
                return _tb;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tb = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tb")]
        private ToolStrip _tb;

        internal ToolStripButton cmdOpen
        {
            get
            {
                return _cmdOpen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(cmdOpen_Click);
                if (_cmdOpen is object)
                {
                    _cmdOpen.Click -= value1;
                }

                _cmdOpen = value;
                if (_cmdOpen is object)
                {
                    _cmdOpen.Click += value1;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdOpen")]
        private ToolStripButton _cmdOpen;

        internal SplitContainer tblMain
        {
            get
            {
                return _tblMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tblMain = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tblMain")]
        private SplitContainer _tblMain;

        internal SplitContainer tblRight
        {
            get
            {
                return _tblRight;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tblRight = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tblRight")]
        private SplitContainer _tblRight;

        internal ImageList il16
        {
            get
            {
                return _il16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _il16 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("il16")]
        private ImageList _il16;

        internal ToolStripSeparator ToolStripSeparator1
        {
            get
            {
                return _ToolStripSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator1")]
        private ToolStripSeparator _ToolStripSeparator1;

        internal Panel wbPreviewPanel
        {
            get
            {
                return _wbPreviewPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _wbPreviewPanel = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("wbPreviewPanel")]
        private Panel _wbPreviewPanel;

        internal SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SaveFileDialog1")]
        private SaveFileDialog _SaveFileDialog1;

        internal OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;

        internal ToolStripButton cmdSettings
        {
            get
            {
                return _cmdSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(cmdSettings_Click);
                if (_cmdSettings is object)
                {
                    _cmdSettings.Click -= value1;
                }

                _cmdSettings = value;
                if (_cmdSettings is object)
                {
                    _cmdSettings.Click += value1;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSettings")]
        private ToolStripButton _cmdSettings;

        internal TableLayoutPanel tlpMessageDetail
        {
            get
            {
                return _tlpMessageDetail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpMessageDetail = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpMessageDetail")]
        private TableLayoutPanel _tlpMessageDetail;

        internal TextBox tbAttachments
        {
            get
            {
                return _tbAttachments;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbAttachments = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbAttachments")]
        private TextBox _tbAttachments;

        internal TextBox tbTo
        {
            get
            {
                return _tbTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbTo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbTo")]
        private TextBox _tbTo;

        internal TextBox tbSubject
        {
            get
            {
                return _tbSubject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbSubject = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbSubject")]
        private TextBox _tbSubject;

        internal TextBox tbFrom
        {
            get
            {
                return _tbFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbFrom = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbFrom")]
        private TextBox _tbFrom;

        internal TableLayoutPanel tlpSubject
        {
            get
            {
                return _tlpSubject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpSubject = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpSubject")]
        private TableLayoutPanel _tlpSubject;

        internal Button cmdSaveAsPdfEmail
        {
            get
            {
                return _cmdSaveAsPdfEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(cmdSaveAsPdfEmail_Click);
                if (_cmdSaveAsPdfEmail is object)
                {
                    _cmdSaveAsPdfEmail.Click -= value1;
                }

                _cmdSaveAsPdfEmail = value;
                if (_cmdSaveAsPdfEmail is object)
                {
                    _cmdSaveAsPdfEmail.Click += value1;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSaveAsPdfEmail")]
        private Button _cmdSaveAsPdfEmail;

        internal TableLayoutPanel tlpFolder
        {
            get
            {
                return _tlpFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpFolder = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpFolder")]
        private TableLayoutPanel _tlpFolder;

        internal TableLayoutPanel tlpFolderTop
        {
            get
            {
                return _tlpFolderTop;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpFolderTop = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpFolderTop")]
        private TableLayoutPanel _tlpFolderTop;

        internal TableLayoutPanel tlpPST
        {
            get
            {
                return _tlpPST;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpPST = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpPST")]
        private TableLayoutPanel _tlpPST;
        private object objSelectedEmail;
        private string strTempSubFolder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpPSTTop")]
        private TableLayoutPanel _tlpPSTTop;

        private System.Windows.Forms.ColumnHeader m_SortingColumn;
        private bool blnCancelLoading;
        private string Sql;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSaveAsPdfEmails")]
        private Button _cmdSaveAsPdfEmails;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSaveAsPdfFolders")]
        private Button _cmdSaveAsPdfFolders;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblFoldersList")]
        private CheckBox _lblFoldersList;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator3")]
        private ToolStripSeparator _ToolStripSeparator3;
        private ListViewItem hitItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblFolderName")]
        private CheckBox _lblFolderName;

        private bool blnFinishedLoading;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdHelp")]
        private ToolStripDropDownButton _cmdHelp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripMenuItem8")]
        private ToolStripSeparator _ToolStripMenuItem8;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripMenuItem7")]
        private ToolStripSeparator _ToolStripMenuItem7;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("HelpManualToolStripMenuItem")]
        private ToolStripMenuItem _HelpManualToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ProductWebsiteToolStripMenuItem")]
        private ToolStripMenuItem _ProductWebsiteToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("il")]
        private ImageList _il;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator2")]
        private ToolStripSeparator _ToolStripSeparator2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblPSTsOpened")]
        private ToolStripStatusLabel _lblPSTsOpened;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblActiveFolder")]
        private ToolStripStatusLabel _lblActiveFolder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblLoadingFolder")]
        private ToolStripStatusLabel _lblLoadingFolder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pbLoadingFolder")]
        private ToolStripProgressBar _pbLoadingFolder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblVersion")]
        private ToolStripStatusLabel _lblVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblFilter")]
        private ToolStripStatusLabel _lblFilter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("FAQsToolStripMenuItem")]
        private ToolStripMenuItem _FAQsToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LicenseInformationToolStripMenuItem")]
        private ToolStripMenuItem _LicenseInformationToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("CheckSupportValidityToolStripMenuItem")]
        private ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("AboutToolStripMenuItem")]
        private ToolStripMenuItem _AboutToolStripMenuItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbHorizontal")]
        private RadioButton _cbHorizontal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbVertical")]
        private RadioButton _cbVertical;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdClosePst")]
        private ToolStripButton _cmdClosePst;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbCancelLoading")]
        private ToolStripSplitButton _cbCancelLoading;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbFilterPst")]
        private Button _cbFilterPst;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbRemoveFilter")]
        private Button _cbRemoveFilter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdPrint")]
        private Button _cmdPrint;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpFolderWait")]
        private Panel _tlpFolderWait;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblLoading")]
        private Label _lblLoading;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("chkEmailPreview")]
        private CheckBox _chkEmailPreview;
    }
}
