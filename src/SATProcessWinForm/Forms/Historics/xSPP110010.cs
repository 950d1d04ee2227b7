/*
 * Lists the stored historical analyses of every project the current user may access, and lets the
 * user start a new historical run, reset stopped details, open incidents and export to Excel.
 * Loading runs on a background thread started through CallBack; GetDataSource reports progress,
 * data and errors as FireEvent messages tagged by StepCustom, and CallBack_GralCallBack turns each
 * tag into a UI change. Load must run before Shown or any ribbon click, since it creates CallBack,
 * the loading splash and the permissions object that the other methods use. Every action that
 * changes stored data ends with, or can be followed by, a reload of the grid.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.MINETRA.WinForms.Controls;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Configuration.Historics;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Configuration.Historics;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Enums.Historics;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.Historics
{
    public partial class xSPP110010 : eBookGeneralRibbonForm
    {
        #region Variables
        /// <summary>
        /// Created in Load and shared by every reload; its GralCallBack event is the only path by
        /// which GetDataSource reaches the grid, splash and ribbon buttons.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        private CTRL_LoadingSplash loadingSplash;
        /// <summary>
        /// Rebuilt from empty on each GetDataSource run, so a reload replaces the list rather than
        /// appending to it.
        /// </summary>
        private List<CLS_Analysis_Info> ListAnalysisInfo;
        /// <summary>
        /// Resolves projects and user permissions; each project carries the eBook connection string
        /// that the business-layer classes are built with.
        /// </summary>
        private IPermissions permissions;
        #endregion Variables

        #region Form members
        public xSPP110010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the callback handler before anything can fire it; if this throws, the later
        /// handlers run with null fields and report their own errors.
        /// </summary>
        private void xSPP110010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;
                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.PictureBox, HorzAlignment.Center);
                permissions = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP110010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads data on Shown rather than Load, so the form is visible when the splash appears.
        /// </summary>
        private void xSPP110010_Shown(object sender, EventArgs e)
        {
            try
            {
                CallBack.RunMethod(new System.Threading.Thread(() => { GetDataSource(); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP110010_Shown: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion Form members

        #region Ribbon members
        /// <summary>
        /// Acts only while bEnableEvents is true and always sets it back to true in finally.
        /// Incidents open only for an analysis whose AllProcessed is true.
        /// </summary>
        private void IncidentsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if(bEnableEvents)
                {
                    CLS_Analysis_Info oAnalysisInfo = AnalysisGridView.GetFocusedRow() as CLS_Analysis_Info;

                    if(oAnalysisInfo != null)
                    {
                        if(oAnalysisInfo.AllProcessed)
                        {
                            using(xSPP900010 oxSPP900010 = new xSPP900010())
                            {
                                oxSPP900010.ProjectID = oAnalysisInfo.ProjectID;
                                oxSPP900010.AnalysisID = oAnalysisInfo.ID;
                                oxSPP900010.CloseForm = true;
                                // The grid reloads when the dialog returns OK or when its Update
                                // flag was set, so changes made there appear even if the user
                                // closes it another way.
                                if(oxSPP900010.ShowDialog() == DialogResult.OK || oxSPP900010.Update)
                                {
                                    CallBack.RunMethod(new System.Threading.Thread(() =>
                                    {
                                        GetDataSource();
                                    }));
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se pueden visualizar las incidencias mientras el proceso no se haya completado totalmente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Seleccione una solicitud o análisis para visualizar las incidencias de este mismo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("IncidentsBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Starts the same background reload as Shown; ManualHistoricalExecutionBarButton also
        /// calls it through PerformClick.
        /// </summary>
        private void UpdateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if(bEnableEvents)
                {
                    CallBack.RunMethod(new System.Threading.Thread(() => { GetDataSource(); }));
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("UpdateBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// ExecuteHistoricProcess runs on the UI thread and rethrows its errors, so they surface in
        /// this catch.
        /// </summary>
        private void ManualHistoricalExecutionBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ExecuteHistoricProcess();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ManualHistoricalExecutionBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs in finally, so the grid reloads whether a run was created, refused or
                // failed.
                UpdateBarButtonItem.PerformClick();
            }
        }

        /// <summary>
        /// Both views are passed so the export can include the master rows and their Details rows.
        /// </summary>
        private void ExportToExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CLS_Excel.ExportAndOpenExcelFile(AnalysisGridControl, AnalysisGridView, AnalysisDetailGridView);
            }
            catch(Exception ex)
            {
                MessageBox.Show($"ExportToExcelBarButtonItem_ItemClick: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Ribbon members

        #region Events
        /// <summary>
        /// Receives the messages that GetDataSource fires; a StepCustom tag not listed here is
        /// ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    {
                        loadingSplash.SetCaption(e.Response.MssgGral);
                        loadingSplash.SetDescription(e.Response.MssgDet);
                        loadingSplash.Show();

                        break;
                    }
                case "HIDE_LOADING":
                    {
                        loadingSplash.Hide();

                        break;
                    }
                case "ENABLEDCTRS":
                    {
                        EnabledCtrs(e.Response.BoolValue);

                        break;
                    }
                case "LOAD_DATA":
                    {
                        // The list is bound as the master source; the nested view shows each
                        // item's rows through the Details relation set up in the designer.
                        AnalysisGridControl.DataSource = (List<CLS_Analysis_Info>)e.Response.Obj;
                        // Loads the enum values into the image combos so the AnalysisMode and Step
                        // columns show entries instead of raw values.
                        AnalysisModeRepositoryItemImageComboBox.AddEnum<AnalysisType>();
                        StepRepositoryItemImageComboBox.AddEnum<eHistoricStep>();

                        break;
                    }
                case "ERROR":
                    {
                        MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        break;
                    }
            }
        }

        /// <summary>
        /// Puts every detail of the focused analysis whose Step is Stopped back to Pending and
        /// clears its download, update and result state so the process can take it again. If the
        /// project cannot be found, or its Id is 0, nothing is changed and no message is shown.
        /// </summary>
        private void RetryAnalysisBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if(bEnableEvents)
                {
                    CLS_Analysis_Info oAnalysisInfo = AnalysisGridView.GetFocusedRow() as CLS_Analysis_Info;

                    if (oAnalysisInfo != null)
                    {
                        // FindAll returns an empty list rather than null when no detail is
                        // stopped, so Any() is a safe test here.
                        List<CLS_AnalysisDetail_Info> oDetails = oAnalysisInfo.Details.FindAll(x => x.Step == eHistoricStep.Stopped);
                        if (oDetails.Any())
                        {
                            SATProcessCore.EntityObjects.Permissions.Project oProject = permissions.GetProjectById(oAnalysisInfo.ProjectID, "");
                            if (oProject != null && oProject.Id != 0)
                            {
                                CLS_Analysis_BAL analysisBAL = new CLS_Analysis_BAL(oProject.EbookConnectionString);
                                CLS_HistoricalExecutionLog_BAL historicalExecutionLogBAL = new CLS_HistoricalExecutionLog_BAL();
                                CLS_AnalysisDetail_BAL analyisDetailBal = new CLS_AnalysisDetail_BAL(oProject.EbookConnectionString);

                                foreach (CLS_AnalysisDetail_Info detail in oDetails)
                                {
                                    detail.Step = eHistoricStep.Pending;
                                    detail.DownloadedMetadata = false;
                                    detail.Updated = false;
                                    detail.Downloaded = false;
                                    detail.Result = string.Empty;
                                    // Each detail is saved one at a time; an exception partway
                                    // leaves earlier details reset and later ones still Stopped.
                                    analyisDetailBal.Save(detail);
                                }

                                // An analysis with reset details is no longer finished, so Solved
                                // is cleared and saved only when it was true.
                                if (oAnalysisInfo.Solved)
                                {
                                    oAnalysisInfo.Solved = false;
                                    analysisBAL.Save(oAnalysisInfo);
                                }

                                // Reopening the execution log matters for ExecuteHistoricProcess:
                                // with Status and SendedEmail false, that method treats the last
                                // run as still going and refuses to create a new one.
                                CLS_HistoricalExecutionLog_Info execLogInfo = historicalExecutionLogBAL.GetEntityObject(oAnalysisInfo.ExecutionID);
                                if (execLogInfo != null && execLogInfo.Status)
                                {
                                    execLogInfo.Status = false;
                                    execLogInfo.SendedEmail = false;
                                    historicalExecutionLogBAL.Save(execLogInfo);
                                }

                                // For example, three stopped details give "Se reestablecieron 3
                                // detalles."; exactly one gives the singular text. The grid is not
                                // reloaded here.
                                MessageBox.Show(oDetails.Count == 1 ? "Se reestableció un detalle." : $"Se reestablecieron {oDetails.Count} detalles.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("El análisis seleccionado no tiene ningún detalle con estatus detenido.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Seleccione análisis a reintentar.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"RetryAnalysisBarButton_ItemClick: {ex.Message}", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }
        #endregion Events

        #region Functions
        /// <summary>
        /// Runs on the worker thread and touches no control directly; every UI change goes out as a
        /// FireEvent message. Buttons are disabled and the splash shown first, and the finally
        /// block always hides the splash and re-enables the buttons, even on error.
        /// </summary>
        private void GetDataSource()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando históricos..." });

                CLS_HistoricsConfiguration_Info oConfiguration = (new CLS_HistoricsConfiguration_BAL()).GetConfiguration();

                // When the configuration is missing, default, inactive or has no projects, no
                // LOAD_DATA is sent and the grid keeps whatever it showed before.
                if (oConfiguration != null && 
                    !oConfiguration.IsDefaultConfiguration &&
                    oConfiguration.Active && 
                    oConfiguration.HistoricProjects != null && 
                    oConfiguration.HistoricProjects.Any())
                {
                    // Only projects in the current user's permission set, matched by Id, are
                    // queried; a project marked for processing but not permitted is skipped
                    // silently.
                    ProjectPermission projectPermission = permissions.GetByUserInitials(gUsuario.Iniciales, "");
                    if (projectPermission != null && projectPermission.Projects.Count > 0)
                    {
                        ListAnalysisInfo = new List<CLS_Analysis_Info>();

                        // Projects are visited in Name order, and each one's analyses are read
                        // through that project's own connection string.
                        foreach (CLS_HistoricProject_Info iHistoricProject in oConfiguration.HistoricProjects.FindAll(x => x.Process).OrderBy(x => x.Name))
                        {
                            SATProcessCore.EntityObjects.Permissions.Project oPrj = projectPermission.Projects.Find(x => x.Id == iHistoricProject.ID);
                            if(oPrj != null && oPrj.Id != 0)
                            {
                                List<CLS_Analysis_Info> LisTemp = (new CLS_Analysis_BAL(oPrj.EbookConnectionString)).GetAnalysisWithoutIncidents();
                                if (LisTemp != null && LisTemp.Count > 0)
                                {
                                    ListAnalysisInfo.AddRange(LisTemp);
                                }
                            }
                        }
                        // Sent even when no project returned rows, so the grid is rebound to an
                        // empty list in that case.
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_DATA", Obj = ListAnalysisInfo });
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Switches all five ribbon buttons together; GetDataSource turns them off during a load so
        /// no action can start on half-loaded data.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            ManualHistoricalExecutionBarButton.Enabled = value;
            UpdateBarButtonItem.Enabled = value;
            IncidentsBarButtonItem.Enabled = value;
            ExportToExcelBarButtonItem.Enabled = value;
            RetryAnalysisBarButton.Enabled = value;
        }

        /// <summary>
        /// Creates a new historical run only when none exists or the last one is fully finished.
        /// Finished means the last log has Status and SendedEmail set and every analysis found for
        /// its ID is Solved; otherwise a warning is shown. Nothing happens when the configuration
        /// fails the same checks as GetDataSource.
        /// </summary>
        private void ExecuteHistoricProcess()
        {
            try
            {
                CLS_HistoricsConfiguration_Info oConfiguration = (new CLS_HistoricsConfiguration_BAL()).GetConfiguration();
                if (oConfiguration != null &&
                    !oConfiguration.IsDefaultConfiguration && 
                    oConfiguration.Active && 
                    oConfiguration.HistoricProjects != null &&
                    oConfiguration.HistoricProjects.Any())
                {
                    CLS_HistoricalExecutionLog_BAL oHELOG_BAL = new CLS_HistoricalExecutionLog_BAL();
                    // A null result means no run was ever logged, which goes straight to creating
                    // the first one.
                    CLS_HistoricalExecutionLog_Info oHELOG_INFO = oHELOG_BAL.GetLastEntityObject();

                    bool bCreateHistorical = false;

                    if (oHELOG_INFO != null)
                    {
                        List<CLS_Analysis_Info> oLstAnalysisInfoTemp = new List<CLS_Analysis_Info>();
                        foreach (CLS_HistoricProject_Info iHistoricProject in oConfiguration.HistoricProjects.FindAll(x => x.Process))
                        {
                            // Unlike GetDataSource, projects here are resolved by Id alone,
                            // without checking the current user's permissions.
                            SATProcessCore.EntityObjects.Permissions.Project oProject = permissions.GetProjectById(iHistoricProject.ID, "");
                            if (oProject != null)
                            {
                                CLS_Analysis_Info oAnalysisInfo = (new CLS_Analysis_BAL(oProject.EbookConnectionString)).GetAnalysisByExecutionID(oHELOG_INFO.ID, true);

                                if (!oAnalysisInfo.IsNullObject)
                                {
                                    oLstAnalysisInfoTemp.Add(oAnalysisInfo);
                                }
                            }
                        }
                        // Example: three analyses found, two solved gives 2 == 3, false, so no new
                        // run. If no analysis was found, 0 == 0 holds and only Status and
                        // SendedEmail decide.
                        bCreateHistorical = oHELOG_INFO.Status && oHELOG_INFO.SendedEmail && oLstAnalysisInfoTemp.Count == oLstAnalysisInfoTemp.Count(x => x.Solved);
                    }
                    else
                    {
                        bCreateHistorical = true;
                    }

                    if (bCreateHistorical)
                    {
                        // Replaces the old log reference with a new one; its ID comes back from
                        // Save and links every analysis created below.
                        oHELOG_INFO = new CLS_HistoricalExecutionLog_Info() 
                        { 
                            ExecutionDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc), 
                            WhoExecuted = gUsuario.Iniciales 
                        };
                        // Must come before the loop, since each new analysis stores this ID in
                        // ExecutionID.
                        oHELOG_INFO.ID = oHELOG_BAL.Save(oHELOG_INFO);

                        foreach (CLS_HistoricProject_Info iHistoricProject in oConfiguration.HistoricProjects.FindAll(x => x.Process))
                        {
                            SATProcessCore.EntityObjects.Permissions.Project oProject = permissions.GetProjectById(iHistoricProject.ID, "");
                            if (oProject != null)
                            {
                                CLS_Analysis_BAL oAnalysis_BAL = new CLS_Analysis_BAL(oProject.EbookConnectionString);
                                LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks.CLS_CompaniaInfo oCompaniaInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks.CLS_CompaniaBAL()
                                {
                                    ConnectionString = oProject.EbookConnectionString
                                }.GetCompaniaInfo();

                                // The name is RazonSocial unless that is blank or whitespace, then
                                // NombreComercial; when the company info is null both give null.
                                CLS_Analysis_Info oAnalysisInfo = new CLS_Analysis_Info()
                                {
                                    ProjectName = string.IsNullOrWhiteSpace(oCompaniaInfo?.RazonSocial) ? oCompaniaInfo?.NombreComercial : oCompaniaInfo?.RazonSocial,
                                    ProjectID = oProject.Id,
                                    AnalysisMode = AnalysisType.Both,
                                    ExecutedAnalysis = AnalysisType.AllProcessed,
                                    ExecutionID = oHELOG_INFO.ID
                                };
                                oAnalysisInfo.ID = oAnalysis_BAL.Save(oAnalysisInfo);
                            }
                        }
                        MessageBox.Show("Proceso histórico creado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Existe un proceso de históricos en ejecución", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the caller's catch shows the message and its finally
                // still reloads the grid.
                throw;
            }
        }
        #endregion Functions
    }
}
