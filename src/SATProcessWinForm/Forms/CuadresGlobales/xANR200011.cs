/*
 * Shows a year's reconciliation grid with months as columns and projects as rows, holding CFDI and
 * metadata percentages, and lets the user search it, run reconciliations, list missing items, open
 * a day-range view and export it to Excel. On load, InitializeValidations sets IsCentral, the
 * permission source and CentralConnectionString, so it must run before LoadProjects and before the
 * business objects are built. Every search or reconciliation goes through CuadreBAL, whose
 * OnCallback steps arrive in EventCallBackGral and drive the splash, the control states and,
 * through SETDATASOURCE, the shared dtEmpresasPorcentaje table. Until that first SETDATASOURCE,
 * firstExecution stays true and the cell, tooltip and focused-cell handlers return early.
 */
#region Imports
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Text;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Security;
using LORVAVEX.MINETRA.WinForms.Common.Controls;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.MINETRA.WinForms.Common.Components;
using LORVAVEX.MINETRA.Core.General;
using LORVAVEX.MINETRA.Core.Common.Components;
using LORVAVEX.MINETRA.Core.Common.Classes;
using LORVAVEX.MINETRA.Core.Common.Enumerations;
using NASA.PROCNASA.GLOBAL;
using NASA.PROCNASA.Model;
using NASA.PROCNASA.Connection;
using NASA.PROCNASA.Utils;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.BackgroundTask;
using SATProcessCore.BusinessLayer;
using SATProcessCore.EntityObjects;
using SATProcessCore.Global;
using SATProcessCore.DataLayer;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.BusinessLayer.Comprobados;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.Management;
using SATProcessCore.BusinessLayer.Procesos;
using SATProcessCore.EntityObjects.Procesos;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.DataLayer.Comprobados;
using Common.Comprobante.Reglas;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.EntityObjects.SATProcess;
using System.Data.Sql;
#endregion

namespace SATProcessWinForm.Forms.CuadresGlobales
{
	public partial class xANR200011 : eBookGeneralRibbonForm
	{
		#region Properties
		CLS_CuadresGlobales_BAL CuadresGlobalesBAL;
        /// <summary>
        /// Supplies ClosedMonths after each search; it is built with the same central connection
        /// string as the other business object.
        /// </summary>
        CLS_GlobalClosings_BAL ClosingsBAL;
		/// <summary>
		/// Shown, updated and hidden only from EventCallBackGral steps, so its lifetime follows the
		/// background work rather than any button.
		/// </summary>
		CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Runs every search, reconciliation and missing-items request from this form and reports
        /// progress back through OnCallback. Year, Month and ProjectID on it are assigned only in
        /// ExecuteCustomProgressProcess.
        /// </summary>
        CLS_CuadreMetaVsCFDI_BAL CuadreBAL;
        CLS_NasaProcess_Info _NasaProcess;
		/// <summary>
		/// Set once in InitializeValidations; it chooses the permission source, the connection
		/// check and which connection string the business objects receive.
		/// </summary>
		private bool IsCentral { get; set; }
		private string CentralConnectionString { get; set; }
        /// <summary>
        /// Null until InitializeValidations assigns it, so LoadProjects and ShowAdvance depend on
        /// that method having run first.
        /// </summary>
        private IPermissions permission;
        /// <summary>
        /// A value above 0 narrows the project list to that single project and drops the "Todas Las
        /// Empresas" row; 0 or less keeps the full list.
        /// </summary>
        public int ProjectId { get; set; }
        /// <summary>
        /// Replaced wholesale on each SETDATASOURCE step. Every lookup matches rows by the MES
        /// caption and PROYECTO name shown in the grid, then reads NUMEROMES, ANIO, PROJECTID,
        /// CERRADO and the other flag columns from the first match.
        /// </summary>
        private DataTable dtEmpresasPorcentaje = new DataTable();
        /// <summary>
        /// True while the grid still shows the EmptyTable placeholder. The handlers check it first
        /// because the placeholder rows do not exist in dtEmpresasPorcentaje.
        /// </summary>
        bool firstExecution = true;
        /// <summary>
        /// Refreshed by ExecuteSearch for the searched year; CustomDrawCell matches year, month and
        /// project against it to decide where to draw the lock icon.
        /// </summary>
        List<CLS_GlobalClosings_Info> ClosedMonths = new List<CLS_GlobalClosings_Info>();
        #endregion

        #region Constructor
        public xANR200011()
		{
			InitializeComponent();
		}
		#endregion

		#region Eventos
		/// <summary>
		/// Order matters here: validations set the connection string and permission source, which
		/// the project list and both business objects then use.
		/// </summary>
		private void xANR200011_Load(object sender, EventArgs e)
		{
			try
			{
				FormNameBarStaticItem.Caption = this.Name;
                InitializeValidations();
                LoadProjects();

				// Both business objects need CentralConnectionString, which exists only after
				// InitializeValidations has run.
				CuadresGlobalesBAL = new CLS_CuadresGlobales_BAL(CentralConnectionString);
                ClosingsBAL = new CLS_GlobalClosings_BAL(CentralConnectionString);
				AnioSpinEdit.Value = DateTime.Today.Year;
                LoadingSplash = new CTRL_LoadingSplash(this);

                // A new process descriptor with a fresh GUID is built for each form load. The
                // callback is subscribed before any Start call, so no step can be missed.
                _NasaProcess = GetProcess();
                CuadreBAL = new CLS_CuadreMetaVsCFDI_BAL(_NasaProcess, "", this.IsCentral);
                CuadreBAL.OnCallback += EventCallBackGral;

                // The "p0" format multiplies by 100 and shows no decimals, so a stored 0.5
                // displays as 50 % and 0.876 as 88 %.
                PorcentajeCFDIPivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                PorcentajeCFDIPivotGridField.CellFormat.FormatString = "p0";
                PorcentajeMetadatosPivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                PorcentajeMetadatosPivotGridField.CellFormat.FormatString = "p0";

                // Seeds the grid with twelve zero-valued months under a single "PROYECTO" row, so
                // the columns are laid out before any search runs.
                PorcentajeDescargasPivotGridControl.DataSource = EmptyTable();
                PorcentajeDescargasPivotGridControl.BestFit();
                LastUpdateLabelControl.Text = string.Empty;

                // The range is set before the value, so the current year always falls inside 2007
                // through today's year.
                AnioSpinEdit.Properties.MinValue = 2007;
                AnioSpinEdit.Properties.MaxValue = DateTime.Now.Year;
                AnioSpinEdit.Value = DateTime.Now.Year;

                //CustomizeTooltips
                var toolTipController1 = new DevExpress.Utils.ToolTipController();
                // The controller asks OnToolTipControllerGetActiveObjectInfo for text each time
                // the pointer moves over the grid.
                toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnToolTipControllerGetActiveObjectInfo);
                PorcentajeDescargasPivotGridControl.ToolTipController = toolTipController1;

            }
			catch (Exception ex)
			{
				MessageBox.Show("xANR200010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
        /// <summary>
        /// Runs a reconciliation for whatever Year, Month and ProjectID CuadreBAL already holds,
        /// and passes ExecuteSearch as the action it hands to the business object.
        /// </summary>
        private void barButtonItemConciliar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (MessageBox.Show("¿Desea iniciar el proceso de coinciliación?", "Conciliar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The same three settings come before every Start call in this form.
                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    CuadreBAL.StartReconcileMetaVsCFDI(new Action(
                        () => ExecuteSearch()));
                }
                else
                {
                    MessageBox.Show("Conciliación cancelada", "Coinciliar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("barButtonItemConciliar_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Looks up the focused cell's month and project and asks for the missing items of that
        /// row.
        /// </summary>
        private void VerFaltantesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The placeholder grid has no matching rows, so nothing is done before the first
                // real search.
                if(firstExecution) { return; }
                if (this.dtEmpresasPorcentaje.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // FocusedCell.X is the column index, which maps to a month caption, and Y is the
                // row index, which maps to a project name.
                Point point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                var selectedMonth = this.PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                var selectedProyect = this.PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                VerFaltantes(Convert.ToString(selectedMonth), Convert.ToString(selectedProyect));
            }
            catch (Exception ex)
            {
                MessageBox.Show("VerFaltantesBarButtonItem: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
                MessageBox.Show("ExportarExcelBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
		}

		/// <summary>
		/// Sets each cell's back colour from the closed status and date of its month and project
		/// row.
		/// </summary>
		private void PorcentajeDescargasPivotGridControl_CustomAppearance(object sender, DevExpress.XtraPivotGrid.PivotCustomAppearanceEventArgs e)
		{
			try
			{
                if (firstExecution) { return; }
                // After a search that returned no rows, every cell is painted white.
                if (this.dtEmpresasPorcentaje.Rows.Count == 0) { e.Appearance.BackColor = Color.White; return; }
                object Value = e.GetFieldValue(MesPivotGridField);
                string MesSeleccionado = Value != null ?  Convert.ToString(Value) : string.Empty;

                Value = e.GetFieldValue(ProjectPivotGridField);
                string Proyecto = Value != null ? Convert.ToString(Value) : string.Empty;

                e.Appearance.BackColor = GetColorByActualStatus(MesSeleccionado, Proyecto);

            }
			catch (Exception ex)
			{
				MessageBox.Show("PorcentajeDescargasPivotGridControl_CustomAppearance: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

        /// <summary>
        /// Reacts only to double-clicks on value cells; headers and empty areas are ignored.
        /// ShowAdvance then reads the grid's focused cell, not the hit point.
        /// </summary>
        private void PorcentajeDescargasPivotGridControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
                DevExpress.XtraPivotGrid.PivotGridHitInfo hit = PorcentajeDescargasPivotGridControl.CalcHitInfo(ea.Location);
                if(hit.HitTest == DevExpress.XtraPivotGrid.PivotGridHitTest.Value)
                {
                    ShowAdvance();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PorcentajeDescargasPivotGridControl_DoubleClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
                MessageBox.Show("ShowAdvanceBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Paints cell text white for months later than the current one, which hides their zero
        /// values, and overlays a lock icon on months recorded as closed.
        /// </summary>
        private void PorcentajeDescargasPivotGridControl_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {

            try
            {
                if (firstExecution) { return; }
                if (this.dtEmpresasPorcentaje.Rows.Count == 0)
                {
                    return; 
                }

                object Value = e.GetFieldValue(MesPivotGridField);
                string MesSeleccionado = Value != null ? Convert.ToString(Value) : string.Empty;

                Value = e.GetFieldValue(ProjectPivotGridField);
                string Proyecto = Value != null ? Convert.ToString(Value) : string.Empty;

                int MesActual = DateTime.Now.Month;
                int AnioActual = DateTime.Now.Year;

                int NumeroMes = 0;
                int Anio = 0;
                int ProjectID = 0;

                // When no row matches, NumeroMes, Anio and ProjectID stay 0, so the text stays
                // black.
                if (this.dtEmpresasPorcentaje.Rows.Count > 0)
                {
                    DataRow[] drs = this.dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(MesSeleccionado) + "' AND PROYECTO = '" + EscapeFilterValue(Proyecto) + "'");
                    if (drs.Length > 0)
                    {
                        NumeroMes = Convert.ToInt32(drs[0]["NUMEROMES"]);
                        Anio = Convert.ToInt32(drs[0]["ANIO"]);
                        ProjectID = Convert.ToInt32(drs[0]["PROJECTID"]);
                    }
                }

                //Controlar letras blancas para los meses que no han sido calculados
                if (Anio == AnioActual && NumeroMes > MesActual)
                    e.Appearance.ForeColor = Color.White;
                else
                    e.Appearance.ForeColor = Color.Black;

                // A match needs the same year, month and project, and only an entry whose IsClosed
                // is true draws the icon.
                CLS_GlobalClosings_Info oGlobalClosings_Info = ClosedMonths.Find(x => x.ClosedYear == Anio && x.ClosedMonth == NumeroMes && x.ProjectID == ProjectID);

                if(oGlobalClosings_Info != null && oGlobalClosings_Info.IsClosed)
                {
                    // DefaultDraw paints the cell first, so the 16x16 icon placed 1 pixel inside
                    // the top-left corner ends up on top of the text and background.
                    e.DefaultDraw();
                    Rectangle CrappedBounds = new Rectangle(e.ThreadSafeArgs.Bounds.Left + 1, e.ThreadSafeArgs.Bounds.Top + 1, 16, 16);
                    e.ThreadSafeArgs.Graphics.DrawImage(Properties.Resources.lock_month, CrappedBounds);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("PorcentajeDescargasPivotGridControl_CustomDrawCell: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Starts a reconciliation limited to the focused cell's month and project, after the same
        /// guards as the other focused-cell actions.
        /// </summary>
        private void CustomProgressProcessBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (firstExecution) { return; }
                if (this.dtEmpresasPorcentaje.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Point point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                var selectedMonth = this.PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                var selectedProyect = this.PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                ExecuteCustomProgressProcess(Convert.ToString(selectedMonth), Convert.ToString(selectedProyect));
            }
            catch (Exception ex)
            {
                MessageBox.Show("CustomProgressProcessBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        #endregion
        #region Métodos
        /// <summary>
        /// Rebuilds the project lookup from the user's permissions while keeping the current
        /// selection. It runs on load and again after the HIDELOADING and SETDATASOURCE steps.
        /// </summary>
        private void LoadProjects()
        {
            try
            {
                object previousProject = ProjectsLookUpEdit.EditValue;
                DataTable projects = permission.GetTableProjects(gUsuario.Iniciales, "");
                if (ProjectId > 0)
                {
                    // CopyToDataTable throws when the filter matches no rows, so a ProjectId the
                    // user has no permission for ends in the wrapped exception below.
                    projects = projects.Select(string.Format("PROJECTID = {0}", ProjectId)).CopyToDataTable();
                }
                else
                {
                    // Project id 0 stands for all companies, and ExecuteSearch passes it through
                    // unchanged as projectId.
                    DataRow dr = projects.NewRow();
                    dr["PROJECTNAME"] = "Todas Las Empresas";
                    dr["PROJECTID"] = 0;
                    dr["ConnectionString"] = "Todas Las Empresas";
                    projects.Rows.InsertAt(dr, 0);
                }
                ProjectsLookUpEdit.Properties.DataSource = projects;
                ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                // Selects the first row, then puts back the value captured before the reload, so a
                // refresh does not reset the user's choice.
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
        /// Uses the first row that matches the month caption and project name. If none matches, no
        /// request is made and nothing is shown.
        /// </summary>
        private void VerFaltantes(string selectedMonth, string selectedProject)
        {
            try
            {
                DataRow[] drs = this.dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(selectedMonth) + "' AND PROYECTO = '" + EscapeFilterValue(selectedProject) + "'");
                bool totalesCompletos = false;
                int anio = 0;
                int numeroMes = 0;
                int projectID = 0;

                if (drs != null && drs.Length > 0)
                {
                    totalesCompletos = Convert.ToBoolean(drs[0]["METADATOSCOMPLETOS"]);
                    anio = Convert.ToInt32(drs[0]["ANIO"]);
                    numeroMes = Convert.ToInt32(drs[0]["NUMEROMES"]);
                    projectID = Convert.ToInt32(drs[0]["PROJECTID"]);

                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    CuadreBAL.StartFacturasFaltantes(anio, numeroMes, selectedMonth, projectID, totalesCompletos);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("VerFaltantes: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Opens the detail form covering the whole of the focused cell's month. The exception is
        /// rethrown with the inner exception kept, and the calling handler shows the message.
        /// </summary>
        private void ShowAdvance()
        {
            try
            {
                if (firstExecution) { return; }
                if (this.dtEmpresasPorcentaje.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontraron registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Point point = PorcentajeDescargasPivotGridControl.Cells.FocusedCell;
                var colValue = this.PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, point.X);
                // Month captions take the form "05. Mayo", so splitting on ". " gives "05", which
                // becomes month 5 below.
                string[] monthArray = colValue.ToString().Split(new string[] { ". " }, StringSplitOptions.RemoveEmptyEntries);

                var actualDate = DateTime.Now;
                var actualMonth = actualDate.Month;
                var actualYear = actualDate.Year;

                int month = Convert.ToInt32(monthArray[0]);
                // The year comes from the spin editor rather than the data row, so it assumes the
                // grid still shows that year's search.
                int year = Convert.ToInt32(AnioSpinEdit.Value);

                // Months after the current one in the current year are rejected before any date is
                // built.
                if (year == actualYear && month > actualMonth)
                {
                    MessageBox.Show("El año y mes a consultar es superior al año y mes actual", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DateTime initialDate = new DateTime(year, month, 1, 0, 0, 0); //primer día del mes
                // DaysInMonth sets the real last day: February 2024 gives 29 and ends at 23:59:59,
                // April gives 30.
                DateTime finalDate = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);

                var selectedProject = this.PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, point.Y);
                var projectsPermissions = permission.GetByUserInitials(gUsuario.Iniciales, "");
                // The project id is found by matching the name shown in the grid against the
                // user's permitted projects. If no name matches, Find returns null and reading Id
                // throws.
                var idProject = projectsPermissions.Projects.Find(x => x.Name == selectedProject.ToString()).Id;

                // The detail form is modal and is disposed when the dialog closes.
                using (SATProcessWinForm.Forms.SATWSProcess.xANC520010 x = new SATProcessWinForm.Forms.SATWSProcess.xANC520010())
                {
                    x.CanShowDataOnStart = true;
                    x.FechaInicial = initialDate;
                    x.FechaFinal = finalDate;
                    x.IdProjectOrigin = idProject;
                    x.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ShowAdvance: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads year, month and project id from the matching row and stores them on CuadreBAL
        /// before starting. Without a match all three stay 0.
        /// </summary>
        private void ExecuteCustomProgressProcess(string selectedMonth, string selectedProject)
        {
            try
            {
                DataRow[] drs = this.dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(selectedMonth) + "' AND PROYECTO = '" + EscapeFilterValue(selectedProject) + "'");
                int anio = 0;
                int numeroMes = 0;
                int projectID = 0;

                if (drs.Length > 0)
                {
                    anio = Convert.ToInt32(drs[0]["ANIO"]);
                    numeroMes = Convert.ToInt32(drs[0]["NUMEROMES"]);
                    projectID = Convert.ToInt32(drs[0]["PROJECTID"]);
                }

                if (MessageBox.Show("¿Desea iniciar el proceso de coinciliación del proyecto " + selectedProject + " en el mes y año seleccionado?", "Conciliar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CuadreBAL.SetIsAuto(false);
                    CuadreBAL.SetWithForm(true);
                    CuadreBAL.SetWithServer0(false);
                    CuadreBAL.Year = anio;
                    CuadreBAL.Month = numeroMes;
                    CuadreBAL.ProjectID = projectID;
                    CuadreBAL.StartReconcileMetaVsCFDI(new Action(
                        () => ExecuteSearch()));
                }
                else
                {
                    MessageBox.Show("Conciliación cancelada", "Coinciliar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("ExecuteCustomProgressProcess: " + ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables every action and filter together; only the CONTROLS callback step
        /// calls it.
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
        /// Has no try block, so its callers' handlers report any failure. A null EditValue on the
        /// lookup throws here.
        /// </summary>
        private void ExecuteSearch()
        {
            int anio = Convert.ToInt32(AnioSpinEdit.Value);
            // Project id 0 is the "Todas Las Empresas" row added in LoadProjects.
            int projectId = Convert.ToInt32(ProjectsLookUpEdit.EditValue.ToString());

            CuadreBAL.SetIsAuto(false);
            CuadreBAL.SetWithForm(true);
            CuadreBAL.SetWithServer0(false);
            CuadreBAL.StartSearchYear(anio, projectId);

            // Closed months are fetched right after StartSearchYear returns; CustomDrawCell uses
            // them on the next repaint.
            this.ClosedMonths = this.ClosingsBAL.GetClosedMonthsByYear(anio);
        }

        /// <summary>
        /// Chooses the permission source, checks the connection and sets CentralConnectionString.
        /// If the check returns a message, the form is closed.
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                // Central installs read permissions locally, while the others use the remote
                // central source.
                this.IsCentral = Funciones.IsCentral("", 0);
                if(this.IsCentral)
                    permission = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
                else
                    permission = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.RemoteCentral);
                string message = string.Empty;
                string warning = string.Empty;
                var permissions = permission.GetByUserInitials(gUsuario.Iniciales, "");
                var projConfig = permissions.ProjectConfig;
                if (this.IsCentral)
                {
                    // A central install always checks the system connection with all three flags
                    // true; the others use their project configuration.
                    message = Funciones.VerifyConnection(true, true, true, CONFIG.SystemConnectionString);
                }
                else
                {
                    message = Funciones.VerifyConnection(projConfig.IsCentral, projConfig.Monitored, projConfig.HasSatProcess, projConfig.CentralConnectionString);
                }
                if (!string.IsNullOrWhiteSpace(message))
                {
                    MessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Close();
                    return;
                }

                this.CentralConnectionString = this.IsCentral ? CONFIG.SystemConnectionString : permissions.ProjectConfig.CentralConnectionString;

                // A version warning is only looked for on non-central installs whose permission
                // object is the ABCP type, and it is informational only.
                if (this.IsCentral)
                    warning = string.Empty;
                else
                    warning = permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(permissions) : string.Empty;

                if (!string.IsNullOrWhiteSpace(warning))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(warning, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the placeholder table for the grid before any data exists: twelve rows for the
        /// current year, zero percentages and one "PROYECTO" row.
        /// </summary>
        private DataTable EmptyTable()
        {
            try
            {
                DataTable oTablaCalculos = new DataTable();
                oTablaCalculos.Columns.Add("ANIO", typeof(int));
                oTablaCalculos.Columns.Add("NUMEROMES", typeof(float));
                oTablaCalculos.Columns.Add("MES", typeof(string));
                oTablaCalculos.Columns.Add("PORCENTAJE", typeof(float));
                oTablaCalculos.Columns.Add("PORCENTAJEMETADATOS", typeof(float));
                oTablaCalculos.Columns.Add("PROYECTO", typeof(string));

                string SelectedProyect = "PROYECTO";
                float val = 0;
                int NumeroMes = 0;
                int anio = DateTime.Now.Year;
                // The captions use the "NN. Name" shape that ShowAdvance splits to recover the
                // month number.
                string[] mesesDelAño = new string[]{ "01. Enero", "02. Febrero", "03. Marzo", "04. Abril", "05. Mayo", "06. Junio", "07. Julio", "08. Agosto", "09. Septiembre", "10. Octubre", "11. Noviembre", "12. Diciembre" };
                foreach (var itemMes in mesesDelAño)
                {
                    NumeroMes += 1;
                    oTablaCalculos.Rows.Add(new object[] { anio, NumeroMes, itemMes, val, val, SelectedProyect });
                }
                return oTablaCalculos;
            }
            catch (Exception ex)
            {
                throw new Exception("EmptyTable: " + ex.Message);
            }
        }
        
        /// <summary>
        /// Chooses the background colour. A closed month is YellowGreen, or white if it is the
        /// current month. An open month is Salmon, or white if it is later than the current month
        /// in the current year.
        /// </summary>
        private Color GetColorByActualStatus(string Mes, string Proyecto)
        {
            try
            {
                int MesActual = DateTime.Now.Month;
                int AnioActual = DateTime.Now.Year;

                bool Cerrado = false;
                // With no matching row these defaults apply: Anio 1 never equals the current year
                // and Cerrado stays false, so the cell becomes Salmon.
                int NumeroMes = 1;
                int Anio = 1;

                if (this.dtEmpresasPorcentaje.Rows.Count > 0)
                {
                    DataRow[] drs = this.dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(Mes) + "' AND PROYECTO = '" + EscapeFilterValue(Proyecto) + "'");
                    if (drs.Length > 0)
                    {
                        Cerrado = Convert.ToBoolean(drs[0]["CERRADO"]);
                        NumeroMes = Convert.ToInt32(drs[0]["NUMEROMES"]);
                        Anio = Convert.ToInt32(drs[0]["ANIO"]);
                    }
                }

                if (Cerrado)
                {
                    return (Anio == AnioActual && NumeroMes == MesActual) ? Color.White : Color.YellowGreen;
                }
                else
                {
                    return (Anio == AnioActual && NumeroMes > MesActual) ? Color.White : Color.Salmon;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("GetColorByActualStatus: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// DataTable.Select string literals use doubled single quotes, so "A'B" becomes "A''B". A
        /// null value becomes an empty string, which matches no row.
        /// </summary>
        private string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// The flags here match the three setters called before each Start call: not automatic, not
        /// on server 0, with a form.
        /// </summary>
        private CLS_NasaProcess_Info GetProcess()
        {
            var auxGUID = Guid.NewGuid();
            CLS_NasaProcess_Info nasaProcess = new CLS_NasaProcess_Info()
            {
                Id = 1,
                PROCESSID = auxGUID.ToString(),
                MODULE = "SATProcess",
                NAME = "Cuadre de Metadatos vs CFDI",
                DESCRIPTION = "Cuadre de Metadatos vs CFDI",
                ISAUTO = false,
                SERVER0 = false,
                FORM = true,
                SERVER0IP = "localhost",
                SERVER0PORT = 3578
            };
            return nasaProcess;
        }

        /// <summary>
        /// Dispatches on StepCustom from CuadreBAL; any step not listed is ignored.
        /// </summary>
        private void EventCallBackGral(object sender, CLS_BackgroundResponseInfo e)
        {
            try
            {
                switch (e.StepCustom)
                {
                    case "SHOWLOADING":
                        // Event handling is switched off while the splash is up and back on at
                        // HIDELOADING.
                        this.bEnableEvents = false;
                        LoadingSplash.Show(e.MssgGral, e.MssgDet);
                        break;
                    case "FINISHED":
                        LoadingSplash.SetProgressValue(100);
                        LoadingSplash.Refresh();
                        // Holds the full progress bar on screen for one second before the next
                        // step.
                        System.Threading.Thread.Sleep(1000);
                        break;
                    case "HIDELOADING":
                        this.bEnableEvents = true;
                        LoadingSplash.Hide();
                        LoadProjects();
                        break;
                    case "SHOWMSSG":
                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case "SHOWERROR":
                        barButtonItemConciliar.Enabled = true;
                        MessageBox.Show(e.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case "SETDATASOURCE":
                        LoadProjects();
                        // The table is replaced before it is bound, so the handlers fired by
                        // rebinding read the new rows. firstExecution is cleared only after
                        // binding.
                        this.dtEmpresasPorcentaje = e.TableValue;
                        this.PorcentajeDescargasPivotGridControl.DataSource = this.dtEmpresasPorcentaje;
                        this.PorcentajeDescargasPivotGridControl.BestFit();
                        this.firstExecution = false;
                        LastUpdateLabelControl.Text = "Último cálculo: " + e.StrValue;
                        break;
                    case "SETFORM":
                        // Opens a modal form fed with the step's table, flag and message.
                        xANP200010 x = new xANP200010();
                        x.dtComprobantes = e.TableValue;
                        x.Complete = e.BoolValue;
                        x.Mensaje = e.MssgGral;
                        x.ShowDialog();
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
        /// Builds a per-cell tooltip listing the reconciliation flags for value cells whose month
        /// has already started.
        /// </summary>
        private void OnToolTipControllerGetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                if (firstExecution) { return; }
                if (e.SelectedControl != PorcentajeDescargasPivotGridControl) { return; }
                if (this.dtEmpresasPorcentaje.Rows.Count == 0) { return; }
                PivotGridHitInfo HI = PorcentajeDescargasPivotGridControl.CalcHitInfo(e.ControlMousePosition);
                if (HI.HitTest != PivotGridHitTest.Value) { return; }

                // find tooltip text for current point
                StringBuilder sb = new StringBuilder();
                string SelectedMonth = PorcentajeDescargasPivotGridControl.GetFieldValue(MesPivotGridField, HI.CellInfo.ColumnIndex)?.ToString();
                string SelectedProject = PorcentajeDescargasPivotGridControl.GetFieldValue(ProjectPivotGridField, HI.CellInfo.RowIndex)?.ToString();
                bool CuadraCantidad = false;
                bool CuadraTotal = false;
                bool CuadranVigentes = false;
                bool CuadranCancelados = false;
                bool Cerrado = false;
                int anio = 0;
                int month = 0;

                DataRow[] drs = this.dtEmpresasPorcentaje.Select("MES = '" + EscapeFilterValue(SelectedMonth) + "' AND PROYECTO = '" + EscapeFilterValue(SelectedProject) + "'");
                // The check below it is then always true; a cell with no matching row gets no
                // tooltip.
                if (drs.Length == 0) { return; }

                if (drs.Length > 0)
                {
                    CuadraCantidad = Convert.ToBoolean(drs[0]["CUADRACANTIDAD"]);
                    CuadraTotal = Convert.ToBoolean(drs[0]["CUADRATOTAL"]);
                    CuadranVigentes = Convert.ToBoolean(drs[0]["CUADRAVIGENTES"]);
                    CuadranCancelados = Convert.ToBoolean(drs[0]["CUADRACANCELADOS"]);
                    Cerrado = Convert.ToBoolean(drs[0]["CERRADO"]);
                    anio = Convert.ToInt32(drs[0]["ANIO"]);
                    month = Convert.ToInt32(drs[0]["NUMEROMES"]);
                }

                // Example: a row for a month that begins after today gets no tooltip, while the
                // current month, which began on its 1st, does.
                if (new DateTime(anio, month, 1, 0, 0, 0) <= DateTime.Now.Date)
                {
                    sb.AppendLine(string.Format("Cuadra Cantidad: {0}", CuadraCantidad ? "Si" : "No"));
                    sb.AppendLine(string.Format("Cuadra Monto: {0}", CuadraTotal ? "Si" : "No"));
                    sb.AppendLine(string.Format("Cuadran Vigentes: {0}", CuadranVigentes ? "Si" : "No"));
                    sb.AppendLine(string.Format("Cuadran Cancelados: {0}", CuadranCancelados ? "Si" : "No"));
                    sb.AppendLine(string.Format("Mes Cuadrado: {0}", Cerrado ? "Si" : "No"));

                    string toolTip = sb.ToString();

                    // set tooltip info
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(string.Format("{0}_{1}", HI.CellInfo.ColumnIndex, HI.CellInfo.RowIndex), toolTip, "Información", DevExpress.Utils.ToolTipIconType.Hand);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("OnToolTipControllerGetActiveObjectInfo: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }
}
