// Stand-in for DevExpress: a push button (Click, PerformClick come from Button); appearance and images are kept only.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }
    }

    public class SimpleButtonImageOptions
    {
        public object SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
}
