// Stand-in for DevExpress: message boxes, shown with MessageBox (HTML tags are removed when HTML text is allowed).
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText)
        {
            if (allowHtmlText == DefaultBoolean.True && text != null) text = Regex.Replace(text, "<[^>]*>", "");
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
