// Stand-in for DevExpress: namespaces the forms import without using any of their types; each needs one type to exist.
namespace DevExpress.Data.Utils
{
    internal static class NamespaceAnchor { }
}

namespace DevExpress.XtraPivotGrid.Localization
{
    internal static class NamespaceAnchor { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceAnchor { }
}

namespace DevExpress.Utils.Menu
{
    internal static class NamespaceAnchor { }
}

namespace DevExpress.Utils.ToolTip
{
    internal static class NamespaceAnchor { }
}
