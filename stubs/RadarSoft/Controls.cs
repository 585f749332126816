// Stand-in for the RadarCube pivot grid and chart: each control takes the hierarchies and measures
// of its cube, keeps which hierarchies lie on its row and column axes and which measures show,
// aggregates the cube's rows into that pivot (with a total row), and shows it in cells (grid) or
// as bars (chart). A tree beside it lists the cube's structure; its context menu places a
// hierarchy on the rows or the columns or takes it out, and shows or hides a measure.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RadarSoft.Common;
using RadarSoft.WinForms.Desktop;

namespace RadarSoft.WinForms
{
    public enum TLayoutArea { laRow, laColumn }

    public class TAxis : List<THierarchy>
    {
    }

    public class TAxesLayout
    {
        public readonly TAxis ColumnAxis = new TAxis();
        public readonly TAxis RowAxis = new TAxis();
        public TMeasurePosition MeasurePosition = TMeasurePosition.mpLast;
    }

    public class THierarchy
    {
        public string DisplayName;
        public TCubeItem Item;
        public TCustomOLAPControl Grid;

        /// <summary>
        /// Active while the hierarchy lies on an axis.
        /// </summary>
        public THierarchyState State
        {
            get { return Grid.AxesLayout.RowAxis.Contains(this) || Grid.AxesLayout.ColumnAxis.Contains(this) ? THierarchyState.hsActive : THierarchyState.hsInitialized; }
        }
    }

    public class TDimension
    {
        public string DisplayName;
        public readonly List<THierarchy> Hierarchies = new List<THierarchy>();
        public TCustomOLAPControl Grid;
    }

    public class TDimensions : List<TDimension>
    {
        public THierarchy FindHierarchyByDisplayName(string strName)
        {
            return this.SelectMany(d => d.Hierarchies).FirstOrDefault(h => h.DisplayName == strName);
        }
    }

    public class TMeasure
    {
        public string DisplayName;
        public TCubeItem Item;
        public TCustomOLAPControl Grid;
        private bool blnVisible = true;

        public bool Visible
        {
            get { return blnVisible; }
            set
            {
                blnVisible = value;
                Grid.Redraw();
            }
        }

        public bool IsActive
        {
            get { return blnVisible; }
        }
    }

    public class TMeasures : List<TMeasure>
    {
        public TMeasure FindByDisplayName(string strName)
        {
            return this.FirstOrDefault(m => m.DisplayName == strName);
        }
    }

    public class TCellView
    {
        public StringAlignment AlignLine;
        public StringAlignment AlignText;
        public Color Background = Color.White;
        public Color BorderColor = Color.Gray;
        public Color ForeColor = Color.Black;
        public Font Font = Control.DefaultFont;
    }

    public class TExportOptions
    {
        public string Author = "";
        public string Title = "";
        public TPageOrientation PageOrientation;
        public TPageBreakMode PageBreakeMode;
        public bool PrintColCaptions = true;
        public bool PrintRowCaptions = true;
        public TMeasureUnits Unit;
        public readonly TCellView CellCaptionView = new TCellView();
        public readonly TCellView CellDataTotalView = new TCellView();
        public readonly TCellView CellDataView = new TCellView();
        public readonly TCellView CellGroupView = new TCellView();
        public readonly TCellView CellMemberTotalView = new TCellView();
        public readonly TCellView CellMemberView = new TCellView();
    }

    /// <summary>
    /// The print and export settings of a grid or chart.
    /// </summary>
    public class TOLAPExport
    {
        public TSkinType Skin;
        public readonly TExportOptions Options = new TExportOptions();
    }

    /// <summary>
    /// The aggregated cells: row members, column members, and a value by row, column and measure.
    /// </summary>
    public class TPivot
    {
        public const string TOTAL = "Total";
        public readonly List<string> Rows = new List<string>();
        public readonly List<string> Columns = new List<string>();
        public readonly List<TMeasure> Measures = new List<TMeasure>();
        public readonly Dictionary<string, double> Values = new Dictionary<string, double>();

        public double? Value(string strRow, string strColumn, TMeasure objMeasure)
        {
            double dblValue;
            return Values.TryGetValue(strRow + "\n" + strColumn + "\n" + objMeasure.DisplayName, out dblValue) ? dblValue : (double?)null;
        }
    }

    public abstract class TCustomOLAPControl : UserControl
    {
        public readonly TDimensions Dimensions = new TDimensions();
        public readonly TMeasures Measures = new TMeasures();
        public readonly TAxesLayout AxesLayout = new TAxesLayout();
        public readonly TOLAPExport OLAPExport = new TOLAPExport();
        public readonly TreeView CubeStructureTree = new TreeView();
        protected readonly SplitContainer splitMain = new SplitContainer();
        private TOLAPCube objCube;
        private int intUpdating;

        protected TCustomOLAPControl()
        {
            Size = new Size(600, 400);
            splitMain.Dock = DockStyle.Fill;
            splitMain.FixedPanel = FixedPanel.Panel1;
            Controls.Add(splitMain);
            splitMain.SplitterDistance = 180;
            CubeStructureTree.Dock = DockStyle.Fill;
            CubeStructureTree.ContextMenuStrip = new ContextMenuStrip();
            CubeStructureTree.ContextMenuStrip.Opening += (s, e) => subFillMenu(e);
            splitMain.Panel1.Controls.Add(CubeStructureTree);
        }

        public TOLAPCube Cube
        {
            get { return objCube; }
            set
            {
                if (objCube != null)
                {
                    objCube.ActiveChanged -= Cube_ActiveChanged;
                }
                objCube = value;
                if (objCube != null)
                {
                    objCube.ActiveChanged += Cube_ActiveChanged;
                }
                subBuildStructure();
            }
        }

        private void Cube_ActiveChanged(object sender, EventArgs e)
        {
            subBuildStructure();
        }

        /// <summary>
        /// The cube's hierarchies by dimension and its measures, none on an axis, every measure shown.
        /// </summary>
        private void subBuildStructure()
        {
            Dimensions.Clear();
            Measures.Clear();
            AxesLayout.RowAxis.Clear();
            AxesLayout.ColumnAxis.Clear();
            if (objCube != null && objCube.Active)
            {
                foreach (TCubeItem objItem in objCube.Items)
                {
                    if (objItem.Kind == "Measure")
                    {
                        Measures.Add(new TMeasure { DisplayName = objItem.Name, Item = objItem, Grid = this });
                        continue;
                    }
                    TDimension objDimension = Dimensions.FirstOrDefault(d => d.DisplayName == objItem.Dimension);
                    if (objDimension == null)
                    {
                        objDimension = new TDimension { DisplayName = objItem.Dimension, Grid = this };
                        Dimensions.Add(objDimension);
                    }
                    objDimension.Hierarchies.Add(new THierarchy { DisplayName = objItem.Name, Item = objItem, Grid = this });
                }
            }
            Redraw();
        }

        public void BeginUpdate()
        {
            intUpdating++;
        }

        public void EndUpdate()
        {
            intUpdating = Math.Max(0, intUpdating - 1);
            Redraw();
        }

        private TAxis Axis(TLayoutArea enArea)
        {
            return enArea == TLayoutArea.laRow ? AxesLayout.RowAxis : AxesLayout.ColumnAxis;
        }

        public void PivotingOut(THierarchy objHierarchy, TLayoutArea enArea)
        {
            Axis(enArea).Remove(objHierarchy);
            Redraw();
        }

        public void PivotingOut(TMeasure objMeasure, TLayoutArea enArea)
        {
            objMeasure.Visible = false;
        }

        /// <summary>
        /// Places the hierarchy on the axis at the position, taking it off the axes first.
        /// </summary>
        public void Pivoting(THierarchy objHierarchy, TLayoutArea enArea, short intPosition)
        {
            AxesLayout.RowAxis.Remove(objHierarchy);
            AxesLayout.ColumnAxis.Remove(objHierarchy);
            Axis(enArea).Insert(Math.Max(0, Math.Min(intPosition, Axis(enArea).Count)), objHierarchy);
            Redraw();
        }

        public void PivotingFirst(THierarchy objHierarchy, TLayoutArea enArea)
        {
            Pivoting(objHierarchy, enArea, 0);
        }

        public void PivotingLast(THierarchy objHierarchy, TLayoutArea enArea)
        {
            Pivoting(objHierarchy, enArea, short.MaxValue);
        }

        public void Pivoting(TMeasure objMeasure, TLayoutArea enArea)
        {
            objMeasure.Visible = true;
        }

        /// <summary>
        /// Writes the control's own layout: the width of its structure tree.
        /// </summary>
        public void SaveAsXml(string strFile)
        {
            var objDocument = new XmlDocument();
            XmlElement objLayout = objDocument.CreateElement("Layout");
            objLayout.SetAttribute("TreeWidth", splitMain.SplitterDistance.ToString(CultureInfo.InvariantCulture));
            objDocument.AppendChild(objLayout);
            objDocument.Save(strFile);
        }

        /// <summary>
        /// Reads the layout that SaveAsXml wrote.
        /// </summary>
        public void LoadDockFrom(string strFile)
        {
            var objDocument = new XmlDocument();
            objDocument.Load(strFile);
            splitMain.SplitterDistance = int.Parse(objDocument.DocumentElement.GetAttribute("TreeWidth"), CultureInfo.InvariantCulture);
        }

        public override void Refresh()
        {
            Redraw();
            base.Refresh();
        }

        private string Key(TAxis objAxis, DataRow objRow)
        {
            return string.Join(TOLAPCube.AXIS_SEPARATOR, objAxis.Select(h => objCube.Member(h.Item, objRow)));
        }

        /// <summary>
        /// The cube's rows aggregated by the members of the row and column hierarchies, for each
        /// measure shown; the total row aggregates each column over all rows.
        /// </summary>
        private TPivot Pivot()
        {
            var objPivot = new TPivot();
            if (objCube == null || !objCube.Active)
            {
                return objPivot;
            }
            objPivot.Measures.AddRange(Measures.Where(m => m.Visible));
            var dicCells = new Dictionary<string, List<DataRow>>();
            foreach (DataRow objRow in objCube.Table.Rows)
            {
                string strRow = Key(AxesLayout.RowAxis, objRow);
                string strColumn = Key(AxesLayout.ColumnAxis, objRow);
                if (AxesLayout.RowAxis.Count > 0 && !objPivot.Rows.Contains(strRow))
                {
                    objPivot.Rows.Add(strRow);
                }
                if (!objPivot.Columns.Contains(strColumn))
                {
                    objPivot.Columns.Add(strColumn);
                }
                foreach (string strKey in new[] { strRow + "\n" + strColumn, TPivot.TOTAL + "\n" + strColumn }.Distinct())
                {
                    if (!dicCells.ContainsKey(strKey))
                    {
                        dicCells[strKey] = new List<DataRow>();
                    }
                    dicCells[strKey].Add(objRow);
                }
            }
            objPivot.Rows.Sort(StringComparer.CurrentCulture);
            objPivot.Rows.Add(TPivot.TOTAL);
            objPivot.Columns.Sort(StringComparer.CurrentCulture);
            foreach (KeyValuePair<string, List<DataRow>> objCell in dicCells)
            {
                foreach (TMeasure objMeasure in objPivot.Measures)
                {
                    double? dblValue = Aggregate(objMeasure.Item, objCell.Value);
                    if (dblValue.HasValue)
                    {
                        objPivot.Values[objCell.Key + "\n" + objMeasure.DisplayName] = dblValue.Value;
                    }
                }
            }
            return objPivot;
        }

        private static double? Aggregate(TCubeItem objMeasure, List<DataRow> colRows)
        {
            List<object> colValues = colRows.Select(r => r[objMeasure.Field]).Where(v => v != DBNull.Value).ToList();
            switch (objMeasure.Function)
            {
                case "Count":
                    return colValues.Count;
                case "Distinct Count":
                    return colValues.Distinct().Count();
            }
            List<double> colNumbers = colValues.Select(v => Convert.ToDouble(v, CultureInfo.CurrentCulture)).OrderBy(d => d).ToList();
            if (colNumbers.Count == 0)
            {
                return null;
            }
            switch (objMeasure.Function)
            {
                case "Average":
                    return colNumbers.Average();
                case "Min":
                    return colNumbers[0];
                case "Max":
                    return colNumbers[colNumbers.Count - 1];
                case "Median":
                    return (colNumbers[(colNumbers.Count - 1) / 2] + colNumbers[colNumbers.Count / 2]) / 2;
                default:
                    return colNumbers.Sum();
            }
        }

        /// <summary>
        /// The series of the pivot: a column member and a measure, ordered as the measure position says.
        /// </summary>
        protected List<KeyValuePair<string, TMeasure>> Series(TPivot objPivot)
        {
            if (AxesLayout.MeasurePosition == TMeasurePosition.mpFirst)
            {
                return objPivot.Measures.SelectMany(m => objPivot.Columns.Select(c => new KeyValuePair<string, TMeasure>(c, m))).ToList();
            }
            return objPivot.Columns.SelectMany(c => objPivot.Measures.Select(m => new KeyValuePair<string, TMeasure>(c, m))).ToList();
        }

        protected static string SeriesName(KeyValuePair<string, TMeasure> objSeries)
        {
            return objSeries.Key == "" ? objSeries.Value.DisplayName : objSeries.Key + " - " + objSeries.Value.DisplayName;
        }

        /// <summary>
        /// Shows the pivot again and marks the tree's nodes with where each item lies.
        /// </summary>
        public void Redraw()
        {
            if (intUpdating > 0 || IsDisposed)
            {
                return;
            }
            CubeStructureTree.BeginUpdate();
            CubeStructureTree.Nodes.Clear();
            foreach (TDimension objDimension in Dimensions)
            {
                TreeNode objNode = CubeStructureTree.Nodes.Add(objDimension.DisplayName);
                foreach (THierarchy objHierarchy in objDimension.Hierarchies)
                {
                    string strPlace = AxesLayout.RowAxis.Contains(objHierarchy) ? " (rows)" : AxesLayout.ColumnAxis.Contains(objHierarchy) ? " (columns)" : "";
                    objNode.Nodes.Add(objHierarchy.DisplayName + strPlace).Tag = objHierarchy;
                }
            }
            if (Measures.Count > 0)
            {
                TreeNode objNode = CubeStructureTree.Nodes.Add("Measures");
                foreach (TMeasure objMeasure in Measures)
                {
                    objNode.Nodes.Add(objMeasure.DisplayName + (objMeasure.Visible ? " (shown)" : "")).Tag = objMeasure;
                }
            }
            CubeStructureTree.ExpandAll();
            CubeStructureTree.EndUpdate();
            ShowPivot(Pivot());
        }

        protected abstract void ShowPivot(TPivot objPivot);

        private void subFillMenu(System.ComponentModel.CancelEventArgs e)
        {
            ToolStripItemCollection colItems = CubeStructureTree.ContextMenuStrip.Items;
            colItems.Clear();
            object objTag = CubeStructureTree.GetNodeAt(CubeStructureTree.PointToClient(Cursor.Position))?.Tag;
            if (objTag is THierarchy objHierarchy)
            {
                colItems.Add("Rows", null, (s, a) => PivotingLast(objHierarchy, TLayoutArea.laRow));
                colItems.Add("Columns", null, (s, a) => PivotingLast(objHierarchy, TLayoutArea.laColumn));
                colItems.Add("Remove", null, (s, a) => { PivotingOut(objHierarchy, TLayoutArea.laRow); PivotingOut(objHierarchy, TLayoutArea.laColumn); });
            }
            else if (objTag is TMeasure objMeasure)
            {
                colItems.Add(objMeasure.Visible ? "Hide" : "Show", null, (s, a) => objMeasure.Visible = !objMeasure.Visible);
            }
            e.Cancel = colItems.Count == 0;
        }
    }
}

namespace RadarSoft.WinForms.Grid
{
    /// <summary>
    /// The pivot in cells: a column for each row hierarchy, then one for each column member and
    /// measure; a row for each row member and the total.
    /// </summary>
    public class TOLAPGrid : TCustomOLAPControl
    {
        private readonly DataGridView grdCells = new DataGridView();

        public TOLAPGrid()
        {
            grdCells.Dock = DockStyle.Fill;
            grdCells.ReadOnly = true;
            grdCells.AllowUserToAddRows = false;
            grdCells.RowHeadersVisible = false;
            splitMain.Panel2.Controls.Add(grdCells);
        }

        protected override void ShowPivot(TPivot objPivot)
        {
            grdCells.Rows.Clear();
            grdCells.Columns.Clear();
            if (objPivot.Measures.Count == 0)
            {
                return;
            }
            int intRowColumns = Math.Max(1, AxesLayout.RowAxis.Count);
            for (int i = 0; i < intRowColumns; i++)
            {
                grdCells.Columns.Add("row" + i, AxesLayout.RowAxis.Count == 0 ? "" : AxesLayout.RowAxis[i].DisplayName);
            }
            List<KeyValuePair<string, TMeasure>> colSeries = Series(objPivot);
            foreach (KeyValuePair<string, TMeasure> objSeries in colSeries)
            {
                int intColumn = grdCells.Columns.Add("col" + grdCells.Columns.Count, SeriesName(objSeries));
                grdCells.Columns[intColumn].DefaultCellStyle.Format = "#,##0.##";
                grdCells.Columns[intColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            foreach (string strRow in objPivot.Rows)
            {
                var colCells = new List<object>();
                string[] arrMembers = strRow == TPivot.TOTAL ? new[] { TPivot.TOTAL } : strRow.Split(new[] { TOLAPCube.AXIS_SEPARATOR }, StringSplitOptions.None);
                for (int i = 0; i < intRowColumns; i++)
                {
                    colCells.Add(i < arrMembers.Length ? arrMembers[i] : "");
                }
                foreach (KeyValuePair<string, TMeasure> objSeries in colSeries)
                {
                    colCells.Add(objPivot.Value(strRow, objSeries.Key, objSeries.Value));
                }
                grdCells.Rows.Add(colCells.ToArray());
            }
        }
    }
}

namespace RadarSoft.WinForms.GridChart
{
    /// <summary>
    /// The pivot as bars: a group for each row member (or the total), a bar for each column
    /// member and measure, scaled to the largest value.
    /// </summary>
    public class TOLAPChart : TCustomOLAPControl
    {
        private readonly Panel pnlBars = new Panel();

        public TOLAPChart()
        {
            pnlBars.Dock = DockStyle.Fill;
            pnlBars.BackColor = Color.White;
            pnlBars.Paint += pnlBars_Paint;
            splitMain.Panel2.Controls.Add(pnlBars);
        }

        /// <summary>
        /// The bars shown: a group's name, a series' name and the bar's value.
        /// </summary>
        public List<Tuple<string, string, double>> Bars { get; } = new List<Tuple<string, string, double>>();

        protected override void ShowPivot(TPivot objPivot)
        {
            Bars.Clear();
            List<string> colGroups = objPivot.Rows.Count > 1 ? objPivot.Rows.Where(r => r != TPivot.TOTAL).ToList() : objPivot.Rows;
            foreach (string strGroup in colGroups)
            {
                foreach (KeyValuePair<string, TMeasure> objSeries in Series(objPivot))
                {
                    Bars.Add(Tuple.Create(strGroup, SeriesName(objSeries), objPivot.Value(strGroup, objSeries.Key, objSeries.Value) ?? 0));
                }
            }
            pnlBars.Invalidate();
        }

        private void pnlBars_Paint(object sender, PaintEventArgs e)
        {
            if (Bars.Count == 0)
            {
                return;
            }
            List<string> colSeries = Bars.Select(b => b.Item2).Distinct().ToList();
            List<string> colGroups = Bars.Select(b => b.Item1).Distinct().ToList();
            double dblMax = Math.Max(1, Bars.Max(b => Math.Abs(b.Item3)));
            int intTop = 10 + 16 * colSeries.Count;
            int intHeight = Math.Max(20, pnlBars.Height - intTop - 30);
            float sngGroup = (pnlBars.Width - 20f) / colGroups.Count;
            float sngBar = Math.Max(2, (sngGroup - 10) / colSeries.Count);
            for (int i = 0; i < colSeries.Count; i++)
            {
                using (Brush objBrush = new SolidBrush(Colour(i)))
                {
                    e.Graphics.FillRectangle(objBrush, 10, 10 + 16 * i, 10, 10);
                }
                e.Graphics.DrawString(colSeries[i], Font, Brushes.Black, 24, 7 + 16 * i);
            }
            foreach (Tuple<string, string, double> objBar in Bars)
            {
                int intGroup = colGroups.IndexOf(objBar.Item1);
                int intSeries = colSeries.IndexOf(objBar.Item2);
                float sngLength = (float)(intHeight * Math.Abs(objBar.Item3) / dblMax);
                using (Brush objBrush = new SolidBrush(Colour(intSeries)))
                {
                    e.Graphics.FillRectangle(objBrush, 15 + intGroup * sngGroup + intSeries * sngBar, intTop + intHeight - sngLength, sngBar - 1, sngLength);
                }
            }
            for (int i = 0; i < colGroups.Count; i++)
            {
                e.Graphics.DrawString(colGroups[i], Font, Brushes.Black, new RectangleF(10 + i * sngGroup, intTop + intHeight + 4, sngGroup, 24));
            }
        }

        private static Color Colour(int intIndex)
        {
            Color[] arrColours = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Gray };
            return arrColours[intIndex % arrColours.Length];
        }
    }
}
