/*
 * A bordered panel that shows a bold caption, a description and an optional progress bar on top of
 * its owner control. It stays hidden and unattached until Show. Show adds it to the owner's
 * controls on first use, centres it in the parent's client area and repaints at once, so the text
 * appears even while the UI thread is busy.
 */
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace NASA.PROCNASA.Controls
{
    /// <summary>
    /// Aviso de "cargando" que se muestra encima del formulario o control que lo crea: título, descripción y avance.
    /// </summary>
    public class CTRL_LoadingSplash : Panel
    {
        public enum eLoadingType
        {
            Normal, Classic, ecGarnier, Full, General, GIF, Local, Mensaje, OnlyText, PictureBox, Text, Waiting, Watting,
            BootomCaption, _5_Points
        }

        #region Fields

        private readonly Control owner;
        private readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Fill };
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Visible = false };

        #endregion

        #region Constructors

        public CTRL_LoadingSplash(Control owner) : this(owner, eLoadingType.Normal, HorzAlignment.Center) { }

        public CTRL_LoadingSplash(Control owner, eLoadingType loadingType) : this(owner, loadingType, HorzAlignment.Center) { }

        public CTRL_LoadingSplash(Control owner, eLoadingType loadingType, HorzAlignment alignment)
        {
            this.owner = owner;
            Size = new Size(320, 80);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Info;
            Padding = new Padding(8);
            Visible = false;
            // Near gives left-aligned text. Every other alignment, Far included, centres it.
            captionLabel.TextAlign = descriptionLabel.TextAlign = alignment == HorzAlignment.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            // Added in this order so that docking places the caption (Top) and the progress bar
            // (Bottom) before the description fills the middle.
            Controls.Add(descriptionLabel);
            Controls.Add(progressBar);
            Controls.Add(captionLabel);
        }

        #endregion

        #region Methods

        public void SetCaption(string caption)
        {
            captionLabel.Text = caption;
        }

        public void SetDescription(string description)
        {
            descriptionLabel.Text = description;
        }

        public void SetProgressValue(int value)
        {
            // The bar stays hidden until the first value arrives, so a splash that never reports
            // progress shows only text.
            progressBar.Visible = true;
            // Clamped to the bar's range so an out-of-range value cannot throw. With the default
            // 0–100 range, 150 becomes 100 and -5 becomes 0.
            progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value));
        }

        public void Show(string caption, string description)
        {
            SetCaption(caption);
            SetDescription(description);
            Show();
        }

        /// <summary>
        /// Hides Control.Show. A call made through a plain Control reference skips the attach and
        /// centring steps.
        /// </summary>
        public new void Show()
        {
            if (Parent == null && owner != null)
                owner.Controls.Add(this);

            if (Parent != null)
                Location = new Point(System.Math.Max(0, (Parent.ClientSize.Width - Width) / 2), System.Math.Max(0, (Parent.ClientSize.Height - Height) / 2));

            Visible = true;
            BringToFront();
            // Refresh paints synchronously, so the splash is drawn before a long task can block
            // the thread.
            Refresh();
        }

        #endregion
    }
}
