/*
 * Builds the main window. The constructor hooks the Load and FormClosing events and resets the
 * form's selection, sorting and loading state. It then lets InitializeComponent create the
 * controls and takes the product code and caption from the executing assembly's version. Each
 * control is reached through a property; for controls that trigger actions, the setter moves the
 * handler from the old control to the new one, so the wiring happens as InitializeComponent
 * assigns each control. Handlers such as cmdSaveAsPdfEmails_Click and
 * lblFoldersList_CheckedChanged are attached this way. Dispose releases the designer components
 * before the base form is disposed.
 */
using LorsaRix.PstToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.Common.Data;
using LorsaRix.Common.Gui;
using LorsaRix.Common.IO;

namespace LorsaRix.PstToPdf
{
    [DesignerGenerated()]
    public partial class fMain : Form
    {
        /// <summary>
        /// Starts true, so the form is in trial mode unless other code clears this flag.
        /// </summary>
        private bool _trialMode = true;

        /// <summary>
        /// No control exists until InitializeComponent returns, and every control getter returns
        /// null before then, so code placed above that call must not touch a control property.
        /// </summary>
        public fMain()
        {
            // Load and FormClosing are hooked here. Controls get their handlers later, through the
            // property setters that InitializeComponent calls as it assigns each control.
            Load += new EventHandler(fMain_Load);
            FormClosing += new FormClosingEventHandler(fMain_FormClosing);
            // cmdSaveAsPdfEmail_Click passes this value to subSaveEmailToPdf, which returns at
            // once on null, so clicking before any email is selected does nothing.
            objSelectedEmail = null;
            // SaveUISettings deletes the temporary folder only while this holds a non-empty path,
            // so starting empty means nothing is deleted until a folder is recorded here.
            strTempSubFolder = "";
            // While this stays null, SaveUISettings skips the sort column and order, so the values
            // saved by an earlier run are kept.
            m_SortingColumn = null;
            blnCancelLoading = false;
            Sql = "";
            hitItem = null;
            blnFinishedLoading = false;
            // The state fields above are set before InitializeComponent, so they already hold
            // these values if a handler runs while the controls are being set up.
            InitializeComponent();
            // This is called after InitializeComponent, so the buttons on the form it receives
            // already exist.
            mFunctions.subResolveButtonImageKeys(this);

            // Only the major part of the assembly version goes into the product code. For version
            // 3.2 this gives "PstToPdf-V3", while the caption below also appends the minor part
            // and reads "lorsaRix PstToPdf 3.2".
            _version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            // The product code depends only on the major version, so a change of minor version
            // keeps the same code.
            _productCode = "PstToPdf-V" + _version;
            _productName = "lorsaRix PstToPdf";
            _webSite = "http://lorsarix.com/";
            // Minor is an int and is not padded, so version 3.10 gives a caption ending in "3.10"
            // and version 3.0 gives one ending in "3.0".
            _formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor;
            _companyName = "LorsaRix";
            // The trial length is a fixed value set in the constructor and is not read from the
            // saved settings.
            _trialDays = 14;
            // ProgramName is static, so each new fMain writes it again. It repeats the product
            // name as a separate literal, so changing _productName does not change it.
            GuiException.ProgramName = "lorsaRix PstToPdf";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even when disposing the designer components
            // throws, so the form's own resources are still released.
            try
            {
                // components can be null when the designer created none, and it is only disposed
                // on the explicit Dispose path, never from the finalizer where disposing is false.
                if (disposing && components != null)
                {
                    // Disposing the container also disposes every component the designer added to
                    // it.
                    components.Dispose();
                }
            }
            finally
            {
                // The same flag is passed on, so the base Form releases its window handle and
                // child controls on the explicit path and skips managed cleanup when called from a
                // finalizer.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Clicking this button runs cmdSaveAsPdfEmails_Click, which starts subSaveEmailsToPdfs for
        /// the checked emails.
        /// </summary>
        internal Button cmdSaveAsPdfEmails
        {
            get
            {
                // The getter only returns the backing field and raises no event, so reading it
                // does not change any wiring.
                return _cmdSaveAsPdfEmails;
            }

            // Synchronized on an instance member locks the whole form instance, so this setter
            // waits while any other synchronized accessor on the same form is running.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is taken once so the same delegate is removed from the outgoing
                // button and added to the incoming one. Unhooking first means a replaced button no
                // longer triggers the save, and assigning the same button twice still leaves a
                // single subscription.
                EventHandler eventHandler = cmdSaveAsPdfEmails_Click;
                if (_cmdSaveAsPdfEmails != null)
                {
                    _cmdSaveAsPdfEmails.Click -= eventHandler;
                }

                _cmdSaveAsPdfEmails = value;
                // A null assignment leaves the field empty with nothing attached, so clearing the
                // control also drops its handler.
                if (_cmdSaveAsPdfEmails != null)
                {
                    _cmdSaveAsPdfEmails.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This layout panel triggers no action, so its setter only stores the control.
        /// </summary>
        internal TableLayoutPanel tlpPSTTop
        {
            get
            {
                // Plain accessor with no event wiring. Assigning a different control only stores
                // it and attaches no handler.
                return _tlpPSTTop;
            }

            // Only the setters carry Synchronized. Getters read the field without taking the
            // form's lock, so a read never waits for a setter.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpPSTTop = value;
            }
        }

        /// <summary>
        /// Clicking this button runs cmdSaveAsPdfFolders_Click, which calls subSavePstToPdfs.
        /// </summary>
        internal Button cmdSaveAsPdfFolders
        {
            get
            {
                return _cmdSaveAsPdfFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This uses the same unhook-then-hook pattern as cmdSaveAsPdfEmails, so swapping
                // the button never leaves the old one able to start a save.
                EventHandler eventHandler = cmdSaveAsPdfFolders_Click;
                if (_cmdSaveAsPdfFolders != null)
                {
                    _cmdSaveAsPdfFolders.Click -= eventHandler;
                }

                _cmdSaveAsPdfFolders = value;
                if (_cmdSaveAsPdfFolders != null)
                {
                    _cmdSaveAsPdfFolders.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This is a CheckBox despite its prefix. Its handler copies its state to every node of
        /// tvFolders, setting the top level and letting checkNodes walk each level below.
        /// </summary>
        internal CheckBox lblFoldersList
        {
            get
            {
                return _lblFoldersList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged fires both when the box is checked and when it is cleared, so the
                // handler has to read Checked to learn the new state.
                EventHandler eventHandler = lblFoldersList_CheckedChanged;
                if (_lblFoldersList != null)
                {
                    _lblFoldersList.CheckedChanged -= eventHandler;
                }

                _lblFoldersList = value;
                if (_lblFoldersList != null)
                {
                    _lblFoldersList.CheckedChanged += eventHandler;
                }
            }
        }

        /// <summary>
        /// This is also a CheckBox. Its handler sets Checked on every item in lvEmails to match it,
        /// so each toggle touches the whole list.
        /// </summary>
        internal CheckBox lblFolderName
        {
            get
            {
                return _lblFolderName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = lblFolderName_CheckedChanged;
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged -= eventHandler;
                }

                _lblFolderName = value;
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged += eventHandler;
                }
            }
        }

        /// <summary>
        /// A separator raises nothing that needs handling, so only the field is stored.
        /// </summary>
        internal ToolStripSeparator ToolStripSeparator3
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

        /// <summary>
        /// The drop-down button has no handler of its own; the menu items below carry the click
        /// handlers.
        /// </summary>
        internal ToolStripDropDownButton cmdHelp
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

        /// <summary>
        /// The handler stays attached to whatever menu item object is assigned here, so replacing
        /// the item moves the click with it.
        /// </summary>
        internal ToolStripMenuItem HelpManualToolStripMenuItem
        {
            get
            {
                return _HelpManualToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = HelpManualToolStripMenuItem_Click;
                if (_HelpManualToolStripMenuItem != null)
                {
                    _HelpManualToolStripMenuItem.Click -= eventHandler;
                }

                _HelpManualToolStripMenuItem = value;
                if (_HelpManualToolStripMenuItem != null)
                {
                    _HelpManualToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This follows the same wiring pattern as the other menu items, with one subscription for
        /// each assigned item.
        /// </summary>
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
                if (_ProductWebsiteToolStripMenuItem != null)
                {
                    _ProductWebsiteToolStripMenuItem.Click -= eventHandler;
                }

                _ProductWebsiteToolStripMenuItem = value;
                if (_ProductWebsiteToolStripMenuItem != null)
                {
                    _ProductWebsiteToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Its Click is rewired whenever a new menu item is assigned, like the other help menu
        /// entries.
        /// </summary>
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
                if (_FAQsToolStripMenuItem != null)
                {
                    _FAQsToolStripMenuItem.Click -= eventHandler;
                }

                _FAQsToolStripMenuItem = value;
                if (_FAQsToolStripMenuItem != null)
                {
                    _FAQsToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Despite its name this is declared as a ToolStripSeparator, so it has no Click handler to
        /// wire.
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

        /// <summary>
        /// The license information click is attached to the current item only; a null assignment
        /// drops it.
        /// </summary>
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
                if (_LicenseInformationToolStripMenuItem != null)
                {
                    _LicenseInformationToolStripMenuItem.Click -= eventHandler;
                }

                _LicenseInformationToolStripMenuItem = value;
                if (_LicenseInformationToolStripMenuItem != null)
                {
                    _LicenseInformationToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This is wired like the other menu items; its handler runs only while this item is the
        /// one stored in the field.
        /// </summary>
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
                if (_CheckSupportValidityToolStripMenuItem != null)
                {
                    _CheckSupportValidityToolStripMenuItem.Click -= eventHandler;
                }

                _CheckSupportValidityToolStripMenuItem = value;
                if (_CheckSupportValidityToolStripMenuItem != null)
                {
                    _CheckSupportValidityToolStripMenuItem.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Like ToolStripMenuItem8, this is declared as a separator and is only stored.
        /// </summary>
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

        /// <summary>
        /// The About handler moves with the item, so it never stays subscribed on a replaced menu
        /// entry.
        /// </summary>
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
                if (_AboutToolStripMenuItem != null)
                {
                    _AboutToolStripMenuItem.Click -= eventHandler;
                }

                _AboutToolStripMenuItem = value;
                if (_AboutToolStripMenuItem != null)
                {
                    _AboutToolStripMenuItem.Click += eventHandler;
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
        /// This is a RadioButton despite the "cb" prefix, and its handler is
        /// cbKBHorizontal_CheckedChanged.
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
                // The handler name differs from the property name. For radio buttons
                // CheckedChanged fires on the button being checked and on the one being cleared,
                // so switching between horizontal and vertical runs both handlers once.
                EventHandler eventHandler = cbKBHorizontal_CheckedChanged;
                if (_cbHorizontal != null)
                {
                    _cbHorizontal.CheckedChanged -= eventHandler;
                }

                _cbHorizontal = value;
                if (_cbHorizontal != null)
                {
                    _cbHorizontal.CheckedChanged += eventHandler;
                }
            }
        }

        /// <summary>
        /// SaveUISettings reads cbVertical.Checked and stores blnVerticalPreview from it, so
        /// choosing horizontal is saved as false.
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
                // Fires both when this option is chosen and when it is left for the horizontal
                // one.
                EventHandler eventHandler = cbKBVertical_CheckedChanged;
                if (_cbVertical != null)
                {
                    _cbVertical.CheckedChanged -= eventHandler;
                }

                _cbVertical = value;
                if (_cbVertical != null)
                {
                    _cbVertical.CheckedChanged += eventHandler;
                }
            }
        }

        /// <summary>
        /// Clicking this toolbar button runs cmdClosePst_Click; the unhook step keeps a replaced
        /// button from also firing it.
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
                EventHandler eventHandler = cmdClosePst_Click;
                if (_cmdClosePst != null)
                {
                    _cmdClosePst.Click -= eventHandler;
                }

                _cmdClosePst = value;
                if (_cmdClosePst != null)
                {
                    _cmdClosePst.Click += eventHandler;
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
        /// Status strip labels here trigger no action, so their setters only store the control.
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

        /// <summary>
        /// This label is stored without any handler, like the other status strip items.
        /// </summary>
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

        /// <summary>
        /// The progress bar is only stored; whatever code moves it sets its Value directly.
        /// </summary>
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
        /// Clicking the main part of this split button runs cbCancelLoading_ButtonClick.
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
                // ButtonClick rather than Click, so only the main part of the split button cancels
                // loading and opening its drop-down arrow does not.
                EventHandler eventHandler = cbCancelLoading_ButtonClick;
                if (_cbCancelLoading != null)
                {
                    _cbCancelLoading.ButtonClick -= eventHandler;
                }

                _cbCancelLoading = value;
                if (_cbCancelLoading != null)
                {
                    _cbCancelLoading.ButtonClick += eventHandler;
                }
            }
        }

        /// <summary>
        /// Clicking this button runs cbFilterPst_Click, with the usual single subscription per
        /// assigned button.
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
                EventHandler eventHandler = cbFilterPst_Click;
                if (_cbFilterPst != null)
                {
                    _cbFilterPst.Click -= eventHandler;
                }

                _cbFilterPst = value;
                if (_cbFilterPst != null)
                {
                    _cbFilterPst.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Clicking this button runs cbRemoveFilter_Click; assigning null leaves no handler
        /// attached.
        /// </summary>
        internal Button cbRemoveFilter
        {
            get
            {
                return _cbRemoveFilter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cbRemoveFilter_Click;
                if (_cbRemoveFilter != null)
                {
                    _cbRemoveFilter.Click -= eventHandler;
                }

                _cbRemoveFilter = value;
                if (_cbRemoveFilter != null)
                {
                    _cbRemoveFilter.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This label only displays text, so nothing is wired to it.
        /// </summary>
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
        /// Clicking this button runs cmdPrint_Click; the handler is removed from any earlier button
        /// first.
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
                EventHandler eventHandler = cmdPrint_Click;
                if (_cmdPrint != null)
                {
                    _cmdPrint.Click -= eventHandler;
                }

                _cmdPrint = value;
                if (_cmdPrint != null)
                {
                    _cmdPrint.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// This is declared as a Panel despite its prefix and carries no events.
        /// </summary>
        internal Panel tlpFolderWait
        {
            get
            {
                return _tlpFolderWait;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tlpFolderWait = value;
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

        /// <summary>
        /// SaveUISettings reads this box to store intEmailPreview as -1 or 0. It saves the tblRight
        /// splitter position only while the box is checked.
        /// </summary>
        internal CheckBox chkEmailPreview
        {
            get
            {
                return _chkEmailPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Runs on turning the preview both on and off, so the handler must check Checked.
                EventHandler eventHandler = chkEmailPreview_CheckedChanged;
                if (_chkEmailPreview != null)
                {
                    _chkEmailPreview.CheckedChanged -= eventHandler;
                }

                _chkEmailPreview = value;
                if (_chkEmailPreview != null)
                {
                    _chkEmailPreview.CheckedChanged += eventHandler;
                }
            }
        }
    }
}
