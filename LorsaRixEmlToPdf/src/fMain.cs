/*
 * Main window of the email-to-PDF converter, as one part of a partial Form class. The constructor
 * attaches the Load and FormClosing handlers, resets the loading and sorting state fields, and
 * builds the controls with InitializeComponent. It then resolves the button image keys and derives
 * the version, product code and caption strings from the running assembly. Most of the rest are
 * control-wrapping properties. Each setter that has a handler moves that event subscription from
 * the old control to the new one, so any assignment through the property keeps exactly one
 * subscription on whichever control is current.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LorsaRix.Common;
using LorsaRix.Common.Gui;
using LorsaRix.EmlToPdfHelper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace LorsaRix.EmlToPdf
{
	public partial class fMain : System.Windows.Forms.Form
	{
		public fMain()
		{
			// Attaching Load and FormClosing before InitializeComponent is harmless, because
			// neither event can fire until the form is shown or closed.
			Load += new EventHandler(fMain_Load);
			FormClosing += new FormClosingEventHandler(fMain_FormClosing);
			// Loading starts with no temp subfolder, no sort column, no pending cancel, loading
			// not finished and no hit item recorded.
			strTempSubFolder = "";
			m_SortingColumn = null;
			blnCancelLoading = false;
			blnFinishedLoading = false;
			hitItem = null;
			InitializeComponent();
			// Called only after InitializeComponent, so the controls it may reach through this
			// form already exist.
			mFunctions.subResolveButtonImageKeys(this);
			_version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
			_productCode = "EmlToPdf-V" + _version;
			_productName = "lorsaRix EmlToPdf";
			_webSite = "http://lorsarix.com/";
			// The caption adds the minor number, so version 3.2 shows "lorsaRix EmlToPdf 3.2".
			_formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
			_companyName = "LorsaRix";
			// The value 14 is stored as a count of days; nothing in this constructor uses it.
			_trialDays = 14;
			// ProgramName is static, so it applies to every GuiException in the process, and the
			// last assignment wins.
			GuiException.ProgramName = "lorsaRix EmlToPdf";
		}
		
		/// <summary>
		/// Field initializers run before the constructor body, so this flag is already true when
		/// the constructor runs.
		/// </summary>
		private bool _trialMode = true;
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing the component container
			// throws.
			try
			{
				// The component container is released only on an explicit Dispose, not on the
				// finalizer path. The null check covers a form whose designer code created no
				// components.
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		/// <summary>
		/// Getter returns the backing field. The setter unhooks Click from the old item before
		/// storing the new one and hooks it afterwards, so replacing the item never leaves two
		/// subscriptions or a stale one.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ProductWebsiteToolStripMenuItem
		{
			get
			{
				return _ProductWebsiteToolStripMenuItem;
			}
			// Synchronized locks on this form instance for the whole setter, so two concurrent
			// assignments cannot interleave the unhook, store and hook steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A fresh delegate instance is built on every set. Removal still works because
				// delegates compare equal when their target and method match.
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
		internal System.Windows.Forms.ToolStripMenuItem FAQsToolStripMenuItem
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
		/// Separators have no events, so the setter only stores the value.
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
		internal System.Windows.Forms.ToolStripMenuItem LicenseInformationToolStripMenuItem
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
		internal System.Windows.Forms.ToolStripMenuItem CheckSupportValidityToolStripMenuItem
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
		internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem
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
		/// <summary>
		/// CheckedChanged fires both when this radio button becomes checked and when it becomes
		/// unchecked. Switching orientation therefore raises the handlers of both radio buttons.
		/// </summary>
		internal System.Windows.Forms.RadioButton cbHorizontal
		{
			get
			{
				return _cbHorizontal;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler name differs from the property name, so searching by property name
				// will not find it.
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
		/// The image list has no events; it is stored as given.
		/// </summary>
		internal System.Windows.Forms.ImageList il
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
		internal System.Windows.Forms.RadioButton cbVertical
		{
			get
			{
				return _cbVertical;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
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
		/// Same swap pattern as the menu items: unhook the old button, store the new one, then hook
		/// it if it is not null.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdAddFolders
		{
			get
			{
				return _cmdAddFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdAddFolders_Click;
				if (_cmdAddFolders != null)
				{
					_cmdAddFolders.Click -= eventHandler;
				}
				_cmdAddFolders = value;
				if (_cmdAddFolders != null)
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
		/// <summary>
		/// Status-strip labels and the progress bar are display-only, so their setters just store
		/// the value.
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
		/// triggers the handler, not its drop-down arrow.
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
		internal System.Windows.Forms.ToolStripStatusLabel lblVersion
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
		internal System.Windows.Forms.ToolStripStatusLabel lblFilter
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
		/// The folder browser dialog is stored without any event wiring.
		/// </summary>
		internal System.Windows.Forms.FolderBrowserDialog FBD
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
		/// <summary>
		/// Assigning null unhooks the old button and leaves the field null, so later reads of
		/// cmdPrint return null.
		/// </summary>
		internal System.Windows.Forms.Button cmdPrint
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
		/// Toggling the preview checkbox raises its handler in both directions, on check and on
		/// uncheck.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkEmailPreview
		{
			get
			{
				return _chkEmailPreview;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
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
		/// <summary>
		/// The main panel and the loading label are plain storage with no handlers.
		/// </summary>
		internal System.Windows.Forms.Panel tblMain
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
		internal System.Windows.Forms.Label lblLoading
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
		/// cmdUp and cmdDown each follow the swap pattern with their own Click handler.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdUp
		{
			get
			{
				return _cmdUp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdUp_Click;
				if (_cmdUp != null)
				{
					_cmdUp.Click -= eventHandler;
				}
				_cmdUp = value;
				if (_cmdUp != null)
				{
					_cmdUp.Click += eventHandler;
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
		internal System.Windows.Forms.ToolStripButton cmdDown
		{
			get
			{
				return _cmdDown;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdDown_Click;
				if (_cmdDown != null)
				{
					_cmdDown.Click -= eventHandler;
				}
				_cmdDown = value;
				if (_cmdDown != null)
				{
					_cmdDown.Click += eventHandler;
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
		/// <summary>
		/// Uses the same detach, store and attach order as the other toolbar buttons.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdClearList
		{
			get
			{
				return _cmdClearList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdClearList_Click;
				if (_cmdClearList != null)
				{
					_cmdClearList.Click -= eventHandler;
				}
				_cmdClearList = value;
				if (_cmdClearList != null)
				{
					_cmdClearList.Click += eventHandler;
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
		/// <summary>
		/// Save-as-PDF button. Its Click handler is attached only while a non-null button is
		/// assigned.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdSaveAsPdf
		{
			get
			{
				return _cmdSaveAsPdf;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = cmdSaveAsPdf_Click;
				if (_cmdSaveAsPdf != null)
				{
					_cmdSaveAsPdf.Click -= eventHandler;
				}
				_cmdSaveAsPdf = value;
				if (_cmdSaveAsPdf != null)
				{
					_cmdSaveAsPdf.Click += eventHandler;
				}
			}
		}
		/// <summary>
		/// The final separator is plain storage like the others.
		/// </summary>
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
	}
}
