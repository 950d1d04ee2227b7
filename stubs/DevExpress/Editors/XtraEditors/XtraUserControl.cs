// Stand-in for DevExpress: the user-control and form bases.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public enum FormBorderEffect { Default }

    public class XtraForm : Form
    {
        public FormBorderEffect FormBorderEffect { get; set; }
    }
}
