// Stand-in for DevExpress: a label; an Appearance.Font marked UseFont is applied when the label is created.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            base.OnCreateControl();
        }
    }
}
