/*
 * Checks the project's metadata against its CFDIs day by day over a chosen range and shows the
 * result per day. The caller sets FechaInicio, FechaFinal and IdProject before showing, and Load
 * copies the dates into the editors. Comprobar runs CLS_CuadresDiariosBAL.ComprobarDias on the
 * project's connection, logs the range in the daily-check log on the system connection, then binds
 * the returned table and summarizes it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.BusinessLayer.SATWSProcess;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Comprobar días: cuadra UUID por UUID los metadatos contra los CFDIs de cada día del rango en la base del proyecto,
    /// guarda el cuadre de cada día y sus CFDIs faltantes, y lo registra en la bitácora de cuadres diarios. Quien lo abre
    /// actualiza su última consulta al cerrarlo.
    /// </summary>
    public class xANC820010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        public DateTime FechaInicio { get; set; }
        public DateTime FechaFinal { get; set; }
        /// <summary>
        /// Selects both the project database the check runs on and the project recorded in the log.
        /// </summary>
        public int IdProject { get; set; }

        #endregion

        #region Controles

        private BarButtonItem ComprobarBarButtonItem;
        private BarButtonItem CerrarBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DateEdit FechaInicioDateEdit;
        private DateEdit FechaFinalDateEdit;
        private LabelControl ResultadoLabelControl;
        private GridControl DiasGridControl;
        private GridView DiasGridView;

        #endregion

        public xANC820010()
        {
            InitializeComponent();
        }

        #region Eventos

        private void xANC820010_Load(object sender, EventArgs e)
        {
            FormNameBarStaticItem.Caption = Name;
            // Time parts are dropped so the editors show whole days.
            FechaInicioDateEdit.DateTime = FechaInicio.Date;
            FechaFinalDateEdit.DateTime = FechaFinal.Date;
        }

        private void ComprobarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DateTime inicio = FechaInicioDateEdit.DateTime.Date;
                DateTime final = FechaFinalDateEdit.DateTime.Date;
                if (inicio > final)
                {
                    MessageBox.Show("La fecha de inicio no puede ser mayor a la fecha final.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // The check runs before the log entry is written, so a failing check leaves no
                // entry. The wait cursor is restored in finally either way.
                DataTable dias = new CLS_CuadresDiariosBAL(CLS_Solicitud_BAL.getConneccion(IdProject)).ComprobarDias(inicio, final);
                new CLS_BitacoraCuadresDiariosBAL(CONFIG.SystemConnectionString).Save(IdProject, inicio, final, gUsuario.Iniciales);

                DiasGridControl.DataSource = dias;
                // Rows with Estatus 1 or -3 count as squared and every other row as not squared:
                // statuses 1, -3, 0, 1, 2 give 3 squared and 2 not.
                int cuadrados = dias.AsEnumerable().Count(r => r.Field<int>("Estatus") == 1 || r.Field<int>("Estatus") == -3);
                ResultadoLabelControl.Text = $"Se comprobaron {dias.Rows.Count} día(s): {cuadrados} cuadrado(s), {dias.Rows.Count - cuadrados} sin cuadrar.";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Comprobar: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void CerrarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        #region Diseñador

        /// <summary>
        /// Grid columns are bound by FieldName to the columns of the table ComprobarDias returns,
        /// and Estatus is also read by name in the summary count.
        /// </summary>
        private void InitializeComponent()
        {
            ComprobarBarButtonItem = new BarButtonItem { Caption = "Comprobar", Name = "ComprobarBarButtonItem" };
            CerrarBarButtonItem = new BarButtonItem { Caption = "Cerrar", Name = "CerrarBarButtonItem" };
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage { Name = "ribbonPage1", Text = "General" };
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup { Name = "ribbonPageGroup1", Text = "Opciones" };
            LabelControl inicioLabel = new LabelControl { Text = "Fecha Inicial:", Location = new Point(12, 16), Size = new Size(80, 20) };
            FechaInicioDateEdit = new DateEdit { Name = "FechaInicioDateEdit", Location = new Point(95, 12), Size = new Size(120, 20) };
            LabelControl finalLabel = new LabelControl { Text = "Fecha Final:", Location = new Point(230, 16), Size = new Size(75, 20) };
            FechaFinalDateEdit = new DateEdit { Name = "FechaFinalDateEdit", Location = new Point(308, 12), Size = new Size(120, 20) };
            ResultadoLabelControl = new LabelControl { Name = "ResultadoLabelControl", Location = new Point(12, 44), Size = new Size(500, 20) };
            DiasGridView = new GridView { Name = "DiasGridView" };
            DiasGridControl = new GridControl { Name = "DiasGridControl", Location = new Point(12, 70), Size = new Size(560, 260), MainView = DiasGridView };
            DiasGridView.GridControl = DiasGridControl;
            DiasGridView.OptionsBehavior.Editable = false;
            DiasGridView.Columns.AddRange(new[]
            {
                new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Fecha", Caption = "Fecha", VisibleIndex = 0 },
                new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "TotalMetadatos", Caption = "Metadatos", VisibleIndex = 1 },
                new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "TotalCFDI", Caption = "CFDI", VisibleIndex = 2 },
                new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "TotalDiferencia", Caption = "Diferencia", VisibleIndex = 3 },
                new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Estatus", Caption = "Estatus", VisibleIndex = 4 }
            });

            SuspendLayout();
            RibbonControl.Items.AddRange(new BarItem[] { ComprobarBarButtonItem, CerrarBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPageGroup1.ItemLinks.Add(ComprobarBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(CerrarBarButtonItem);
            ComprobarBarButtonItem.ItemClick += ComprobarBarButtonItem_ItemClick;
            CerrarBarButtonItem.ItemClick += CerrarBarButtonItem_ItemClick;
            ClientPanel.Controls.AddRange(new Control[] { inicioLabel, FechaInicioDateEdit, finalLabel, FechaFinalDateEdit, ResultadoLabelControl, DiasGridControl });
            ClientSize = new Size(600, 480);
            Name = "xANC820010";
            Text = "Comprobar días";
            StartPosition = FormStartPosition.CenterParent;
            Load += xANC820010_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
