// Stand-in for DevExpress: a pivot table over a DataTable. The distinct value combinations of the row fields make
// the rows, those of the column fields the columns; each data field is summarized (Sum unless its SummaryType says
// otherwise) per row x column. It is shown in a DataGridView: the row-field columns, then one column per
// column-value x data field. Cell and column indexes are counted among the data cells only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid;
        private object dataSource;
        private ToolTipController toolTipController;
        private int initCount;
        private List<PivotGridField> rowFields = new List<PivotGridField>();
        private List<PivotGridField> columnFields = new List<PivotGridField>();
        private List<PivotGridField> dataFields = new List<PivotGridField>();
        private List<object[]> rowKeys = new List<object[]>();
        private List<object[]> columnKeys = new List<object[]>();
        private object[,][] cells = new object[0, 0][];

        public PivotGridControl()
        {
            Size = new Size(400, 200);
            Cells = new PivotGridCells(this);
            grid = new DevExpress.Utils.DXDataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AllowUserToOrderColumns = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            grid.CellFormatting += OnCellFormatting;
            grid.CellPainting += OnCellPainting;
            grid.CellClick += (s, e) => RaiseCellEvent(CellClick, e);
            grid.CellDoubleClick += (s, e) => RaiseCellEvent(CellDoubleClick, e);
            grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            grid.MouseMove += (s, e) => OnMouseMove(Translate(e));
            grid.MouseClick += (s, e) =>
            {
                DXMouseEventArgs args = Translate(e);
                OnClick(args);
                OnMouseClick(args);
            };
            grid.MouseDoubleClick += (s, e) =>
            {
                DXMouseEventArgs args = Translate(e);
                OnDoubleClick(args);
                OnMouseDoubleClick(args);
            };
            grid.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(grid);
        }

        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();
        public PivotGridCells Cells { get; }

        /// <summary>A DataTable (or DataView) whose rows are summarized.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                RefreshData();
            }
        }

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this, grid);
            }
        }

        public event PivotCustomAppearanceEventHandler CustomAppearance;
        public event PivotCustomDrawCellEventHandler CustomDrawCell;
        public event PivotCellEventHandler CellClick;
        public event PivotCellEventHandler CellDoubleClick;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) RefreshData();
        }

        /// <summary>
        /// BestFit does nothing in this stub, whereas in DevExpress it resizes the pivot grid's
        /// columns to fit their contents.
        /// </summary>
        public void BestFit() { }

        // ---- computation ----

        /// <summary>Groups the data source again and redraws the table.</summary>
        public void RefreshData()
        {
            if (initCount > 0) return;
            List<PivotGridField> InArea(PivotArea area) =>
                Fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ToList();
            rowFields = InArea(PivotArea.RowArea);
            columnFields = InArea(PivotArea.ColumnArea);
            dataFields = InArea(PivotArea.DataArea);

            List<DataRow> sourceRows = SourceRows();
            var comparer = new KeyComparer();
            var rowIndex = new Dictionary<object[], int>(comparer);
            var columnIndex = new Dictionary<object[], int>(comparer);
            rowKeys = new List<object[]>();
            columnKeys = new List<object[]>();
            var groups = new Dictionary<(int, int), List<DataRow>>();
            foreach (DataRow row in sourceRows)
            {
                object[] rowKey = rowFields.Select(f => FieldValue(row, f)).ToArray();
                object[] columnKey = columnFields.Select(f => FieldValue(row, f)).ToArray();
                if (!rowIndex.TryGetValue(rowKey, out int r))
                {
                    rowIndex[rowKey] = r = rowKeys.Count;
                    rowKeys.Add(rowKey);
                }
                if (!columnIndex.TryGetValue(columnKey, out int c))
                {
                    columnIndex[columnKey] = c = columnKeys.Count;
                    columnKeys.Add(columnKey);
                }
                if (!groups.TryGetValue((r, c), out List<DataRow> group)) groups[(r, c)] = group = new List<DataRow>();
                group.Add(row);
            }

            // Rows and columns are shown in ascending order of their field values.
            int[] rowOrder = Enumerable.Range(0, rowKeys.Count).OrderBy(i => rowKeys[i], comparer).ToArray();
            int[] columnOrder = Enumerable.Range(0, columnKeys.Count).OrderBy(i => columnKeys[i], comparer).ToArray();
            cells = new object[rowKeys.Count, columnKeys.Count][];
            for (int r = 0; r < rowOrder.Length; r++)
            {
                for (int c = 0; c < columnOrder.Length; c++)
                {
                    groups.TryGetValue((rowOrder[r], columnOrder[c]), out List<DataRow> group);
                    cells[r, c] = dataFields.Select(f => group == null ? null : Summarize(group, f)).ToArray();
                }
            }
            rowKeys = rowOrder.Select(i => rowKeys[i]).ToList();
            columnKeys = columnOrder.Select(i => columnKeys[i]).ToList();
            FillGrid();
        }

        private List<DataRow> SourceRows()
        {
            if (dataSource is DataTable table) return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            if (dataSource is DataView view) return view.Cast<DataRowView>().Select(v => v.Row).ToList();
            // Only a DataTable or a DataView is read here, and any other source, such as a list of
            // objects or a BindingSource, yields no rows, whereas DevExpress also binds to IList
            // and IListSource sources.
            return new List<DataRow>();
        }

        private static object FieldValue(DataRow row, PivotGridField field)
        {
            int index = row.Table.Columns.IndexOf(field.FieldName);
            object value = index >= 0 ? row[index] : null;
            return value == DBNull.Value ? null : value;
        }

        private static object Summarize(List<DataRow> group, PivotGridField field)
        {
            List<object> values = group.Select(r => FieldValue(r, field)).Where(v => v != null).ToList();
            switch (field.SummaryType)
            {
                case PivotSummaryType.Count:
                    return values.Count;
                case PivotSummaryType.Min:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => Comparer.Default.Compare(a, b) <= 0 ? a : b);
                case PivotSummaryType.Max:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => Comparer.Default.Compare(a, b) >= 0 ? a : b);
            }
            // Summary types other than Count, Min, Max and Average, such as StdDev or Var, fall
            // through to a plain sum in this stub, whereas DevExpress computes each of them.
            List<decimal> numbers = values.Select(ToNumber).Where(n => n.HasValue).Select(n => n.Value).ToList();
            if (numbers.Count == 0) return null;
            return field.SummaryType == PivotSummaryType.Average ? numbers.Average() : numbers.Sum();
        }

        private static decimal? ToNumber(object value)
        {
            try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return null; }
        }

        private int DataFieldCount => Math.Max(1, dataFields.Count);

        internal object GetCellValue(int columnIndex, int rowIndex)
        {
            int column = columnIndex / DataFieldCount;
            if (rowIndex < 0 || rowIndex >= rowKeys.Count || columnIndex < 0 || column >= columnKeys.Count || dataFields.Count == 0) return null;
            return cells[rowIndex, column][columnIndex % DataFieldCount];
        }

        internal PivotGridField GetDataField(int columnIndex)
        {
            return dataFields.Count == 0 || columnIndex < 0 ? null : dataFields[columnIndex % dataFields.Count];
        }

        /// <summary>The value of a row field for a row index, or of a column field for a (data cell) column index.</summary>
        public object GetFieldValue(PivotGridField field, int lastLevelIndex)
        {
            int position = rowFields.IndexOf(field);
            if (position >= 0) return lastLevelIndex >= 0 && lastLevelIndex < rowKeys.Count ? rowKeys[lastLevelIndex][position] : null;
            position = columnFields.IndexOf(field);
            int column = lastLevelIndex / DataFieldCount;
            if (position >= 0 && lastLevelIndex >= 0 && column < columnKeys.Count) return columnKeys[column][position];
            return null;
        }

        // ---- display ----

        private void FillGrid()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (PivotGridField field in rowFields)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = field.Caption,
                    Width = Math.Max(field.Width, 120),
                    Frozen = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                });
            }
            // Only data-cell columns are built, with no grand total or subtotal columns or rows
            // and with OptionsView left unread, whereas DevExpress shows row and column grand
            // totals by default.
            int dataColumns = columnKeys.Count * (dataFields.Count == 0 ? 0 : dataFields.Count);
            for (int i = 0; i < dataColumns; i++)
            {
                PivotGridField dataField = GetDataField(i);
                string header = string.Join(" | ", columnFields.Select((f, p) => f.ValueFormat.GetDisplayText(columnKeys[i / DataFieldCount][p])));
                if (dataFields.Count > 1 || header.Length == 0) header = header.Length == 0 ? dataField.Caption : header + " - " + dataField.Caption;
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = header,
                    Width = dataField.Width,
                    MinimumWidth = Math.Max(2, Math.Min(dataField.MinWidth, dataField.Width)),
                    SortMode = DataGridViewColumnSortMode.NotSortable
                });
            }
            if (grid.Columns.Count == 0) return;
            for (int r = 0; r < rowKeys.Count; r++)
            {
                var values = new object[grid.Columns.Count];
                for (int p = 0; p < rowFields.Count; p++) values[p] = rowFields[p].ValueFormat.GetDisplayText(rowKeys[r][p]);
                for (int c = 0; c < dataColumns; c++) values[rowFields.Count + c] = GetCellValue(c, r);
                grid.Rows.Add(values);
            }
            if (grid.Rows.Count > 0 && grid.Columns.Count > rowFields.Count) grid.CurrentCell = grid.Rows[0].Cells[rowFields.Count];
        }

        private bool IsDataCell(int columnIndex, int rowIndex)
        {
            return rowIndex >= 0 && columnIndex >= rowFields.Count;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsDataCell(e.ColumnIndex, e.RowIndex)) return;
            int column = e.ColumnIndex - rowFields.Count;
            e.Value = GetDataField(column)?.CellFormat.GetDisplayText(GetCellValue(column, e.RowIndex)) ?? "";
            e.FormattingApplied = true;
            if (CustomAppearance == null) return;
            var args = new PivotCustomAppearanceEventArgs(this, column, e.RowIndex);
            CustomAppearance(this, args);
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || !IsDataCell(e.ColumnIndex, e.RowIndex)) return;
            var args = new PivotCustomDrawCellEventArgs(this, e.ColumnIndex - rowFields.Count, e.RowIndex, e, grid);
            CustomDrawCell(this, args);
            if (!args.Handled) args.DefaultDraw();
            e.Handled = true;
        }

        private void RaiseCellEvent(PivotCellEventHandler handler, DataGridViewCellEventArgs e)
        {
            if (handler != null && IsDataCell(e.ColumnIndex, e.RowIndex))
                handler(this, new PivotCellEventArgs(this, e.ColumnIndex - rowFields.Count, e.RowIndex));
        }

        internal Point GetFocusedCell()
        {
            DataGridViewCell cell = grid.CurrentCell;
            return cell == null ? Point.Empty : new Point(Math.Max(0, cell.ColumnIndex - rowFields.Count), cell.RowIndex);
        }

        /// <summary>What lies under a point of this control: a data cell reports HitTest Value with its CellInfo.</summary>
        public PivotGridHitInfo CalcHitInfo(Point point)
        {
            Point local = IsHandleCreated && grid.IsHandleCreated ? grid.PointToClient(PointToScreen(point)) : point;
            DataGridView.HitTestInfo hit = grid.HitTest(local.X, local.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && IsDataCell(hit.ColumnIndex, hit.RowIndex))
                return new PivotGridHitInfo(PivotGridHitTest.Value, new PivotCellEventArgs(this, hit.ColumnIndex - rowFields.Count, hit.RowIndex));
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return new PivotGridHitInfo(PivotGridHitTest.HeadersArea, null);
            return new PivotGridHitInfo(PivotGridHitTest.None, null);
        }

        private DXMouseEventArgs Translate(MouseEventArgs e)
        {
            Point point = IsHandleCreated && grid.IsHandleCreated ? PointToClient(grid.PointToScreen(e.Location)) : e.Location;
            return new DXMouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta);
        }

        // ---- export ----

        public void ExportToXlsx(string filePath)
        {
            ExportToXlsx(filePath, null);
        }

        /// <summary>Writes the table as shown: the row-field columns and the data columns, under their headers.</summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            bool values = options != null && options.TextExportMode == TextExportMode.Value;
            List<string> headers = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
            var rows = new List<object[]>();
            for (int r = 0; r < rowKeys.Count; r++)
            {
                var row = new object[headers.Count];
                for (int p = 0; p < rowFields.Count; p++) row[p] = values ? rowKeys[r][p] : rowFields[p].ValueFormat.GetDisplayText(rowKeys[r][p]);
                for (int c = 0; c < headers.Count - rowFields.Count; c++)
                {
                    object value = GetCellValue(c, r);
                    row[rowFields.Count + c] = values ? value : GetDataField(c)?.CellFormat.GetDisplayText(value);
                }
                rows.Add(row);
            }
            TableExport.WriteXlsx(filePath, headers, rows);
        }

        /// <summary>Compares value combinations element by element (null first); equal when every element is equal.</summary>
        private sealed class KeyComparer : IEqualityComparer<object[]>, IComparer<object[]>
        {
            public bool Equals(object[] x, object[] y) => x.Length == y.Length && x.Zip(y, (a, b) => object.Equals(a, b)).All(e => e);

            public int GetHashCode(object[] key) => key.Aggregate(17, (h, v) => h * 31 + (v?.GetHashCode() ?? 0));

            public int Compare(object[] x, object[] y)
            {
                for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
                {
                    int result = x[i] == null ? (y[i] == null ? 0 : -1) : y[i] == null ? 1
                        : x[i].GetType() == y[i].GetType() ? Comparer.Default.Compare(x[i], y[i])
                        : string.CompareOrdinal(x[i].ToString(), y[i].ToString());
                    if (result != 0) return result;
                }
                return x.Length.CompareTo(y.Length);
            }
        }
    }
}
