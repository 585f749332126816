/*
 * Holds the controls and form-level state of the fMain main window. Controls whose events the form
 * handles are exposed through properties whose setters detach the handler methods from the control
 * previously held and attach them to the new one, so assigning the control is what wires its
 * events. The other controls are plain auto-properties or private fields. Every property setter is
 * marked Synchronized, so assignments on one form instance run one at a time under a lock on that
 * instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
namespace LorsaRix.EmlToPdf
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class fMain : Form
    {
        private IContainer components;
        /// <summary>
        /// Product and display details kept on the form instance; each string stays null and
        /// _trialDays stays 0 until code assigns them.
        /// </summary>
        private string _version;
        private string _productCode;
        private string _productName;
        private string _webSite;
        private string _formCaption;
        private string _companyName;
        private int _trialDays;
        /// <summary>
        /// Backing field for lvEmails; assign through the property instead, or the six handlers
        /// stay attached to the old list and never attach to the new one.
        /// </summary>
        private ListView _lvEmails;

        internal ListView lvEmails
        {
            get
            {
                return _lvEmails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate is built on every call, yet removing it still detaches the
                // earlier one, because delegates compare equal when they wrap the same method on
                // the same target object.
                ListViewItemSelectionChangedEventHandler _lvEmails_ItemSelectionChanged = new ListViewItemSelectionChangedEventHandler(lvEmails_ItemSelectionChanged);
                ColumnClickEventHandler _lvEmails_ColumnClick = new ColumnClickEventHandler(lvEmails_ColumnClick);
                KeyEventHandler _lvEmails_KeyDown = new KeyEventHandler(lvEmails_KeyDown);
                MouseEventHandler _lvFiles_MouseMove = new MouseEventHandler(lvFiles_MouseMove);
                // DragEnter and DragDrop are raised only when the list's AllowDrop property is
                // true.
                DragEventHandler _lvFiles_DragEnter = new DragEventHandler(lvFiles_DragEnter);
                DragEventHandler _lvFiles_DragDrop = new DragEventHandler(lvFiles_DragDrop);
                // Detaching first means a replaced list stops raising events into this form, and
                // assigning the same list twice leaves each handler registered once rather than
                // twice.
                if (_lvEmails != null)
                {
                    _lvEmails.ItemSelectionChanged -= _lvEmails_ItemSelectionChanged;
                    _lvEmails.ColumnClick -= _lvEmails_ColumnClick;
                    _lvEmails.KeyDown -= _lvEmails_KeyDown;
                    _lvEmails.MouseMove -= _lvFiles_MouseMove;
                    _lvEmails.DragEnter -= _lvFiles_DragEnter;
                    _lvEmails.DragDrop -= _lvFiles_DragDrop;
                }

                _lvEmails = value;
                // Null is accepted: the old list is detached and nothing new is attached.
                if (_lvEmails != null)
                {
                    _lvEmails.ItemSelectionChanged += _lvEmails_ItemSelectionChanged;
                    _lvEmails.ColumnClick += _lvEmails_ColumnClick;
                    _lvEmails.KeyDown += _lvEmails_KeyDown;
                    _lvEmails.MouseMove += _lvFiles_MouseMove;
                    _lvEmails.DragEnter += _lvFiles_DragEnter;
                    _lvEmails.DragDrop += _lvFiles_DragDrop;
                }
            }
        }

        /// <summary>
        /// These start at their defaults: null for the string, column and item, and false for both
        /// flags.
        /// </summary>
        private string strTempSubFolder;
        private ColumnHeader m_SortingColumn;
        private bool blnCancelLoading;
        private bool blnFinishedLoading;
        private ListViewItem hitItem;
        /// <summary>
        /// Controls with no handled events use auto-properties; their Synchronized setters still
        /// take the same instance lock as the hand-written setters.
        /// </summary>
        internal WebBrowser wbPreview { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal StatusStrip sbBar { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal ToolStrip tb { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private ToolStripButton _cmdAddFiles;

        internal ToolStripButton cmdAddFiles
        {
            get
            {
                return _cmdAddFiles;
            }

            // Clicking the add-files button runs cmdOpen_Click, so trace this button under that
            // handler name.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler _cmdOpen_Click = new EventHandler(cmdOpen_Click);
                // Same detach-then-attach order as lvEmails, here for a single Click handler.
                if (_cmdAddFiles != null)
                {
                    _cmdAddFiles.Click -= _cmdOpen_Click;
                }

                _cmdAddFiles = value;
                if (_cmdAddFiles != null)
                {
                    _cmdAddFiles.Click += _cmdOpen_Click;
                }
            }
        }

        internal SplitContainer tblRight { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal ImageList il16 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal ToolStripSeparator ToolStripSeparator1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal Panel wbPreviewPanel { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal SaveFileDialog SaveFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal OpenFileDialog OpenFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private ToolStripButton _cmdSettings;

        internal ToolStripButton cmdSettings
        {
            get
            {
                return _cmdSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Clicking the settings button runs cmdSettings_Click; a null assignment only
                // detaches it.
                EventHandler _cmdSettings_Click = new EventHandler(cmdSettings_Click);
                if (_cmdSettings != null)
                {
                    _cmdSettings.Click -= _cmdSettings_Click;
                }

                _cmdSettings = value;
                if (_cmdSettings != null)
                {
                    _cmdSettings.Click += _cmdSettings_Click;
                }
            }
        }

        internal TableLayoutPanel tlpMessageDetail { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TextBox tbAttachments { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TextBox tbTo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TextBox tbSubject { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TextBox tbFrom { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TableLayoutPanel tlpSubject { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private Button _cmdSaveAsPdfEmail;

        internal Button cmdSaveAsPdfEmail
        {
            get
            {
                return _cmdSaveAsPdfEmail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Clicking the save-as-PDF button next to the message details runs
                // cmdSaveAsPdfEmail_Click.
                EventHandler _cmdSaveAsPdfEmail_Click = new EventHandler(cmdSaveAsPdfEmail_Click);
                if (_cmdSaveAsPdfEmail != null)
                {
                    _cmdSaveAsPdfEmail.Click -= _cmdSaveAsPdfEmail_Click;
                }

                _cmdSaveAsPdfEmail = value;
                if (_cmdSaveAsPdfEmail != null)
                {
                    _cmdSaveAsPdfEmail.Click += _cmdSaveAsPdfEmail_Click;
                }
            }
        }

        internal TableLayoutPanel tlpFolder { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal TableLayoutPanel tlpFolderTop { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private CheckBox _lblFolderName;

        /// <summary>
        /// Although named like a label, this is a CheckBox whose Checked state drives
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
                // CheckedChanged fires both when the user toggles the box and when code sets
                // Checked to a different value, so changes made by code also run the handler.
                EventHandler _lblFolderName_CheckedChanged = new EventHandler(lblFolderName_CheckedChanged);
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged -= _lblFolderName_CheckedChanged;
                }

                _lblFolderName = value;
                if (_lblFolderName != null)
                {
                    _lblFolderName.CheckedChanged += _lblFolderName_CheckedChanged;
                }
            }
        }

        internal ToolStripSeparator ToolStripSeparator3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal ToolStripDropDownButton cmdHelp { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private ToolStripMenuItem _HelpManualToolStripMenuItem;

        internal ToolStripMenuItem HelpManualToolStripMenuItem
        {
            get
            {
                return _HelpManualToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Clicking the help-manual menu item runs HelpManualToolStripMenuItem_Click; the
                // same detach-then-attach rules apply.
                EventHandler _HelpManualToolStripMenuItem_Click = new EventHandler(HelpManualToolStripMenuItem_Click);
                if (_HelpManualToolStripMenuItem != null)
                {
                    _HelpManualToolStripMenuItem.Click -= _HelpManualToolStripMenuItem_Click;
                }

                _HelpManualToolStripMenuItem = value;
                if (_HelpManualToolStripMenuItem != null)
                {
                    _HelpManualToolStripMenuItem.Click += _HelpManualToolStripMenuItem_Click;
                }
            }
        }

        /// <summary>
        /// From here on, controls are held in plain fields with no property, so assigning one
        /// attaches no event handler and any wiring must be done elsewhere.
        /// </summary>
        private ToolStripMenuItem _ProductWebsiteToolStripMenuItem;

        private ToolStripMenuItem _FAQsToolStripMenuItem;

        private ToolStripMenuItem _LicenseInformationToolStripMenuItem;

        private ToolStripMenuItem _CheckSupportValidityToolStripMenuItem;

        private ToolStripMenuItem _AboutToolStripMenuItem;

        /// <summary>
        /// Two radio buttons; when they share a parent container, checking one unchecks the other.
        /// </summary>
        private RadioButton _cbHorizontal;

        private RadioButton _cbVertical;

        private ToolStripSeparator _ToolStripMenuItem8;

        private ToolStripSeparator _ToolStripMenuItem7;

        private ToolStripSeparator _ToolStripSeparator2;

        /// <summary>
        /// Status bar parts; each stays null until assigned, so code that updates them needs them
        /// to be assigned first.
        /// </summary>
        private ToolStripStatusLabel _lblPSTsOpened;

        private ToolStripStatusLabel _lblLoadingFolder;

        private ToolStripProgressBar _pbLoadingFolder;

        private ToolStripStatusLabel _lblVersion;

        private ToolStripStatusLabel _lblFilter;

        /// <summary>
        /// A folder picker dialog, held separately from the file dialogs exposed as properties
        /// above.
        /// </summary>
        private FolderBrowserDialog _FBD;

        private ToolStripButton _cmdAddFolders;

        private Panel _tblMain;

        private Label _lblLoading;

        /// <summary>
        /// A split button on the toolbar, stored like the other plain fields with no Click handler
        /// attached here.
        /// </summary>
        private ToolStripSplitButton _cbCancelLoading;

        private ToolStripSeparator _ToolStripSeparator4;

        private ToolStripSeparator _ToolStripSeparator5;

        private ToolStripSeparator _ToolStripSeparator6;

        private ToolStripSeparator _ToolStripSeparator7;

        /// <summary>
        /// Like the other fields from here to the end, these start null.
        /// </summary>
        private Button _cmdPrint;
        private CheckBox _chkEmailPreview;

        /// <summary>
        /// A second image list, separate from il16.
        /// </summary>
        private ImageList _il;

        /// <summary>
        /// Toolbar buttons held without event wiring; clicking them does nothing until a handler is
        /// attached.
        /// </summary>
        private ToolStripButton _cmdUp;

        private ToolStripButton _cmdDown;

        private ToolStripButton _cmdClearList;

        private ToolStripButton _cmdSaveAsPdf;

    }
}
