/*
 * Builds the client's main window and keeps its controls wired to their handlers.
 * InitializeComponent creates a menu bar, a toolbar and a two-tab control that holds an OLAP grid
 * and an OLAP chart. All of this runs between SuspendLayout and ResumeLayout, so layout is done
 * once at the end. The cube component is created here but is not attached to the grid or the
 * chart. Several controls are assigned through properties whose setters move the Click handler
 * from the old control to the new one, so the assignments in InitializeComponent are what connect
 * those buttons and menu items. Dispose frees the component container and always reaches the base
 * form's Dispose.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using RadarSoft.WinForms.Desktop;
using RadarSoft.WinForms.Grid;
using RadarSoft.WinForms.GridChart;

namespace LorsaRix.OLAP.Client
{
	public partial class frmMain
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base form is disposed even if disposing the
			// container throws.
			try
			{
				// components is null until InitializeComponent has run. disposing is false on the
				// finalizer path, where the managed components are left alone.
				if (disposing && components != null)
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
		/// The toolbar sits at y 24 under the menu strip, and the tab control at y 49 under both.
		/// The tab control is anchored on all four sides so it grows with the form, and the grid
		/// and chart fill their tab pages.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TolapCube1 = new TOLAPCube();
			this.MenuStrip1 = new MenuStrip();
			this.OptionsToolStripMenuItem = new ToolStripMenuItem();
			this.LoadFromFavoritesToolStripMenuItem = new ToolStripMenuItem();
			this.LoadOfflineCubeToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripMenuItem1 = new ToolStripSeparator();
			this.GenerateOfflineCubeToolStripMenuItem = new ToolStripMenuItem();
			this.SaveCubeUncompressedToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.CloseCubeToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripMenuItem2 = new ToolStripSeparator();
			this.ExitToolStripMenuItem = new ToolStripMenuItem();
			this.ViewsToolStripMenuItem = new ToolStripMenuItem();
			this.OpenOLAPViewToolStripMenuItem = new ToolStripMenuItem();
			this.LoadReportViewFromFileToolStripMenuItem = new ToolStripMenuItem();
			this.SaveOLAPViewToolStripMenuItem = new ToolStripMenuItem();
			this.SaveOLAPViewAsToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripMenuItem3 = new ToolStripSeparator();
			this.EmptyChartGridToolStripMenuItem = new ToolStripMenuItem();
			this.SynchronizeChartGridToolStripMenuItem = new ToolStripMenuItem();
			this.HelpToolStripMenuItem = new ToolStripMenuItem();
			this.HelpDocumentationToolStripMenuItem = new ToolStripMenuItem();
			this.VideoTourToolStripMenuItem = new ToolStripMenuItem();
			this.ContactUsToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripMenuItem4 = new ToolStripSeparator();
			this.AboutToolStripMenuItem = new ToolStripMenuItem();
			this.tsOLAP = new ToolStrip();
			this.tsOpenSchema = new ToolStripButton();
			this.sep1 = new ToolStripSeparator();
			this.tsOpenView = new ToolStripButton();
			this.tsSaveView = new ToolStripButton();
			this.sep2 = new ToolStripSeparator();
			this.tsResetChartGrid = new ToolStripButton();
			this.sep3 = new ToolStripSeparator();
			this.tsSyncChartGrid = new ToolStripButton();
			this.tcOLAP = new TabControl();
			this.tabGrid = new TabPage();
			this.TolapGrid1 = new TOLAPGrid();
			this.tabChart = new TabPage();
			this.TolapChart1 = new TOLAPChart();
			this.ilReports = new ImageList(this.components);
			this.OpenFileDialog1 = new OpenFileDialog();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.MenuStrip1.SuspendLayout();
			this.tsOLAP.SuspendLayout();
			this.tcOLAP.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuStrip1
			// 
			this.MenuStrip1.Items.AddRange(new ToolStripItem[] { this.OptionsToolStripMenuItem, this.ViewsToolStripMenuItem, this.HelpToolStripMenuItem });
			this.MenuStrip1.Name = "MenuStrip1";
			this.OptionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.LoadFromFavoritesToolStripMenuItem, this.LoadOfflineCubeToolStripMenuItem, this.ToolStripMenuItem1, this.GenerateOfflineCubeToolStripMenuItem, this.SaveCubeUncompressedToolStripMenuItem, this.ToolStripSeparator1, this.CloseCubeToolStripMenuItem, this.ToolStripMenuItem2, this.ExitToolStripMenuItem });
			this.OptionsToolStripMenuItem.Text = "&Options";
			this.LoadFromFavoritesToolStripMenuItem.Text = "Open Cube from &Favorites...";
			this.LoadOfflineCubeToolStripMenuItem.Text = "Open &Offline Cube...";
			this.GenerateOfflineCubeToolStripMenuItem.Text = "Save Offline Cube (&Compressed)...";
			this.SaveCubeUncompressedToolStripMenuItem.Text = "Save Offline Cube (&Uncompressed)...";
			this.CloseCubeToolStripMenuItem.Text = "C&lose Cube";
			this.ExitToolStripMenuItem.Text = "E&xit";
			this.ViewsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.OpenOLAPViewToolStripMenuItem, this.LoadReportViewFromFileToolStripMenuItem, this.SaveOLAPViewToolStripMenuItem, this.SaveOLAPViewAsToolStripMenuItem, this.ToolStripMenuItem3, this.EmptyChartGridToolStripMenuItem, this.SynchronizeChartGridToolStripMenuItem });
			this.ViewsToolStripMenuItem.Text = "&Views";
			this.OpenOLAPViewToolStripMenuItem.Text = "&Open View...";
			this.LoadReportViewFromFileToolStripMenuItem.Text = "Open View from &File...";
			this.SaveOLAPViewToolStripMenuItem.Text = "&Save View...";
			this.SaveOLAPViewAsToolStripMenuItem.Text = "Save View &As File...";
			this.EmptyChartGridToolStripMenuItem.Text = "&Empty Grid and Chart";
			this.SynchronizeChartGridToolStripMenuItem.Text = "&Copy Layout to the Other Tab";
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.HelpDocumentationToolStripMenuItem, this.VideoTourToolStripMenuItem, this.ContactUsToolStripMenuItem, this.ToolStripMenuItem4, this.AboutToolStripMenuItem });
			this.HelpToolStripMenuItem.Text = "&Help";
			this.HelpDocumentationToolStripMenuItem.Text = "Help &Documentation";
			this.VideoTourToolStripMenuItem.Text = "&Video Tour";
			this.ContactUsToolStripMenuItem.Text = "&Contact Us";
			this.AboutToolStripMenuItem.Text = "&About";
			// 
			// tsOLAP
			// 
			this.tsOLAP.Items.AddRange(new ToolStripItem[] { this.tsOpenSchema, this.sep1, this.tsOpenView, this.tsSaveView, this.sep2, this.tsResetChartGrid, this.sep3, this.tsSyncChartGrid });
			this.tsOLAP.Location = new Point(0, 24);
			this.tsOLAP.Name = "tsOLAP";
			this.tsOpenSchema.Text = "Open Cube";
			this.tsOpenView.Text = "Open View";
			this.tsSaveView.Text = "Save View";
			this.tsResetChartGrid.Text = "Empty";
			this.tsSyncChartGrid.Text = "Copy Layout";
			// 
			// tcOLAP
			// 
			this.tcOLAP.Controls.Add(this.tabGrid);
			this.tcOLAP.Controls.Add(this.tabChart);
			this.tcOLAP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tcOLAP.Location = new Point(0, 49);
			this.tcOLAP.Name = "tcOLAP";
			this.tcOLAP.SelectedIndex = 0;
			this.tcOLAP.Size = new Size(794, 517);
			this.tabGrid.Controls.Add(this.TolapGrid1);
			this.tabGrid.Name = "tabGrid";
			this.tabGrid.Text = "Grid";
			this.TolapGrid1.Dock = DockStyle.Fill;
			this.TolapGrid1.Name = "TolapGrid1";
			this.tabChart.Controls.Add(this.TolapChart1);
			this.tabChart.Name = "tabChart";
			this.tabChart.Text = "Chart";
			this.TolapChart1.Dock = DockStyle.Fill;
			this.TolapChart1.Name = "TolapChart1";
			// 
			// frmMain
			// 
			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.tcOLAP);
			this.Controls.Add(this.tsOLAP);
			this.Controls.Add(this.MenuStrip1);
			this.MainMenuStrip = this.MenuStrip1;
			this.Name = "frmMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "LorsaRix OLAP";
			this.MenuStrip1.ResumeLayout(false);
			this.tsOLAP.ResumeLayout(false);
			this.tcOLAP.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Unhooking before replacing keeps exactly one Click subscription. Reassigning the same
		/// button, or another one, never leaves the old button firing tsOpenView_Click and never
		/// adds the handler twice to the new one.
		/// </summary>
		internal ToolStripButton tsOpenView
		{
			get { return _tsOpenView; }
			set
			{
				if (_tsOpenView != null) _tsOpenView.Click -= tsOpenView_Click;
				_tsOpenView = value;
				// Assigning null only detaches: the field ends up null and no handler is added.
				if (_tsOpenView != null) _tsOpenView.Click += tsOpenView_Click;
			}
		}

		internal ToolStripButton tsSaveView
		{
			get { return _tsSaveView; }
			set
			{
				if (_tsSaveView != null) _tsSaveView.Click -= tsSaveView_Click;
				_tsSaveView = value;
				if (_tsSaveView != null) _tsSaveView.Click += tsSaveView_Click;
			}
		}

		internal ToolStripButton tsResetChartGrid
		{
			get { return _tsResetChartGrid; }
			set
			{
				if (_tsResetChartGrid != null) _tsResetChartGrid.Click -= tsResetChartGrid_Click;
				_tsResetChartGrid = value;
				if (_tsResetChartGrid != null) _tsResetChartGrid.Click += tsResetChartGrid_Click;
			}
		}

		internal ToolStripButton tsSyncChartGrid
		{
			get { return _tsSyncChartGrid; }
			set
			{
				if (_tsSyncChartGrid != null) _tsSyncChartGrid.Click -= tsSyncChartGrid_Click;
				_tsSyncChartGrid = value;
				if (_tsSyncChartGrid != null) _tsSyncChartGrid.Click += tsSyncChartGrid_Click;
			}
		}

		/// <summary>
		/// The compressed and uncompressed save items use the same swap but call separate handlers.
		/// </summary>
		internal ToolStripMenuItem GenerateOfflineCubeToolStripMenuItem
		{
			get { return _GenerateOfflineCubeToolStripMenuItem; }
			set
			{
				if (_GenerateOfflineCubeToolStripMenuItem != null) _GenerateOfflineCubeToolStripMenuItem.Click -= GenerateOfflineCubeToolStripMenuItem_Click;
				_GenerateOfflineCubeToolStripMenuItem = value;
				if (_GenerateOfflineCubeToolStripMenuItem != null) _GenerateOfflineCubeToolStripMenuItem.Click += GenerateOfflineCubeToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem SaveCubeUncompressedToolStripMenuItem
		{
			get { return _SaveCubeUncompressedToolStripMenuItem; }
			set
			{
				if (_SaveCubeUncompressedToolStripMenuItem != null) _SaveCubeUncompressedToolStripMenuItem.Click -= SaveCubeUncompressedToolStripMenuItem_Click;
				_SaveCubeUncompressedToolStripMenuItem = value;
				if (_SaveCubeUncompressedToolStripMenuItem != null) _SaveCubeUncompressedToolStripMenuItem.Click += SaveCubeUncompressedToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem LoadOfflineCubeToolStripMenuItem
		{
			get { return _LoadOfflineCubeToolStripMenuItem; }
			set
			{
				if (_LoadOfflineCubeToolStripMenuItem != null) _LoadOfflineCubeToolStripMenuItem.Click -= LoadOfflineCubeToolStripMenuItem_Click;
				_LoadOfflineCubeToolStripMenuItem = value;
				if (_LoadOfflineCubeToolStripMenuItem != null) _LoadOfflineCubeToolStripMenuItem.Click += LoadOfflineCubeToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem LoadReportViewFromFileToolStripMenuItem
		{
			get { return _LoadReportViewFromFileToolStripMenuItem; }
			set
			{
				if (_LoadReportViewFromFileToolStripMenuItem != null) _LoadReportViewFromFileToolStripMenuItem.Click -= LoadReportViewFromFileToolStripMenuItem_Click;
				_LoadReportViewFromFileToolStripMenuItem = value;
				if (_LoadReportViewFromFileToolStripMenuItem != null) _LoadReportViewFromFileToolStripMenuItem.Click += LoadReportViewFromFileToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem ContactUsToolStripMenuItem
		{
			get { return _ContactUsToolStripMenuItem; }
			set
			{
				if (_ContactUsToolStripMenuItem != null) _ContactUsToolStripMenuItem.Click -= ContactUsToolStripMenuItem_Click;
				_ContactUsToolStripMenuItem = value;
				if (_ContactUsToolStripMenuItem != null) _ContactUsToolStripMenuItem.Click += ContactUsToolStripMenuItem_Click;
			}
		}

		internal ToolStripMenuItem VideoTourToolStripMenuItem
		{
			get { return _VideoTourToolStripMenuItem; }
			set
			{
				if (_VideoTourToolStripMenuItem != null) _VideoTourToolStripMenuItem.Click -= VideoTourToolStripMenuItem_Click;
				_VideoTourToolStripMenuItem = value;
				if (_VideoTourToolStripMenuItem != null) _VideoTourToolStripMenuItem.Click += VideoTourToolStripMenuItem_Click;
			}
		}

		/// <summary>
		/// The dialogs and separators have no handler to move, so their setters only store the
		/// field.
		/// </summary>
		internal OpenFileDialog OpenFileDialog1
		{
			get { return _OpenFileDialog1; }
			set { _OpenFileDialog1 = value; }
		}

		internal SaveFileDialog SaveFileDialog1
		{
			get { return _SaveFileDialog1; }
			set { _SaveFileDialog1 = value; }
		}

		internal ToolStripSeparator sep1
		{
			get { return _sep1; }
			set { _sep1 = value; }
		}

		internal ToolStripSeparator sep2
		{
			get { return _sep2; }
			set { _sep2 = value; }
		}

		internal ToolStripSeparator sep3
		{
			get { return _sep3; }
			set { _sep3 = value; }
		}

		internal ToolStripSeparator ToolStripSeparator1
		{
			get { return _ToolStripSeparator1; }
			set { _ToolStripSeparator1 = value; }
		}
	}
}
