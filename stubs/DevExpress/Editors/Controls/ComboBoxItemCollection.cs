// Stand-in for DevExpress: the items of a combo box editor; tells its owner when it changes.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
    }
}
