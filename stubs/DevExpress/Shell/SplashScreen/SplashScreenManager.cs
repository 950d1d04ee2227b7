// Stand-in for DevExpress: the wait form is a small top-most window with a caption and a description, shown while the
// caller works on the UI thread (it is refreshed on every change because the message loop is busy meanwhile); when the
// type given is a WaitForm, that form is shown and given the caption and description.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public class SplashFormProperties
    {
        public bool UseFadeInEffect { get; set; }
        public bool UseFadeOutEffect { get; set; }
    }

    public class SplashScreenManager : Component
    {
        private readonly Type splashFormType;
        private readonly SplashFormProperties properties;
        private Form waitForm;
        private Label captionLabel;
        private Label descriptionLabel;

        public SplashScreenManager(Type splashFormType, SplashFormProperties properties)
        {
            this.splashFormType = splashFormType;
            // The fade-in and fade-out settings are stored but never read, so this stub shows and
            // closes the form at once, without the fade effects DevExpress applies.
            this.properties = properties;
        }

        public bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public void ShowWaitForm()
        {
            // A second call while a form is shown does nothing here, whereas DevExpress throws an
            // InvalidOperationException saying the splash form has already been displayed.
            if (waitForm != null) return;
            if (typeof(XtraWaitForm.WaitForm).IsAssignableFrom(splashFormType))
            {
                waitForm = (Form)Activator.CreateInstance(splashFormType);
                waitForm.Show();
                waitForm.Refresh();
                return;
            }
            captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Text = "Please Wait", Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            descriptionLabel = new Label { Dock = DockStyle.Fill, Text = "Loading..." };
            waitForm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(260, 70),
                Padding = new Padding(12, 8, 12, 8)
            };
            waitForm.Controls.Add(descriptionLabel);
            waitForm.Controls.Add(captionLabel);
            waitForm.Show();
            waitForm.Refresh();
        }

        public void SetWaitFormCaption(string caption)
        {
            (waitForm as XtraWaitForm.WaitForm)?.SetCaption(caption);
            if (captionLabel != null) captionLabel.Text = caption;
            waitForm?.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            (waitForm as XtraWaitForm.WaitForm)?.SetDescription(description);
            if (descriptionLabel != null) descriptionLabel.Text = description;
            waitForm?.Refresh();
        }

        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm.Dispose();
            waitForm = null;
            captionLabel = null;
            descriptionLabel = null;
        }
    }
}
