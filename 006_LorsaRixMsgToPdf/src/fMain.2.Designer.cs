using LorsaRix.Common;
using LorsaRix.Common.Gui;
using LorsaRix.MsgToPdfHelper;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.MsgToPdf
{
    public partial class fMain : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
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

        private bool _trialMode = true;

        public fMain()
        {
            Load += fMain_Load;
            FormClosing += fMain_FormClosing;
            strTempSubFolder = "";
            m_SortingColumn = null;
            blnCancelLoading = false;
            blnFinishedLoading = false;
            hitItem = null;

            // This call is required by the designer.
            InitializeComponent();
            _version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "MsgToPdf-V" + _version;
            _productName = "lorsaRix MsgToPdf";
            _webSite = "http://lorsarix.example/";
            _formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            _trialDays = 14;
            GuiException.ProgramName = "lorsaRix MsgToPdf";

            // Add any initialization after the InitializeComponent() call
        }

        #region Event Handlers

        #region Misc Controls      
        internal ToolStripMenuItem ProductWebsiteToolStripMenuItem
        {
            get
            {
                return _ProductWebsiteToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ProductWebsiteToolStripMenuItem_Click;
                if (_ProductWebsiteToolStripMenuItem is object)
                {
                    _ProductWebsiteToolStripMenuItem.Click -= eventHandler;
                }

                _ProductWebsiteToolStripMenuItem = value;
                if (_ProductWebsiteToolStripMenuItem is object)
                {
                    _ProductWebsiteToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        internal ToolStripMenuItem FAQsToolStripMenuItem
        {
            get
            {
                return _FAQsToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = FAQsToolStripMenuItem_Click;
                if (_FAQsToolStripMenuItem is object)
                {
                    _FAQsToolStripMenuItem.Click -= eventHandler;
                }

                _FAQsToolStripMenuItem = value;
                if (_FAQsToolStripMenuItem is object)
                {
                    _FAQsToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripMenuItem8
        {
            get
            {
                return y;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                y = value;
            }
        }

        internal ToolStripMenuItem LicenseInformationToolStripMenuItem
        {
            get
            {
                return _LicenseInformationToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = LicenseInformationToolStripMenuItem_Click;
                if (_LicenseInformationToolStripMenuItem is object)
                {
                    _LicenseInformationToolStripMenuItem.Click -= eventHandler;
                }

                _LicenseInformationToolStripMenuItem = value;
                if (_LicenseInformationToolStripMenuItem is object)
                {
                    _LicenseInformationToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        internal ToolStripMenuItem CheckSupportValidityToolStripMenuItem
        {
            get
            {
                return _CheckSupportValidityToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = CheckSupportValidityToolStripMenuItem_Click;
                if (_CheckSupportValidityToolStripMenuItem is object)
                {
                    _CheckSupportValidityToolStripMenuItem.Click -= eventHandler;
                }

                _CheckSupportValidityToolStripMenuItem = value;
                if (_CheckSupportValidityToolStripMenuItem is object)
                {
                    _CheckSupportValidityToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripMenuItem7
        {
            get
            {
                return z;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                z = value;
            }
        }

        internal ToolStripMenuItem AboutToolStripMenuItem
        {
            get
            {
                return _AboutToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = AboutToolStripMenuItem_Click;
                if (_AboutToolStripMenuItem is object)
                {
                    _AboutToolStripMenuItem.Click -= eventHandler;
                }

                _AboutToolStripMenuItem = value;
                if (_AboutToolStripMenuItem is object)
                {
                    _AboutToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        internal RadioButton cbHorizontal
        {
            get
            {
                return _cbHorizontal;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cbKBHorizontal_CheckedChanged;
                if (_cbHorizontal is object)
                {
                    _cbHorizontal.CheckedChanged -= eventHandler;
                }

                _cbHorizontal = value;
                if (_cbHorizontal is object)
                {
                    _cbHorizontal.CheckedChanged += eventHandler;
                }
            }
        }

        internal ImageList il
        {
            get
            {
                return aa;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                aa = value;
            }
        }

        internal RadioButton cbVertical
        {
            get
            {
                return _cbVertical;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cbKBVertical_CheckedChanged;
                if (_cbVertical is object)
                {
                    _cbVertical.CheckedChanged -= eventHandler;
                }

                _cbVertical = value;
                if (_cbVertical is object)
                {
                    _cbVertical.CheckedChanged += eventHandler;
                }
            }
        }

        internal ToolStripButton cmdAddFolders
        {
            get
            {
                return _cmdAddFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdAddFolders_Click;
                if (_cmdAddFolders is object)
                {
                    _cmdAddFolders.Click -= eventHandler;
                }

                _cmdAddFolders = value;
                if (_cmdAddFolders is object)
                {
                    _cmdAddFolders.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator2
        {
            get
            {
                return ab;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ab = value;
            }
        }

        internal ToolStripStatusLabel lblPSTsOpened
        {
            get
            {
                return ac;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ac = value;
            }
        }

        internal ToolStripStatusLabel lblLoadingFolder
        {
            get
            {
                return ad;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ad = value;
            }
        }

        internal ToolStripProgressBar pbLoadingFolder
        {
            get
            {
                return ae;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ae = value;
            }
        }

        internal ToolStripSplitButton cbCancelLoading
        {
            get
            {
                return _cbCancelLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cbCancelLoading_ButtonClick;
                if (_cbCancelLoading is object)
                {
                    _cbCancelLoading.ButtonClick -= eventHandler;
                }

                _cbCancelLoading = value;
                if (_cbCancelLoading is object)
                {
                    _cbCancelLoading.ButtonClick += eventHandler;
                }
            }
        }

        internal ToolStripStatusLabel lblVersion
        {
            get
            {
                return af;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                af = value;
            }
        }

        internal ToolStripStatusLabel lblFilter
        {
            get
            {
                return ag;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ag = value;
            }
        }

        internal FolderBrowserDialog FBD
        {
            get
            {
                return ah;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ah = value;
            }
        }

        internal Button cmdPrint
        {
            get
            {
                return _cmdPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdPrint_Click;
                if (_cmdPrint is object)
                {
                    _cmdPrint.Click -= eventHandler;
                }

                _cmdPrint = value;
                if (_cmdPrint is object)
                {
                    _cmdPrint.Click += eventHandler;
                }
            }
        }

        internal ToolStripButton cmdUp
        {
            get
            {
                return _cmdUp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdUp_Click;
                if (_cmdUp is object)
                {
                    _cmdUp.Click -= eventHandler;
                }

                _cmdUp = value;
                if (_cmdUp is object)
                {
                    _cmdUp.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator5
        {
            get
            {
                return ai;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ai = value;
            }
        }

        internal ToolStripButton cmdDown
        {
            get
            {
                return _cmdDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdDown_Click;
                if (_cmdDown is object)
                {
                    _cmdDown.Click -= eventHandler;
                }

                _cmdDown = value;
                if (_cmdDown is object)
                {
                    _cmdDown.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator6
        {
            get
            {
                return aj;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                aj = value;
            }
        }

        internal ToolStripButton cmdClearList
        {
            get
            {
                return _cmdClearList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdClearList_Click;
                if (_cmdClearList is object)
                {
                    _cmdClearList.Click -= eventHandler;
                }

                _cmdClearList = value;
                if (_cmdClearList is object)
                {
                    _cmdClearList.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator4
        {
            get
            {
                return ak;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ak = value;
            }
        }

        internal ToolStripButton cmdSaveAsPdf
        {
            get
            {
                return _cmdSaveAsPdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdSaveAsPdf_Click;
                if (_cmdSaveAsPdf is object)
                {
                    _cmdSaveAsPdf.Click -= eventHandler;
                }

                _cmdSaveAsPdf = value;
                if (_cmdSaveAsPdf is object)
                {
                    _cmdSaveAsPdf.Click += eventHandler;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator7
        {
            get
            {
                return al;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                al = value;
            }
        }

        internal CheckBox chkEmailPreview
        {
            get
            {
                return _chkEmailPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = chkEmailPreview_CheckedChanged;
                if (_chkEmailPreview is object)
                {
                    _chkEmailPreview.CheckedChanged -= eventHandler;
                }

                _chkEmailPreview = value;
                if (_chkEmailPreview is object)
                {
                    _chkEmailPreview.CheckedChanged += eventHandler;
                }
            }
        }

        internal Panel tblMain
        {
            get
            {
                return am;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                am = value;
            }
        }

        internal Label lblLoading
        {
            get
            {
                return an;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                an = value;
            }
        }
        #endregion

        #endregion
    }
}
