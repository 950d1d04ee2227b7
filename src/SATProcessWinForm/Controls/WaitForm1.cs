/*
 * A wait form filled by a single ProgressPanel. The panel starts with "Espere por favor" and
 * "Cargando...", then shows whatever caption and description are set on the form later.
 */
using DevExpress.XtraWaitForm;
using System.Windows.Forms;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// Aviso de espera que el calendario (xSPR100010) muestra con SplashScreenManager mientras lo arma.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        private ProgressPanel progressPanel1;

        public WaitForm1()
        {
            InitializeComponent();
        }

        #region Overrides

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            // The panel is what shows on screen, so each override passes the new text to it after
            // the base call.
            progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            progressPanel1.Description = description;
        }

        #endregion

        private void InitializeComponent()
        {
            progressPanel1 = new ProgressPanel();
            SuspendLayout();
            progressPanel1.Caption = "Espere por favor";
            progressPanel1.Description = "Cargando...";
            progressPanel1.Dock = DockStyle.Fill;
            progressPanel1.Name = "progressPanel1";
            ClientSize = new System.Drawing.Size(260, 70);
            Controls.Add(progressPanel1);
            Name = "WaitForm1";
            Padding = new Padding(12, 8, 12, 8);
            Text = "Form1";
            ResumeLayout(false);
        }
    }
}
