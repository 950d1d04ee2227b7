/*
 * Shows the vouchers a caller supplies in dtComprobantes as a read-only grid, with columns taken
 * from the table itself. A header line gives the count, says whether the list is complete and adds
 * any message. Load reads the three properties once, so callers must set them before showing the
 * form.
 */
using LORVAVEX.MINETRA.WinForms;
using System;
using System.Data;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.CuadresGlobales
{
    /// <summary>
    /// Comprobantes faltantes: los comprobantes que tiene el SAT y no la base (dtComprobantes, con las columnas que traiga).
    /// Complete dice si la lista está completa; Mensaje, lo que haya que advertir. La abren xANC510011, xANR200011 y xANR200012.
    /// </summary>
    public class xANP200010 : eBookGeneralRibbonForm
    {
        #region Properties

        public DataTable dtComprobantes { get; set; }
        public bool Complete { get; set; }
        public string Mensaje { get; set; }

        #endregion

        #region Constructor

        public xANP200010()
        {
            InitializeComponent();
            // InitializeComponent has already set Name to "xANP200010", and that text goes to the
            // status-bar item.
            FormNameBarStaticItem.Caption = Name;
        }

        #endregion

        #region Eventos

        private void xANP200010_Load(object sender, EventArgs e)
        {
            try
            {
                ComprobantesGridControl.DataSource = dtComprobantes;
                // A null table counts as 0 rows. For example, 3 rows with Complete false reads "3
                // comprobante(s) faltante(s); la lista no está completa."
                string summary = $"{dtComprobantes?.Rows.Count ?? 0} comprobante(s) faltante(s)" + (Complete ? "." : "; la lista no está completa.");
                // Mensaje is appended after a space only when it has visible text.
                MensajeLabelControl.Text = string.IsNullOrWhiteSpace(Mensaje) ? summary : summary + " " + Mensaje;
            }
            catch (Exception ex)
            {
                // Errors are shown in a warning box instead of being thrown, so the form still
                // opens.
                MessageBox.Show("xANP200010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Diseñador

        private DevExpress.XtraEditors.LabelControl MensajeLabelControl;
        private DevExpress.XtraGrid.GridControl ComprobantesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ComprobantesGridView;

        private void InitializeComponent()
        {
            MensajeLabelControl = new DevExpress.XtraEditors.LabelControl();
            ComprobantesGridControl = new DevExpress.XtraGrid.GridControl();
            ComprobantesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(ComprobantesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ComprobantesGridView)).BeginInit();
            SuspendLayout();

            MensajeLabelControl.AutoSize = false;
            MensajeLabelControl.Dock = DockStyle.Top;
            MensajeLabelControl.Height = 40;
            MensajeLabelControl.Name = "MensajeLabelControl";
            MensajeLabelControl.Padding = new Padding(8);

            ComprobantesGridControl.Dock = DockStyle.Fill;
            ComprobantesGridControl.MainView = ComprobantesGridView;
            ComprobantesGridControl.Name = "ComprobantesGridControl";
            ComprobantesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ComprobantesGridView });
            ComprobantesGridView.GridControl = ComprobantesGridControl;
            ComprobantesGridView.Name = "ComprobantesGridView";
            ComprobantesGridView.OptionsBehavior.AutoPopulateColumns = true;
            ComprobantesGridView.OptionsBehavior.Editable = false;

            ClientPanel.Controls.Add(ComprobantesGridControl);
            ClientPanel.Controls.Add(MensajeLabelControl);
            ClientSize = new System.Drawing.Size(800, 420);
            Name = "xANP200010";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Comprobantes Faltantes";
            Load += xANP200010_Load;
            ((System.ComponentModel.ISupportInitialize)(ComprobantesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ComprobantesGridView)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
