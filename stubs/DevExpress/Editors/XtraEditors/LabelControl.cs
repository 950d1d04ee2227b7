// Stand-in for DevExpress: a label that, like the library's, grows to show its text unless AutoSize is set false;
// an Appearance.Font marked UseFont is applied when the label is created.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }

        public LabelControl() { AutoSize = true; }

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            base.OnCreateControl();
        }
    }
}
