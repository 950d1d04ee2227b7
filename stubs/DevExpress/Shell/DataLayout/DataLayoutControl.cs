// Stand-in for DevExpress: a layout control meant for data binding; the designers use it like a LayoutControl.
namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
    }
}
