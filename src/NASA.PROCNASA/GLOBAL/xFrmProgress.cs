using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NASA.PROCNASA.GLOBAL
{
    /// <summary>
    /// Ventana de avance de un proceso: muestra sus pasos (una tabla) a medida que el proceso los agrega.
    /// </summary>
    public class xFrmProgress : Form
    {
        #region Fields

        private readonly DataGridView stepsGrid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        #endregion

        #region Constructors

        public xFrmProgress(DataTable progressTable)
        {
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Controls.Add(stepsGrid);
            stepsGrid.DataSource = progressTable;
            progressTable.RowChanged += (sender, e) => ShowStep();
        }

        #endregion

        #region Methods

        /// <summary>Muestra el paso recién agregado aunque el proceso corra en el hilo de la ventana.</summary>
        private void ShowStep()
        {
            if (!Visible || InvokeRequired)
                return;

            if (stepsGrid.RowCount > 0)
                stepsGrid.FirstDisplayedScrollingRowIndex = stepsGrid.RowCount - 1;

            Refresh();
        }

        #endregion
    }
}
