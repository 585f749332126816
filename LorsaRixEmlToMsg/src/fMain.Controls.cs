/*
 * Wraps each control of the main window in an internal property whose setter is synchronized on
 * the form instance. For controls that have events, the setter unhooks the form's handler from the
 * control it replaces and hooks it onto the new one. That way each handler follows whichever
 * control the property holds, with exactly one subscription. Controls without handlers, and the
 * window's plain state values, are kept in fields that only assignment fills.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorsaRix.EmlToMsg
{
    /// <summary>
    /// The controls of the main window that its designer creates, each wired to its handler, and
    /// the window's state, as the MSG to EML Converter declares them.
    /// </summary>
    public partial class fMain
    {
        /// <summary>
        /// This is the About menu item. Its Click event goes to AboutToolStripMenuItem_Click.
        /// </summary>
        internal ToolStripMenuItem AboutToolStripMenuItem
        {
            get
            {
                return _AboutToolStripMenuItem;
            }

            // Synchronized locks on this form instance for the whole setter. Two concurrent sets
            // therefore can't interleave and leave the handler on both items or on neither.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is made on every set. Delegates over the same method and instance
                // compare equal, though, so the removal below takes off the one added by the
                // previous set.
                EventHandler ClickEventHandler = AboutToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _AboutToolStripMenuItem;
                // On the first set the field is still null, so there is nothing to unhook.
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                // Setting null unhooks the old item and hooks nothing. Setting the same item again
                // unhooks it and then rehooks it, so a click still runs the handler once.
                _AboutToolStripMenuItem = value;
                withEventsValue = _AboutToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The help-manual menu item, wired to HelpManualToolStripMenuItem_Click in the same
        /// unhook-then-hook order.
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
                EventHandler ClickEventHandler = HelpManualToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _HelpManualToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _HelpManualToolStripMenuItem = value;
                withEventsValue = _HelpManualToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The setter only stores the dialog. None of its events are handled here, so replacing it
        /// drops nothing.
        /// </summary>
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

        /// <summary>
        /// The product-web-site menu item, wired to ProductWebsiteToolStripMenuItem_Click.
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
                EventHandler ClickEventHandler = ProductWebsiteToolStripMenuItem_Click;
                ToolStripMenuItem withEventsValue = _ProductWebsiteToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _ProductWebsiteToolStripMenuItem = value;
                withEventsValue = _ProductWebsiteToolStripMenuItem;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Stored only, like OpenFileDialog1.
        /// </summary>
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

        /// <summary>
        /// This is a separator despite its name. Separators carry no handler here, so this setter
        /// and the next two only store.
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
        /// One of two radio buttons. Its CheckedChanged event goes to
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
                // CheckedChanged fires whenever Checked changes, so the handler runs both when
                // this button becomes checked and when it is cleared.
                EventHandler CheckedChangedEventHandler = cbKBHorizontal_CheckedChanged;
                RadioButton withEventsValue = _cbHorizontal;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _cbHorizontal = value;
                withEventsValue = _cbHorizontal;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// The counterpart of cbHorizontal, wired to cbKBVertical_CheckedChanged in the same way.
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
                EventHandler CheckedChangedEventHandler = cbKBVertical_CheckedChanged;
                RadioButton withEventsValue = _cbVertical;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _cbVertical = value;
                withEventsValue = _cbVertical;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// The add-files toolbar button. Its Click goes to cmdOpen_Click, not to a handler named
        /// after the button.
        /// </summary>
        internal ToolStripButton cmdAddFiles
        {
            get
            {
                return _cmdAddFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdOpen_Click;
                ToolStripButton withEventsValue = _cmdAddFiles;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdAddFiles = value;
                withEventsValue = _cmdAddFiles;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The add-folders toolbar button, wired to cmdAddFolders_Click.
        /// </summary>
        internal ToolStripButton cmdAddFolders
        {
            get
            {
                return _cmdAddFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdAddFolders_Click;
                ToolStripButton withEventsValue = _cmdAddFolders;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdAddFolders = value;
                withEventsValue = _cmdAddFolders;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The Help drop-down gets no handler here. Its setter only stores.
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
        /// Wired to cmdSaveAsPdfEmail_Click.
        /// </summary>
        internal Button cmdSaveAsPdfEmail
        {
            get
            {
                return _cmdSaveAsPdfEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdSaveAsPdfEmail_Click;
                Button withEventsValue = _cmdSaveAsPdfEmail;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdSaveAsPdfEmail = value;
                withEventsValue = _cmdSaveAsPdfEmail;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// The plural twin of cmdSaveAsPdfEmail, wired to cmdSaveAsPdfEmails_Click. Here the two
        /// properties differ only in which handler each one hooks.
        /// </summary>
        internal Button cmdSaveAsPdfEmails
        {
            get
            {
                return _cmdSaveAsPdfEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = cmdSaveAsPdfEmails_Click;
                Button withEventsValue = _cmdSaveAsPdfEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.Click -= ClickEventHandler;
                }

                _cmdSaveAsPdfEmails = value;
                withEventsValue = _cmdSaveAsPdfEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.Click += ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Both image lists are stored only.
        /// </summary>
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

        /// <summary>
        /// A CheckBox despite its label-style name. Its CheckedChanged event goes to
        /// lblFolderName_CheckedChanged.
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
                EventHandler CheckedChangedEventHandler = lblFolderName_CheckedChanged;
                CheckBox withEventsValue = _lblFolderName;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged -= CheckedChangedEventHandler;
                }

                _lblFolderName = value;
                withEventsValue = _lblFolderName;
                if (withEventsValue != null)
                {
                    withEventsValue.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// The e-mail list. It is the only control here with four handlers: item selection, column
        /// click, key down and selected index.
        /// </summary>
        internal ListView lvEmails
        {
            get
            {
                return _lvEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // All four delegates are made before either step, so the unhooking and the hooking
                // use delegates that compare equal.
                ListViewItemSelectionChangedEventHandler SelectedIndexChangedEventHandler = lvEmails_ItemSelectionChanged;
                ColumnClickEventHandler ColumnClickEventHandler = lvEmails_ColumnClick;
                KeyEventHandler KeyDownEventHandler = lvEmails_KeyDown;
                EventHandler SelectedIndexChangedEventHandler1 = lvEmails_SelectedIndexChanged;
                // All four handlers come off the old list before the field changes, and all four
                // go onto the new list after. The old list keeps none of them, and the new list
                // gets each one once.
                ListView withEventsValue = _lvEmails;
                if (withEventsValue != null)
                {
                    withEventsValue.ItemSelectionChanged -= SelectedIndexChangedEventHandler;
                    withEventsValue.ColumnClick -= ColumnClickEventHandler;
                    withEventsValue.KeyDown -= KeyDownEventHandler;
                    withEventsValue.SelectedIndexChanged -= SelectedIndexChangedEventHandler1;
                }
                _lvEmails = value;
                withEventsValue = _lvEmails;
                if (withEventsValue != null)
                {
                    // ItemSelectionChanged and SelectedIndexChanged both report selection changes,
                    // so one selection change can run two handlers. Anyone changing one of these
                    // handlers should read the other.
                    withEventsValue.ItemSelectionChanged += SelectedIndexChangedEventHandler;
                    withEventsValue.ColumnClick += ColumnClickEventHandler;
                    withEventsValue.KeyDown += KeyDownEventHandler;
                    withEventsValue.SelectedIndexChanged += SelectedIndexChangedEventHandler1;
                }
            }
        }

        /// <summary>
        /// The status strip and the toolbar below are stored only. Their parts are handled through
        /// their own properties or fields.
        /// </summary>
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

        /// <summary>
        /// The four text boxes take no events here; their setters only store.
        /// </summary>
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

        /// <summary>
        /// A SplitContainer despite its tbl prefix. It is stored only.
        /// </summary>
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

        /// <summary>
        /// The four layout tables are stored only.
        /// </summary>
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

        /// <summary>
        /// The preview browser is stored only. None of its navigation events are hooked here.
        /// </summary>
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

        /// <summary>
        /// The panel is stored only, separate from the browser property above.
        /// </summary>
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

        /// <summary>
        /// Backing fields for the properties above. Each is null until its property is set, and
        /// reading the property before then returns null.
        /// </summary>
        private ToolStripMenuItem _AboutToolStripMenuItem;
        private ToolStripMenuItem _HelpManualToolStripMenuItem;
        private OpenFileDialog _OpenFileDialog1;
        private ToolStripMenuItem _ProductWebsiteToolStripMenuItem;
        private SaveFileDialog _SaveFileDialog1;
        private ToolStripSeparator _ToolStripMenuItem8;
        private ToolStripSeparator _ToolStripSeparator1;
        private ToolStripSeparator _ToolStripSeparator2;
        private RadioButton _cbHorizontal;
        private RadioButton _cbVertical;
        private ToolStripButton _cmdAddFiles;
        private ToolStripButton _cmdAddFolders;
        private ToolStripDropDownButton _cmdHelp;
        private Button _cmdSaveAsPdfEmail;
        private Button _cmdSaveAsPdfEmails;
        private ImageList _il;
        private ImageList _il16;
        private CheckBox _lblFolderName;
        private ListView _lvEmails;
        private StatusStrip _sbBar;
        private ToolStrip _tb;
        private TextBox _tbAttachments;
        private TextBox _tbFrom;
        private TextBox _tbSubject;
        private TextBox _tbTo;
        private SplitContainer _tblRight;
        private TableLayoutPanel _tlpFolder;
        private TableLayoutPanel _tlpFolderTop;
        private TableLayoutPanel _tlpMessageDetail;
        private TableLayoutPanel _tlpSubject;
        private WebBrowser _wbPreview;
        private Panel _wbPreviewPanel;
        /// <summary>
        /// Status-bar parts, a folder dialog, a split button, a print button and more menu items
        /// are held in fields with no property. Assigning them therefore hooks no handler.
        /// </summary>
        private ToolStripStatusLabel _lblPSTsOpened;
        private ToolStripStatusLabel _lblLoadingFolder;
        private ToolStripProgressBar _pbLoadingFolder;
        private ToolStripStatusLabel _lblVersion;
        private ToolStripStatusLabel _lblFilter;
        private FolderBrowserDialog _FBD;
        private ToolStripSeparator _ToolStripMenuItem7;
        private ToolStripSplitButton _cbCancelLoading;
        private Button _cmdPrint;
        private ToolStripMenuItem _FAQsToolStripMenuItem;
        private ToolStripMenuItem _LicenseInformationToolStripMenuItem;
        private ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;
        /// <summary>
        /// The component container field. It is null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private string strTempSubFolder;
        /// <summary>
        /// Starts null, with no column recorded until one is assigned.
        /// </summary>
        private ColumnHeader m_SortingColumn;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool blnCancelLoading;
        private string _version;
        /// <summary>
        /// These fields share names with the arguments of LicensingLibrary's constructor and
        /// frmAbout's constructor. All the strings start null.
        /// </summary>
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        /// <summary>
        /// Starts at 0. If a 0 reached LicensingLibrary.TrialDays, RemainingDays would give 0 from
        /// the very first day: 0 minus 0 days gone, kept at least 0.
        /// </summary>
        private int _trialDays;
    }
}
