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
            // The finally block makes sure base.Dispose still runs if disposing the component
            // container throws; a null container is simply skipped.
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

        /// <summary>
        /// Every new form starts in trial mode; the constructor does not change this flag.
        /// </summary>
        private bool _trialMode = true;

        public fMain()
        {
            // Load and FormClosing are hooked and the state fields reset before
            // InitializeComponent, so the controls are built against a form already in its initial
            // state.
            Load += fMain_Load;
            FormClosing += fMain_FormClosing;
            strTempSubFolder = "";
            m_SortingColumn = null;
            blnCancelLoading = false;
            blnFinishedLoading = false;
            hitItem = null;

            // This call is required by the designer.
            InitializeComponent();
            // Must follow InitializeComponent, because it receives the form only after all
            // controls and image lists exist.
            mFunctions.subResolveButtonImageKeys(this);
            _version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "MsgToPdf-V" + _version;
            _productName = "lorsaRix MsgToPdf";
            _webSite = "http://lorsarix.example/";
            _formCaption = _productName + " " + _version + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            _trialDays = 14;
            // ProgramName is set through the type, so it is shared by every GuiException in the
            // process, not just this form's.
            GuiException.ProgramName = "lorsaRix MsgToPdf";

            // Add any initialization after the InitializeComponent() call
        }

        #region Event Handlers

        #region Misc Controls      
        /// <summary>
        /// Each control property keeps its handler attached to whichever control it holds. The
        /// setter unhooks the old control, stores the new one, then hooks that one. Reassigning
        /// therefore never leaves a stale control firing or one control wired twice. Assigning null
        /// just unhooks and stores null.
        /// </summary>
        internal ToolStripMenuItem ProductWebsiteToolStripMenuItem
        {
            get
            {
                return _ProductWebsiteToolStripMenuItem;
            }

            // Synchronized on an instance member locks the form object itself, so these setters
            // serialize with each other and with any other lock taken on this form.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on every call, yet -= still removes the earlier one
                // because delegates compare equal by target and method.
                EventHandler eventHandler = ProductWebsiteToolStripMenuItem_Click;
                if (_ProductWebsiteToolStripMenuItem is object)
                {
                    _ProductWebsiteToolStripMenuItem.Click -= eventHandler;
                }

                // The field is replaced between the unhook and the hook; swapping the order would
                // attach the handler to the old control again.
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

        /// <summary>
        /// Separators raise nothing the form handles, so the setter only stores the value.
        /// </summary>
        internal ToolStripSeparator ToolStripMenuItem8
        {
            get
            {
                return _ToolStripMenuItem8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripMenuItem8 = value;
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
                return _ToolStripMenuItem7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripMenuItem7 = value;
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

        /// <summary>
        /// CheckedChanged fires both when a radio button becomes checked and when it is cleared, so
        /// switching between cbHorizontal and cbVertical runs both handlers.
        /// </summary>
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
                return _il;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _il = value;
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
                return _ToolStripSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator2 = value;
            }
        }

        internal ToolStripStatusLabel lblPSTsOpened
        {
            get
            {
                return _lblPSTsOpened;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPSTsOpened = value;
            }
        }

        internal ToolStripStatusLabel lblLoadingFolder
        {
            get
            {
                return _lblLoadingFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLoadingFolder = value;
            }
        }

        internal ToolStripProgressBar pbLoadingFolder
        {
            get
            {
                return _pbLoadingFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbLoadingFolder = value;
            }
        }

        /// <summary>
        /// Hooked to ButtonClick rather than Click, so only the button part triggers the handler;
        /// opening the drop-down arrow does not.
        /// </summary>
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
                return _lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersion = value;
            }
        }

        internal ToolStripStatusLabel lblFilter
        {
            get
            {
                return _lblFilter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFilter = value;
            }
        }

        internal FolderBrowserDialog FBD
        {
            get
            {
                return _FBD;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FBD = value;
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
                return _ToolStripSeparator5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator5 = value;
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
                return _ToolStripSeparator6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator6 = value;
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
                return _ToolStripSeparator4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator4 = value;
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
                return _ToolStripSeparator7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator7 = value;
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
                return _tblMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tblMain = value;
            }
        }

        internal Label lblLoading
        {
            get
            {
                return _lblLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLoading = value;
            }
        }
        #endregion

        #endregion
    }
}
