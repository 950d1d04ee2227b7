// Stand-in for DevExpress: names the label control as a source of the file-icon behavior (referenced with typeof only).
namespace DevExpress.XtraEditors.Behaviors
{
    public class FileIconBehaviorSourceForLabelControl
    {
    }
}
