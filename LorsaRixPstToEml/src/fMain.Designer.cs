using LorsaRix.PstToEml.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Redemption;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.PstToEml
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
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

        private TreeView _tvFolders;
        private ListView _lvEmails;
        private ToolStripButton _cmdOpen;
        private Button _cmdSaveAsPdfEmail;
        private Button _cmdSaveAsPdfEmails;
        private Button _cmdSaveAsPdfFolders;
        private CheckBox _lblFoldersList;
        private CheckBox _lblFolderName;
        private ToolStripMenuItem _HelpManualToolStripMenuItem;
        private ToolStripMenuItem _ProductWebsiteToolStripMenuItem;
        private ToolStripMenuItem _LicenseInformationToolStripMenuItem;
        private ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;
        private ToolStripMenuItem _AboutToolStripMenuItem;
        private RadioButton _cbHorizontal;
        private RadioButton _cbVertical;
        private ToolStripButton _cmdClosePst;
        private ToolStripSplitButton _cbCancelLoading;
        private Button _cbFilterPst;
        private Button _cbRemoveFilter;
        private Button _cmdPrint;
        private Redemption.RDOMail objSelectedEmail;
        private string strTempSubFolder;
        private ColumnHeader m_SortingColumn;
        private bool blnCancelLoading;
        private string Sql;

        private ToolStripSeparator _ToolStripMenuItem8;
        private ToolStripSeparator _ToolStripMenuItem7;
        private ImageList _il;
        private ToolStripSeparator _ToolStripSeparator2;
        private ToolStripStatusLabel _lblPSTsOpened;
        private ToolStripStatusLabel _lblActiveFolder;
        private ToolStripStatusLabel _lblLoadingFolder;
        private ToolStripProgressBar _pbLoadingFolder;
        private ToolStripStatusLabel _lblVersion;
        private ToolStripStatusLabel _lblFilter;
        private FolderBrowserDialog _FBD;

        internal TreeView tvFolders
        {
            get => _tvFolders;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new TreeViewEventHandler(tvFolders_AfterSelect);
                if (_tvFolders != null)
                {
                    _tvFolders.AfterSelect -= handler;
                }

                _tvFolders = value;
                if (_tvFolders != null)
                {
                    _tvFolders.AfterSelect += handler;
                }
            }
        }

        internal ListView lvEmails
        {
            get => _lvEmails;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new ListViewItemSelectionChangedEventHandler(lvEmails_ItemSelectionChanged);
                var handler2 = new ColumnClickEventHandler(lvEmails_ColumnClick);
                var handler3 = new EventHandler(lvEmails_SelectedIndexChanged);
                if (_lvEmails != null)
                {
                    _lvEmails.ItemSelectionChanged -= handler;
                    _lvEmails.ColumnClick -= handler2;
                    _lvEmails.SelectedIndexChanged -= handler3;
                }

                _lvEmails = value;
                if (_lvEmails != null)
                {
                    _lvEmails.ItemSelectionChanged += handler;
                    _lvEmails.ColumnClick += handler2;
                    _lvEmails.SelectedIndexChanged += handler3;
                }
            }
        }

        internal WebBrowser wbPreview { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal StatusStrip sbBar { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ToolStrip tb { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal ToolStripButton cmdOpen
        {
            get => _cmdOpen;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(cmdOpen_Click);
                if (_cmdOpen != null)
                {
                    _cmdOpen.Click -= handler;
                }

                _cmdOpen = value;
                if (_cmdOpen != null)
                {
                    _cmdOpen.Click += handler;
                }
            }
        }

        internal SplitContainer tblMain { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal SplitContainer tblRight { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ImageList il16 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal ToolStripSeparator ToolStripSeparator1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal Panel wbPreviewPanel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal SaveFileDialog SaveFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal OpenFileDialog OpenFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TableLayoutPanel tlpMessageDetail { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbAttachments { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbTo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbSubject { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TextBox tbFrom { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TableLayoutPanel tlpSubject { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal Button cmdSaveAsPdfEmail
        {
            get => _cmdSaveAsPdfEmail;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(cmdSaveAsPdfEmail_Click);
                if (_cmdSaveAsPdfEmail != null)
                {
                    _cmdSaveAsPdfEmail.Click -= handler;
                }

                _cmdSaveAsPdfEmail = value;
                if (_cmdSaveAsPdfEmail != null)
                {
                    _cmdSaveAsPdfEmail.Click += handler;
                }
            }
        }

        internal TableLayoutPanel tlpFolder { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TableLayoutPanel tlpFolderTop { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal TableLayoutPanel tlpPST { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal Button cmdSaveAsPdfEmails
        {
            get => _cmdSaveAsPdfEmails;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(cmdSaveAsPdfEmails_Click);
                if (_cmdSaveAsPdfEmails != null)
                {
                    _cmdSaveAsPdfEmails.Click -= handler;
                }

                _cmdSaveAsPdfEmails = value;
                if (_cmdSaveAsPdfEmails != null)
                {
                    _cmdSaveAsPdfEmails.Click += handler;
                }
            }
        }

        internal TableLayoutPanel tlpPSTTop { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal Button cmdSaveAsPdfFolders
        {
            get => _cmdSaveAsPdfFolders;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(cmdSaveAsPdfFolders_Click);
                if (_cmdSaveAsPdfFolders != null)
                {
                    _cmdSaveAsPdfFolders.Click -= handler;
                }

                _cmdSaveAsPdfFolders = value;
                if (_cmdSaveAsPdfFolders != null)
                {
                    _cmdSaveAsPdfFolders.Click += handler;
                }
            }
        }

        internal CheckBox lblFoldersList
        {
            get => _lblFoldersList;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(lblFoldersList_CheckedChanged);
                if (_lblFoldersList != null)
                {
                    _lblFoldersList.CheckedChanged -= handler;
                }

                _lblFoldersList = value;
                if (_lblFoldersList != null)
                {
                    _lblFoldersList.CheckedChanged += handler;
                }
            }
        }

        internal CheckBox lblFolderName
        {
            get => _lblFolderName;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new EventHandler(lblFolderName_CheckedChanged);
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged -= handler;
                }

                _lblFolderName = value;
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged += handler;
                }
            }
        }

        internal ToolStripDropDownButton cmdHelp { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
    }
}
