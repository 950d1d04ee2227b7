// Stand-in for DevExpress: the base of the wait forms a SplashScreenManager shows (XtraWaitForm.WaitForm), and the
// progress panel they carry (a caption over a description).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }

    /// <summary>
    /// The panel is only a bold caption label over a description label, with no animated wait
    /// indicator like the one the DevExpress panel draws.
    /// </summary>
    public class ProgressPanel : Control
    {
        private static readonly Font captionFont = new Font(DefaultFont, FontStyle.Bold);
        private readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = captionFont };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Fill };

        public ProgressPanel()
        {
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
        }

        public string Caption
        {
            get => captionLabel.Text;
            set => captionLabel.Text = value;
        }

        public string Description
        {
            get => descriptionLabel.Text;
            set => descriptionLabel.Text = value;
        }
    }
}
