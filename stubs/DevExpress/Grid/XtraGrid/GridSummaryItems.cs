// Stand-in for DevExpress: total (footer) and group summary items; the owning GridView computes their values.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>The value computed the last time the view calculated its summaries.</summary>
        public object SummaryValue { get; internal set; }

        internal string GetDisplayText(object value)
        {
            if (value == null) return "";
            string format = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            if (!format.Contains("{")) format = "{0:" + format + "}";
            try { return string.Format(format, value); }
            catch (System.FormatException) { return value.ToString(); }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    /// <summary>The footer summaries of one column.</summary>
    public class GridColumnSummaryItemCollection : IEnumerable<GridSummaryItem>
    {
        private readonly List<GridSummaryItem> items = new List<GridSummaryItem>();
        private readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column)
        {
            this.column = column;
        }

        public int Count => items.Count;
        public GridSummaryItem this[int index] => items[index];

        public void Add(GridSummaryItem item)
        {
            items.Add(item);
            if (string.IsNullOrEmpty(item.FieldName)) item.FieldName = column.FieldName;
            column.View?.OnColumnChanged();
        }

        public void AddRange(GridSummaryItem[] summaryItems)
        {
            foreach (GridSummaryItem item in summaryItems) Add(item);
        }

        public IEnumerator<GridSummaryItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridGroupSummaryItemCollection : IEnumerable<GridGroupSummaryItem>
    {
        private readonly List<GridGroupSummaryItem> items = new List<GridGroupSummaryItem>();

        public int Count => items.Count;
        public GridGroupSummaryItem this[int index] => items[index];

        public void Add(GridGroupSummaryItem item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<GridGroupSummaryItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
