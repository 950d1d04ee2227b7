// Stand-in for DevExpress: a grid column. It names the data field, its caption, editor and format, and its place
// among the visible columns; the owning GridView shows it as a DataGridView column.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string caption;
        private string fieldName = "";
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private RepositoryItem columnEdit;
        private ColumnSortOrder sortOrder;

        internal GridView View { get; set; }
        public string Name { get; set; }

        public string Caption
        {
            // A caption left null reads back as the field name in this stub, while one set to the
            // empty string stays empty; in DevExpress the property itself stays empty when unset,
            // and the header text is derived from FieldName instead.
            get => caption ?? fieldName;
            set { caption = value; Changed(); }
        }

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? View?.NextVisibleIndex() ?? 0 : -1;
                Changed();
            }
        }

        /// <summary>Position among the visible columns; a negative value hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                // Only this column's index changes, so two visible columns can end up with the
                // same index; DevExpress instead shifts the other visible columns to make room.
                visibleIndex = value < 0 ? -1 : value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get => width;
            set { width = value; Changed(); }
        }

        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; Changed(); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnOptions OptionsColumn { get; }
        public GridColumnSummaryItemCollection Summary { get; }
        public UnboundColumnType UnboundType { get; set; }
        public string FieldNameSortGroup { get; set; }
        private ColumnGroupInterval groupInterval;
        private int groupIndex = -1;

        public ColumnGroupInterval GroupInterval
        {
            get => groupInterval;
            set { groupInterval = value; View?.OnGroupingChanged(); }
        }

        /// <summary>Level of this column among the grouping columns; -1 when it does not group.</summary>
        public int GroupIndex
        {
            get => groupIndex;
            set { groupIndex = value; View?.OnGroupingChanged(); }
        }

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                View?.SortInfo.SetColumnOrder(this, value);
            }
        }

        public GridColumn()
        {
            OptionsColumn = new GridColumnOptions { Owner = this };
            Summary = new GridColumnSummaryItemCollection(this);
        }

        /// <summary>Groups the view by this column at the next level (grouping is not drawn; the group count is kept).</summary>
        public void Group()
        {
            if (GroupIndex >= 0 || View == null) return;
            View.GroupCount++;
            GroupIndex = View.GroupCount - 1;
        }

        internal void SetSortOrderSilently(ColumnSortOrder order)
        {
            sortOrder = order;
        }

        internal void SetVisibleIndexSilently(int index)
        {
            visibleIndex = index;
        }

        private void Changed()
        {
            View?.OnColumnChanged();
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class GridColumnOptions
    {
        private bool allowEdit = true;
        private bool readOnly;

        internal GridColumn Owner { get; set; }

        public bool AllowEdit
        {
            get => allowEdit;
            set { allowEdit = value; Owner?.View?.OnColumnChanged(); }
        }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Owner?.View?.OnColumnChanged(); }
        }

        public bool AllowMove { get; set; } = true;
    }
}
