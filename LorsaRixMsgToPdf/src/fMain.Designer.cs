using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace LorsaRix.MsgToPdf
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fMain : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lvEmails")]
        private System.Windows.Forms.ListView _lvEmails;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdAddFiles")]
        private System.Windows.Forms.ToolStripButton _cmdAddFiles;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSettings")]
        private System.Windows.Forms.ToolStripButton _cmdSettings;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSaveAsPdfEmail")]
        private System.Windows.Forms.Button _cmdSaveAsPdfEmail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblFolderName")]
        private System.Windows.Forms.CheckBox _lblFolderName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("HelpManualToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _HelpManualToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ProductWebsiteToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _ProductWebsiteToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("FAQsToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _FAQsToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LicenseInformationToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _LicenseInformationToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("CheckSupportValidityToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("AboutToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _AboutToolStripMenuItem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbHorizontal")]
        private System.Windows.Forms.RadioButton _cbHorizontal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbVertical")]
        private System.Windows.Forms.RadioButton _cbVertical;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdAddFolders")]
        private System.Windows.Forms.ToolStripButton _cmdAddFolders;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cbCancelLoading")]
        private System.Windows.Forms.ToolStripSplitButton _cbCancelLoading;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdPrint")]
        private System.Windows.Forms.Button _cmdPrint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdUp")]
        private System.Windows.Forms.ToolStripButton _cmdUp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdDown")]
        private System.Windows.Forms.ToolStripButton _cmdDown;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdClearList")]
        private System.Windows.Forms.ToolStripButton _cmdClearList;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdSaveAsPdf")]
        private System.Windows.Forms.ToolStripButton _cmdSaveAsPdf;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("chkEmailPreview")]
        private System.Windows.Forms.CheckBox _chkEmailPreview;

        private string strTempSubFolder;
        private System.Windows.Forms.ColumnHeader m_SortingColumn;
        private bool blnCancelLoading;
        private bool blnFinishedLoading;
        private System.Windows.Forms.ListViewItem hitItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("wbPreview")]
        private System.Windows.Forms.WebBrowser _wbPreview;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("sbBar")]
        private System.Windows.Forms.StatusStrip _sbBar;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tb")]
        private System.Windows.Forms.ToolStrip _tb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tblRight")]
        private System.Windows.Forms.SplitContainer _tblRight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("il16")]
        private System.Windows.Forms.ImageList _il16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator1")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("wbPreviewPanel")]
        private System.Windows.Forms.Panel _wbPreviewPanel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SaveFileDialog1")]
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("OpenFileDialog1")]
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpMessageDetail")]
        private System.Windows.Forms.TableLayoutPanel _tlpMessageDetail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbAttachments")]
        private System.Windows.Forms.TextBox _tbAttachments;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbTo")]
        private System.Windows.Forms.TextBox _tbTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbSubject")]
        private System.Windows.Forms.TextBox _tbSubject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tbFrom")]
        private System.Windows.Forms.TextBox _tbFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpSubject")]
        private System.Windows.Forms.TableLayoutPanel _tlpSubject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpFolder")]
        private System.Windows.Forms.TableLayoutPanel _tlpFolder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tlpFolderTop")]
        private System.Windows.Forms.TableLayoutPanel _tlpFolderTop;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator3")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdHelp")]
        private System.Windows.Forms.ToolStripDropDownButton _cmdHelp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripMenuItem8")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripMenuItem8;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripMenuItem7")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripMenuItem7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("il")]
        private System.Windows.Forms.ImageList _il;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator2")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblPSTsOpened")]
        private System.Windows.Forms.ToolStripStatusLabel _lblPSTsOpened;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblLoadingFolder")]
        private System.Windows.Forms.ToolStripStatusLabel _lblLoadingFolder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pbLoadingFolder")]
        private System.Windows.Forms.ToolStripProgressBar _pbLoadingFolder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblVersion")]
        private System.Windows.Forms.ToolStripStatusLabel _lblVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblFilter")]
        private System.Windows.Forms.ToolStripStatusLabel _lblFilter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("FBD")]
        private System.Windows.Forms.FolderBrowserDialog _FBD;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator5")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator6")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator4")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ToolStripSeparator7")]
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("tblMain")]
        private System.Windows.Forms.Panel _tblMain;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblLoading")]
        private System.Windows.Forms.Label _lblLoading;

        internal System.Windows.Forms.ListView lvEmails
        {
            get
            {
                return _lvEmails;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewItemSelectionChangedEventHandler value_ItemSelectionChanged = new ListViewItemSelectionChangedEventHandler(this.lvEmails_ItemSelectionChanged);
                ColumnClickEventHandler value_ColumnClick = new ColumnClickEventHandler(this.lvEmails_ColumnClick);
                KeyEventHandler value_KeyDown = new KeyEventHandler(this.lvEmails_KeyDown);
                MouseEventHandler value_MouseMove = new MouseEventHandler(this.lvFiles_MouseMove);
                DragEventHandler value_DragEnter = new DragEventHandler(this.lvFiles_DragEnter);
                DragEventHandler value_DragDrop = new DragEventHandler(this.lvFiles_DragDrop);
                if (_lvEmails is not null)
                {
                    _lvEmails.ItemSelectionChanged -= value_ItemSelectionChanged;
                    _lvEmails.ColumnClick -= value_ColumnClick;
                    _lvEmails.KeyDown -= value_KeyDown;
                    _lvEmails.MouseMove -= value_MouseMove;
                    _lvEmails.DragEnter -= value_DragEnter;
                    _lvEmails.DragDrop -= value_DragDrop;
                }

                _lvEmails = value;
                if (_lvEmails is not null)
                {
                    _lvEmails.ItemSelectionChanged += value_ItemSelectionChanged;
                    _lvEmails.ColumnClick += value_ColumnClick;
                    _lvEmails.KeyDown += value_KeyDown;
                    _lvEmails.MouseMove += value_MouseMove;
                    _lvEmails.DragEnter += value_DragEnter;
                    _lvEmails.DragDrop += value_DragDrop;
                }
            }
        }

        internal System.Windows.Forms.WebBrowser wbPreview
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

        internal System.Windows.Forms.StatusStrip sbBar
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

        internal System.Windows.Forms.ToolStrip tb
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

        internal System.Windows.Forms.ToolStripButton cmdAddFiles
        {
            get
            {
                return _cmdAddFiles;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(this.cmdOpen_Click);
                if (_cmdAddFiles is not null)
                {
                    _cmdAddFiles.Click -= value_Click;
                }

                _cmdAddFiles = value;
                if (_cmdAddFiles is not null)
                {
                    _cmdAddFiles.Click += value_Click;
                }
            }
        }

        internal System.Windows.Forms.SplitContainer tblRight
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

        internal System.Windows.Forms.ImageList il16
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

        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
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

        internal System.Windows.Forms.Panel wbPreviewPanel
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

        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1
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

        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1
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

        internal System.Windows.Forms.ToolStripButton cmdSettings
        {
            get
            {
                return _cmdSettings;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(this.cmdSettings_Click);
                if (_cmdSettings is not null)
                {
                    _cmdSettings.Click -= value_Click;
                }

                _cmdSettings = value;
                if (_cmdSettings is not null)
                {
                    _cmdSettings.Click += value_Click;
                }
            }
        }

        internal System.Windows.Forms.TableLayoutPanel tlpMessageDetail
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

        internal System.Windows.Forms.TextBox tbAttachments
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

        internal System.Windows.Forms.TextBox tbTo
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

        internal System.Windows.Forms.TextBox tbSubject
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

        internal System.Windows.Forms.TextBox tbFrom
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

        internal System.Windows.Forms.TableLayoutPanel tlpSubject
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

        internal System.Windows.Forms.Button cmdSaveAsPdfEmail
        {
            get
            {
                return _cmdSaveAsPdfEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(this.cmdSaveAsPdfEmail_Click);
                if (_cmdSaveAsPdfEmail is not null)
                {
                    _cmdSaveAsPdfEmail.Click -= value_Click;
                }

                _cmdSaveAsPdfEmail = value;
                if (_cmdSaveAsPdfEmail is not null)
                {
                    _cmdSaveAsPdfEmail.Click += value_Click;
                }
            }
        }

        internal System.Windows.Forms.TableLayoutPanel tlpFolder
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

        internal System.Windows.Forms.TableLayoutPanel tlpFolderTop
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

        internal System.Windows.Forms.CheckBox lblFolderName
        {
            get
            {
                return _lblFolderName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_CheckedChanged = new EventHandler(this.lblFolderName_CheckedChanged);
                if (_lblFolderName is not null)
                {
                    _lblFolderName.CheckedChanged -= value_CheckedChanged;
                }

                _lblFolderName = value;
                if (_lblFolderName is not null)
                {
                    _lblFolderName.CheckedChanged += value_CheckedChanged;
                }
            }
        }

        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator3
        {
            get
            {
                return _ToolStripSeparator3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator3 = value;
            }
        }

        internal System.Windows.Forms.ToolStripDropDownButton cmdHelp
        {
            get
            {
                return _cmdHelp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdHelp = value;
            }
        }

        internal System.Windows.Forms.ToolStripMenuItem HelpManualToolStripMenuItem
        {
            get
            {
                return _HelpManualToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(this.HelpManualToolStripMenuItem_Click);
                if (_HelpManualToolStripMenuItem is not null)
                {
                    _HelpManualToolStripMenuItem.Click -= value_Click;
                }

                _HelpManualToolStripMenuItem = value;
                if (_HelpManualToolStripMenuItem is not null)
                {
                    _HelpManualToolStripMenuItem.Click += value_Click;
                }
            }
        }
    }
}
