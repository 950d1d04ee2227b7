// Stand-in for DevExpress: a table view over the grid's data. Row handles are the indexes of the rows as displayed
// (after the view's sort and filter); the rows are a DataView for table data or the list itself for list data.
// This part holds the data, focus, selection and summary members; GridView.Display.cs shows the view in a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;

        private DataView sourceView;
        private DataView rows;
        private IList list;
        private string activeFilter = "";
        private bool autoPopulated;
        private bool populating;
        private int pendingFocus;
        private int lastFocused = InvalidRowHandle;
        private readonly HashSet<object> selected = new HashSet<object>();
        private int selectionLock;
        private bool selectionChangedInLock;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public ViewFilter ActiveFilter { get; }
        public GridViewOptionsView OptionsView { get; } = new GridViewOptionsView();
        public GridViewOptionsBehavior OptionsBehavior { get; } = new GridViewOptionsBehavior();
        public GridViewOptionsSelection OptionsSelection { get; } = new GridViewOptionsSelection();
        public GridViewOptionsCustomization OptionsCustomization { get; } = new GridViewOptionsCustomization();
        public GridViewOptionsFind OptionsFind { get; } = new GridViewOptionsFind();
        public GridViewOptionsMenu OptionsMenu { get; } = new GridViewOptionsMenu();
        public GridViewOptionsPrint OptionsPrint { get; } = new GridViewOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int FixedLineWidth { get; set; } = 2;
        public string ViewCaption { get; set; }
        public int GroupCount { get; set; }

        /// <summary>The rows the view was given, in data-source order: a DataView for table data, else the list.</summary>
        public object DataSource => (object)sourceView ?? list;

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DoubleClick;

        // ---- data ----

        /// <summary>Gives the view its rows: a DataTable, a DataView or a list (null empties it).</summary>
        internal void SetData(object data)
        {
            groupTree = null;
            if (rows != null) rows.ListChanged -= OnRowsListChanged;
            bool hadSelection = selected.Count > 0;
            selected.Clear();
            pendingFocus = 0;
            sourceView = null;
            rows = null;
            list = null;
            if (data is DataTable table)
            {
                sourceView = new DataView(table);
                rows = new DataView(table);
            }
            else if (data is DataView view)
            {
                sourceView = view;
                rows = view;
            }
            else
            {
                list = data as IList;
            }
            if (rows != null) rows.ListChanged += OnRowsListChanged;
            if (OptionsBehavior.AutoPopulateColumns && (Columns.Count == 0 || autoPopulated)) PopulateColumns();
            ApplySortAndFilterCore();
            if (grid != null && !IsInitializing) RebuildColumns();
            else columnsDirty = true;
            BindDisplay();
            RecalculateSummaries();
            if (hadSelection) RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
        }

        private void PopulateColumns()
        {
            populating = true;
            try
            {
                Columns.Clear();
                int index = 0;
                foreach (PropertyDescriptor property in ItemProperties())
                {
                    Type type = property.PropertyType;
                    if (type != typeof(string) && type != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(type)) continue;
                    Columns.Add(new GridColumn { FieldName = property.Name, Name = "col" + property.Name, VisibleIndex = index++ });
                }
                autoPopulated = Columns.Count > 0;
            }
            finally
            {
                populating = false;
            }
        }

        internal PropertyDescriptorCollection ItemProperties()
        {
            if (rows != null) return ((ITypedList)rows).GetItemProperties(null);
            if (list == null) return PropertyDescriptorCollection.Empty;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
            if (properties.Count == 0 && list.Count > 0 && list[0] != null) properties = TypeDescriptor.GetProperties(list[0]);
            return properties;
        }

        private void OnRowsListChanged(object sender, ListChangedEventArgs e)
        {
            groupTree = null;
            RecalculateSummaries();
        }

        /// <summary>Rebuilds the rows from the data source: the list may have changed since it was given.</summary>
        internal void RefreshData()
        {
            if (list != null) BindDisplay();
            RecalculateSummaries();
            grid?.Invalidate();
        }

        public int RowCount => rows?.Count ?? list?.Count ?? 0;
        public override int DataRowCount => RowCount;

        public object GetRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return null;
            return rows != null ? rows[rowHandle] : list[rowHandle];
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            if (row is DataRowView rowView)
            {
                int index = rowView.Row.Table.Columns.IndexOf(fieldName);
                return index >= 0 ? rowView.Row[index] : null;
            }
            return TypeDescriptor.GetProperties(row).Find(fieldName, true)?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return;
            if (row is DataRowView rowView)
            {
                DataColumn column = rowView.Row.Table.Columns[fieldName];
                if (column == null) return;
                if (value is string text && text.Length == 0 && column.DataType != typeof(string)) value = null;
                rowView.Row[column] = value ?? DBNull.Value;
            }
            else
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, true);
                if (property == null || property.IsReadOnly) return;
                property.SetValue(row, value);
                grid?.InvalidateRow(rowHandle);
                RecalculateSummaries();
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column == null ? "" : GetDisplayText(column, GetRowCellValue(rowHandle, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            object value = GetRowCellValue(rowHandle, fieldName);
            return column != null ? GetDisplayText(column, value) : FormatPlain(value);
        }

        /// <summary>The text a cell shows: the column's DisplayFormat when it has one, else its editor's text.</summary>
        internal static string GetDisplayText(GridColumn column, object value)
        {
            FormatInfo format = column.DisplayFormat;
            if (column.ColumnEdit != null && (format.FormatType == FormatType.None || string.IsNullOrEmpty(format.FormatString)))
                return column.ColumnEdit.GetDisplayText(value) ?? "";
            return format.GetDisplayText(value);
        }

        private static string FormatPlain(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        /// <summary>The index of the row in the data source (before the view's sort and filter).</summary>
        internal int GetDataSourceRowIndex(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null) return -1;
            if (row is DataRowView rowView)
            {
                for (int i = 0; i < sourceView.Count; i++)
                {
                    if (sourceView[i].Row == rowView.Row) return i;
                }
                return -1;
            }
            return rowHandle;
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return GetDataSourceRowIndex(FocusedRowHandle);
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            if (rows == null) return dataSourceIndex >= 0 && dataSourceIndex < RowCount ? dataSourceIndex : InvalidRowHandle;
            if (dataSourceIndex < 0 || dataSourceIndex >= sourceView.Count) return InvalidRowHandle;
            DataRow row = sourceView[dataSourceIndex].Row;
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].Row == row) return i;
            }
            return InvalidRowHandle;
        }

        /// <summary>The first row whose field equals the value (compared as text when the types differ).</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < RowCount; i++)
            {
                object cell = GetRowCellValue(i, fieldName);
                if (Equals(cell, value) || (cell != null && value != null && Convert.ToString(cell) == Convert.ToString(value))) return i;
            }
            return InvalidRowHandle;
        }

        // ---- grouping (not drawn: rows are shown flat) ----
        // The columns with a GroupIndex group the rows as they stand: each run of consecutive rows with the same value
        // (by the column's GroupInterval) under its parent is a group. Group rows get handles -1, -2, ... depth first;
        // InvalidRowHandle stands for the root, whose children are the top groups (or the rows, when not grouped).

        private List<GroupNode> groupTree;

        private sealed class GroupNode
        {
            public int Handle;
            public int Level;
            public int FirstRow;
            public int RowCount;
            public List<GroupNode> Children;
        }

        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && rowHandle != InvalidRowHandle;
        public int GetRowLevel(int rowHandle) => rowHandle >= 0 ? GroupCount : FindGroup(rowHandle)?.Level ?? 0;
        /// <summary>
        /// ExpandAllGroups, CollapseAllGroups and ExpandGroupLevel do nothing in this stub, since
        /// group rows are never drawn; in DevExpress they expand or collapse the group rows on
        /// screen.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupLevel(int level) { }
        /// <summary>
        /// BestFitColumns is empty here and leaves every column width as it is, unlike DevExpress,
        /// which resizes the columns to fit their content.
        /// </summary>
        public void BestFitColumns() { }

        /// <summary>The children of a group row (or of the root, InvalidRowHandle): its subgroups, else its data rows.</summary>
        public int GetChildRowCount(int groupRowHandle)
        {
            if (groupRowHandle == InvalidRowHandle) return GroupTree()?.Count ?? RowCount;
            GroupNode node = FindGroup(groupRowHandle);
            return node == null ? 0 : node.Children?.Count ?? node.RowCount;
        }

        public int GetChildRowHandle(int groupRowHandle, int childIndex)
        {
            List<GroupNode> top = GroupTree();
            GroupNode node = groupRowHandle == InvalidRowHandle ? null : FindGroup(groupRowHandle);
            if (groupRowHandle == InvalidRowHandle && top == null) return childIndex >= 0 && childIndex < RowCount ? childIndex : InvalidRowHandle;
            List<GroupNode> children = groupRowHandle == InvalidRowHandle ? top : node?.Children;
            if (children != null) return childIndex >= 0 && childIndex < children.Count ? children[childIndex].Handle : InvalidRowHandle;
            return node != null && childIndex >= 0 && childIndex < node.RowCount ? node.FirstRow + childIndex : InvalidRowHandle;
        }

        public void ClearGrouping()
        {
            foreach (GridColumn column in Columns) column.GroupIndex = -1;
            GroupCount = 0;
            OnGroupingChanged();
        }

        internal void OnGroupingChanged()
        {
            groupTree = null;
            RecalculateSummaries();
        }

        /// <summary>
        /// Rows are not reordered by the grouping columns here, so one value split across rows that
        /// are not adjacent forms several groups. DevExpress sorts by the grouped columns, so each
        /// value forms one group.
        /// </summary>
        private List<GroupNode> GroupTree()
        {
            if (groupTree != null) return groupTree;
            List<GridColumn> groupColumns = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            if (groupColumns.Count == 0) return null;
            int handle = 0;
            List<GroupNode> Build(int level, int first, int count)
            {
                var nodes = new List<GroupNode>();
                int row = first;
                while (row < first + count)
                {
                    object key = GroupKey(groupColumns[level], row);
                    int end = row + 1;
                    while (end < first + count && Equals(GroupKey(groupColumns[level], end), key)) end++;
                    var node = new GroupNode { Handle = --handle, Level = level, FirstRow = row, RowCount = end - row };
                    nodes.Add(node);
                    if (level + 1 < groupColumns.Count) node.Children = Build(level + 1, row, end - row);
                    row = end;
                }
                return nodes;
            }
            return groupTree = Build(0, 0, RowCount);
        }

        private object GroupKey(GridColumn column, int rowHandle)
        {
            object value = GetRowCellValue(rowHandle, column.FieldName);
            if (!(value is DateTime date)) return value;
            switch (column.GroupInterval)
            {
                case ColumnGroupInterval.DateYear: return date.Year;
                case ColumnGroupInterval.DateMonth: return new DateTime(date.Year, date.Month, 1);
                case ColumnGroupInterval.Date:
                case ColumnGroupInterval.Default: return date.Date;
                default: return date;
            }
        }

        private GroupNode FindGroup(int groupRowHandle)
        {
            GroupNode Find(List<GroupNode> nodes)
            {
                foreach (GroupNode node in nodes ?? new List<GroupNode>())
                {
                    if (node.Handle == groupRowHandle) return node;
                    GroupNode found = Find(node.Children);
                    if (found != null) return found;
                }
                return null;
            }
            return IsGroupRow(groupRowHandle) ? Find(GroupTree()) : null;
        }

        // ---- sort and filter ----

        public string ActiveFilterString
        {
            get => activeFilter;
            set
            {
                ActiveFilter.ClearItems();
                SetActiveFilter(value);
            }
        }

        internal void SetActiveFilter(string filter)
        {
            filter = filter ?? "";
            if (filter == activeFilter) return;
            activeFilter = filter;
            ApplySortAndFilter();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void ApplySortAndFilter()
        {
            if (IsInitializing) return;
            ApplySortAndFilterCore();
            RecalculateSummaries();
        }

        /// <summary>SortInfo becomes the DataView sort, ActiveFilterString its row filter (table data only).</summary>
        private void ApplySortAndFilterCore()
        {
            groupTree = null;
            // List data gets no sort and no filter here: row handles stay equal to list indexes,
            // and SortInfo and ActiveFilterString have no effect on it. DevExpress sorts and
            // filters list data as well.
            if (rows == null) return;
            DataColumnCollection tableColumns = rows.Table.Columns;
            var sort = new List<string>();
            foreach (GridColumnSortInfo info in SortInfo)
            {
                string field = info.Column == null ? null
                    : !string.IsNullOrEmpty(info.Column.FieldNameSortGroup) && tableColumns.Contains(info.Column.FieldNameSortGroup)
                        ? info.Column.FieldNameSortGroup : info.Column.FieldName;
                if (field == null || !tableColumns.Contains(field)) continue;
                sort.Add("[" + field + "]" + (info.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            }
            rows.Sort = string.Join(", ", sort);
            rows.RowFilter = ToRowFilter(activeFilter, rows.Table);
        }

        /// <summary>Filter criteria are written like DataView filters; "[BoolField] = 0/1" becomes false/true.</summary>
        private static string ToRowFilter(string criteria, DataTable table)
        {
            if (string.IsNullOrEmpty(criteria)) return "";
            return Regex.Replace(criteria, @"\[([^\]]+)\]\s*(=|<>)\s*([01])\b", m =>
            {
                DataColumn column = table.Columns[m.Groups[1].Value];
                if (column == null || column.DataType != typeof(bool)) return m.Value;
                return "[" + m.Groups[1].Value + "] " + m.Groups[2].Value + (m.Groups[3].Value == "1" ? " true" : " false");
            });
        }

        // ---- focus ----

        public int FocusedRowHandle
        {
            get
            {
                int count = RowCount;
                if (count == 0) return InvalidRowHandle;
                if (GridShowsRows && grid.CurrentCell != null) return grid.CurrentCell.RowIndex;
                return Math.Max(0, Math.Min(pendingFocus, count - 1));
            }
            set
            {
                int previous = FocusedRowHandle;
                pendingFocus = value;
                if (GridShowsRows && value >= 0 && value < grid.Rows.Count)
                {
                    MoveCurrentCell(value, grid.CurrentCell?.ColumnIndex ?? -1);
                }
                else if (previous != FocusedRowHandle)
                {
                    OnFocusedRowChanged(previous, FocusedRowHandle);
                }
            }
        }

        public GridColumn FocusedColumn
        {
            get => GridShowsRows ? grid.CurrentCell?.OwningColumn?.Tag as GridColumn : null;
            set
            {
                if (!GridShowsRows || value == null) return;
                DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (column != null) MoveCurrentCell(Math.Max(0, FocusedRowHandle), column.Index);
            }
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        private void OnFocusedRowChanged(int previous, int current)
        {
            lastFocused = current;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, current));
            GridControl?.OnViewFocusedRowChanged(this);
        }

        // ---- selection ----

        private bool CheckBoxSelection => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        private object RowKey(int rowHandle)
        {
            object row = GetRow(rowHandle);
            return row is DataRowView rowView ? rowView.Row : row;
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>The selected row handles; without MultiSelect, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect)
            {
                int focused = FocusedRowHandle;
                return focused >= 0 ? new[] { focused } : new int[0];
            }
            var result = new List<int>();
            for (int i = 0; i < RowCount; i++)
            {
                if (selected.Contains(RowKey(i))) result.Add(i);
            }
            return result.ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            return OptionsSelection.MultiSelect ? selected.Contains(RowKey(rowHandle)) : rowHandle == FocusedRowHandle;
        }

        public void SelectRow(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect)
            {
                if (rowHandle >= 0 && rowHandle < RowCount) FocusedRowHandle = rowHandle;
                return;
            }
            object key = RowKey(rowHandle);
            if (key == null || !selected.Add(key)) return;
            ShowRowSelection(rowHandle);
            RaiseSelectionChanged(CollectionChangeAction.Add, rowHandle);
        }

        public void UnselectRow(int rowHandle)
        {
            object key = RowKey(rowHandle);
            if (key == null || !selected.Remove(key)) return;
            ShowRowSelection(rowHandle);
            RaiseSelectionChanged(CollectionChangeAction.Remove, rowHandle);
        }

        public void ClearSelection()
        {
            if (selected.Count == 0) return;
            selected.Clear();
            ShowAllSelection();
            RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
        }

        public void BeginSelection()
        {
            selectionLock++;
        }

        public void EndSelection()
        {
            if (selectionLock == 0 || --selectionLock > 0) return;
            if (!selectionChangedInLock) return;
            selectionChangedInLock = false;
            RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
        }

        private void RaiseSelectionChanged(CollectionChangeAction action, int controllerRow)
        {
            if (selectionLock > 0)
            {
                selectionChangedInLock = true;
                return;
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, controllerRow));
        }

        // ---- summaries ----

        /// <summary>Computes every column footer summary over the view's rows and refreshes the footer.</summary>
        internal void RecalculateSummaries()
        {
            if (IsInitializing) return;
            bool any = false;
            foreach (GridColumn column in Columns)
            {
                foreach (GridSummaryItem item in column.Summary)
                {
                    item.SummaryValue = ComputeSummary(item, InvalidRowHandle);
                    any = true;
                }
            }
            if (any) UpdateFooter();
        }

        public Hashtable GetGroupSummaryValues(int rowHandle)
        {
            var values = new Hashtable();
            foreach (GridGroupSummaryItem item in GroupSummary)
            {
                item.SummaryValue = ComputeSummary(item, rowHandle);
                values[item] = item.SummaryValue;
            }
            return values;
        }

        /// <summary>A footer summary (groupRowHandle InvalidRowHandle) over every row, a group summary over the group's rows.</summary>
        private object ComputeSummary(GridSummaryItem item, int groupRowHandle)
        {
            GroupNode group = FindGroup(groupRowHandle);
            int first = group?.FirstRow ?? 0;
            int count = group?.RowCount ?? RowCount;
            if (item.SummaryType == SummaryItemType.Custom)
            {
                var e = new CustomSummaryEventArgs
                {
                    Item = item,
                    GroupRowHandle = groupRowHandle,
                    RowHandle = InvalidRowHandle,
                    SummaryProcess = CustomSummaryProcess.Start
                };
                CustomSummaryCalculate?.Invoke(this, e);
                e.SummaryProcess = CustomSummaryProcess.Calculate;
                for (int i = first; i < first + count; i++)
                {
                    e.RowHandle = i;
                    e.FieldValue = GetRowCellValue(i, item.FieldName);
                    CustomSummaryCalculate?.Invoke(this, e);
                }
                e.RowHandle = InvalidRowHandle;
                e.FieldValue = null;
                e.SummaryProcess = CustomSummaryProcess.Finalize;
                CustomSummaryCalculate?.Invoke(this, e);
                return e.TotalValue;
            }
            if (item.SummaryType == SummaryItemType.Count) return count;
            if (item.SummaryType == SummaryItemType.None) return null;

            var values = new List<object>();
            for (int i = first; i < first + count; i++)
            {
                object value = GetRowCellValue(i, item.FieldName);
                if (value != null && value != DBNull.Value) values.Add(value);
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Min:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => Comparer.Default.Compare(a, b) <= 0 ? a : b);
                case SummaryItemType.Max:
                    return values.Count == 0 ? null : values.Aggregate((a, b) => Comparer.Default.Compare(a, b) >= 0 ? a : b);
            }
            decimal sum = 0;
            int numbers = 0;
            foreach (object value in values)
            {
                if (value is IConvertible && decimal.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                    System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal number))
                {
                    sum += number;
                    numbers++;
                }
            }
            if (item.SummaryType == SummaryItemType.Average) return numbers == 0 ? (object)null : sum / numbers;
            return sum;
        }

        // ---- master/detail, hit test, export ----

        /// <summary>The detail view of a master row, bound to that row's child rows.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            return GridControl?.GetDetailView(this, rowHandle, relationIndex);
        }

        /// <summary>The child rows of a master row: the DataRelation of that name (or index), or the list property.</summary>
        internal object GetChildRows(int rowHandle, string relationName, int relationIndex)
        {
            object row = GetRow(rowHandle);
            if (row is DataRowView rowView)
            {
                DataRelationCollection relations = rowView.Row.Table.ChildRelations;
                DataRelation relation = !string.IsNullOrEmpty(relationName) && relations.Contains(relationName)
                    ? relations[relationName]
                    : relationIndex >= 0 && relationIndex < relations.Count ? relations[relationIndex] : null;
                return relation == null ? null : rowView.CreateChildView(relation);
            }
            if (row == null || string.IsNullOrEmpty(relationName)) return null;
            object children = TypeDescriptor.GetProperties(row).Find(relationName, true)?.GetValue(row);
            return children as IList ?? (children as IEnumerable)?.Cast<object>().ToList();
        }

        internal object DetailMasterRow { get; set; }

        internal object GetMasterKey(int rowHandle) => RowKey(rowHandle);

        public void ExportToXlsx(string filePath)
        {
            ExportToXlsx(filePath, null);
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            // Only TextExportMode is read from the options. Every other XlsxExportOptions setting
            // is ignored in this stub, while DevExpress applies them to the exported file.
            bool values = options != null && options.TextExportMode == TextExportMode.Value;
            TableExport.WriteXlsx(filePath, ExportHeaders(), ExportRows(values));
        }

        public void ExportToXls(string filePath)
        {
            // This writes the xlsx format, even for a path ending in .xls. DevExpress ExportToXls
            // writes the older binary XLS format.
            ExportToXlsx(filePath, null);
        }

        public void ExportToPdf(string filePath)
        {
            TableExport.WritePdf(filePath, ExportHeaders(), ExportRows(false));
        }

        internal List<GridColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
        }

        internal int NextVisibleIndex()
        {
            return Columns.Where(c => c.Visible && c.VisibleIndex >= 0).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();
        }

        private List<string> ExportHeaders()
        {
            return VisibleColumns().Select(c => c.Caption).ToList();
        }

        /// <summary>One array per row: display texts, or raw values (for columns without an editor) when asked.</summary>
        private IEnumerable<object[]> ExportRows(bool values)
        {
            List<GridColumn> columns = VisibleColumns();
            for (int i = 0; i < RowCount; i++)
            {
                var cells = new object[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = GetRowCellValue(i, columns[c]);
                    cells[c] = values && columns[c].ColumnEdit == null ? value : GetDisplayText(columns[c], value);
                }
                yield return cells;
            }
        }
    }
}
