/*
 * Declares the state and controls of the main OLAP client window: product details, the paths of
 * the current view file and the offline cube file, a flag for offline cube mode, and the cube,
 * grid, chart, tab, menu and toolbar controls. Controls are kept in private fields, and several
 * are exposed through internal properties. When the form handles a control's event, that
 * property's setter removes the handler from the old instance before storing the new one, then
 * adds it to the new one. This way the handler follows the control when it is replaced. Properties
 * for controls whose events are not handled just read and write their field.
 */
using System.Windows.Forms;
using RadarSoft.WinForms.Desktop;
using RadarSoft.WinForms.Grid;
using RadarSoft.WinForms.GridChart;
using LorsaRix.OLAP.Helper;
using LorsaRix.Common;

namespace LorsaRix.OLAP.Client
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmMain : Form
	{
		private string _version;
		private string _productCode;
		private string _productName;
		private string _webSite;
		private string _formCaption;
		private string _companyName;
		private int _trialDays;

		private cSelectedFields objSelectedFields;
		/// <summary>
		/// Path of the view file in use. It is kept apart from the offline cube path so a view file
		/// and a cube file can be tracked on their own.
		/// </summary>
		private string CurrentViewFilePath;
		private string OfflineCubeFilePath;
		/// <summary>
		/// Offline cube mode flag; as a bool field it starts false, so the form begins outside that
		/// mode until something sets it.
		/// </summary>
		private bool IsOfflineCubeMode;

		/// <summary>
		/// Holds components created by the designer so they can be released together.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Backing fields for the controls. Assigning one of these fields directly skips the event
		/// wiring that its property setter performs.
		/// </summary>
		private TOLAPCube _TolapCube1;
		private ToolStripMenuItem _LoadFromFavoritesToolStripMenuItem;
		private ToolStripMenuItem _ExitToolStripMenuItem;
		private ToolStripMenuItem _OpenOLAPViewToolStripMenuItem;
		private ToolStripMenuItem _SaveOLAPViewToolStripMenuItem;
		private ToolStripMenuItem _SaveOLAPViewAsToolStripMenuItem;
		private ToolStripMenuItem _CloseCubeToolStripMenuItem;
		private ToolStripMenuItem _HelpDocumentationToolStripMenuItem;
		private ToolStripMenuItem _AboutToolStripMenuItem;
		private ToolStripMenuItem _EmptyChartGridToolStripMenuItem;
		private ToolStripMenuItem _SynchronizeChartGridToolStripMenuItem;
		private ToolStripButton _tsOpenSchema;
		private ToolStripButton _tsOpenView;
		private ToolStripButton _tsSaveView;
		private ToolStripButton _tsResetChartGrid;
		private ToolStripButton _tsSyncChartGrid;
		private ToolStripMenuItem _GenerateOfflineCubeToolStripMenuItem;
		private ToolStripMenuItem _LoadOfflineCubeToolStripMenuItem;
		private ToolStripMenuItem _LoadReportViewFromFileToolStripMenuItem;
		private ToolStripMenuItem _SaveCubeUncompressedToolStripMenuItem;
		private ToolStripMenuItem _ContactUsToolStripMenuItem;
		private ToolStripMenuItem _VideoTourToolStripMenuItem;
		private ImageList _ilReports;
		private TabControl _tcOLAP;
		private TabPage _tabGrid;
		private TOLAPGrid _TolapGrid1;
		private TabPage _tabChart;
		private TOLAPChart _TolapChart1;
		private MenuStrip _MenuStrip1;
		private ToolStripMenuItem _OptionsToolStripMenuItem;
		private ToolStripSeparator _ToolStripMenuItem1;
		private ToolStripSeparator _ToolStripMenuItem2;
		private ToolStripSeparator _ToolStripMenuItem3;
		private ToolStripMenuItem _HelpToolStripMenuItem;
		private ToolStripSeparator _ToolStripMenuItem4;
		private ToolStripMenuItem _ViewsToolStripMenuItem;
		private ToolStrip _tsOLAP;
		private ToolStripSeparator _sep1;
		private ToolStripSeparator _sep2;
		private ToolStripSeparator _sep3;
		private ToolStripSeparator _ToolStripSeparator1;
		private OpenFileDialog _OpenFileDialog1;
		private SaveFileDialog _SaveFileDialog1;

		/// <summary>
		/// Plain pass-through: no event of this image list is handled, so the setter only stores
		/// the value.
		/// </summary>
		internal ImageList ilReports
		{
			get { return _ilReports; }
			set { _ilReports = value; }
		}

		/// <summary>
		/// Routes the cube's OnCalculateField event to TolapCube1_OnCalculateField on whichever
		/// cube is currently assigned.
		/// </summary>
		internal TOLAPCube TolapCube1
		{
			get { return _TolapCube1; }
			set
			{
				// Detach from the outgoing cube first. Without this step, a replaced cube would
				// keep calling the handler, and assigning the same cube again would subscribe it
				// twice. The null check covers the first assignment, when there is no cube yet.
				if (_TolapCube1 != null) _TolapCube1.OnCalculateField -= TolapCube1_OnCalculateField;
				_TolapCube1 = value;
				// Skipped when null is assigned, so setting the property to null only disconnects
				// the handler. For example, assigning cube A and then cube B leaves exactly one
				// subscription, on B, because A's is removed first.
				if (_TolapCube1 != null) _TolapCube1.OnCalculateField += TolapCube1_OnCalculateField;
			}
		}

		internal TabControl tcOLAP
		{
			get { return _tcOLAP; }
			set { _tcOLAP = value; }
		}

		internal TabPage tabGrid
		{
			get { return _tabGrid; }
			set { _tabGrid = value; }
		}

		internal TOLAPGrid TolapGrid1
		{
			get { return _TolapGrid1; }
			set { _TolapGrid1 = value; }
		}

		internal TabPage tabChart
		{
			get { return _tabChart; }
			set { _tabChart = value; }
		}

		internal TOLAPChart TolapChart1
		{
			get { return _TolapChart1; }
			set { _TolapChart1 = value; }
		}

		internal MenuStrip MenuStrip1
		{
			get { return _MenuStrip1; }
			set { _MenuStrip1 = value; }
		}

		internal ToolStripMenuItem OptionsToolStripMenuItem
		{
			get { return _OptionsToolStripMenuItem; }
			set { _OptionsToolStripMenuItem = value; }
		}

		/// <summary>
		/// Applies the same detach-then-attach pattern as TolapCube1, here to this menu item's
		/// Click event.
		/// </summary>
		internal ToolStripMenuItem LoadFromFavoritesToolStripMenuItem
		{
			get { return _LoadFromFavoritesToolStripMenuItem; }
			set
			{
				if (_LoadFromFavoritesToolStripMenuItem != null) _LoadFromFavoritesToolStripMenuItem.Click -= LoadFromFavoritesToolStripMenuItem_Click;
				_LoadFromFavoritesToolStripMenuItem = value;
				if (_LoadFromFavoritesToolStripMenuItem != null) _LoadFromFavoritesToolStripMenuItem.Click += LoadFromFavoritesToolStripMenuItem_Click;
			}
		}

		/// <summary>
		/// Separators raise no handled events, so their properties are plain field accessors.
		/// </summary>
		internal ToolStripSeparator ToolStripMenuItem1
		{
			get { return _ToolStripMenuItem1; }
			set { _ToolStripMenuItem1 = value; }
		}

		internal ToolStripSeparator ToolStripMenuItem2
		{
			get { return _ToolStripMenuItem2; }
			set { _ToolStripMenuItem2 = value; }
		}

		internal ToolStripMenuItem ExitToolStripMenuItem
		{
			get { return _ExitToolStripMenuItem; }
			set
			{
				// Removing the handler before replacing the item keeps it from firing for a menu
				// item that is no longer held by the form.
				if (_ExitToolStripMenuItem != null) _ExitToolStripMenuItem.Click -= ExitToolStripMenuItem_Click;
				_ExitToolStripMenuItem = value;
				if (_ExitToolStripMenuItem != null) _ExitToolStripMenuItem.Click += ExitToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem OpenOLAPViewToolStripMenuItem
		{
			get { return _OpenOLAPViewToolStripMenuItem; }
			set
			{
				if (_OpenOLAPViewToolStripMenuItem != null) _OpenOLAPViewToolStripMenuItem.Click -= OpenOLAPViewToolStripMenuItem_Click;
				_OpenOLAPViewToolStripMenuItem = value;
				if (_OpenOLAPViewToolStripMenuItem != null) _OpenOLAPViewToolStripMenuItem.Click += OpenOLAPViewToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem SaveOLAPViewToolStripMenuItem
		{
			get { return _SaveOLAPViewToolStripMenuItem; }
			set
			{
				if (_SaveOLAPViewToolStripMenuItem != null) _SaveOLAPViewToolStripMenuItem.Click -= SaveOLAPViewToolStripMenuItem_Click;
				_SaveOLAPViewToolStripMenuItem = value;
				if (_SaveOLAPViewToolStripMenuItem != null) _SaveOLAPViewToolStripMenuItem.Click += SaveOLAPViewToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem SaveOLAPViewAsToolStripMenuItem
		{
			get { return _SaveOLAPViewAsToolStripMenuItem; }
			set
			{
				if (_SaveOLAPViewAsToolStripMenuItem != null) _SaveOLAPViewAsToolStripMenuItem.Click -= SaveOLAPViewAsToolStripMenuItem_Click;
				_SaveOLAPViewAsToolStripMenuItem = value;
				if (_SaveOLAPViewAsToolStripMenuItem != null) _SaveOLAPViewAsToolStripMenuItem.Click += SaveOLAPViewAsToolStripMenuItem_Click;
			}
		}

		internal ToolStripSeparator ToolStripMenuItem3
		{
			get { return _ToolStripMenuItem3; }
			set { _ToolStripMenuItem3 = value; }
		}

		internal ToolStripMenuItem CloseCubeToolStripMenuItem
		{
			get { return _CloseCubeToolStripMenuItem; }
			set
			{
				// Swapping this item moves its single Click subscription to the new instance.
				// Re-assigning the same item leaves one subscription, not two.
				if (_CloseCubeToolStripMenuItem != null) _CloseCubeToolStripMenuItem.Click -= CloseCubeToolStripMenuItem_Click;
				_CloseCubeToolStripMenuItem = value;
				if (_CloseCubeToolStripMenuItem != null) _CloseCubeToolStripMenuItem.Click += CloseCubeToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem HelpToolStripMenuItem
		{
			get { return _HelpToolStripMenuItem; }
			set { _HelpToolStripMenuItem = value; }
		}

		internal ToolStripMenuItem HelpDocumentationToolStripMenuItem
		{
			get { return _HelpDocumentationToolStripMenuItem; }
			set
			{
				if (_HelpDocumentationToolStripMenuItem != null) _HelpDocumentationToolStripMenuItem.Click -= HelpDocumentationToolStripMenuItem_Click;
				_HelpDocumentationToolStripMenuItem = value;
				if (_HelpDocumentationToolStripMenuItem != null) _HelpDocumentationToolStripMenuItem.Click += HelpDocumentationToolStripMenuItem_Click;
			}
		}

		internal ToolStripSeparator ToolStripMenuItem4
		{
			get { return _ToolStripMenuItem4; }
			set { _ToolStripMenuItem4 = value; }
		}

		internal ToolStripMenuItem AboutToolStripMenuItem
		{
			get { return _AboutToolStripMenuItem; }
			set
			{
				if (_AboutToolStripMenuItem != null) _AboutToolStripMenuItem.Click -= AboutToolStripMenuItem_Click;
				_AboutToolStripMenuItem = value;
				if (_AboutToolStripMenuItem != null) _AboutToolStripMenuItem.Click += AboutToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem ViewsToolStripMenuItem
		{
			get { return _ViewsToolStripMenuItem; }
			set { _ViewsToolStripMenuItem = value; }
		}

		/// <summary>
		/// The same swap pattern applies here. If the event wiring is changed, the unsubscribe and
		/// subscribe lines must name the same handler, or the old subscription will not be removed.
		/// </summary>
		internal ToolStripMenuItem EmptyChartGridToolStripMenuItem
		{
			get { return _EmptyChartGridToolStripMenuItem; }
			set
			{
				if (_EmptyChartGridToolStripMenuItem != null) _EmptyChartGridToolStripMenuItem.Click -= EmptyChartGridToolStripMenuItem_Click;
				_EmptyChartGridToolStripMenuItem = value;
				if (_EmptyChartGridToolStripMenuItem != null) _EmptyChartGridToolStripMenuItem.Click += EmptyChartGridToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem SynchronizeChartGridToolStripMenuItem
		{
			get { return _SynchronizeChartGridToolStripMenuItem; }
			set
			{
				if (_SynchronizeChartGridToolStripMenuItem != null) _SynchronizeChartGridToolStripMenuItem.Click -= SynchronizeChartGridToolStripMenuItem_Click;
				_SynchronizeChartGridToolStripMenuItem = value;
				if (_SynchronizeChartGridToolStripMenuItem != null) _SynchronizeChartGridToolStripMenuItem.Click += SynchronizeChartGridToolStripMenuItem_Click;
			}
		}

		/// <summary>
		/// No toolbar-level event is handled, so only the field is stored.
		/// </summary>
		internal ToolStrip tsOLAP
		{
			get { return _tsOLAP; }
			set { _tsOLAP = value; }
		}

		/// <summary>
		/// Toolbar buttons use the same pattern as menu items: the ToolStripButton Click handler is
		/// detached from the previous button and attached to the new one.
		/// </summary>
		internal ToolStripButton tsOpenSchema
		{
			get { return _tsOpenSchema; }
			set
			{
				if (_tsOpenSchema != null) _tsOpenSchema.Click -= tsOpenSchema_Click;
				_tsOpenSchema = value;
				// The null guard on both sides lets the button be cleared or set for the first
				// time without throwing.
				if (_tsOpenSchema != null) _tsOpenSchema.Click += tsOpenSchema_Click;
			}
		}
	}
}
