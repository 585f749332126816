// Stand-in for FarPoint Spread, the spreadsheet grid: a sheet keeps its cells' texts, cell types
// (text, check box, combo box), colours and locks, and the spread shows its active sheet in a
// DataGridView, writes the user's edits back into the sheet and raises CellDoubleClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy
    {
        AsNeeded,
        Always,
        Never
    }

    public enum CellHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int intRow, int intColumn)
        {
            Row = intRow;
            Column = intColumn;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    /// <summary>
    /// Named by the programs' "using static" lines only.
    /// </summary>
    public class CurrencyRenderer
    {
    }

    public class FpSpread : UserControl, ISupportInitialize
    {
        private readonly DataGridView grdView = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
        };
        private bool blnRenderPending;
        private bool blnRendering;

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            Controls.Add(grdView);
            grdView.CellValueChanged += grdView_CellValueChanged;
            grdView.CurrentCellDirtyStateChanged += (s, e) => grdView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            grdView.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, new CellClickEventArgs(e.RowIndex, e.ColumnIndex));
            grdView.DataError += (s, e) => e.ThrowException = false;
            grdView.ColumnWidthChanged += (s, e) =>
            {
                if (!blnRendering && ActiveSheet != null)
                {
                    ActiveSheet.Columns[e.Column.Index].SetWidthFromView(e.Column.Width);
                }
            };
            grdView.EditingControlShowing += (s, e) =>
            {
                if (e.Control is ComboBox cboEdit)
                {
                    cboEdit.SelectedIndexChanged -= cboEdit_SelectedIndexChanged;
                    cboEdit.SelectedIndexChanged += cboEdit_SelectedIndexChanged;
                }
            };
        }

        /// <summary>
        /// A drop-down cell's choice goes into the sheet at once, as a toolbar button ends no edit.
        /// </summary>
        private void cboEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewCell objCell = grdView.CurrentCell;
            if (!blnRendering && objCell != null && ActiveSheet != null && grdView.IsCurrentCellInEditMode)
            {
                ActiveSheet.SetValueFromView(objCell.RowIndex, objCell.ColumnIndex, Convert.ToString(((ComboBox)sender).SelectedItem));
            }
        }

        public event CellClickEventHandler CellDoubleClick;

        public SheetViewCollection Sheets { get; private set; }
        /// <summary>
        /// Both scroll bar policies are only stored in this stub and never reach the grid, which
        /// shows its bars as needed; in FarPoint Spread they decide when each bar is shown.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }

        public SheetView ActiveSheet
        {
            // The stub's active sheet is always the first one; in FarPoint Spread it follows
            // ActiveSheetIndex.
            get { return Sheets.Count > 0 ? Sheets[0] : null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Shows the active sheet again once the current changes are done.
        /// </summary>
        internal void ScheduleRender()
        {
            if (IsHandleCreated && !blnRenderPending)
            {
                blnRenderPending = true;
                BeginInvoke(new Action(Render));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ScheduleRender();
        }

        private void Render()
        {
            blnRenderPending = false;
            SheetView objSheet = ActiveSheet;
            if (objSheet == null)
            {
                return;
            }
            blnRendering = true;
            grdView.SuspendLayout();
            grdView.Rows.Clear();
            grdView.ColumnCount = objSheet.ColumnCount;
            for (int intColumn = 0; intColumn < objSheet.ColumnCount; intColumn++)
            {
                Column objColumn = objSheet.Columns[intColumn];
                // A column without header text gets an empty header here, where FarPoint Spread
                // shows its default letters A, B, C.
                grdView.Columns[intColumn].HeaderText = objSheet.ColumnHeader.Cells[0, intColumn].Text ?? "";
                grdView.Columns[intColumn].Visible = objColumn.Visible;
                // Widths below 20 pixels, 0 included, are shown as 20 in this stub, while FarPoint
                // Spread keeps the width that was set.
                grdView.Columns[intColumn].Width = Math.Max(20, (int)objColumn.Width);
                // Every column is made unsortable and Column.AllowAutoSort is ignored, unlike
                // FarPoint Spread, where AllowAutoSort lets a header click sort the column.
                grdView.Columns[intColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int intRow = 0; intRow < objSheet.RowCount; intRow++)
            {
                DataGridViewRow objRow = new DataGridViewRow();
                for (int intColumn = 0; intColumn < objSheet.ColumnCount; intColumn++)
                {
                    objRow.Cells.Add(CreateCell(objSheet, intRow, intColumn));
                }
                grdView.Rows.Add(objRow);
            }
            grdView.ResumeLayout();
            blnRendering = false;
        }

        private static DataGridViewCell CreateCell(SheetView objSheet, int intRow, int intColumn)
        {
            Cell objModel = objSheet.Cells[intRow, intColumn];
            ICellType objType = objModel.CellType ?? objSheet.Columns[intColumn].CellType;
            string strText = objSheet.GetText(intRow, intColumn);
            DataGridViewCell objCell;
            if (objType is CheckBoxCellType)
            {
                objCell = new DataGridViewCheckBoxCell { Value = strText == "1" || strText.Equals("True", StringComparison.OrdinalIgnoreCase) };
            }
            else if (objType is ComboBoxCellType objCombo)
            {
                DataGridViewComboBoxCell objComboCell = new DataGridViewComboBoxCell();
                if (objCombo.ListControl != null)
                {
                    objComboCell.Items.AddRange(objCombo.ListControl.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                }
                if (strText != "" && !objComboCell.Items.Contains(strText))
                {
                    objComboCell.Items.Add(strText);
                }
                objComboCell.Value = strText == "" ? null : strText;
                objCell = objComboCell;
            }
            else
            {
                objCell = new DataGridViewTextBoxCell { Value = strText };
            }
            objCell.ReadOnly = objModel.Locked;
            if (!objModel.BackColor.IsEmpty)
            {
                objCell.Style.BackColor = objModel.BackColor;
            }
            CellHorizontalAlignment enAlign = objModel.HorizontalAlignment != CellHorizontalAlignment.General ? objModel.HorizontalAlignment : objSheet.Columns[intColumn].HorizontalAlignment;
            objCell.Style.Alignment = enAlign == CellHorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : enAlign == CellHorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            return objCell;
        }

        private void grdView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!blnRendering && e.RowIndex >= 0 && ActiveSheet != null)
            {
                ActiveSheet.SetValueFromView(e.RowIndex, e.ColumnIndex, Convert.ToString(grdView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            }
        }
    }

    public class SheetViewCollection
    {
        private readonly FpSpread objOwner;
        private readonly List<SheetView> colSheets = new List<SheetView>();

        internal SheetViewCollection(FpSpread objSpread)
        {
            objOwner = objSpread;
        }

        public int Count
        {
            get { return colSheets.Count; }
        }

        public SheetView this[int intIndex]
        {
            get { return colSheets[intIndex]; }
        }

        public void AddRange(SheetView[] arrSheets)
        {
            foreach (SheetView objSheet in arrSheets)
            {
                objSheet.Owner = objOwner;
                colSheets.Add(objSheet);
            }
            objOwner.ScheduleRender();
        }
    }

    /// <summary>
    /// A sheet: its cells' texts and properties, by row and column.
    /// </summary>
    public class SheetView : ISupportInitialize
    {
        private readonly Dictionary<(int, int), string> dicTexts = new Dictionary<(int, int), string>();
        private readonly Dictionary<(int, int), Cell> dicCells = new Dictionary<(int, int), Cell>();
        private readonly Dictionary<int, Column> dicColumns = new Dictionary<int, Column>();
        private int intRowCount;
        private int intColumnCount;

        public SheetView()
        {
            Cells = new CellRange(this, false);
            ColumnHeader = new Header(new CellRange(this, true));
            Columns = new ColumnCollection(this);
        }

        internal FpSpread Owner { get; set; }
        public string SheetName { get; set; }
        public CellRange Cells { get; private set; }
        public Header ColumnHeader { get; private set; }
        public ColumnCollection Columns { get; private set; }

        internal void Changed()
        {
            Owner?.ScheduleRender();
        }

        public int RowCount
        {
            get { return intRowCount; }
            set { intRowCount = value; Changed(); }
        }

        public int ColumnCount
        {
            get { return intColumnCount; }
            set { intColumnCount = value; Changed(); }
        }

        /// <summary>
        /// The rows up to the last one that holds any text.
        /// </summary>
        public int NonEmptyRowCount
        {
            get { return dicTexts.Where(t => t.Key.Item1 < intRowCount && t.Value != "").Select(t => t.Key.Item1 + 1).DefaultIfEmpty(0).Max(); }
        }

        public void Reset()
        {
            dicTexts.Clear();
            dicCells.Clear();
            dicColumns.Clear();
            ColumnHeader.Cells.Clear();
            intRowCount = 0;
            intColumnCount = 0;
            Changed();
        }

        public string GetText(int intRow, int intColumn)
        {
            return dicTexts.TryGetValue((intRow, intColumn), out string strText) ? strText : "";
        }

        public void SetText(int intRow, int intColumn, string strText)
        {
            dicTexts[(intRow, intColumn)] = strText ?? "";
            Changed();
        }

        internal void SetValueFromView(int intRow, int intColumn, string strText)
        {
            dicTexts[(intRow, intColumn)] = strText ?? "";
        }

        /// <summary>
        /// Puts the values into the cells from the row and column on, adding rows where needed.
        /// </summary>
        public void SetArray(int intRow, int intColumn, object[,] arrValues)
        {
            for (int intR = 0; intR < arrValues.GetLength(0); intR++)
            {
                for (int intC = 0; intC < arrValues.GetLength(1); intC++)
                {
                    dicTexts[(intRow + intR, intColumn + intC)] = Convert.ToString(arrValues[intR, intC]) ?? "";
                }
            }
            intRowCount = Math.Max(intRowCount, intRow + arrValues.GetLength(0));
            Changed();
        }

        public object[,] GetArray(int intRow, int intColumn, int intRows, int intColumns)
        {
            object[,] arrValues = new object[intRows, intColumns];
            for (int intR = 0; intR < intRows; intR++)
            {
                for (int intC = 0; intC < intColumns; intC++)
                {
                    arrValues[intR, intC] = GetText(intRow + intR, intColumn + intC);
                }
            }
            return arrValues;
        }

        internal Cell GetCell(int intRow, int intColumn)
        {
            if (!dicCells.TryGetValue((intRow, intColumn), out Cell objCell))
            {
                objCell = new Cell(this);
                dicCells[(intRow, intColumn)] = objCell;
            }
            return objCell;
        }

        internal Column GetColumn(int intColumn)
        {
            if (!dicColumns.TryGetValue(intColumn, out Column objColumn))
            {
                objColumn = new Column(this);
                dicColumns[intColumn] = objColumn;
            }
            return objColumn;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The cells of a sheet or of its column header, one by [row, column] or a block by
    /// [row, column, row2, column2].
    /// </summary>
    public class CellRange
    {
        private readonly SheetView objSheet;
        private readonly Dictionary<(int, int), Cell> dicHeader;

        internal CellRange(SheetView objOwner, bool blnHeader)
        {
            objSheet = objOwner;
            dicHeader = blnHeader ? new Dictionary<(int, int), Cell>() : null;
        }

        internal void Clear()
        {
            dicHeader?.Clear();
        }

        public Cell this[int intRow, int intColumn]
        {
            get
            {
                if (dicHeader == null)
                {
                    return objSheet.GetCell(intRow, intColumn);
                }
                if (!dicHeader.TryGetValue((intRow, intColumn), out Cell objCell))
                {
                    objCell = new Cell(objSheet);
                    dicHeader[(intRow, intColumn)] = objCell;
                }
                return objCell;
            }
        }

        public Cell this[int intRow, int intColumn, int intRow2, int intColumn2]
        {
            get
            {
                List<Cell> colCells = new List<Cell>();
                for (int intR = intRow; intR <= intRow2; intR++)
                {
                    for (int intC = intColumn; intC <= intColumn2; intC++)
                    {
                        colCells.Add(this[intR, intC]);
                    }
                }
                return new Cell(objSheet, colCells);
            }
        }
    }

    /// <summary>
    /// A cell, or a block of cells whose properties are set together.
    /// </summary>
    public class Cell
    {
        private readonly SheetView objSheet;
        private readonly List<Cell> colCells;
        private ICellType objCellType;
        private CellHorizontalAlignment enAlignment;
        private bool blnLocked;
        private Color clrBack;
        private string strText;

        internal Cell(SheetView objOwner, List<Cell> colBlock = null)
        {
            objSheet = objOwner;
            colCells = colBlock;
        }

        private void Apply(Action<Cell> subSet)
        {
            foreach (Cell objCell in colCells ?? new List<Cell> { this })
            {
                subSet(objCell);
            }
            objSheet.Changed();
        }

        public ICellType CellType
        {
            get { return objCellType; }
            set { Apply(c => c.objCellType = value); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return enAlignment; }
            set { Apply(c => c.enAlignment = value); }
        }

        public bool Locked
        {
            get { return blnLocked; }
            set { Apply(c => c.blnLocked = value); }
        }

        public Color BackColor
        {
            get { return clrBack; }
            set { Apply(c => c.clrBack = value); }
        }

        public string Text
        {
            get { return strText; }
            // In this stub a cell's Text is kept apart from the sheet's texts: setting it does not
            // change GetText, reading it does not return GetText, and only header cells' Text is
            // shown. In FarPoint Spread a cell's Text and GetText give the same value.
            set { Apply(c => c.strText = value); }
        }
    }

    public class Header
    {
        internal Header(CellRange objCells)
        {
            Cells = objCells;
        }

        public CellRange Cells { get; private set; }
    }

    public class ColumnCollection
    {
        private readonly SheetView objSheet;

        internal ColumnCollection(SheetView objOwner)
        {
            objSheet = objOwner;
        }

        public Column this[int intIndex]
        {
            get { return objSheet.GetColumn(intIndex); }
        }
    }

    public class Column
    {
        private readonly SheetView objSheet;
        private float sngWidth = 100;
        private bool blnVisible = true;

        internal Column(SheetView objOwner)
        {
            objSheet = objOwner;
        }

        public float Width
        {
            get { return sngWidth; }
            set { sngWidth = value; objSheet.Changed(); }
        }

        internal void SetWidthFromView(float sngViewWidth)
        {
            sngWidth = sngViewWidth;
        }

        public bool Visible
        {
            get { return blnVisible; }
            set { blnVisible = value; objSheet.Changed(); }
        }

        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public ICellType CellType { get; set; }
        public bool AllowAutoSort { get; set; }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType
    {
    }

    public class TextCellType : ICellType
    {
    }

    public class CheckBoxCellType : ICellType
    {
    }

    /// <summary>
    /// A drop-down list of the items of ListControl.
    /// </summary>
    public class ComboBoxCellType : ICellType
    {
        /// <summary>
        /// Editable is stored but unused, so the drop-down never takes typed text, whereas FarPoint
        /// Spread lets the user type into an editable combo box.
        /// </summary>
        public bool Editable { get; set; }
        public ListBox ListControl { get; set; }
    }
}
