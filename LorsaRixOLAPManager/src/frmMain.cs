/*
 * Exposes the main window's controls as properties over private backing fields. These include the
 * table tree, the spreadsheet grid, the toolbar and help menu, the status strip labels, the wait
 * and progress panels, the field and key legends, and the database choice controls. For controls
 * that raise events the form handles, the setter moves the handler from the previous control to
 * the newly assigned one. That way every click, check or double-click reaches this form only from
 * whichever instance the property currently holds. The remaining properties only store and return
 * the reference.
 */
using AMTWebEditNET;
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LorsaRix.CommonGui;
using LorsaRix.CommonGui.Msg;
using LorsaRix.OLAP.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace LorsaRix.OLAP.Manager
{
	public partial class frmMain : System.Windows.Forms.Form
	{

		/// <summary>
		/// Tree whose node mouse clicks go to tvTables_NodeMouseClick; assigning the property is
		/// what subscribes the handler, so a control placed directly in the backing field raises no
		/// clicks here.
		/// </summary>
		internal System.Windows.Forms.TreeView tvTables
		{
			get
			{
				return _tvTables;
			}

			// Synchronized on an instance member locks on this form object for the duration of the
			// setter, so two threads assigning any of these synchronized setters take turns rather
			// than interleaving the unsubscribe, store and subscribe steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A fresh delegate is built on each call; removing it still detaches the earlier
				// subscription because delegates for the same method and the same target instance
				// compare equal.
				TreeNodeMouseClickEventHandler value2 = tvTables_NodeMouseClick;
				// The first assignment finds a null field and skips the removal; later assignments
				// detach from the old tree so it no longer calls back into this form.
				if (_tvTables != null)
				{
					_tvTables.NodeMouseClick -= value2;
				}
				// The field is replaced before subscribing, so when the new value is null the
				// method ends with no handler attached anywhere.
				_tvTables = value;
				if (_tvTables != null)
				{
					// Subscribing only here means reassigning the same tree twice leaves exactly
					// one subscription, because the removal step ran first.
					_tvTables.NodeMouseClick += value2;
				}
			}
		}

		/// <summary>
		/// Plain store-and-return property: no events are wired, so replacing this layout panel
		/// changes nothing but the reference.
		/// </summary>
		internal System.Windows.Forms.TableLayoutPanel tabRight
		{
			get
			{
				return _tabRight;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tabRight = value;
			}
		}

		/// <summary>
		/// Check box whose CheckedChanged goes to chkAll_CheckedChanged; the handler also fires
		/// when code sets Checked, not only when the user clicks.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkAll
		{
			get
			{
				return _chkAll;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-then-attach sequence as the tree, with an EventHandler delegate for
				// CheckedChanged.
				EventHandler value2 = chkAll_CheckedChanged;
				if (_chkAll != null)
				{
					_chkAll.CheckedChanged -= value2;
				}
				_chkAll = value;
				if (_chkAll != null)
				{
					_chkAll.CheckedChanged += value2;
				}
			}
		}

		internal System.Windows.Forms.Label lblFPS
		{
			get
			{
				return _lblFPS;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFPS = value;
			}
		}

		/// <summary>
		/// Spreadsheet grid whose cell double-clicks go to fps_CellDoubleClick; single clicks are
		/// not wired through this setter.
		/// </summary>
		internal FarPoint.Win.Spread.FpSpread fps
		{
			get
			{
				return _fps;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The grid's CellDoubleClick event uses the spread library's CellClickEventHandler
				// type, so the handler receives that library's cell click arguments.
				FarPoint.Win.Spread.CellClickEventHandler value2 = fps_CellDoubleClick;
				// Casting to object makes this a plain reference comparison, bypassing any ==
				// operator the grid type might define.
				if ((object)_fps != null)
				{
					_fps.CellDoubleClick -= value2;
				}
				_fps = value;
				if ((object)_fps != null)
				{
					_fps.CellDoubleClick += value2;
				}
			}
		}

		/// <summary>
		/// The sheet shown in the grid is stored without event wiring; swapping it does not touch
		/// the grid's double-click subscription.
		/// </summary>
		internal FarPoint.Win.Spread.SheetView fps_Sheet1
		{
			get
			{
				return _fps_Sheet1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fps_Sheet1 = value;
			}
		}

		internal System.Windows.Forms.ToolStrip tsToolbar
		{
			get
			{
				return _tsToolbar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsToolbar = value;
			}
		}

		/// <summary>
		/// Toolbar button routed to cmdNewHierarchy_Click; like every handler-bearing setter here,
		/// it only subscribes when the new value is not null.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdNewHierarchy
		{
			get
			{
				return _cmdNewHierarchy;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = cmdNewHierarchy_Click;
				if (_cmdNewHierarchy != null)
				{
					_cmdNewHierarchy.Click -= value2;
				}
				_cmdNewHierarchy = value;
				if (_cmdNewHierarchy != null)
				{
					_cmdNewHierarchy.Click += value2;
				}
			}
		}

		/// <summary>
		/// Toolbar button routed to cmdNewCalculatedField_Click through the same unsubscribe,
		/// store, subscribe order.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdNewCalculatedField
		{
			get
			{
				return _cmdNewCalculatedField;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = cmdNewCalculatedField_Click;
				if (_cmdNewCalculatedField != null)
				{
					_cmdNewCalculatedField.Click -= value2;
				}
				_cmdNewCalculatedField = value;
				if (_cmdNewCalculatedField != null)
				{
					_cmdNewCalculatedField.Click += value2;
				}
			}
		}

		/// <summary>
		/// Toolbar button routed to cmdRunStatistics_Click; clearing the property to null detaches
		/// the handler from the old button.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdRunStatistics
		{
			get
			{
				return _cmdRunStatistics;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = cmdRunStatistics_Click;
				if (_cmdRunStatistics != null)
				{
					_cmdRunStatistics.Click -= value2;
				}
				_cmdRunStatistics = value;
				if (_cmdRunStatistics != null)
				{
					_cmdRunStatistics.Click += value2;
				}
			}
		}

		/// <summary>
		/// Status strip holding the tsDatabase, tsTable, tsFields and tsOthers labels below; none
		/// of them has handlers wired here.
		/// </summary>
		internal System.Windows.Forms.StatusStrip sb
		{
			get
			{
				return _sb;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_sb = value;
			}
		}

		internal System.Windows.Forms.SplitContainer splitMain
		{
			get
			{
				return _splitMain;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_splitMain = value;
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

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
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

		/// <summary>
		/// Status label with no event wiring; the four status labels are plain references.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel tsDatabase
		{
			get
			{
				return _tsDatabase;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsDatabase = value;
			}
		}

		internal System.Windows.Forms.ToolStripStatusLabel tsTable
		{
			get
			{
				return _tsTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsTable = value;
			}
		}

		internal System.Windows.Forms.ToolStripStatusLabel tsFields
		{
			get
			{
				return _tsFields;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsFields = value;
			}
		}

		internal System.Windows.Forms.ToolStripStatusLabel tsOthers
		{
			get
			{
				return _tsOthers;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tsOthers = value;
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

		/// <summary>
		/// File open dialog kept as a plain reference; showing it and reading its result happen
		/// outside this property.
		/// </summary>
		internal System.Windows.Forms.OpenFileDialog OFD
		{
			get
			{
				return _OFD;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_OFD = value;
			}
		}

		internal System.Windows.Forms.Panel panelTable
		{
			get
			{
				return _panelTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_panelTable = value;
			}
		}

		/// <summary>
		/// Wait panel, image and progress labels are plain references with no handlers attached by
		/// their setters.
		/// </summary>
		internal System.Windows.Forms.TableLayoutPanel pWait
		{
			get
			{
				return _pWait;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pWait = value;
			}
		}

		internal System.Windows.Forms.PictureBox imgWait
		{
			get
			{
				return _imgWait;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_imgWait = value;
			}
		}

		internal System.Windows.Forms.Label lblProgressMain
		{
			get
			{
				return _lblProgressMain;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProgressMain = value;
			}
		}

		internal System.Windows.Forms.TableLayoutPanel pFields
		{
			get
			{
				return _pFields;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pFields = value;
			}
		}

		internal System.Windows.Forms.PictureBox imgField
		{
			get
			{
				return _imgField;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_imgField = value;
			}
		}

		internal System.Windows.Forms.Label lblPleaseWait
		{
			get
			{
				return _lblPleaseWait;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPleaseWait = value;
			}
		}

		internal System.Windows.Forms.Label lblWarning
		{
			get
			{
				return _lblWarning;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblWarning = value;
			}
		}

		internal System.Windows.Forms.TableLayoutPanel tlpTop
		{
			get
			{
				return _tlpTop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpTop = value;
			}
		}

		internal System.Windows.Forms.TableLayoutPanel tlpAccess
		{
			get
			{
				return _tlpAccess;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpAccess = value;
			}
		}

		internal System.Windows.Forms.Panel panelTop
		{
			get
			{
				return _panelTop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_panelTop = value;
			}
		}

		internal System.Windows.Forms.Label lblSelectDB
		{
			get
			{
				return _lblSelectDB;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSelectDB = value;
			}
		}

		/// <summary>
		/// Radio button whose CheckedChanged goes to optAzure_CheckedChanged; that event fires both
		/// when it becomes checked and when it becomes unchecked.
		/// </summary>
		internal System.Windows.Forms.RadioButton optAzure
		{
			get
			{
				return _optAzure;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-then-attach order as the other event-bearing setters, so reassigning
				// never leaves two subscriptions on one button.
				EventHandler value2 = optAzure_CheckedChanged;
				if (_optAzure != null)
				{
					_optAzure.CheckedChanged -= value2;
				}
				_optAzure = value;
				if (_optAzure != null)
				{
					_optAzure.CheckedChanged += value2;
				}
			}
		}

		internal System.Windows.Forms.Label lblChosenDB
		{
			get
			{
				return _lblChosenDB;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblChosenDB = value;
			}
		}

		/// <summary>
		/// The numbered picture boxes carry no handlers; their setters only store the reference.
		/// </summary>
		internal System.Windows.Forms.PictureBox PictureBox3
		{
			get
			{
				return _PictureBox3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox3 = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox2
		{
			get
			{
				return _PictureBox2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox2 = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox1
		{
			get
			{
				return _PictureBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox1 = value;
			}
		}

		internal System.Windows.Forms.Panel panelFields
		{
			get
			{
				return _panelFields;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_panelFields = value;
			}
		}

		/// <summary>
		/// The Click handler attached to this button is cmdEditDB_Click, so a search for this
		/// button's behaviour should start at that method.
		/// </summary>
		internal System.Windows.Forms.Button cmdRemoveDb
		{
			get
			{
				return _cmdRemoveDb;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The delegate targets cmdEditDB_Click, and the removal and addition below both
				// use this same method.
				EventHandler value2 = cmdEditDB_Click;
				if (_cmdRemoveDb != null)
				{
					_cmdRemoveDb.Click -= value2;
				}
				_cmdRemoveDb = value;
				if (_cmdRemoveDb != null)
				{
					_cmdRemoveDb.Click += value2;
				}
			}
		}

		/// <summary>
		/// Unlike the internal properties around it, this progress bar is public, so code outside
		/// the assembly can read or replace it through this setter.
		/// </summary>
		public AMTWebEditNET.ProgBarPlus pb
		{
			get
			{
				return _pb;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pb = value;
			}
		}

		/// <summary>
		/// Legend layout panels and their labels are plain references with no event wiring.
		/// </summary>
		internal System.Windows.Forms.TableLayoutPanel tlpFieldLegends
		{
			get
			{
				return _tlpFieldLegends;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpFieldLegends = value;
			}
		}

		internal System.Windows.Forms.Label lblFieldsCalculated
		{
			get
			{
				return _lblFieldsCalculated;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFieldsCalculated = value;
			}
		}

		internal System.Windows.Forms.Label lblFieldsHierarchy
		{
			get
			{
				return _lblFieldsHierarchy;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFieldsHierarchy = value;
			}
		}

		internal System.Windows.Forms.Label lblFieldsTable
		{
			get
			{
				return _lblFieldsTable;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFieldsTable = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox6
		{
			get
			{
				return _PictureBox6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox6 = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox5
		{
			get
			{
				return _PictureBox5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox5 = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox4
		{
			get
			{
				return _PictureBox4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox4 = value;
			}
		}

		internal System.Windows.Forms.Label lblFieldsMeasure
		{
			get
			{
				return _lblFieldsMeasure;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFieldsMeasure = value;
			}
		}

		internal System.Windows.Forms.PictureBox PictureBox7
		{
			get
			{
				return _PictureBox7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox7 = value;
			}
		}

		/// <summary>
		/// Key legend panel holding the primary key and foreign key labels; these setters store
		/// references only.
		/// </summary>
		internal System.Windows.Forms.TableLayoutPanel tlpKeyLegends
		{
			get
			{
				return _tlpKeyLegends;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_tlpKeyLegends = value;
			}
		}

		internal System.Windows.Forms.Label lblFK
		{
			get
			{
				return _lblFK;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFK = value;
			}
		}

		internal System.Windows.Forms.Label Label7
		{
			get
			{
				return _Label7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label7 = value;
			}
		}

		internal System.Windows.Forms.Label lblPK
		{
			get
			{
				return _lblPK;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPK = value;
			}
		}

		internal System.Windows.Forms.Label Label5
		{
			get
			{
				return _Label5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		/// <summary>
		/// Toolbar button routed to cmdSaveConfig_Click with the same handler-moving setter.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton cmdSaveConfig
		{
			get
			{
				return _cmdSaveConfig;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = cmdSaveConfig_Click;
				if (_cmdSaveConfig != null)
				{
					_cmdSaveConfig.Click -= value2;
				}
				_cmdSaveConfig = value;
				if (_cmdSaveConfig != null)
				{
					_cmdSaveConfig.Click += value2;
				}
			}
		}

		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator4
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

		/// <summary>
		/// Split button wired through ButtonClick, so only a click on its main face reaches
		/// cmdHelpMenu_ButtonClick; choosing an entry from its drop-down goes to that item's own
		/// Click handler below.
		/// </summary>
		internal System.Windows.Forms.ToolStripSplitButton cmdHelpMenu
		{
			get
			{
				return _cmdHelpMenu;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// ButtonClick is used rather than Click, so clicks on the drop-down arrow are not
				// routed to this handler.
				EventHandler value2 = cmdHelpMenu_ButtonClick;
				if (_cmdHelpMenu != null)
				{
					_cmdHelpMenu.ButtonClick -= value2;
				}
				_cmdHelpMenu = value;
				if (_cmdHelpMenu != null)
				{
					_cmdHelpMenu.ButtonClick += value2;
				}
			}
		}

		/// <summary>
		/// Drop-down item routed to mnuHelpTopics_Click; each of these menu items follows the same
		/// detach-then-attach pattern.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpTopics
		{
			get
			{
				return _mnuHelpTopics;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuHelpTopics_Click;
				if (_mnuHelpTopics != null)
				{
					_mnuHelpTopics.Click -= value2;
				}
				_mnuHelpTopics = value;
				if (_mnuHelpTopics != null)
				{
					_mnuHelpTopics.Click += value2;
				}
			}
		}

		/// <summary>
		/// Menu item routed to mnuLicense_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuLicense
		{
			get
			{
				return _mnuLicense;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuLicense_Click;
				if (_mnuLicense != null)
				{
					_mnuLicense.Click -= value2;
				}
				_mnuLicense = value;
				if (_mnuLicense != null)
				{
					_mnuLicense.Click += value2;
				}
			}
		}

		/// <summary>
		/// Menu item routed to mnuHomepage_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuHomepage
		{
			get
			{
				return _mnuHomepage;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuHomepage_Click;
				if (_mnuHomepage != null)
				{
					_mnuHomepage.Click -= value2;
				}
				_mnuHomepage = value;
				if (_mnuHomepage != null)
				{
					_mnuHomepage.Click += value2;
				}
			}
		}

		/// <summary>
		/// Menu item routed to mnuKB_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuKB
		{
			get
			{
				return _mnuKB;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuKB_Click;
				if (_mnuKB != null)
				{
					_mnuKB.Click -= value2;
				}
				_mnuKB = value;
				if (_mnuKB != null)
				{
					_mnuKB.Click += value2;
				}
			}
		}

		/// <summary>
		/// Despite its name this property holds a ToolStripSeparator, not a menu item, and so has
		/// no Click handler to wire.
		/// </summary>
		internal System.Windows.Forms.ToolStripSeparator CToolStripMenuItem
		{
			get
			{
				return _CToolStripMenuItem;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_CToolStripMenuItem = value;
			}
		}

		internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1
		{
			get
			{
				return _ToolStripMenuItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolStripMenuItem1 = value;
			}
		}

		/// <summary>
		/// Menu item routed to mnuUpdate_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuUpdate
		{
			get
			{
				return _mnuUpdate;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuUpdate_Click;
				if (_mnuUpdate != null)
				{
					_mnuUpdate.Click -= value2;
				}
				_mnuUpdate = value;
				if (_mnuUpdate != null)
				{
					_mnuUpdate.Click += value2;
				}
			}
		}

		/// <summary>
		/// Menu item routed to mnuAbout_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuAbout
		{
			get
			{
				return _mnuAbout;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuAbout_Click;
				if (_mnuAbout != null)
				{
					_mnuAbout.Click -= value2;
				}
				_mnuAbout = value;
				if (_mnuAbout != null)
				{
					_mnuAbout.Click += value2;
				}
			}
		}

		/// <summary>
		/// Menu item routed to mnuPurchase_Click.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuPurchase
		{
			get
			{
				return _mnuPurchase;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = mnuPurchase_Click;
				if (_mnuPurchase != null)
				{
					_mnuPurchase.Click -= value2;
				}
				_mnuPurchase = value;
				if (_mnuPurchase != null)
				{
					_mnuPurchase.Click += value2;
				}
			}
		}

		/// <summary>
		/// Panel kept as a plain reference; like the other layout containers, replacing it wires no
		/// events.
		/// </summary>
		internal System.Windows.Forms.Panel Panel1
		{
			get
			{
				return _Panel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Panel1 = value;
			}
		}
	}
}
