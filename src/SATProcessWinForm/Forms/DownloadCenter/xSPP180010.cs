/*
 * Lets the user pick companies (projects) the current user has permission for and request
 * historical metadata downloads for each one over an editable date range. When the form is shown,
 * LoadData runs on a background thread. It builds one table of date ranges from every project's
 * database and checks each project's required modules and licences. Results come back as
 * CLS_BackgroundCallBack events, which CallBack_GralCallBack turns into splash, grid and message
 * updates. Selecting a grid row runs the check again and unselects rows that fail. The download
 * button validates the dates; SaveDocument then creates one scheduling document per selected
 * company and sends one request per month of its range.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Miscellaneous;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GLOBAL = NASA.PROCNASA.GLOBAL;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    /// <summary>
    /// Work runs on background threads through CallBack. It reports progress only by firing step
    /// codes ("SHOW_LOADING", "LOAD_PROJECTS", "UPDATE_INFORMATION", ...), which
    /// CallBack_GralCallBack handles.
    /// </summary>
    public class xSPP180010 : eBookGeneralRibbonForm
    {
        #region Variables
        /// <summary>
        /// Created in Load, so every background method below needs Load to have run first; Shown
        /// relies on this ordering.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        private CTRL_LoadingSplash LoadingSplash;
        private ProjectPermission ProjectPermission;
        /// <summary>
        /// Source of the module list required for document key "CD_METADATOS", read by
        /// VerifyProject.
        /// </summary>
        private IRequiredModules RequiredModules;
        /// <summary>
        /// Set by LoadData from the user's permissions. Selection handling and SaveDocument look
        /// projects up here by the grid's ProjectId, so it stays null until loading succeeds.
        /// </summary>
        private List<Project> Projects;
        /// <summary>
        /// Grid row handles, stored as strings, for rows already verified and selected. The Refresh
        /// branch of SelectionChanged skips these rows instead of checking them again.
        /// </summary>
        private List<string> selectedRows;
        /// <summary>
        /// Saves scheduling documents, splits date ranges into months and sends the historical
        /// requests for each month.
        /// </summary>
        private CLS_StandardSchedulingDocument StandardSchedulingDocument;
        /// <summary>
        /// Stores the date range and download method linked to each saved scheduling document.
        /// </summary>
        private IDownloadCenterTemplateFields TemplateFieldsBall;
        #endregion
        #region Controles
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem DownloadBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl HistoricsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView HistoricsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        #endregion
        /// <summary>
        /// Only builds the controls; business objects and the callback are created later in the
        /// Load handler.
        /// </summary>
        public xSPP180010()
        {
            InitializeComponent();
        }
        #region Eventos
        /// <summary>
        /// Wires CallBack to CallBack_GralCallBack before any background work can fire events, and
        /// creates the business-layer objects and the loading splash used by later steps.
        /// </summary>
        private void xSPP180010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;
                StandardSchedulingDocument = new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(""), new CLS_SchedulingCompanies_BAL(""), "");
                TemplateFieldsBall = new CLS_DownloadCenterTemplateFields_BAL("");
                RequiredModules = new CLS_RequiredModules_BAL("");
                LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Text, HorzAlignment.Center);
            }
            catch (Exception d)
            {
                MessageBox.Show("xSPP120010_Load: " + d.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Starts loading after the form is visible, so the splash raised by LoadData has a shown
        /// form to appear over.
        /// </summary>
        private void xSPP180010_Shown(object sender, EventArgs e)
        {
            try
            {
                CallBack.RunMethod(new Thread(() =>
                {
                    LoadData();
                }));
            }
            catch (Exception d)
            {
                MessageBox.Show("xSPP180010_Shown: " + d.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Requires at least one selected row and valid dates before any request is created; both
        /// checks read only the selected rows.
        /// </summary>
        private void DownloadBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (HistoricsGridView.SelectedRowsCount <= 0)
                {
                    MessageBox.Show("Debe seleccionar por lo menos una empresa", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // ExistSomeDateInvalid rejects a start after the end, a start year more than five
                // years back, and an end date in the current month.
                if (ExistSomeDateInvalid())
                {
                    MessageBox.Show("Debe seleccionar fechas válidas:\nLa fecha inicial deber ser menor a la fecha final\nHasta 5 años atrás\nEl mes actual no se puede seleccionar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Moves focus to the ribbon so the grid loses focus, which closes any open cell
                // editor and posts its value before SaveDocument reads the row's dates and
                // checkbox.
                RibbonControl.Focus();
                CallBack.RunMethod(new Thread(() =>
                {
                    SaveDocument();
                }));
            }
            catch (Exception d)
            {
                MessageBox.Show("Save: " + d.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Paints the Information cell salmon whenever it holds text; LoadData and the selection
        /// checks fill that text with the reason a project cannot be downloaded.
        /// </summary>
        private void HistoricsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (e.RowHandle >= 0 && e.Column.FieldName.Equals("Information", StringComparison.CurrentCultureIgnoreCase) &&
                    !string.IsNullOrWhiteSpace(view.GetRowCellDisplayText(e.RowHandle, view.Columns["Information"]).ToString())) {
                    e.Appearance.BackColor = Color.Salmon;
                    e.Appearance.BackColor2 = Color.Salmon;
                }
            }
            catch
            {
                //Nothing to do
            }
        }
        /// <summary>
        /// Keeps selection limited to projects that pass VerifyProjectAndResources. Controls are
        /// disabled for the whole handler and re-enabled in finally, including after the early
        /// returns.
        /// </summary>
        private async void HistoricsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                DataTable dt = null;
                EnabledCtrs(false);
                switch (e.Action)
                {
                    // A single row was selected; its ProjectId is read from the cell's display
                    // text, so a missing or non-numeric value throws and is reported by the outer
                    // catch.
                    case CollectionChangeAction.Add:
                        int projectId = Convert.ToInt32(HistoricsGridView.GetRowCellDisplayText(e.ControllerRow, "ProjectId"));
                        if (projectId <= 0)
                        {
                            MessageBox.Show("Error al intentar verificar los recursos del proyecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            HistoricsGridView.UnselectRow(e.ControllerRow);
                            return;
                        }
                        Project project = Projects.Find(x => x.Id == projectId);
                        if (project == null)
                        {
                            MessageBox.Show("Error al intentar verificar los recursos del proyecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            HistoricsGridView.UnselectRow(e.ControllerRow);
                            return;
                        }
                        dt = HistoricsGridControl.DataSource as DataTable;
                        // The check does database and licence work, so it runs through Task.Run
                        // while this handler awaits; rows that fail are unselected again.
                        if (await Task.Run(() => { return VerifyProjectAndResources(dt, project); }))
                            HistoricsGridView.SelectRow(e.ControllerRow);
                        else
                            HistoricsGridView.UnselectRow(e.ControllerRow);

                        // On the first selection the list is rebuilt from the whole current
                        // selection. Later selections only add handles that are not yet in the
                        // list, so no handle appears twice.
                        if (selectedRows == null || !selectedRows.Any())
                        {
                            selectedRows = new List<string>();
                            HistoricsGridView.GetSelectedRows().ToList().ForEach(x => { selectedRows.Add(x.ToString()); });
                        }
                        else
                            foreach (int iSelection in HistoricsGridView.GetSelectedRows().ToList())
                            {
                                if (string.IsNullOrWhiteSpace(selectedRows.Find(x => x == iSelection.ToString())))
                                    selectedRows.Add(iSelection.ToString());
                            }
                        break;
                    // Only the deselected handle is dropped; other entries stay, so they are not
                    // checked again on a later Refresh.
                    case CollectionChangeAction.Remove:
                        if (selectedRows != null && selectedRows.Any())
                            selectedRows.Remove(e.ControllerRow.ToString());
                        break;
                    // A bulk change. With nothing selected the list is emptied; otherwise every
                    // row not yet recorded in selectedRows is verified again.
                    case CollectionChangeAction.Refresh:
                        if (HistoricsGridView.SelectedRowsCount == 0)
                        {
                            if (selectedRows != null)
                                selectedRows.Clear();
                            break;
                        }

                        // BeginSelection and EndSelection bracket the per-row SelectRow and
                        // UnselectRow calls made while iterating.
                        HistoricsGridView.BeginSelection();

                        dt = HistoricsGridControl.DataSource as DataTable;
                        foreach (DataRow dr in dt.Rows)
                        {
                            try
                            {
                                // Rows whose ProjectId or project lookup fails are skipped
                                // silently by the inner catch, leaving their selection as it was.
                                projectId = Convert.ToInt32(dr["ProjectId"]);

                                project = Projects.Find(x => x.Id == projectId);
                                int rowHandle = HistoricsGridView.LocateByValue("ProjectId", projectId);
                                if (selectedRows != null && !string.IsNullOrWhiteSpace(selectedRows.Find(x => x == rowHandle.ToString())))
                                    continue;

                                if (await Task.Run(() => { return VerifyProjectAndResources(dt, project); }))
                                    HistoricsGridView.SelectRow(rowHandle);
                                else
                                    HistoricsGridView.UnselectRow(rowHandle);
                            }
                            catch 
                            {
                                //Nothing to do
                            }
                        }

                        // The list is seeded here only when it was empty; when it already had
                        // entries, the rows verified in this pass are not added.
                        if (selectedRows == null || !selectedRows.Any())
                        {
                            selectedRows = new List<string>();
                            HistoricsGridView.GetSelectedRows().ToList().ForEach(x => { selectedRows.Add(x.ToString()); });
                        }

                        HistoricsGridView.EndSelection();
                        break;
                    default:
                        break;
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("HistoricsGridView_SelectionChanged: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                EnabledCtrs(true);
            }
        }
        /// <summary>
        /// Handles every step code fired by the background methods; any code not listed here is
        /// ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    LoadingSplash.SetCaption(e.Response.MssgGral);
                    LoadingSplash.SetDescription(e.Response.MssgDet);
                    LoadingSplash.Show();
                    break;
                case "HIDE_LOADING":
                    LoadingSplash.Hide();
                    break;
                case "ENABLEDCTRS":
                    EnabledCtrs(e.Response.BoolValue);
                    break;
                case "SHOW_SAVE":
                    MessageBox.Show("Solicitud de descarga iniciada", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                // Binds the merged table, then selects each row whose Information is blank, so
                // projects that failed verification during loading start unselected.
                case "LOAD_PROJECTS":
                    try
                    {
                        DataTable dataTable = (DataTable)e.Response.Obj;
                        HistoricsGridControl.DataSource = dataTable;
                        foreach (DataRow dr in dataTable.Rows)
                        {
                            int iProjectId = Convert.ToInt32(dr["ProjectId"]);
                            int iRowHandle = HistoricsGridView.LocateByValue("ProjectId", iProjectId);
                            // LocateByValue returns a negative handle when no row has that
                            // ProjectId, so such rows are skipped.
                            if (iRowHandle >= 0)
                            {
                                if (string.IsNullOrWhiteSpace(dr["Information"].ToString()))
                                    HistoricsGridView.SelectRow(iRowHandle);
                                else
                                    HistoricsGridView.UnselectRow(iRowHandle);
                            }
                        }

                        // Replaces selectedRows with the handles selected here, which marks them
                        // as already verified for the Refresh branch.
                        if (HistoricsGridView.SelectedRowsCount > 0)
                        {
                            selectedRows = new List<string>();
                            HistoricsGridView.GetSelectedRows().ToList().ForEach(x => { selectedRows.Add(x.ToString()); });
                        }
                    }
                    catch 
                    {
                        //Nothing to do
                    }
                    break;
                // Writes the verification message into the Information column of the row with this
                // ProjectId. An empty message clears it, and a table without that column is
                // ignored by the catch.
                case "UPDATE_INFORMATION":
                    try
                    {
                        DataTable dataTable = e.Response.TableValue;
                        string strInformation = e.Response.StrValue;
                        int iProjectId = e.Response.IntValue;

                        // The filter is built from an int, for example "ProjectId = 12", and only
                        // the first match is updated.
                        DataRow[] drProject = dataTable.Select(string.Format("ProjectId = {0}", iProjectId));
                        if (drProject.Length > 0)
                            drProject[0]["Information"] = strInformation;
                    }
                    catch 
                    {
                        //Nothing to do
                    }
                    break;
                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Runs on a background thread. For each selected row it saves a scheduling document with
        /// one company, then its date range, then one historical request per month. Any exception
        /// stops the remaining rows; documents already saved for earlier rows stay saved.
        /// </summary>
        private void SaveDocument()
        {
            // Set only after every row finishes, so "SHOW_SAVE" is fired only when no exception
            // occurred.
            bool isSaved = false;
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Creando las solicitudes de descarga..." });

                foreach (int iSelection in HistoricsGridView.GetSelectedRows().ToList())
                {
                    DataRow drCompany = HistoricsGridView.GetDataRow(iSelection);
                    int projectId = Convert.ToInt32(drCompany["ProjectId"]);
                    // Projects is filled by LoadData; if no project matches, projectInfo.Name
                    // throws and the whole run ends through the outer catch.
                    Project projectInfo = Projects.Find(x => x.Id == projectId);
                    bool downloadMissingInvoices = Convert.ToBoolean(drCompany["DownloadMissingInvoices"]);

                    CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Creando las solicitudes de descarga de la empresa " + projectInfo.Name + "..." });

                    // Every request is saved as a manual, immediate, pending historic run of
                    // document key "CD_METADATOS", the same key VerifyProject checks modules for.
                    CLS_SchedulingDocument_Info documentInfo = new CLS_SchedulingDocument_Info 
                    { 
                        ProcessAs = eProcessAs.Historic, ExecutionDate = DateTime.Now, Automatic = false, Manual = true, ExecutionType = eExecutionType.Immediate,
                        DocumentKey = "CD_METADATOS", Status = eStatus.Pendiente, Result = string.Empty
                    };

                    documentInfo.Companies = new List<CLS_SchedulingCompanies_Info>();
                    CLS_SchedulingCompanies_Info companiesInfo = new CLS_SchedulingCompanies_Info
                    {
                        CompanyId = projectInfo.Id, Company = projectInfo.Name, Status = eStatus.Pendiente, StartDate = DateTime.Now, Information = string.Empty, Result = string.Empty
                    };

                    CLS_CompaniaBAL compañia = new CLS_CompaniaBAL { ConnectionString = projectInfo.EbookConnectionString };
                    CLS_CompaniaInfo compañiaInfo = compañia.GetCompaniaInfo();
                    // The RFC is copied only when the company's own database returns a non-blank
                    // value; otherwise the company is saved without one.
                    if(compañiaInfo != null && !string.IsNullOrWhiteSpace(compañiaInfo.Rfc))
                        companiesInfo.Rfc = compañiaInfo.Rfc;

                    documentInfo.Companies.Add(companiesInfo);
                    documentInfo.Id = StandardSchedulingDocument.SaveSchedulingDocument(documentInfo);

                    // The template fields and month requests are only created when saving returned
                    // a positive Id; otherwise this company is skipped without an error.
                    if (documentInfo.Id > 0)
                    {
                        CLS_DownloadCenterTemplateFields_Info templateFieldsInfo = new CLS_DownloadCenterTemplateFields_Info 
                        { 
                            IdDocumentoProgramado = documentInfo.Id, FechaInicial = Convert.ToDateTime(drCompany["StartDate"]), FechaFinal = Convert.ToDateTime(drCompany["EndDate"]), 
                            MetodoDescarga = eDownloadBy.RangoFechas 
                        };
                        TemplateFieldsBall.Save(templateFieldsInfo);

                        // The grid's start and end dates are split into month ranges, and
                        // SendHistoricalRequests is called once for each range.
                        List<DateRange> lstDateRange = StandardSchedulingDocument.GenerateDateRangeByMonth(templateFieldsInfo.FechaInicial, templateFieldsInfo.FechaFinal);
                        foreach (DateRange drMonth in lstDateRange)
                        {
                            try
                            {
                                DateTime StartDate = drMonth.StartDate;
                                DateTime EndDate = drMonth.EndDate;

                                StandardSchedulingDocument.SendHistoricalRequests(projectInfo, documentInfo, StartDate, EndDate, downloadMissingInvoices);
                            }
                            catch
                            {
                                // Rethrows, so a failed month ends the loop for this company and
                                // for all remaining companies.
                                throw;
                            }
                        }
                    }
                }
                isSaved = true;
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                // Always hides the splash and re-enables controls, even after an error.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });
                if (isSaved)
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_SAVE" });
            }
        }
        /// <summary>
        /// Runs on a background thread at startup. It loads the user's projects, merges each
        /// project's historical range rows into one table, verifies every project against that
        /// table, then fires "LOAD_PROJECTS" to bind it.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando Proyectos..." });

                ///Obtener la lista de proyectos configurados para el usuario.
                IPermissions iPermissions = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
                // Without user initials, or with no projects configured for the user, the same "no
                // projects" error is shown and the grid stays unbound.
                if (!string.IsNullOrWhiteSpace(GLOBAL.gUsuario.Iniciales))
                {
                    ProjectPermission = iPermissions.GetByUserInitials(GLOBAL.gUsuario.Iniciales, "");
                    if (ProjectPermission != null && ProjectPermission.Projects != null && ProjectPermission.Projects.Any())
                    {
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Calculando las fechas de inicio..." });

                        Projects = ProjectPermission.Projects;

                        DataTable dataTable = new DataTable();
                        foreach (Project project in Projects)
                        {
                            CLS_MetadatosSAT_BAL metadatosBAL = new CLS_MetadatosSAT_BAL(project.EbookConnectionString);
                            DataTable dt = metadatosBAL.GetHistoricalRangeByCompany(project);
                            // Projects that return no rows add nothing to the merged table, so
                            // they have no grid row.
                            if (dt != null && dt.Rows.Count > 0)
                                dataTable.Merge(dt);
                        }

                        // Verification runs before the table is bound, so the "UPDATE_INFORMATION"
                        // events fill the Information column while the table is not yet shown in
                        // the grid.
                        foreach (Project project in Projects)
                            VerifyProjectAndResources(dataTable, project);

                        CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "LOAD_PROJECTS", Obj = dataTable });
                    }
                    else
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "No se encontraron los proyectos configurados" });
                }
                else
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "No se encontraron los proyectos configurados" });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }
        /// <summary>
        /// Checks one project's modules and licences and reports the result into the project's row
        /// of dt. It returns true only when VerifyProject found no problem; any exception counts as
        /// a failure. Each call shows and then hides the splash.
        /// </summary>
        private bool VerifyProjectAndResources(DataTable dt, Project project) 
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando recursos de la empresa " + project.Name + "..." });

                string strMssgError = VerifyProject(project);
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "UPDATE_INFORMATION", TableValue = dt, StrValue = strMssgError, IntValue = project.Id });

                return string.IsNullOrWhiteSpace(strMssgError);
            }
            catch 
            {
                return false;
            }
            finally 
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }
        /// <summary>
        /// Builds the reason a project cannot download, or an empty string when it can. Having any
        /// one required module present with a valid licence is enough: the method returns early on
        /// the first such module. For example, with required modules A and B, where A is missing
        /// and B has expired, the result lists B's expiry, then "A, B" as the modules needed.
        /// </summary>
        private string VerifyProject(Project ProjectInfo)
        {
            try
            {
                StringBuilder sbMssgError = new StringBuilder();

                string strIModule = string.Empty;

                List<CLS_RequiredModules_Info> requiredModules = RequiredModules.GetEntityObjectByDocumentKey("CD_METADATOS");
                // An empty or missing module list is itself a failure message, not a pass.
                if (requiredModules != null && requiredModules.Count > 0)
                {
                    CLS_SatelliteBAL satelliteBAL = new CLS_SatelliteBAL();
                    List<CLS_SatelliteInfo> satellites = satelliteBAL.GetSatellites(ProjectInfo.EbookConnectionString);
                    foreach (CLS_RequiredModules_Info iModule in requiredModules)
                    {
                        // When the project has no satellites at all, every required module is just
                        // added to the needed list.
                        if (satellites == null || satellites.Count <= 0)
                        {
                            strIModule += string.IsNullOrWhiteSpace(strIModule) ? iModule.ModuleName : ", " + iModule.ModuleName;
                            continue;
                        }

                        // Satellites are matched to modules by program code, ignoring case.
                        CLS_SatelliteInfo satelliteInfo = satellites.Find(x => x.ProgramCode.Equals(iModule.ModuleName, StringComparison.OrdinalIgnoreCase));
                        if (satelliteInfo != null)
                        {
                            if (VerifyProductLicense(satelliteInfo))
                                return string.Empty;

                            sbMssgError.AppendLine("La licencia del módulo " + satelliteInfo.ProgramCode + " ha expirado." + Environment.NewLine);
                            strIModule += string.IsNullOrWhiteSpace(strIModule) ? iModule.ModuleName : ", " + iModule.ModuleName;
                        }
                        else
                            strIModule += string.IsNullOrWhiteSpace(strIModule) ? iModule.ModuleName : ", " + iModule.ModuleName;
                    }
                }
                else
                    sbMssgError.AppendLine("No se encontraron los recursos necesarios para la descarga.");

                if (!string.IsNullOrWhiteSpace(strIModule))
                    sbMssgError.AppendLine("Para poder realizar esta descarga se requiere alguno de los siguientes módulos vigentes: " + strIModule);

                return sbMssgError.ToString();
            }
            catch (Exception ex)
            {
                // Rethrows with only the message; VerifyProjectAndResources then turns any
                // exception into a failed check.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// A blank program code fails. Without a serial key, only the stored expiration date
        /// counts, and a licence that expires today already counts as expired. With a serial key,
        /// the licence service's answer decides. When the service returns nothing, the satellite's
        /// stored LicenseEnabled flag is used.
        /// </summary>
        public bool VerifyProductLicense(CLS_SatelliteInfo satellite_info)
        {
            if (string.IsNullOrWhiteSpace(satellite_info.ProgramCode))
                return false;

            if (string.IsNullOrWhiteSpace(satellite_info.SerialKey))
            {
                if (DateTime.Now.Date >= satellite_info.ExpirationDate)
                    return false;

                return true;
            }

            CLS_LicenseServiceProxy licenseService = new CLS_LicenseServiceProxy();
            licenseService.LicenseServiceActive();

            string strResponse = licenseService.VerifyLicenseExpiration(satellite_info.ProgramCode, satellite_info.SerialKey);
            bool bLicenseEnabled = satellite_info.LicenseEnabled;

            // Any non-blank response that contains "DESACTIVA" in any letter case disables the
            // licence; any other non-blank response enables it.
            if (!string.IsNullOrWhiteSpace(strResponse))
                bLicenseEnabled = !strResponse.ToUpper().Contains("DESACTIVA");

            return bLicenseEnabled;
        }
        /// <summary>
        /// Disables the download button and the whole grid together, so selections and downloads
        /// cannot start while background work runs.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            DownloadBarButtonItem.Enabled = value;
            HistoricsGridControl.Enabled = value;
        }
        /// <summary>
        /// Returns true at the first selected row with a bad range. For example, if the current
        /// year is Y, a start in year Y-6 fails, while any start in Y-5 passes whatever its month.
        /// An end date fails only when it falls in the current month of the current year.
        /// </summary>
        public bool ExistSomeDateInvalid()
        {
            foreach (int iSelection in HistoricsGridView.GetSelectedRows().ToList())
            {
                DataRow drCompany = HistoricsGridView.GetDataRow(iSelection);
                DateTime StartDate = Convert.ToDateTime(drCompany["StartDate"]);
                DateTime EndDate = Convert.ToDateTime(drCompany["EndDate"]);
                int iYear = StartDate.Year;
                if (StartDate > EndDate)
                    return true;
                if (iYear < DateTime.Now.AddYears(-5).Year)
                    return true;

                iYear = EndDate.Year;
                if (iYear == DateTime.Now.Year)
                {
                    int iMonth = EndDate.Month;
                    if (iMonth == DateTime.Now.Month)
                        return true;
                }
            }
            return false;
        }
        #endregion
        #region Diseñador
        /// <summary>
        /// Releases designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The grid uses checkbox multi-select. Company and Information are
        /// read-only. The dates and the missing-invoices checkbox are editable. ProjectId is bound
        /// but not visible, and it is the key all lookups use. The handlers for Load, Shown, the
        /// download click, cell styling and selection changes are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP180010));
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            DownloadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            HistoricsGridControl = new DevExpress.XtraGrid.GridControl();
            HistoricsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)RibbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ClientPanel).BeginInit();
            ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GeneralSmallImageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RepositoryItemProgressBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HistoricsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HistoricsGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // RibbonControl
            // 
            RibbonControl.ApplicationButtonImageOptions.Image = (System.Drawing.Image)resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image");
            RibbonControl.ExpandCollapseItem.Id = 0;
            RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { DownloadBarButtonItem });
            RibbonControl.MaxItemId = 11;
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            RibbonControl.SearchEditItem.EditWidth = 150;
            RibbonControl.SearchEditItem.Id = -5000;
            RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            RibbonControl.Size = new System.Drawing.Size(704, 130);
            RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            ClientPanel.Controls.Add(layoutControl1);
            ClientPanel.Location = new System.Drawing.Point(0, 130);
            ClientPanel.Size = new System.Drawing.Size(704, 214);
            // 
            // GeneralSmallImageCollection
            // 
            GeneralSmallImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("GeneralSmallImageCollection.ImageStream");
            GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Inicio";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(DownloadBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Opciones";
            // 
            // DownloadBarButtonItem
            // 
            DownloadBarButtonItem.Caption = "Descargar";
            DownloadBarButtonItem.Id = 10;
            DownloadBarButtonItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("DownloadBarButtonItem.ImageOptions.SvgImage");
            DownloadBarButtonItem.Name = "DownloadBarButtonItem";
            DownloadBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(DownloadBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(HistoricsGridControl);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(704, 214);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // HistoricsGridControl
            // 
            HistoricsGridControl.Location = new System.Drawing.Point(12, 12);
            HistoricsGridControl.MainView = HistoricsGridView;
            HistoricsGridControl.MenuManager = RibbonControl;
            HistoricsGridControl.Name = "HistoricsGridControl";
            HistoricsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1 });
            HistoricsGridControl.Size = new System.Drawing.Size(680, 190);
            HistoricsGridControl.TabIndex = 5;
            HistoricsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { HistoricsGridView });
            // 
            // HistoricsGridView
            // 
            HistoricsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn6, gridColumn4, gridColumn5 });
            HistoricsGridView.GridControl = HistoricsGridControl;
            HistoricsGridView.Name = "HistoricsGridView";
            HistoricsGridView.OptionsSelection.MultiSelect = true;
            HistoricsGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            HistoricsGridView.OptionsView.ShowGroupPanel = false;
            HistoricsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(HistoricsGridView_RowCellStyle);
            HistoricsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(HistoricsGridView_SelectionChanged);
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Empresa";
            gridColumn1.FieldName = "Company";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 117;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Fecha inicial";
            gridColumn2.FieldName = "StartDate";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 117;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Fecha final";
            gridColumn3.FieldName = "EndDate";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 107;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Descargar CFDIs faltantes";
            gridColumn6.ColumnEdit = repositoryItemCheckEdit1;
            gridColumn6.FieldName = "DownloadMissingInvoices";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn6.Width = 137;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Información";
            gridColumn4.FieldName = "Information";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.AllowEdit = false;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 5;
            gridColumn4.Width = 109;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Id de proyecto";
            gridColumn5.FieldName = "ProjectId";
            gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(704, 214);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = HistoricsGridControl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(684, 194);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // xSPP180010
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(704, 377);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("xSPP180010.IconOptions.Icon");
            Name = "xSPP180010";
            Text = "Metadatos Históricos";
            Load += new System.EventHandler(xSPP180010_Load);
            Shown += new System.EventHandler(xSPP180010_Shown);
            ((System.ComponentModel.ISupportInitialize)RibbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ClientPanel).EndInit();
            ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)GeneralSmallImageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)RepositoryItemProgressBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HistoricsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)HistoricsGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
