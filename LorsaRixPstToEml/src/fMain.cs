/*
 * Sets up the application's main window: its constructor, its disposal, and the properties that
 * hold its menu items, buttons, status-bar parts and dialogs. The constructor subscribes the Load
 * and FormClosing handlers and resets the per-session fields. It then builds the controls,
 * resolves their button images, and derives the product code, name and caption from the running
 * assembly's version. Each control property keeps its control in a backing field. For controls
 * that raise events, the setter moves the form's handler from the old control to the new one, so
 * assigning the property is all it takes to wire or unwire that handler.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.Common.Gui;

namespace LorsaRix.PstToEml
{
    public partial class fMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as true, so the form begins in trial state unless something later sets it to
        /// false.
        /// </summary>
        private bool _trialMode = true;

        /// <summary>
        /// Fields are reset before InitializeComponent runs, so any control created there sees
        /// empty state. The image-key pass runs after it because it works on controls that only
        /// exist once InitializeComponent has built them.
        /// </summary>
        public fMain()
        {
            // Load fires only when the form is first shown, so subscribing before the controls are
            // built is harmless; FormClosing likewise fires only when the window is closing.
            Load += new System.EventHandler(fMain_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(fMain_FormClosing);
            // Starts the session with no selected email, no temporary subfolder, no sort column,
            // loading not cancelled, and empty query text.
            objSelectedEmail = null;
            strTempSubFolder = "";
            m_SortingColumn = null;
            blnCancelLoading = false;
            Sql = "";
            InitializeComponent();
            // Needs the controls that InitializeComponent created on the line above; calling it
            // earlier would find nothing to update.
            LorsaRix.PstToEmlHelper.mFunctions.subResolveButtonImageKeys(this);
            // Only the major version goes into the product code. For assembly version 3.2 this
            // gives "PstToEml-V3", while the caption below reads "lorsaRix PstToEml 3.2", so every
            // 3.x build shares one product code.
            _version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            _productCode = "PstToEml-V" + _version;
            _productName = "lorsaRix PstToEml";
            _webSite = "http://lorsarix.com/";
            // The minor number is read again because _version keeps only the major part. A 3.0
            // build therefore still shows "3.0" in the caption rather than just "3".
            _formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            _companyName = "LorsaRix";
            // Sets the trial length to 14 days; this value works together with _trialMode.
            _trialDays = 14;
            // Set on the GuiException type rather than on this form, so the program name applies
            // wherever that type reports errors, not only to this window.
            GuiException.ProgramName = "lorsaRix PstToEml";
        }

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws, so the form's own handle and resources are still released.
            try
            {
                // Components are released only when disposing is true, that is on an explicit
                // Dispose call; "is object" is a null check, which skips the step when no
                // container was ever created.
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
        /// Every event-bearing control property below follows this same swap pattern; only the
        /// control type, event and handler change.
        /// </summary>
        internal ToolStripMenuItem HelpManualToolStripMenuItem
        {
            get
            {
                return _HelpManualToolStripMenuItem;
            }

            // Synchronized locks on this form instance for the whole setter, so two concurrent
            // assignments cannot interleave and leave a handler attached to both controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is created on each call, but removal still works because
                // delegates compare equal by target and method. Assigning the same item twice
                // removes the handler and adds it back, so it fires once per click, not twice.
                EventHandler value1 = HelpManualToolStripMenuItem_Click;
                var value2 = _HelpManualToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                // Assigning null detaches the handler from the old item and attaches nothing,
                // leaving the click unhandled.
                _HelpManualToolStripMenuItem = value;
                value2 = _HelpManualToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
            }
        }

        internal ToolStripMenuItem ProductWebsiteToolStripMenuItem
        {
            get
            {
                return _ProductWebsiteToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = ProductWebsiteToolStripMenuItem_Click;
                var value2 = _ProductWebsiteToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _ProductWebsiteToolStripMenuItem = value;
                value2 = _ProductWebsiteToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
            }
        }

        /// <summary>
        /// Separators raise no events the form uses, so the setter only stores the value.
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
                EventHandler value1 = LicenseInformationToolStripMenuItem_Click;
                var value2 = _LicenseInformationToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _LicenseInformationToolStripMenuItem = value;
                value2 = _LicenseInformationToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click += value1;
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
                EventHandler value1 = CheckSupportValidityToolStripMenuItem_Click;
                var value2 = _CheckSupportValidityToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _CheckSupportValidityToolStripMenuItem = value;
                value2 = _CheckSupportValidityToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click += value1;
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
                EventHandler value1 = AboutToolStripMenuItem_Click;
                var value2 = _AboutToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _AboutToolStripMenuItem = value;
                value2 = _AboutToolStripMenuItem;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
            }
        }

        /// <summary>
        /// CheckedChanged is raised both when the button becomes checked and when it becomes
        /// unchecked. The handler therefore runs on both transitions and must test Checked itself
        /// if it should act only on selection.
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
                // The handler name differs from the property name; the wiring relies on this exact
                // method, not on any naming match.
                EventHandler value1 = cbKBHorizontal_CheckedChanged;
                var value2 = _cbHorizontal;
                if (value2 is object)
                {
                    value2.CheckedChanged -= value1;
                }

                _cbHorizontal = value;
                value2 = _cbHorizontal;
                if (value2 is object)
                {
                    value2.CheckedChanged += value1;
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

        /// <summary>
        /// Mirrors cbHorizontal with its own handler. When both radio buttons share a container,
        /// selecting one unchecks the other, so both handlers can run for a single user click.
        /// </summary>
        internal RadioButton cbVertical
        {
            get
            {
                return _cbVertical;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = cbKBVertical_CheckedChanged;
                var value2 = _cbVertical;
                if (value2 is object)
                {
                    value2.CheckedChanged -= value1;
                }

                _cbVertical = value;
                value2 = _cbVertical;
                if (value2 is object)
                {
                    value2.CheckedChanged += value1;
                }
            }
        }

        /// <summary>
        /// Wired like the menu items, but on a toolbar button; replacing the button moves its close
        /// handler along with it.
        /// </summary>
        internal ToolStripButton cmdClosePst
        {
            get
            {
                return _cmdClosePst;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = cmdClosePst_Click;
                var value2 = _cmdClosePst;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _cmdClosePst = value;
                value2 = _cmdClosePst;
                if (value2 is object)
                {
                    value2.Click += value1;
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

        /// <summary>
        /// The status-bar labels and the progress bar below raise no events the form handles, so
        /// their setters only store the value.
        /// </summary>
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

        internal ToolStripStatusLabel lblActiveFolder
        {
            get
            {
                return _lblActiveFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblActiveFolder = value;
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
        /// Subscribes to ButtonClick rather than Click, so only the main part of the split button
        /// triggers cancellation; opening its drop-down arrow does not.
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
                EventHandler value1 = cbCancelLoading_ButtonClick;
                var value2 = _cbCancelLoading;
                if (value2 is object)
                {
                    value2.ButtonClick -= value1;
                }

                _cbCancelLoading = value;
                value2 = _cbCancelLoading;
                if (value2 is object)
                {
                    value2.ButtonClick += value1;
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

        /// <summary>
        /// The filter and remove-filter buttons each carry their own Click handler; swapping either
        /// button moves only that button's handler.
        /// </summary>
        internal Button cbFilterPst
        {
            get
            {
                return _cbFilterPst;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = cbFilterPst_Click;
                var value2 = _cbFilterPst;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _cbFilterPst = value;
                value2 = _cbFilterPst;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
            }
        }

        internal Button cbRemoveFilter
        {
            get
            {
                return _cbRemoveFilter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = cbRemoveFilter_Click;
                var value2 = _cbRemoveFilter;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _cbRemoveFilter = value;
                value2 = _cbRemoveFilter;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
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

        /// <summary>
        /// Follows the same swap pattern; the print handler is attached only while a button is
        /// assigned.
        /// </summary>
        internal Button cmdPrint
        {
            get
            {
                return _cmdPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = cmdPrint_Click;
                var value2 = _cmdPrint;
                if (value2 is object)
                {
                    value2.Click -= value1;
                }

                _cmdPrint = value;
                value2 = _cmdPrint;
                if (value2 is object)
                {
                    value2.Click += value1;
                }
            }
        }

        /// <summary>
        /// The folder dialog raises no events the form subscribes to, so the setter only stores it;
        /// callers show it and read its result directly.
        /// </summary>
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
    }
}
