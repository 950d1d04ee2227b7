// Stand-in for DevExpress: the option groups of a GridView. Editable/ReadOnly, MultiSelect/MultiSelectMode and
// ShowFooter change the displayed grid; the other options only keep their value.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewOptionsView
    {
        public GridBestFitMode BestFitMode { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool ShowViewCaption { get; set; }
    }

    public class GridViewOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool KeepGroupExpandedOnSorting { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
    }

    public class GridViewOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
    }

    public class GridViewOptionsFind
    {
        public bool ShowSearchNavButtons { get; set; } = true;
    }

    public class GridViewOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; }
        public bool ShowFooterItem { get; set; }
        public DefaultBoolean ShowSummaryItemMode { get; set; }
    }

    public class GridViewOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool PrintFooter { get; set; } = true;
        public bool PrintPreview { get; set; }
        public bool UsePrintStyles { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }
}
