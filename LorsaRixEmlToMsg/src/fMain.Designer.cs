using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.EmlToMsgHelper;

namespace LorsaRix.EmlToMsg
{
    public partial class fMain : Form
    {
        internal ToolStripStatusLabel lblPSTsOpened
        {
            get
            {
                return this._lblPSTsOpened;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPSTsOpened = value;
            }
        }

        internal ToolStripStatusLabel lblLoadingFolder
        {
            get
            {
                return this._lblLoadingFolder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblLoadingFolder = value;
            }
        }

        internal ToolStripProgressBar pbLoadingFolder
        {
            get
            {
                return this._pbLoadingFolder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._pbLoadingFolder = value;
            }
        }

        internal ToolStripSplitButton cbCancelLoading
        {
            get
            {
                return this._cbCancelLoading;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.cbCancelLoading_ButtonClick);
                ToolStripSplitButton toolStripSplitButton = this._cbCancelLoading;
                if (toolStripSplitButton != null)
                {
                    toolStripSplitButton.ButtonClick -= value2;
                }
                this._cbCancelLoading = value;
                toolStripSplitButton = this._cbCancelLoading;
                if (toolStripSplitButton != null)
                {
                    toolStripSplitButton.ButtonClick += value2;
                }
            }
        }

        internal ToolStripStatusLabel lblVersion
        {
            get
            {
                return this._lblVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblVersion = value;
            }
        }

        internal ToolStripStatusLabel lblFilter
        {
            get
            {
                return this._lblFilter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblFilter = value;
            }
        }

        internal FolderBrowserDialog FBD
        {
            get
            {
                return this._FBD;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._FBD = value;
            }
        }

        internal Button cmdPrint
        {
            get
            {
                return this._cmdPrint;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.cmdPrint_Click);
                Button cmdPrint = this._cmdPrint;
                if (cmdPrint != null)
                {
                    cmdPrint.Click -= eventHandler;
                }
                this._cmdPrint = value;
                cmdPrint = this._cmdPrint;
                if (cmdPrint != null)
                {
                    cmdPrint.Click += eventHandler;
                }
            }
        }

        internal ToolStripMenuItem FAQsToolStripMenuItem
        {
            get
            {
                return this._FAQsToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.FAQsToolStripMenuItem_Click);
                ToolStripMenuItem fAQsToolStripMenuItem = this._FAQsToolStripMenuItem;
                if (fAQsToolStripMenuItem != null)
                {
                    fAQsToolStripMenuItem.Click -= value2;
                }
                this._FAQsToolStripMenuItem = value;
                fAQsToolStripMenuItem = this._FAQsToolStripMenuItem;
                if (fAQsToolStripMenuItem != null)
                {
                    fAQsToolStripMenuItem.Click += value2;
                }
            }
        }

        internal ToolStripMenuItem LicenseInformationToolStripMenuItem
        {
            get
            {
                return this._LicenseInformationToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.LicenseInformationToolStripMenuItem_Click);
                ToolStripMenuItem licenseInformationToolStripMenuItem = this._LicenseInformationToolStripMenuItem;
                if (licenseInformationToolStripMenuItem != null)
                {
                    licenseInformationToolStripMenuItem.Click -= value2;
                }
                this._LicenseInformationToolStripMenuItem = value;
                licenseInformationToolStripMenuItem = this._LicenseInformationToolStripMenuItem;
                if (licenseInformationToolStripMenuItem != null)
                {
                    licenseInformationToolStripMenuItem.Click += value2;
                }
            }
        }

        internal ToolStripMenuItem CheckSupportValidityToolStripMenuItem
        {
            get
            {
                return this._CheckSupportValidityToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(this.CheckSupportValidityToolStripMenuItem_Click);
                ToolStripMenuItem checkSupportValidityToolStripMenuItem = this._CheckSupportValidityToolStripMenuItem;
                if (checkSupportValidityToolStripMenuItem != null)
                {
                    checkSupportValidityToolStripMenuItem.Click -= value2;
                }
                this._CheckSupportValidityToolStripMenuItem = value;
                checkSupportValidityToolStripMenuItem = this._CheckSupportValidityToolStripMenuItem;
                if (checkSupportValidityToolStripMenuItem != null)
                {
                    checkSupportValidityToolStripMenuItem.Click += value2;
                }
            }
        }

        internal ToolStripSeparator ToolStripMenuItem7
        {
            get
            {
                return this._ToolStripMenuItem7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ToolStripMenuItem7 = value;
            }
        }

        private bool _trialMode = true;

        public fMain()
        {
            base.Load += new System.EventHandler(this.fMain_Load);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fMain_FormClosing);
            this.strTempSubFolder = "";
            this.m_SortingColumn = null;
            this.blnCancelLoading = false;
            this.InitializeComponent();
            mFunctions.subResolveButtonImageKeys(this);
            this._version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            this._productCode = "EmlToMsg-V" + this._version;
            this._productName = "lorsaRix EmlToMsg";
            this._webSite = "http://lorsarix.com/";
            this._formCaption = (this._productName + " " + this._version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString());
            this._companyName = "LorsaRix";
            this._trialDays = 14;
            LorsaRix.Common.Gui.GuiException.ProgramName = "lorsaRix EmlToMsg";
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
