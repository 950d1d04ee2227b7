// Stand-in for DevExpress: an editor with a drop-down window.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        /// <summary>The drop-down window (a PopupContainerForm), null before the first drop-down.</summary>
        Control PopupWindow { get; }
    }
}
