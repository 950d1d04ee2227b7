/*
 * Shows, for one chosen year, a pivot grid with months as columns and projects as rows, holding a
 * metadata percentage and a CFDI percentage per cell, and lets the user start reconciliations and
 * open day-by-day or missing-invoice views from a selected cell. Load checks the connection,
 * builds the permissions source and the project list, then creates the CLS_CuadreMetaVsCFDI_BAL
 * instance and subscribes EventCallBackGral to it. Search and reconciliation go through that
 * instance, and results come back only through the callback. Its "SETDATASOURCE" step replaces
 * dtEmpresasPorcentaje and clears firstExecution, which every grid handler checks before reading
 * the table. Cells are matched to table rows by month caption and project name through
 * DataTable.Select, with single quotes doubled.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using NASA.PROCNASA.BackgroundTask;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using NASA.PROCNASA.Classes;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Procesos;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.Procesos;
using SATProcessCore.EntityObjects.SATProcess;
using SATProcessCore.Global;
using CLS_LorvavexProcess_Info = SATProcessCore.EntityObjects.Procesos.CLS_NasaProcess_Info;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.CuadresGlobales
{
    /// <summary>
    /// Ribbon form that binds the month-by-project pivot and drives CuadreBAL; all of its state
    /// lives in the fields below.
    /// </summary>
    public class xANR200012 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        #region Private Fields
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageOpciones;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGeneral;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConciliar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProcesos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExportar;
        /// <summary>
        /// Table last delivered by the "SETDATASOURCE" callback, replaced whole each time. Handlers
        /// read MES, PROYECTO, ANIO, NUMEROMES, PROJECTID, CERRADO, METADATOSCOMPLETOS and the
        /// CUADRA* columns from it. Until the first delivery it has no columns, so a Select naming
        /// them would throw.
        /// </summary>
        private DataTable dtEmpresasPorcentaje = new DataTable();
        /// <summary>
        /// Stays true until the first "SETDATASOURCE" arrives; the grid handlers and ribbon actions
        /// return early while it is set, because the grid is still showing the EmptyTable
        /// placeholder.
        /// </summary>
        private bool firstExecution = true;
        private DevExpress.XtraBars.BarButtonItem ShowAdvanceBarButton;
        private DevExpress.XtraBars.BarButtonItem CustomProgressProcessBarButton;
        private DevExpress.XtraPivotGrid.PivotGridControl PorcentajeDescargasPivotGridControl;
        private DevExpress.XtraPivotGrid.PivotGridField MesPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField ProjectPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField PorcentajeCFDIPivotGridField;
        private DevExpress.XtraBars.BarButtonItem VerFaltantesBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ExportarExcelBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SpinEdit AnioSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LabelControl LastUpdateLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraPivotGrid.PivotGridField PorcentajeMetadatosPivotGridField;
        /// <summary>
        /// Created in Load and driven only by the SHOWLOADING, FINISHED and HIDELOADING callback
        /// steps.
        /// </summary>
        private CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Shared by search, reconciliation and missing-invoice runs. Each entry point sets its
        /// three mode flags again before starting a run.
        /// </summary>
        private CLS_CuadreMetaVsCFDI_BAL CuadreBAL;
        /// <summary>
        /// Es para guardar los datos del proceso.
        /// </summary>
        private CLS_LorvavexProcess_Info _LorvavexProcess;
        #endregion

        
        #region Propiedades 
        /// <summary>
        /// Set by InitializeValidations; it picks the permissions source, the connection check and
        /// the connection string.
        /// </summary>
        private bool IsCentral { get; set; }
        /// <summary>
        /// Holds CONFIG.SystemConnectionString when central, otherwise the project config's central
        /// connection; ClosingsBAL is built from it.
        /// </summary>
        private string CentralConnectionString { get; set; }
        /// <summary>
        /// Created in InitializeValidations and later used to list the projects and to resolve
        /// project names to ids in ShowAdvance.
        /// </summary>
        private SATProcessCore.DataLayer.Permissions.IPermissions permission;
        #endregion

        /// <summary>
        /// Built in Load from CentralConnectionString, so it depends on InitializeValidations
        /// having run first.
        /// </summary>
        private CLS_GlobalClosings_BAL ClosingsBAL;
        /// <summary>
        /// Closing records for every project of the searched year, refreshed by ExecuteSearch;
        /// CustomDrawCell filters them by year, month and project to decide where to draw the lock
        /// icon.
        /// </summary>
        private List<CLS_GlobalClosings_Info> ClosedMonths = new List<CLS_GlobalClosings_Info>();


        /// <summary>
        /// When greater than zero, LoadProjects limits the lookup to this project and leaves out
        /// the "all companies" row. It must be set before the form loads, because Load calls
        /// LoadProjects.
        /// </summary>
        public int ProjectId { get; set; }

        #region Constructor
        /// <summary>
        /// Builds the designer controls only; all data setup waits for Load.
        /// </summary>
        public xANR200012()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods 
        #region Form's Events
        /// <summary>
        /// Order matters: InitializeValidations sets permission, IsCentral and
        /// CentralConnectionString, which LoadProjects, ClosingsBAL and CuadreBAL all read. Any
        /// exception is shown in a message box and does not close the form.
        /// </summary>
        private void xANR200011_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = this.Name;

                InitializeValidations();
                LoadProjects();
                ClosingsBAL = new CLS_GlobalClosings_BAL(CentralConnectionString);

                AnioSpinEdit.Value = DateTime.Today.Year;
                LoadingSplash = new CTRL_LoadingSplash(this);
                _LorvavexProcess = GetProcess();
                // The callback is subscribed right after construction, before any Start call, so
                // the first progress and data steps reach the form.
                CuadreBAL = new CLS_CuadreMetaVsCFDI_BAL(_LorvavexProcess, "", IsCentral) { LightweightMode = true };
                CuadreBAL.OnCallback += EventCallBackGral;

                // "p0" shows a fraction as a percentage with no decimals, so 0.856 displays as 86
                // %.
                PorcentajeCFDIPivotGridField.CellFormat.FormatType = FormatType.Numeric;
                PorcentajeCFDIPivotGridField.CellFormat.FormatString = "p0";

                PorcentajeMetadatosPivotGridField.CellFormat.FormatType = FormatType.Numeric;
                PorcentajeMetadatosPivotGridField.CellFormat.FormatString = "p0";

                // Binds twelve zero-valued month rows so the grid shows its columns before any
                // search; dtEmpresasPorcentaje stays empty until the callback.
                PorcentajeDescargasPivotGridControl.DataSource = EmptyTable();

                PorcentajeDescargasPivotGridControl.BestFit();
                LastUpdateLabelControl.Text = string.Empty;

                // Limits the year to 2007 through the current year. The Value assignment after it
                // re-applies the current year under those bounds.
                AnioSpinEdit.Properties.MinValue = 2007;
                AnioSpinEdit.Properties.MaxValue = DateTime.Now.Year;
                AnioSpinEdit.Value = DateTime.Now.Year;

                // The tooltip text is built per cell in OnToolTipControllerGetActiveObjectInfo.
                DevExpress.Utils.ToolTipController controller = new DevExpress.Utils.ToolTipController();
                controller.GetActiveObjectInfo += OnToolTipControllerGetActiveObjectInfo;
                PorcentajeDescargasPivotGridControl.ToolTipController = controller;
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANR200012_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Asks for confirmation, then starts a full reconciliation. The completion action re-runs
        /// ExecuteSearch so the grid is refreshed with new percentages. Declining only shows a
        /// cancellation message.
        /// </summary>
        private void barButtonItemConciliar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {

                if (MessageBox.Show("¿Desea iniciar el proceso de coinciliación?", "Conciliar", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    // Manual run, showing forms, without the remote server; the same three
                    // settings are applied before every Start call in this class.
                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    CuadreBAL.StartReconcileMetaVsCFDI(action: () =>
                    {
                        ExecuteSearch();
                    });
                }
                else
                {
                    MessageBox.Show("Conciliación cancelada", "Coinciliar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("barButtonItemConciliar_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The designer sets this button's visibility to Never. When it is used, it needs a loaded
        /// table and a focused cell.
        /// </summary>
        private void VerFaltantesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (firstExecution)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // FocusedCell.X is the column index, which gives the month caption, and
                // FocusedCell.Y is the row index, which gives the project name; together they form
                // the Select key.
                var point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                object itemValue = PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                object customerValue = PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                VerFaltantes(Convert.ToString(itemValue), Convert.ToString(customerValue));
            }
            catch (Exception ex)
            {
                MessageBox.Show("VerFaltantesBarButtonItem: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SearchSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                ExecuteSearch();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SearchSimpleButton_Click: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ExportarExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CLS_Excel.ExportAndOpenExcelFile(PorcentajeDescargasPivotGridControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ExportarExcelBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Colors each cell's background from its row's CERRADO flag and month. Before data is
        /// loaded, or with an empty table, it leaves the background alone or sets it to white.
        /// </summary>
        private void PorcentajeDescargasPivotGridControl_CustomAppearance(object sender, DevExpress.XtraPivotGrid.PivotCustomAppearanceEventArgs e)
        {
            try
            {
                if (firstExecution)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                {
                    e.Appearance.BackColor = Color.White;
                    return;
                }

                // A null field value becomes an empty string, which matches no row, so
                // GetColorByActualStatus falls back to its defaults.
                object itemValue = e.GetFieldValue(MesPivotGridField);
                var item = ((itemValue != null) ? Convert.ToString(itemValue) : string.Empty);

                itemValue = e.GetFieldValue(ProjectPivotGridField);
                var customer = ((itemValue != null) ? Convert.ToString(itemValue) : string.Empty);

                e.Appearance.BackColor = GetColorByActualStatus(item, customer);
            }
            catch (Exception ex)
            {
                MessageBox.Show("PorcentajeDescargasPivotGridControl_CustomAppearance: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only a double-click on a data value cell opens the daily view. ShowAdvance reads the
        /// focused cell, not the hit location.
        /// </summary>
        private void PorcentajeDescargasPivotGridControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
                DevExpress.XtraPivotGrid.PivotGridHitInfo pointInfo = PorcentajeDescargasPivotGridControl.CalcHitInfo(ea.Location);
                if (pointInfo.HitTest == DevExpress.XtraPivotGrid.PivotGridHitTest.Value)
                {
                    ShowAdvance();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PorcentajeDescargasPivotGridControl_DoubleClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ShowAdvanceBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowAdvance();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ShowAdvanceBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Draws a cell's text in white for future months of the current year, so it blends with
        /// the white background from GetColorByActualStatus. It overlays a lock icon when
        /// ClosedMonths marks that year, month and project as closed.
        /// </summary>
        private void PorcentajeDescargasPivotGridControl_CustomDrawCell(object sender, DevExpress.XtraPivotGrid.PivotCustomDrawCellEventArgs e)
        {
            try
            {
                if (firstExecution)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                    return;

                object itemValue = e.GetFieldValue(MesPivotGridField);
                var item = ((itemValue != null) ? Convert.ToString(itemValue) : string.Empty);

                itemValue = e.GetFieldValue(ProjectPivotGridField);
                var customer = ((itemValue != null) ? Convert.ToString(itemValue) : string.Empty);

                // All three stay 0 when no row matches. Year 0 never equals the current year, so
                // the text stays black and no closing record is found.
                int ActualMonth = DateTime.Now.Month;
                int ActualYear = DateTime.Now.Year;
                int NumeroMes = 0;
                int Anio = 0;
                int ProjectID = 0;

                if (dtEmpresasPorcentaje.Rows.Count > 0)
                {
                    // Only the first matching row is used; month caption plus project name is
                    // expected to identify one row.
                    DataRow[] rows = dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(item) + "' AND PROYECTO = '" + EscapeFilterValue(customer) + "'");
                    if (rows.Length > 0)
                    {
                        NumeroMes = Convert.ToInt32(rows[0]["NUMEROMES"]);
                        Anio = Convert.ToInt32(rows[0]["ANIO"]);
                        ProjectID = Convert.ToInt32(rows[0]["PROJECTID"]);
                    }
                }

                // Example: in the current year, with the current month 7, the cell for month 11
                // gets white text and the cell for month 7 gets black text.
                e.Appearance.ForeColor = (Anio == ActualYear && NumeroMes > ActualMonth) ? Color.White : Color.Black;

                var Closed = ClosedMonths.Find(x => x.ClosedYear == Anio && x.ClosedMonth == NumeroMes && x.ProjectID == ProjectID);
                if (Closed != null && Closed.IsClosed)
                {
                    // Default drawing runs first so the icon is painted on top of the finished
                    // cell. The 16×16 icon sits one pixel in from the top-left corner.
                    e.DefaultDraw();
                    var LockRectangle = new System.Drawing.Rectangle(e.ThreadSafeArgs.Bounds.Left + 1, e.ThreadSafeArgs.Bounds.Top + 1, 16, 16);
                    e.ThreadSafeArgs.Graphics.DrawImage(SATProcessWinForm.Properties.Resources.lock_month, LockRectangle);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PorcentajeDescargasPivotGridControl_CustomDrawCell: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reconciles only the focused month and project; the guards are the same as for the other
        /// cell-based actions.
        /// </summary>
        private void CustomProgressProcessBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (firstExecution)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                object itemValue = PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                object customerValue = PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                ExecuteCustomProgressProcess(Convert.ToString(itemValue), Convert.ToString(customerValue));
            }
            catch (Exception ex)
            {
                MessageBox.Show("CustomProgressProcessBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region Custom Methods
        /// <summary>
        /// Rebuilds the project lookup while keeping the user's selection. It is also called from
        /// the HIDELOADING and SETDATASOURCE callback steps, so it runs after every background run.
        /// </summary>
        private void LoadProjects()
        {
            try
            {
                object previousProject = ProjectsLookUpEdit.EditValue;
                DataTable dtProjects = permission.GetTableProjects(gUsuario.Iniciales, "");

                if (ProjectId > 0)
                {
                    // If no project has this id, CopyToDataTable on the empty result throws, and
                    // the exception is rethrown with the "LoadProjects:" prefix.
                    dtProjects = dtProjects.Select($"PROJECTID = {ProjectId}").CopyToDataTable();
                }
                else
                {
                    // Synthetic row with id 0, inserted first so ItemIndex 0 selects it by
                    // default; ExecuteSearch passes that 0 to StartSearchYear.
                    DataRow row = dtProjects.NewRow();
                    row["PROJECTNAME"] = "Todas Las Empresas";
                    row["PROJECTID"] = 0;
                    row["ConnectionString"] = "Todas Las Empresas";
                    dtProjects.Rows.InsertAt(row, 0);
                }
                ProjectsLookUpEdit.Properties.DataSource = dtProjects;
                ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                // Index 0 is selected first so the lookup always has a value; the previous
                // EditValue then overrides it when there was one.
                ProjectsLookUpEdit.ItemIndex = 0;
                if (previousProject != null)
                    ProjectsLookUpEdit.EditValue = previousProject;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadProjects: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the completeness flag, year, month and project id from the row for the given cell
        /// and starts the missing-invoice run. If no row matches, nothing happens and no message is
        /// shown.
        /// </summary>
        private void VerFaltantes(string selectedMonth, string selectedProject)
        {
            try
            {
                DataRow[] rows = dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(selectedMonth) + "' AND PROYECTO = '" + EscapeFilterValue(selectedProject) + "'");

                bool MetadatosCompletos = false;
                int year = 0;
                int month = 0;
                int projectId = 0;

                if (rows != null && rows.Length > 0)
                {
                    // METADATOSCOMPLETOS is passed to StartFacturasFaltantes unchanged, along with
                    // the month caption.
                    MetadatosCompletos = Convert.ToBoolean(rows[0]["METADATOSCOMPLETOS"]);
                    year = Convert.ToInt32(rows[0]["ANIO"]);
                    month = Convert.ToInt32(rows[0]["NUMEROMES"]);
                    projectId = Convert.ToInt32(rows[0]["PROJECTID"]);

                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    CuadreBAL.StartFacturasFaltantes(year, month, selectedMonth, projectId, MetadatosCompletos);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("VerFaltantes: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the modal daily view for the focused cell's month, using the year from the spin
        /// editor. It rejects future months of the current year. Errors are rethrown with the inner
        /// exception so the calling handler shows them.
        /// </summary>
        private void ShowAdvance()
        {
            try
            {
                if (firstExecution)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                var itemValue = PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                // Month captions have the form "07. Julio". Splitting on ". " gives "07" and
                // "Julio", so month becomes 7; a caption without that separator makes Convert
                // fail.
                var Dates = itemValue.ToString().Split(new[] { ". " }, StringSplitOptions.RemoveEmptyEntries);
                int CurrMonth = DateTime.Now.Month;
                int ActualYear = DateTime.Now.Year;
                int month = Convert.ToInt32(Dates[0]);
                int year = Convert.ToInt32(AnioSpinEdit.Value);
                // A later month of the current year is refused with a message; earlier years are
                // never refused.
                if (year == ActualYear && month > CurrMonth)
                {
                    MessageBox.Show("El año y mes a consultar es superior al año y mes actual", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The range covers the whole month. For month 2 of a non-leap year it runs from
                // the 1st at 00:00:00 to the 28th at 23:59:59.
                DateTime FechaInicial = new DateTime(year, month, 1, 0, 0, 0);
                DateTime FechaFinal = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);

                var customerValue = PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                var selectedProject = customerValue.ToString();
                // The project id is resolved by matching the row's display name against the user's
                // permitted projects. If no name matches, Find returns null and reading Id throws.
                int projectId = permission.GetByUserInitials(gUsuario.Iniciales, "").Projects.Find(x => x.Name == selectedProject).Id;

                // The daily view starts in light mode and loads data on start; the using block
                // disposes it after the modal dialog closes.
                using (xANC520010 form = new xANC520010())
                {
                    form.IsLight = true;
                    form.CanShowDataOnStart = true;
                    form.FechaInicial = FechaInicial;
                    form.FechaFinal = FechaFinal;
                    form.IdProjectOrigin = projectId;
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ShowAdvance: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up the cell's year, month and project id, then assigns them to CuadreBAL before a
        /// confirmed reconciliation. Without a matching row all three stay 0. The completion action
        /// refreshes the grid through ExecuteSearch.
        /// </summary>
        private void ExecuteCustomProgressProcess(string selectedMonth, string selectedProject)
        {
            try
            {
                DataRow[] rows = dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(selectedMonth) + "' AND PROYECTO = '" + EscapeFilterValue(selectedProject) + "'");

                int year = 0;
                int month = 0;
                int ProjectID = 0;

                if (rows.Length > 0)
                {
                    year = Convert.ToInt32(rows[0]["ANIO"]);
                    month = Convert.ToInt32(rows[0]["NUMEROMES"]);
                    ProjectID = Convert.ToInt32(rows[0]["PROJECTID"]);
                }

                if (MessageBox.Show("¿Desea iniciar el proceso de coinciliación del proyecto " + selectedProject + " en el mes y año seleccionado?", "Conciliar", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    // These values stay on the shared CuadreBAL instance after the run, since no
                    // other method in this class assigns them.
                    CuadreBAL.Year = year;
                    CuadreBAL.Month = month;
                    CuadreBAL.ProjectID = ProjectID;
                    CuadreBAL.StartReconcileMetaVsCFDI(action: () =>
                    {
                        ExecuteSearch();
                    });
                }
                else
                {
                    MessageBox.Show("Conciliación cancelada", "Coinciliar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteCustomProgressProcess: " + ex.Message);
            }
        }

        /// <summary>
        /// Called for the "CONTROLS" callback step, so the background run can lock and unlock the
        /// ribbon actions and the search inputs together.
        /// </summary>
        private void EnableControls(bool enabled)
        {
            VerFaltantesBarButtonItem.Enabled = enabled;
            ShowAdvanceBarButton.Enabled = enabled;
            barButtonItemConciliar.Enabled = enabled;
            CustomProgressProcessBarButton.Enabled = enabled;
            ExportarExcelBarButtonItem.Enabled = enabled;
            SearchSimpleButton.Enabled = enabled;
            AnioSpinEdit.Enabled = enabled;
            ProjectsLookUpEdit.Enabled = enabled;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in a DataTable.Select
        /// filter; "A'B" becomes "A''B". Null stays null and is concatenated as an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value?.Replace("'", "''");
        }

        #region Business Layer Methods

        /// <summary>
        /// Has no try/catch of its own; the click handlers and the completion actions that call it
        /// handle failures. A null lookup EditValue makes ToString throw.
        /// </summary>
        private void ExecuteSearch()
        {
            int Anio = Convert.ToInt32(AnioSpinEdit.Value);

            int Proyecto = Convert.ToInt32(ProjectsLookUpEdit.EditValue.ToString());

            CuadreBAL.SetIsAuto(false);
            CuadreBAL.SetWithForm(true);
            CuadreBAL.SetWithServer0(false);
            // Results arrive later through the "SETDATASOURCE" callback, not as a return value.
            CuadreBAL.StartSearchYear(Anio, Proyecto);
            // Fetched by year alone, for every project; CustomDrawCell narrows the list to one
            // project per cell.
            ClosedMonths = ClosingsBAL.GetClosedMonthsByYear(Anio);
        }
        #endregion

        #region Global Methods
        /// <summary>
        /// Metodo al que se le llama cuando el formulario carga.
        /// Verifica si existe en el archivo de configuración una conexión a SAT por proyecto.
        /// </summary>
        private void InitializeValidations()
        {
            // Throws with the "InitializeValidations :" prefix, which Load then shows in a message
            // box.
            try
            {
                IsCentral = Funciones.IsCentral("", 0);
                // Central installations use the default permissions source; the others read from
                // the MINETRASATPROCESSDB source.
                permission = IsCentral ? SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() :
                    SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.eSourceData.MINETRASATPROCESSDB);
                var connectionValidation = string.Empty;
                var version = string.Empty;

                var projectPermission = permission.GetByUserInitials(gUsuario.Iniciales, "");
                ProjectConfig ConfigProject = projectPermission.ProjectConfig;
                if (IsCentral)
                {
                    // A central installation checks the system connection with all three flags on;
                    // the others check with the flags and connection string from the project
                    // config.
                    connectionValidation = Funciones.VerifyConnection(true, true, true, CONFIG.SystemConnectionString);
                }
                else
                {
                    connectionValidation = Funciones.VerifyConnection(ConfigProject.IsCentral,
                        ConfigProject.Monitored, ConfigProject.HasSatProcess, ConfigProject.CentralConnectionString);
                }
                // A non-empty result is an error text. The form shows it, closes, and skips
                // setting CentralConnectionString.
                if (!string.IsNullOrWhiteSpace(connectionValidation))
                {
                    MessageBox.Show(connectionValidation, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                CentralConnectionString = IsCentral ? CONFIG.SystemConnectionString : projectPermission.ProjectConfig.CentralConnectionString;
                if (IsCentral)
                {
                    version = string.Empty;
                }
                else
                {
                    // A version notice is produced only for non-central installations whose
                    // permissions object is CLS_ProjectPermissionABCP_BAL; any non-empty text is
                    // shown as information.
                    version = permission is SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(projectPermission) : string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(version))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(version, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the twelve-row placeholder for the current year, with zero percentages and the
        /// literal project "PROYECTO". Its "NN. Month" captions follow the same format that
        /// ShowAdvance parses.
        /// </summary>
        private DataTable EmptyTable()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("ANIO", typeof(int));
                dt.Columns.Add("NUMEROMES", typeof(float));
                dt.Columns.Add("MES", typeof(string));
                dt.Columns.Add("PORCENTAJE", typeof(float));
                dt.Columns.Add("PORCENTAJEMETADATOS", typeof(float));
                dt.Columns.Add("PROYECTO", typeof(string));

                string Project = "PROYECTO";
                float value = 0;
                int mes = 0;
                int yr = DateTime.Now.Year;

                string[] meses = new string[] { "01. Enero", "02. Febrero", "03. Marzo", "04. Abril", "05. Mayo", "06. Junio", "07. Julio", "08. Agosto", "09. Septiembre", "10. Octubre", "11. Noviembre", "12. Diciembre" };
                foreach (string mesn in meses)
                {
                    mes++;
                    // mes is incremented before each Add, so the rows carry the month numbers 1
                    // through 12 in caption order.
                    dt.Rows.Add(yr, mes, mesn, value, value, Project);
                }

                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception("EmptyTable: " + ex.Message);
            }
        }

        /// <summary>
        /// Chooses a cell background. For a closed month it returns white when that month is the
        /// current one and YellowGreen otherwise. For a month that is not closed it returns white
        /// when the month is a later one of the current year and Salmon otherwise.
        /// </summary>
        private Color GetColorByActualStatus(string Mes, string Proyecto)
        {
            try
            {
                int ActualMonth = DateTime.Now.Month;
                int ActualYear = DateTime.Now.Year;

                bool Cerrado = false;
                // Defaults of year 1 and month 1 with Cerrado false mean an unmatched cell always
                // comes out Salmon.
                int year = 1;
                int mm = 1;

                DataRow[] rows = dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(Mes) + "' AND PROYECTO = '" + EscapeFilterValue(Proyecto) + "'");

                if (rows.Length > 0)
                {
                    Cerrado = Convert.ToBoolean(rows[0]["CERRADO"]);
                    mm = Convert.ToInt32(rows[0]["NUMEROMES"]);
                    year = Convert.ToInt32(rows[0]["ANIO"]);
                }

                if (Cerrado)
                {
                    return (year == ActualYear && mm == ActualMonth) ? Color.White : Color.YellowGreen;
                }
                else
                {
                    return (year == ActualYear && mm > ActualMonth) ? Color.White : Color.Salmon;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("GetColorByActualStatus: " + ex.Message, ex);
            }
        }

        #endregion
        #region Proceso

        /// <summary>
        /// Funcion para obtener los datos del proceso
        /// </summary>
        /// <returns></returns>
        private CLS_LorvavexProcess_Info GetProcess()
        {
            // A new GUID on every form load gives each opened form its own PROCESSID.
            Guid Id = Guid.NewGuid();

            CLS_LorvavexProcess_Info item = new CLS_LorvavexProcess_Info()
            {
                Id = 1,
                PROCESSID = Id.ToString(),
                MODULE = "SATProcess",
                NAME = "Cuadre de Metadatos vs CFDI",
                DESCRIPTION = "Cuadre de Metadatos vs CFDI",
                ISAUTO = false,
                SERVER0 = false,
                FORM = true,
                SERVER0IP = "localhost",
                SERVER0PORT = 3578,
            };

            return item;
        }

        /// <summary>
        /// Dispatches the BAL's progress steps by their StepCustom text and ignores any step it
        /// does not recognize. Errors inside a step are shown and not rethrown, so one failed step
        /// does not stop later ones.
        /// </summary>
        private void EventCallBackGral(object sender, CLS_BackgroundResponseInfo e)
        {
            try
            {
                switch (e.StepCustom)
                {
                    case "SHOWLOADING":
                        // bEnableEvents is turned off while the splash is up and back on in
                        // HIDELOADING.
                        bEnableEvents = false;
                        LoadingSplash.Show(e.MssgGral, e.MssgDet);
                        break;
                    case "FINISHED":
                        // Fills the bar to 100 and repaints it. The one-second Sleep blocks the
                        // thread that raised the callback, so the full bar stays visible before
                        // the next step.
                        LoadingSplash.SetProgressValue(100);
                        LoadingSplash.Refresh();
                        System.Threading.Thread.Sleep(1000);
                        break;
                    case "HIDELOADING":
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        // Projects are reloaded after each run; LoadProjects restores the previous
                        // selection.
                        LoadProjects();
                        break;
                    case "SHOWMSSG":
                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "SHOWERROR":
                        // On an error only the reconcile button is enabled again; the other
                        // controls wait for a "CONTROLS" step.
                        barButtonItemConciliar.Enabled = true;
                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case "SETDATASOURCE":
                        // The table is replaced and bound before firstExecution is cleared, so
                        // handlers that start using the data never see the column-less initial
                        // table. StrValue is shown as the last calculation text.
                        LoadProjects();
                        dtEmpresasPorcentaje = e.TableValue;
                        PorcentajeDescargasPivotGridControl.DataSource = dtEmpresasPorcentaje;
                        PorcentajeDescargasPivotGridControl.BestFit();
                        firstExecution = false;
                        LastUpdateLabelControl.Text = "Último cálculo: " + e.StrValue;
                        break;
                    case "SETFORM":
                        // Shows the BAL's invoice table, completion flag and message in a modal
                        // form.
                        var f = new xANP200010
                        {
                            dtComprobantes = e.TableValue,
                            Complete = e.BoolValue,
                            Mensaje = e.MssgGral
                        };
                        f.ShowDialog();
                        break;
                    case "CONTROLS":
                        EnableControls(e.BoolValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a five-line Si/No tooltip from the cell's CUADRA* and CERRADO flags. It returns
        /// early before data is loaded, for other controls, and for hits that are not value cells.
        /// </summary>
        private void OnToolTipControllerGetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                if (firstExecution)
                    return;

                if (e.SelectedControl != PorcentajeDescargasPivotGridControl)
                    return;

                if (dtEmpresasPorcentaje.Rows == null || dtEmpresasPorcentaje.Rows.Count <= 0)
                    return;

                DevExpress.XtraPivotGrid.PivotGridHitInfo pivotgridInfo = PorcentajeDescargasPivotGridControl.CalcHitInfo(e.ControlMousePosition);
                if (pivotgridInfo.HitTest != DevExpress.XtraPivotGrid.PivotGridHitTest.Value)
                    return;

                System.Text.StringBuilder info = new System.Text.StringBuilder();

                #region Item Values
                string item = PorcentajeDescargasPivotGridControl.GetFieldValue(this.MesPivotGridField, pivotgridInfo.CellInfo.ColumnIndex)?.ToString();
                string customer = PorcentajeDescargasPivotGridControl.GetFieldValue(this.ProjectPivotGridField, pivotgridInfo.CellInfo.RowIndex)?.ToString();
                bool CuadraCantidad = false;
                bool CuadraTotal = false;
                bool CuadraVigentes = false;
                bool CuadraCancelados = false;
                bool CerradoPorcentaje = false;
                int ItemYear = 0;
                int ItemMonth = 0;


                DataRow[] rows = dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(item) + "' AND PROYECTO = '" + EscapeFilterValue(customer) + "'");
                if (rows.Length > 0)
                {
                    CuadraCantidad = Convert.ToBoolean(rows[0]["CUADRACANTIDAD"]);
                    CuadraTotal = Convert.ToBoolean(rows[0]["CUADRATOTAL"]);
                    CuadraVigentes = Convert.ToBoolean(rows[0]["CUADRAVIGENTES"]);
                    CuadraCancelados = Convert.ToBoolean(rows[0]["CUADRACANCELADOS"]);
                    CerradoPorcentaje = Convert.ToBoolean(rows[0]["CERRADO"]);
                    ItemYear = Convert.ToInt32(rows[0]["ANIO"]);
                    ItemMonth = Convert.ToInt32(rows[0]["NUMEROMES"]);
                }
                #endregion

                DateTime CurrentMonthFullDate = new DateTime(ItemYear, ItemMonth, 1, 0, 0, 0);
                DateTime TodayDateNoHour = DateTime.Now.Date;

                // Only months whose first day is on or before today get a tooltip, so future
                // months show none.
                if (CurrentMonthFullDate <= TodayDateNoHour)
                {
                    info.AppendLine("Cuadra Cantidad: " + (CuadraCantidad ? "Si" : "No"));
                    info.AppendLine("Cuadra Total: " + (CuadraTotal ? "Si" : "No"));
                    info.AppendLine("Cuadran Vigentes: " + (CuadraVigentes ? "Si" : "No"));
                    info.AppendLine("Cuadran Cancelados: " + (CuadraCancelados ? "Si" : "No"));
                    info.AppendLine("Mes Cuadrado: " + (CerradoPorcentaje ? "Si" : "No"));
                    var strInfo = info.ToString();
                    // The id combines the column and row indexes, for example "3_1", so the
                    // tooltip changes when the mouse moves to another cell.
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(
                        string.Format("{0}_{1}", pivotgridInfo.CellInfo.ColumnIndex, pivotgridInfo.CellInfo.RowIndex), strInfo,
                        "Información", DevExpress.Utils.ToolTipIconType.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("OnToolTipControllerGetActiveObjectInfo: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a ribbon page with General, Procesos and Exportar groups, and a pivot
        /// with MES in the column area, PROYECTO in the row area, and METADATOS and CFDI as data
        /// fields. It also wires the grid's draw, appearance and double-click handlers and the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANR200012));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.LastUpdateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PorcentajeDescargasPivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.MesPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ProjectPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PorcentajeCFDIPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PorcentajeMetadatosPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AnioSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPageOpciones = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupGeneral = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.VerFaltantesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowAdvanceBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupProcesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemConciliar = new DevExpress.XtraBars.BarButtonItem();
            this.CustomProgressProcessBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupExportar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportarExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PorcentajeDescargasPivotGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.VerFaltantesBarButtonItem,
            this.ExportarExcelBarButtonItem,
            this.barButtonItemConciliar,
            this.ShowAdvanceBarButton,
            this.CustomProgressProcessBarButton});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RibbonControl.MaxItemId = 15;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageOpciones});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(1090, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClientPanel.Size = new System.Drawing.Size(1090, 438);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.LastUpdateLabelControl);
            this.layoutControl1.Controls.Add(this.PorcentajeDescargasPivotGridControl);
            this.layoutControl1.Controls.Add(this.ProjectsLookUpEdit);
            this.layoutControl1.Controls.Add(this.AnioSpinEdit);
            this.layoutControl1.Controls.Add(this.SearchSimpleButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1060, 289, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1090, 438);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // LastUpdateLabelControl
            // 
            this.LastUpdateLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LastUpdateLabelControl.Appearance.Options.UseFont = true;
            this.LastUpdateLabelControl.Location = new System.Drawing.Point(731, 16);
            this.LastUpdateLabelControl.Name = "LastUpdateLabelControl";
            this.LastUpdateLabelControl.Size = new System.Drawing.Size(82, 13);
            this.LastUpdateLabelControl.StyleController = this.layoutControl1;
            this.LastUpdateLabelControl.TabIndex = 11;
            this.LastUpdateLabelControl.Text = "Último cálculo:";
            // 
            // PorcentajeDescargasPivotGridControl
            // 
            this.PorcentajeDescargasPivotGridControl.Appearance.Cell.Options.UseImage = true;
            this.PorcentajeDescargasPivotGridControl.Appearance.Cell.Options.UseTextOptions = true;
            this.PorcentajeDescargasPivotGridControl.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.MesPivotGridField,
            this.ProjectPivotGridField,
            this.PorcentajeCFDIPivotGridField,
            this.PorcentajeMetadatosPivotGridField});
            this.PorcentajeDescargasPivotGridControl.Location = new System.Drawing.Point(12, 38);
            this.PorcentajeDescargasPivotGridControl.Name = "PorcentajeDescargasPivotGridControl";
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnGrandTotalHeader = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnGrandTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowDataHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowFilterHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowFilterSeparatorBar = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowGrandTotalHeader = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowGrandTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowTotals = false;
            this.PorcentajeDescargasPivotGridControl.Size = new System.Drawing.Size(1066, 388);
            this.PorcentajeDescargasPivotGridControl.TabIndex = 10;
            this.PorcentajeDescargasPivotGridControl.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.PorcentajeDescargasPivotGridControl_CustomDrawCell);
            this.PorcentajeDescargasPivotGridControl.CustomAppearance += new DevExpress.XtraPivotGrid.PivotCustomAppearanceEventHandler(this.PorcentajeDescargasPivotGridControl_CustomAppearance);
            this.PorcentajeDescargasPivotGridControl.DoubleClick += new System.EventHandler(this.PorcentajeDescargasPivotGridControl_DoubleClick);
            // 
            // MesPivotGridField
            // 
            this.MesPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.MesPivotGridField.AreaIndex = 0;
            this.MesPivotGridField.FieldName = "MES";
            this.MesPivotGridField.MinWidth = 86;
            this.MesPivotGridField.Name = "MesPivotGridField";
            this.MesPivotGridField.Width = 160;
            // 
            // ProjectPivotGridField
            // 
            this.ProjectPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.ProjectPivotGridField.AreaIndex = 0;
            this.ProjectPivotGridField.FieldName = "PROYECTO";
            this.ProjectPivotGridField.Name = "ProjectPivotGridField";
            // 
            // PorcentajeCFDIPivotGridField
            // 
            this.PorcentajeCFDIPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PorcentajeCFDIPivotGridField.AreaIndex = 1;
            this.PorcentajeCFDIPivotGridField.Caption = "CFDI";
            this.PorcentajeCFDIPivotGridField.FieldName = "PORCENTAJE";
            this.PorcentajeCFDIPivotGridField.MinWidth = 55;
            this.PorcentajeCFDIPivotGridField.Name = "PorcentajeCFDIPivotGridField";
            this.PorcentajeCFDIPivotGridField.Width = 80;
            // 
            // PorcentajeMetadatosPivotGridField
            // 
            this.PorcentajeMetadatosPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PorcentajeMetadatosPivotGridField.AreaIndex = 0;
            this.PorcentajeMetadatosPivotGridField.Caption = "METADATOS";
            this.PorcentajeMetadatosPivotGridField.FieldName = "PORCENTAJEMETADATOS";
            this.PorcentajeMetadatosPivotGridField.MinWidth = 55;
            this.PorcentajeMetadatosPivotGridField.Name = "PorcentajeMetadatosPivotGridField";
            this.PorcentajeMetadatosPivotGridField.Width = 80;
            // 
            // ProjectsLookUpEdit
            // 
            this.ProjectsLookUpEdit.Location = new System.Drawing.Point(183, 12);
            this.ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            this.ProjectsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProjectsLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTNAME", "PROYECTO")});
            this.ProjectsLookUpEdit.Properties.DropDownRows = 10;
            this.ProjectsLookUpEdit.Size = new System.Drawing.Size(359, 20);
            this.ProjectsLookUpEdit.StyleController = this.layoutControl1;
            this.ProjectsLookUpEdit.TabIndex = 9;
            // 
            // AnioSpinEdit
            // 
            this.AnioSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AnioSpinEdit.Location = new System.Drawing.Point(40, 12);
            this.AnioSpinEdit.Name = "AnioSpinEdit";
            this.AnioSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AnioSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AnioSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.AnioSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.AnioSpinEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.AnioSpinEdit.Size = new System.Drawing.Size(91, 20);
            this.AnioSpinEdit.StyleController = this.layoutControl1;
            this.AnioSpinEdit.TabIndex = 6;
            // 
            // SearchSimpleButton
            // 
            this.SearchSimpleButton.Location = new System.Drawing.Point(546, 12);
            this.SearchSimpleButton.Name = "SearchSimpleButton";
            this.SearchSimpleButton.Size = new System.Drawing.Size(81, 22);
            this.SearchSimpleButton.StyleController = this.layoutControl1;
            this.SearchSimpleButton.TabIndex = 7;
            this.SearchSimpleButton.Text = "Buscar";
            this.SearchSimpleButton.Click += new System.EventHandler(this.SearchSimpleButton_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1090, 438);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AnioSpinEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Año:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ProjectsLookUpEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(123, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Empresa:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SearchSimpleButton;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(534, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(619, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.PorcentajeDescargasPivotGridControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1070, 392);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.LastUpdateLabelControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(719, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(351, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // ribbonPageOpciones
            // 
            this.ribbonPageOpciones.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupGeneral,
            this.ribbonPageGroupProcesos,
            this.ribbonPageGroupExportar});
            this.ribbonPageOpciones.Name = "ribbonPageOpciones";
            this.ribbonPageOpciones.Text = "Opciones";
            // 
            // ribbonPageGroupGeneral
            // 
            this.ribbonPageGroupGeneral.ItemLinks.Add(this.VerFaltantesBarButtonItem);
            this.ribbonPageGroupGeneral.ItemLinks.Add(this.ShowAdvanceBarButton);
            this.ribbonPageGroupGeneral.Name = "ribbonPageGroupGeneral";
            this.ribbonPageGroupGeneral.Text = "General";
            // 
            // VerFaltantesBarButtonItem
            // 
            this.VerFaltantesBarButtonItem.Caption = "Ver Faltantes.";
            this.VerFaltantesBarButtonItem.Id = 10;
            this.VerFaltantesBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("VerFaltantesBarButtonItem.ImageOptions.LargeImage")));
            this.VerFaltantesBarButtonItem.Name = "VerFaltantesBarButtonItem";
            this.VerFaltantesBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.VerFaltantesBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.VerFaltantesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerFaltantesBarButtonItem_ItemClick);
            // 
            // ShowAdvanceBarButton
            // 
            this.ShowAdvanceBarButton.Caption = "Ver Cuadre Diario";
            this.ShowAdvanceBarButton.Id = 13;
            this.ShowAdvanceBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowAdvanceBarButton.ImageOptions.Image")));
            this.ShowAdvanceBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowAdvanceBarButton.ImageOptions.LargeImage")));
            this.ShowAdvanceBarButton.Name = "ShowAdvanceBarButton";
            this.ShowAdvanceBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowAdvanceBarButton_ItemClick);
            // 
            // ribbonPageGroupProcesos
            // 
            this.ribbonPageGroupProcesos.ItemLinks.Add(this.barButtonItemConciliar);
            this.ribbonPageGroupProcesos.ItemLinks.Add(this.CustomProgressProcessBarButton);
            this.ribbonPageGroupProcesos.Name = "ribbonPageGroupProcesos";
            this.ribbonPageGroupProcesos.Text = "Procesos";
            // 
            // barButtonItemConciliar
            // 
            this.barButtonItemConciliar.Caption = "Comprobar Todo";
            this.barButtonItemConciliar.Id = 12;
            this.barButtonItemConciliar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemConciliar.ImageOptions.Image")));
            this.barButtonItemConciliar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemConciliar.ImageOptions.LargeImage")));
            this.barButtonItemConciliar.Name = "barButtonItemConciliar";
            this.barButtonItemConciliar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemConciliar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConciliar_ItemClick);
            // 
            // CustomProgressProcessBarButton
            // 
            this.CustomProgressProcessBarButton.Caption = "Comprobar Mes";
            this.CustomProgressProcessBarButton.Id = 14;
            this.CustomProgressProcessBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("CustomProgressProcessBarButton.ImageOptions.Image")));
            this.CustomProgressProcessBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("CustomProgressProcessBarButton.ImageOptions.LargeImage")));
            this.CustomProgressProcessBarButton.Name = "CustomProgressProcessBarButton";
            this.CustomProgressProcessBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CustomProgressProcessBarButton_ItemClick);
            // 
            // ribbonPageGroupExportar
            // 
            this.ribbonPageGroupExportar.ItemLinks.Add(this.ExportarExcelBarButtonItem);
            this.ribbonPageGroupExportar.Name = "ribbonPageGroupExportar";
            this.ribbonPageGroupExportar.Text = "Exportar";
            // 
            // ExportarExcelBarButtonItem
            // 
            this.ExportarExcelBarButtonItem.Caption = "Exportar a Excel";
            this.ExportarExcelBarButtonItem.Id = 11;
            this.ExportarExcelBarButtonItem.ImageOptions.Image = SATProcessWinForm.Properties.Resources.Excel_32;
            this.ExportarExcelBarButtonItem.Name = "ExportarExcelBarButtonItem";
            this.ExportarExcelBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.ExportarExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarExcelBarButtonItem_ItemClick);
            // 
            // xANR200012
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANR200012.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANR200012";
            this.Text = "Cuadres Globales (Versión Ligera)";
            this.Load += new System.EventHandler(this.xANR200011_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PorcentajeDescargasPivotGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
