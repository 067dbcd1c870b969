// Stand-in for Telerik UI for WinForms (Telerik.WinControls.dll), written over plain WinForms controls.
// This file: RadGridView, a control wrapping a DataGridView. The rows, cells and values live in
// the grid's own collections (values are kept verbatim, as given); the DataGridView shows them and
// reports the user's edits, which go back into the cells and raise the grid's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Keeps rows and cell values in its own lists and mirrors them, one to one, into a
    /// DataGridView whose row Tag points back at the row object, so a list index is also used as
    /// the DataGridView row index. Writes made from the model set bSync, which makes the
    /// DataGridView's validation, value-change, row-removal and commit handlers stand aside. User
    /// edits flow back through CellValueChanged, rows typed at the bottom are adopted by
    /// CommitUserRows, and rows the DataGridView drops are pruned from the list. The helper classes
    /// reach the control through refOwner, which Rows.Remove, RemoveAt and Clear set to null.
    /// </summary>
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void GridViewCreateRowEventHandler(object sender, GridViewCreateRowEventArgs e);
    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);
    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    /// <summary>
    /// Carries nothing in this stub, so a RowsChanged handler cannot tell what changed. Telerik's
    /// arguments carry the change action and the items added or removed.
    /// </summary>
    public class GridViewCollectionChangedEventArgs : EventArgs
    {
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public GridCellElement CellElement { get; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }

        public CellFormattingEventArgs(GridCellElement element, int iRow, int iColumn)
        {
            CellElement = element;
            RowIndex = iRow;
            ColumnIndex = iColumn;
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public int RowIndex { get; }
        public int ColumnIndex { get; }

        public GridViewCellEventArgs(int iRow, int iColumn)
        {
            RowIndex = iRow;
            ColumnIndex = iColumn;
        }
    }

    public class GridViewCreateRowEventArgs : EventArgs
    {
        public GridViewRowInfo RowInfo { get; }

        public GridViewCreateRowEventArgs(GridViewRowInfo row)
        {
            RowInfo = row;
        }
    }

    public class GridViewRowEventArgs : EventArgs
    {
        public GridViewRowInfo Row { get; }

        public GridViewRowEventArgs(GridViewRowInfo row)
        {
            Row = row;
        }
    }

    /// <summary>
    /// Only the new value is carried here. Telerik's arguments also carry OldValue.
    /// </summary>
    public class ValueChangingEventArgs : CancelEventArgs
    {
        public object NewValue { get; }

        public ValueChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }
    }

    /// <summary>The cell being drawn: Font and ForeColor set here are used for it.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public int ColumnIndex { get; internal set; }
    }

    public class GridDataCellElement : GridCellElement
    {
    }

    public interface IInputEditor
    {
    }

    /// <summary>The editor of a check-box cell (ActiveEditor while such a cell is edited).</summary>
    public class RadCheckBoxEditor : IInputEditor
    {
    }

    internal class GridTextEditor : IInputEditor
    {
    }

    public class TableViewDefinition
    {
    }

    // ---------------------------------------------------------------- columns

    public abstract class GridViewColumn
    {
        internal readonly DataGridViewColumn dgvColumn;
        internal RadGridView refOwner;

        protected GridViewColumn(DataGridViewColumn column)
        {
            dgvColumn = column;
            dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvColumn.DefaultCellStyle.DataSourceNullValue = null;
        }

        public string Name
        {
            get { return dgvColumn.Name; }
            set { dgvColumn.Name = value; }
        }

        public string HeaderText
        {
            get { return dgvColumn.HeaderText; }
            set { dgvColumn.HeaderText = value; }
        }

        public int Width
        {
            get { return dgvColumn.Width; }
            set { dgvColumn.Width = Math.Max(dgvColumn.MinimumWidth, value); }
        }

        public bool ReadOnly
        {
            get { return dgvColumn.ReadOnly; }
            set { dgvColumn.ReadOnly = value; }
        }

        public bool IsVisible
        {
            get { return dgvColumn.Visible; }
            set { dgvColumn.Visible = value; }
        }

        public bool WrapText
        {
            get { return dgvColumn.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { dgvColumn.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }

        public int Index => refOwner == null ? -1 : refOwner.Columns.IndexOf(this);

        /// <summary>A value set into a cell of this column, converted to the column's data type.</summary>
        internal virtual object ToCellValue(object value)
        {
            return value;
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        protected GridViewDataColumn(DataGridViewColumn column) : base(column)
        {
        }

        /// <summary>A composite format such as "{0:d} {0:t}" applied to the shown value.</summary>
        public string FormatString { get; set; }

        public bool IsPinned
        {
            get { return dgvColumn.Frozen; }
            set { dgvColumn.Frozen = value; }
        }

        /// <summary>Shown in cells without a value.</summary>
        public object NullValue
        {
            get { return dgvColumn.DefaultCellStyle.NullValue; }
            set
            {
                dgvColumn.DefaultCellStyle.NullValue = value;
                refOwner?.dgvGrid.Invalidate();
            }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxColumn())
        {
        }

        public int MaxLength
        {
            get { return ((DataGridViewTextBoxColumn)dgvColumn).MaxInputLength; }
            set { ((DataGridViewTextBoxColumn)dgvColumn).MaxInputLength = value > 0 ? value : 32767; }
        }

        public bool Multiline
        {
            get { return WrapText; }
            set { WrapText = value; }
        }

        /// <summary>The column's data type is string, so a number (such as a rowid) is kept as its text.</summary>
        internal override object ToCellValue(object value)
        {
            return (value == null || value is string || value is DBNull) ? value : Convert.ToString(value);
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn())
        {
        }

        /// <summary>A click on the header checks every row, or unchecks them all when all are checked.</summary>
        public bool EnableHeaderCheckBox { get; set; }
    }

    /// <summary>
    /// Backed by a text box column, so cells are edited as plain text with no date picker. In
    /// Telerik, this column edits through a date-time editor.
    /// </summary>
    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() : base(new DataGridViewTextBoxColumn())
        {
        }
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() : base(new DataGridViewImageColumn())
        {
        }
    }

    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly List<GridViewDataColumn> lstColumns = new List<GridViewDataColumn>();
        private readonly RadGridView refOwner;

        internal GridViewColumnCollection(RadGridView owner)
        {
            refOwner = owner;
        }

        public int Count => lstColumns.Count;

        public GridViewDataColumn this[int index] => lstColumns[index];

        public void Add(GridViewDataColumn column)
        {
            column.refOwner = refOwner;
            lstColumns.Add(column);
            refOwner.dgvGrid.Columns.Add(column.dgvColumn);
            foreach (GridViewRowInfo row in refOwner.Rows)
            {
                row.Cells.AddCell();
            }
        }

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (GridViewDataColumn column in columns)
            {
                Add(column);
            }
        }

        public int IndexOf(GridViewColumn column)
        {
            return lstColumns.IndexOf(column as GridViewDataColumn);
        }

        public IEnumerator<GridViewDataColumn> GetEnumerator() => lstColumns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstColumns.GetEnumerator();
    }

    // ---------------------------------------------------------------- rows and cells

    public class GridViewCellStyle
    {
        /// <summary>
        /// Only Font and ForeColor exist in this stub. Telerik's cell style also offers back color,
        /// fill and border settings.
        /// </summary>
        private readonly GridViewCellInfo refCell;
        private Font font;
        private Color foreColor = Color.Empty;

        internal GridViewCellStyle(GridViewCellInfo cell)
        {
            refCell = cell;
        }

        public Font Font
        {
            get { return font; }
            set { font = value; refCell.Redraw(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; refCell.Redraw(); }
        }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo refRow;
        private readonly int dwColumn;
        private GridViewCellStyle style;
        internal object value;

        internal GridViewCellInfo(GridViewRowInfo row, int iColumn)
        {
            refRow = row;
            dwColumn = iColumn;
        }

        /// <summary>The value as given; setting it shows it in the grid.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = (refRow.refOwner != null && dwColumn < refRow.refOwner.Columns.Count) ? refRow.refOwner.Columns[dwColumn].ToCellValue(value) : value;
                refRow.refOwner?.ShowCellValue(refRow, dwColumn);
            }
        }

        public GridViewCellStyle Style => style ?? (style = new GridViewCellStyle(this));

        internal GridViewCellStyle StyleIfSet => style;

        internal void Redraw()
        {
            refRow.refOwner?.RedrawCell(refRow, dwColumn);
        }
    }

    public class GridViewCellInfoCollection : List<GridViewCellInfo>
    {
        private readonly GridViewRowInfo refRow;

        internal GridViewCellInfoCollection(GridViewRowInfo row, int dwCount)
        {
            refRow = row;
            for (int i = 0; i < dwCount; i++)
            {
                AddCell();
            }
        }

        internal void AddCell()
        {
            Add(new GridViewCellInfo(refRow, Count));
        }
    }

    public class GridViewRowInfo
    {
        internal RadGridView refOwner;
        private int dwMinHeight;

        internal GridViewRowInfo(RadGridView owner, int dwColumns)
        {
            refOwner = owner;
            Cells = new GridViewCellInfoCollection(this, dwColumns);
        }

        public GridViewCellInfoCollection Cells { get; }

        public bool IsSelected => refOwner != null && refOwner.IsRowSelected(this);

        public int MinHeight
        {
            get { return dwMinHeight; }
            set { dwMinHeight = value; refOwner?.ApplyRowHeight(this); }
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView owner, int dwColumns) : base(owner, dwColumns)
        {
        }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        internal readonly List<GridViewRowInfo> lstRows = new List<GridViewRowInfo>();
        private readonly RadGridView refOwner;

        internal GridViewRowCollection(RadGridView owner)
        {
            refOwner = owner;
        }

        public int Count => lstRows.Count;

        public GridViewRowInfo this[int index] => lstRows[index];

        /// <summary>Adds a row holding the given values, one per column, kept as they are.</summary>
        public GridViewDataRowInfo Add(params object[] values)
        {
            return refOwner.AddRow(values);
        }

        public int IndexOf(GridViewRowInfo row)
        {
            return row == null ? -1 : lstRows.IndexOf(row);
        }

        public bool Remove(GridViewRowInfo row)
        {
            int idx = IndexOf(row);
            if (idx < 0)
            {
                return false;
            }
            RemoveAt(idx);
            return true;
        }

        public void RemoveAt(int index)
        {
            refOwner.RemoveRowAt(index);
        }

        public void Clear()
        {
            refOwner.ClearRows();
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator() => lstRows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstRows.GetEnumerator();
    }

    public class GridViewSelectedRowsCollection : List<GridViewRowInfo>
    {
        internal GridViewSelectedRowsCollection(IEnumerable<GridViewRowInfo> rows) : base(rows)
        {
        }
    }

    // ---------------------------------------------------------------- layout objects

    public class GridTableElement
    {
        private readonly RadGridView refOwner;

        internal GridTableElement(RadGridView owner)
        {
            refOwner = owner;
        }

        public int RowHeight
        {
            get { return refOwner.dgvGrid.RowTemplate.Height; }
            set
            {
                refOwner.dgvGrid.RowTemplate.Height = value;
                foreach (DataGridViewRow row in refOwner.dgvGrid.Rows)
                {
                    row.Height = Math.Max(value, row.MinimumHeight);
                }
            }
        }

        public int TableHeaderHeight
        {
            get { return refOwner.dgvGrid.ColumnHeadersHeight; }
            set
            {
                refOwner.dgvGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                refOwner.dgvGrid.ColumnHeadersHeight = Math.Max(4, value);
            }
        }

        public int RowHeaderColumnWidth
        {
            get { return refOwner.dgvGrid.RowHeadersWidth; }
            set { refOwner.dgvGrid.RowHeadersWidth = Math.Max(4, value); }
        }

        /// <summary>Kept; the DataGridView draws its own current-row mark.</summary>
        public Image CurrentRowHeaderImage { get; set; }

        public void ScrollToRow(GridViewRowInfo row)
        {
            int idx = refOwner.Rows.IndexOf(row);
            if (idx >= 0 && idx < refOwner.dgvGrid.Rows.Count && refOwner.dgvGrid.Rows[idx].Visible)
            {
                refOwner.dgvGrid.FirstDisplayedScrollingRowIndex = idx;
            }
        }
    }

    public class GridViewTableHeaderRowInfo
    {
        private readonly RadGridView refOwner;

        internal GridViewTableHeaderRowInfo(RadGridView owner)
        {
            refOwner = owner;
        }

        public int MinHeight
        {
            get { return refOwner.dgvGrid.ColumnHeadersHeight; }
            set
            {
                refOwner.dgvGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                refOwner.dgvGrid.ColumnHeadersHeight = Math.Max(refOwner.dgvGrid.ColumnHeadersHeight, Math.Max(4, value));
            }
        }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(RadGridView owner)
        {
            TableHeaderRow = new GridViewTableHeaderRowInfo(owner);
        }

        public GridViewTableHeaderRowInfo TableHeaderRow { get; }
    }

    public class MasterGridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView refOwner;

        internal MasterGridViewTemplate(RadGridView owner)
        {
            refOwner = owner;
        }

        public GridViewColumnCollection Columns => refOwner.Columns;

        /// <summary>Lets the user type a new row at the bottom of the grid.</summary>
        public bool AllowAddNewRow
        {
            get { return refOwner.dgvGrid.AllowUserToAddRows; }
            set { refOwner.dgvGrid.AllowUserToAddRows = value; }
        }

        public bool MultiSelect
        {
            get { return refOwner.dgvGrid.MultiSelect; }
            set { refOwner.dgvGrid.MultiSelect = value; }
        }

        public bool ShowColumnHeaders
        {
            get { return refOwner.dgvGrid.ColumnHeadersVisible; }
            set { refOwner.dgvGrid.ColumnHeadersVisible = value; }
        }

        public bool ShowRowHeaderColumn
        {
            get { return refOwner.dgvGrid.RowHeadersVisible; }
            set { refOwner.dgvGrid.RowHeadersVisible = value; }
        }

        public bool AllowColumnReorder
        {
            get { return refOwner.AllowColumnReorder; }
            set { refOwner.AllowColumnReorder = value; }
        }

        // Kept: the stand-in has no context menus, grouping or view definitions.
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        void ISupportInitialize.BeginInit()
        {
            refOwner.BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            refOwner.EndUpdate();
        }
    }

    // ---------------------------------------------------------------- the grid

    public class RadGridView : RadControl
    {
        internal readonly DataGridView dgvGrid = new DataGridView();
        private bool bSync;            // the grid itself is writing into the DataGridView
        private bool bUserValueChange; // a user edit is being reported (ActiveEditor is set)
        private int dwUpdateLevel;

        public event GridViewCollectionChangedEventHandler RowsChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCreateRowEventHandler CreateRow;
        public event GridViewRowEventHandler UserAddedRow;
        public event ValueChangingEventHandler ValueChanging;
        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;

        public RadGridView()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterTemplate = new MasterGridViewTemplate(this);
            MasterView = new GridViewInfo(this);
            TableElement = new GridTableElement(this);

            dgvGrid.Dock = DockStyle.Fill;
            dgvGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvGrid.AllowUserToDeleteRows = false;
            dgvGrid.AllowUserToResizeRows = false;
            dgvGrid.AllowUserToAddRows = true;
            dgvGrid.BackgroundColor = SystemColors.Window;
            dgvGrid.CellFormatting += DgvGrid_CellFormatting;
            dgvGrid.CellValidating += DgvGrid_CellValidating;
            dgvGrid.CurrentCellChanged += (s, e) => CommitUserRows();
            dgvGrid.RowValidated += (s, e) => CommitUserRows();
            dgvGrid.Leave += (s, e) =>
            {
                dgvGrid.EndEdit();
                CommitUserRows();
            };
            dgvGrid.CellValueChanged += DgvGrid_CellValueChanged;
            dgvGrid.CurrentCellDirtyStateChanged += DgvGrid_CurrentCellDirtyStateChanged;
            dgvGrid.RowsRemoved += DgvGrid_RowsRemoved;
            dgvGrid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            dgvGrid.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(e.RowIndex, e.ColumnIndex));
            dgvGrid.ColumnHeaderMouseClick += DgvGrid_ColumnHeaderMouseClick;
            dgvGrid.KeyDown += DgvGrid_KeyDown;
            dgvGrid.DataError += (s, e) => e.ThrowException = false;
            dgvGrid.Paint += DgvGrid_Paint;
            dgvGrid.MouseMove += (s, e) => OnMouseMove(e);
            dgvGrid.Click += (s, e) => OnClick(e);
            dgvGrid.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(dgvGrid);
        }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView { get; }
        public GridTableElement TableElement { get; }

        public int RowCount => Rows.Count;

        public bool AllowColumnReorder
        {
            get { return dgvGrid.AllowUserToOrderColumns; }
            set { dgvGrid.AllowUserToOrderColumns = value; }
        }

        /// <summary>The Delete key removes the selected rows.</summary>
        public bool AllowDeleteRow { get; set; } = true;

        public bool AutoSizeRows
        {
            get { return dgvGrid.AutoSizeRowsMode == DataGridViewAutoSizeRowsMode.AllCells; }
            set { dgvGrid.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        /// <summary>Kept; the stand-in has no group panel.</summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>An empty grid shows the localised "no data" text.</summary>
        public bool ShowNoDataText { get; set; } = true;

        /// <summary>The editor of the cell being edited: a RadCheckBoxEditor for check-box cells.</summary>
        public IInputEditor ActiveEditor
        {
            get
            {
                if (!bUserValueChange && !dgvGrid.IsCurrentCellInEditMode)
                {
                    return null;
                }
                DataGridViewCell cell = dgvGrid.CurrentCell;
                if (cell == null)
                {
                    return null;
                }
                // A new, empty editor object is made on each read, so it holds no value and two
                // reads give different objects. Telerik hands back the editor actually in use.
                return cell is DataGridViewCheckBoxCell ? (IInputEditor)new RadCheckBoxEditor() : new GridTextEditor();
            }
        }

        public GridViewColumn CurrentColumn
        {
            get
            {
                DataGridViewCell cell = dgvGrid.CurrentCell;
                return cell == null || cell.ColumnIndex >= Columns.Count ? null : Columns[cell.ColumnIndex];
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get
            {
                DataGridViewRow row = dgvGrid.CurrentRow;
                return row == null ? null : row.Tag as GridViewRowInfo;
            }
            set
            {
                int idx = Rows.IndexOf(value);
                if (idx < 0 || idx >= dgvGrid.Rows.Count)
                {
                    dgvGrid.CurrentCell = null;
                    return;
                }
                foreach (DataGridViewCell cell in dgvGrid.Rows[idx].Cells)
                {
                    if (cell.Visible)
                    {
                        try
                        {
                            dgvGrid.CurrentCell = cell;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // The runtime's DataGridView fails to scroll to the row while it is too small to
                            // show any row; the row is still selected below.
                        }
                        dgvGrid.Rows[idx].Selected = true;
                        break;
                    }
                }
            }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                List<GridViewRowInfo> lstSelected = new List<GridViewRowInfo>();
                foreach (DataGridViewRow row in dgvGrid.Rows)
                {
                    GridViewRowInfo info = row.Tag as GridViewRowInfo;
                    if (info != null && row.Selected)
                    {
                        lstSelected.Add(info);
                    }
                }
                return new GridViewSelectedRowsCollection(lstSelected);
            }
        }

        public void BeginUpdate()
        {
            if (dwUpdateLevel++ == 0)
            {
                dgvGrid.SuspendLayout();
            }
        }

        public void EndUpdate()
        {
            if (dwUpdateLevel > 0 && --dwUpdateLevel == 0)
            {
                dgvGrid.ResumeLayout();
                dgvGrid.Invalidate();
            }
        }

        public void ClearSelection()
        {
            dgvGrid.ClearSelection();
        }

        public void SelectAll()
        {
            dgvGrid.SelectAll();
        }

        // ------------------------------------------------------------ model to view

        internal GridViewDataRowInfo AddRow(object[] values)
        {
            GridViewDataRowInfo row = new GridViewDataRowInfo(this, Columns.Count);
            for (int i = 0; values != null && i < values.Length && i < row.Cells.Count; i++)
            {
                row.Cells[i].value = i < Columns.Count ? Columns[i].ToCellValue(values[i]) : values[i];
            }
            int idx = Rows.lstRows.Count;
            Rows.lstRows.Add(row);
            if (Columns.Count > 0)
            {
                bSync = true;
                try
                {
                    int dwNewRowAt = dgvGrid.AllowUserToAddRows ? dgvGrid.Rows.Count - 1 : dgvGrid.Rows.Count;
                    if (idx >= dwNewRowAt)
                    {
                        idx = dgvGrid.Rows.Add();
                    }
                    else
                    {
                        dgvGrid.Rows.Insert(idx, 1);
                    }
                    DataGridViewRow dgvRow = dgvGrid.Rows[idx];
                    dgvRow.Tag = row;
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        dgvRow.Cells[i].Value = row.Cells[i].value;
                    }
                }
                finally
                {
                    bSync = false;
                }
            }
            CreateRow?.Invoke(this, new GridViewCreateRowEventArgs(row));
            OnRowsChanged();
            return row;
        }

        internal void RemoveRowAt(int index)
        {
            GridViewRowInfo row = Rows.lstRows[index];
            Rows.lstRows.RemoveAt(index);
            row.refOwner = null;
            if (index < dgvGrid.Rows.Count && !dgvGrid.Rows[index].IsNewRow)
            {
                // The other rows keep their selection, as in RadGridView; DataGridView would select
                // the row that becomes current.
                List<DataGridViewRow> lstSelected = new List<DataGridViewRow>();
                foreach (DataGridViewRow dgvRow in dgvGrid.SelectedRows)
                {
                    lstSelected.Add(dgvRow);
                }
                bSync = true;
                try
                {
                    dgvGrid.Rows.RemoveAt(index);
                    foreach (DataGridViewRow dgvRow in dgvGrid.SelectedRows)
                    {
                        if (!lstSelected.Contains(dgvRow))
                        {
                            dgvRow.Selected = false;
                        }
                    }
                }
                finally
                {
                    bSync = false;
                }
            }
            OnRowsChanged();
        }

        internal void ClearRows()
        {
            foreach (GridViewRowInfo row in Rows.lstRows)
            {
                row.refOwner = null;
            }
            Rows.lstRows.Clear();
            bSync = true;
            try
            {
                dgvGrid.Rows.Clear();
            }
            finally
            {
                bSync = false;
            }
            OnRowsChanged();
        }

        internal void ShowCellValue(GridViewRowInfo row, int iColumn)
        {
            int idx = Rows.IndexOf(row);
            if (idx < 0 || idx >= dgvGrid.Rows.Count || iColumn >= dgvGrid.Columns.Count)
            {
                return;
            }
            bSync = true;
            try
            {
                dgvGrid.Rows[idx].Cells[iColumn].Value = row.Cells[iColumn].value;
            }
            finally
            {
                bSync = false;
            }
        }

        internal void RedrawCell(GridViewRowInfo row, int iColumn)
        {
            int idx = Rows.IndexOf(row);
            if (idx >= 0 && idx < dgvGrid.Rows.Count && iColumn < dgvGrid.Columns.Count)
            {
                dgvGrid.InvalidateCell(iColumn, idx);
            }
        }

        internal void ApplyRowHeight(GridViewRowInfo row)
        {
            int idx = Rows.IndexOf(row);
            if (idx >= 0 && idx < dgvGrid.Rows.Count)
            {
                DataGridViewRow dgvRow = dgvGrid.Rows[idx];
                dgvRow.MinimumHeight = Math.Max(2, row.MinHeight);
                dgvRow.Height = Math.Max(dgvRow.Height, dgvRow.MinimumHeight);
            }
        }

        internal bool IsRowSelected(GridViewRowInfo row)
        {
            int idx = Rows.IndexOf(row);
            return idx >= 0 && idx < dgvGrid.Rows.Count && dgvGrid.Rows[idx].Selected;
        }

        internal GridDataCellElement GetCellElementAt(Point pt)
        {
            DataGridView.HitTestInfo hit = dgvGrid.HitTest(pt.X, pt.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0)
            {
                return null;
            }
            GridViewRowInfo row = dgvGrid.Rows[hit.RowIndex].Tag as GridViewRowInfo;
            if (row == null)
            {
                return null;
            }
            return new GridDataCellElement { RowInfo = row, ColumnIndex = hit.ColumnIndex };
        }

        private void OnRowsChanged()
        {
            RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs());
            dgvGrid.Invalidate();
        }

        // ------------------------------------------------------------ view to model

        private static object FromGrid(object value)
        {
            return value is DBNull ? null : value;
        }

        private void DgvGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count)
            {
                return;
            }
            GridViewRowInfo row = dgvGrid.Rows[e.RowIndex].Tag as GridViewRowInfo;
            if (row == null)
            {
                return;
            }
            string szFormat = Columns[e.ColumnIndex].FormatString;
            if (!string.IsNullOrEmpty(szFormat) && e.Value != null && !(e.Value is DBNull))
            {
                e.Value = string.Format(szFormat, e.Value);
                e.FormattingApplied = true;
            }

            GridDataCellElement element = new GridDataCellElement { RowInfo = row, ColumnIndex = e.ColumnIndex };
            element.DefaultFont = e.CellStyle.Font ?? dgvGrid.Font;
            element.DefaultForeColor = e.CellStyle.ForeColor;
            GridViewCellStyle style = e.ColumnIndex < row.Cells.Count ? row.Cells[e.ColumnIndex].StyleIfSet : null;
            if (style != null && style.Font != null)
            {
                element.Font = style.Font;
            }
            if (style != null && !style.ForeColor.IsEmpty)
            {
                element.ForeColor = style.ForeColor;
            }
            CellFormattingEventArgs args = new CellFormattingEventArgs(element, e.RowIndex, e.ColumnIndex);
            // Both events get the same arguments and fire for data cells only. In Telerik,
            // ViewCellFormatting is also raised for header and other non-data cells.
            CellFormatting?.Invoke(this, args);
            ViewCellFormatting?.Invoke(this, args);
            e.CellStyle.Font = element.Font;
            if (!element.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = element.ForeColor;
            }
        }

        /// <summary>A value typed by the user is first offered to ValueChanging; a cancel keeps the old value.</summary>
        private void DgvGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (bSync || !dgvGrid.IsCurrentCellInEditMode || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            object oldValue = FromGrid(dgvGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (Convert.ToString(e.FormattedValue) == Convert.ToString(oldValue))
            {
                return;
            }
            ValueChangingEventArgs args = new ValueChangingEventArgs(e.FormattedValue);
            ValueChanging?.Invoke(this, args);
            if (args.Cancel)
            {
                e.Cancel = true;
                dgvGrid.CancelEdit();
            }
        }

        private void DgvGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvGrid.IsCurrentCellDirty && dgvGrid.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DgvGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bSync || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count)
            {
                return;
            }
            DataGridViewRow dgvRow = dgvGrid.Rows[e.RowIndex];
            GridViewRowInfo row = dgvRow.Tag as GridViewRowInfo;
            if (row != null)
            {
                row.Cells[e.ColumnIndex].value = FromGrid(dgvRow.Cells[e.ColumnIndex].Value);
            }
            bUserValueChange = true;
            try
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                bUserValueChange = false;
            }
            CommitUserRows();
        }

        /// <summary>
        /// A row the user typed into at the bottom of the grid (it holds values but no row of the
        /// grid yet) becomes a row of the grid: RowsChanged and UserAddedRow are raised.
        /// </summary>
        private void CommitUserRows()
        {
            if (bSync)
            {
                return;
            }
            for (int i = 0; i < dgvGrid.Rows.Count; i++)
            {
                DataGridViewRow dgvRow = dgvGrid.Rows[i];
                if (dgvRow.Tag != null || !HasValue(dgvRow))
                {
                    continue;
                }
                GridViewDataRowInfo row = new GridViewDataRowInfo(this, Columns.Count);
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    row.Cells[j].value = FromGrid(dgvRow.Cells[j].Value);
                }
                dgvRow.Tag = row;
                Rows.lstRows.Insert(Math.Min(i, Rows.lstRows.Count), row);
                OnRowsChanged();
                UserAddedRow?.Invoke(this, new GridViewRowEventArgs(row));
            }
        }

        /// <summary>True when a cell holds text or a checked box (an empty new row holds neither).</summary>
        private static bool HasValue(DataGridViewRow dgvRow)
        {
            foreach (DataGridViewCell cell in dgvRow.Cells)
            {
                object value = FromGrid(cell.Value);
                if (value != null && !(value is string && ((string)value).Length == 0) && !(value is bool && !(bool)value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Rows the DataGridView dropped by itself (a new row given up with Esc) leave the grid too.</summary>
        private void DgvGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (bSync)
            {
                return;
            }
            HashSet<GridViewRowInfo> setShown = new HashSet<GridViewRowInfo>();
            foreach (DataGridViewRow dgvRow in dgvGrid.Rows)
            {
                GridViewRowInfo info = dgvRow.Tag as GridViewRowInfo;
                if (info != null)
                {
                    setShown.Add(info);
                }
            }
            int dwRemoved = Rows.lstRows.RemoveAll(r => !setShown.Contains(r));
            if (dwRemoved > 0)
            {
                OnRowsChanged();
            }
        }

        /// <summary>
        /// No check box is drawn in the header in this stub, so a click on the header itself does
        /// the toggling. Telerik shows a header check box when EnableHeaderCheckBox is set.
        /// </summary>
        private void DgvGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridViewCheckBoxColumn column = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] as GridViewCheckBoxColumn : null;
            if (column == null || !column.EnableHeaderCheckBox || column.ReadOnly || Rows.Count == 0)
            {
                return;
            }
            bool bAllChecked = true;
            foreach (GridViewRowInfo row in Rows)
            {
                if (!(row.Cells[e.ColumnIndex].Value is bool) || !(bool)row.Cells[e.ColumnIndex].Value)
                {
                    bAllChecked = false;
                }
            }
            foreach (GridViewRowInfo row in Rows)
            {
                row.Cells[e.ColumnIndex].Value = !bAllChecked;
            }
            dgvGrid.CurrentCell = dgvGrid.Rows[0].Cells[e.ColumnIndex];
            bUserValueChange = true;
            try
            {
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                bUserValueChange = false;
            }
        }

        private void DgvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || !AllowDeleteRow || dgvGrid.ReadOnly || dgvGrid.IsCurrentCellInEditMode)
            {
                return;
            }
            foreach (GridViewRowInfo row in SelectedRows)
            {
                Rows.Remove(row);
            }
            e.Handled = true;
        }

        private void DgvGrid_Paint(object sender, PaintEventArgs e)
        {
            if (!ShowNoDataText || Rows.Count > 0)
            {
                return;
            }
            string szText = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider.GetLocalizedString(RadGridStringId.NoDataText);
            int dwTop = dgvGrid.ColumnHeadersVisible ? dgvGrid.ColumnHeadersHeight : 0;
            if (dgvGrid.AllowUserToAddRows && dgvGrid.Rows.Count > 0)
            {
                dwTop += dgvGrid.Rows[0].Height;
            }
            Rectangle rc = new Rectangle(0, dwTop, dgvGrid.ClientSize.Width, Math.Max(0, dgvGrid.ClientSize.Height - dwTop));
            TextRenderer.DrawText(e.Graphics, szText, dgvGrid.Font, rc, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
