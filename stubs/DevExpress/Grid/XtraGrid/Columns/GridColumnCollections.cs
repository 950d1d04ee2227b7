// Stand-in for DevExpress: the column, sort and filter collections of a GridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> items = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count => items.Count;
        public GridColumn this[int index] => items[index];

        /// <summary>The column bound to the field (or, failing that, with that name); null when there is none.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName)
            ?? items.FirstOrDefault(c => string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase));

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return items.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
                ?? items.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public GridColumn Add(GridColumn column)
        {
            if (column.View != null && column.View != view) column.View.Columns.Remove(column);
            if (!items.Contains(column)) items.Add(column);
            column.View = view;
            if (column.Visible && column.VisibleIndex < 0) column.SetVisibleIndexSilently(view.NextVisibleIndex());
            view.OnColumnChanged();
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        public void Remove(GridColumn column)
        {
            if (items.Remove(column))
            {
                column.View = null;
                view.OnColumnChanged();
            }
        }

        public void Clear()
        {
            foreach (GridColumn column in items) column.View = null;
            items.Clear();
            view.OnColumnChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The sort columns of a view, applied as the DataView sort of its rows.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        private readonly GridView view;

        internal GridColumnSortInfoCollection(GridView view)
        {
            this.view = view;
        }

        public int Count => items.Count;
        public GridColumnSortInfo this[int index] => items[index];

        public void Add(GridColumnSortInfo info)
        {
            items.RemoveAll(i => i.Column == info.Column);
            if (info.SortOrder != ColumnSortOrder.None) items.Add(info);
            info.Column?.SetSortOrderSilently(info.SortOrder);
            view.ApplySortAndFilter();
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos) Add(info);
        }

        public void Clear()
        {
            foreach (GridColumnSortInfo info in items) info.Column?.SetSortOrderSilently(ColumnSortOrder.None);
            items.Clear();
            view.ApplySortAndFilter();
        }

        internal void SetColumnOrder(GridColumn column, ColumnSortOrder order)
        {
            Add(new GridColumnSortInfo(column, order));
        }

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString;
            DisplayText = displayText;
        }

        public string FilterString { get; }
        public string DisplayText { get; }
    }

    /// <summary>The per-column filters of a view; together they make its ActiveFilterString (a DataView row filter).</summary>
    public class ViewFilter
    {
        private readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> items = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();
        private readonly GridView view;

        internal ViewFilter(GridView view)
        {
            this.view = view;
        }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            items.RemoveAll(i => i.Key == column);
            items.Add(new KeyValuePair<GridColumn, ColumnFilterInfo>(column, filter));
            view.SetActiveFilter(Expression);
        }

        public void Clear()
        {
            items.Clear();
            view.SetActiveFilter("");
        }

        internal void ClearItems()
        {
            items.Clear();
        }

        internal string Expression => items.Count == 1
            ? items[0].Value.FilterString
            : string.Join(" AND ", items.Select(i => "(" + i.Value.FilterString + ")"));
    }
}
