/*
 * Lets a user review document types and their default download schedules in a master-detail grid,
 * then save them as recurring scheduled downloads for the user's licensed projects. On load it
 * reads the service configuration and fetches document types with their defaults, keeping cloned
 * snapshots of them. It then resolves the user's projects and builds one scheduling entry per
 * document type, whose companies are the projects that pass the module license checks.
 * SaveDocumentTypes is called from outside and depends on that load, because it reads the
 * scheduling entries and the snapshots. Progress, errors and grid reloads are sent as named steps
 * through a shared callback, and its handler turns each step into splash, message-box or binding
 * updates.
 */
using DevExpress.XtraEditors;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Service;
using SATProcessCore.EntityObjects.DownloadCenter;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// User control hosting one grid whose master rows are document types and whose detail rows are
    /// each type's default schedules.
    /// </summary>
    public class DocumentDownload : XtraUserControl
    {
        /// <summary>
        /// Shared channel for step messages (SHOW_LOADING, HIDE_LOADING, ERROR, LOAD_DOCUMENTS,
        /// FINISHED); every status change in this control goes through it to
        /// _CallBack_GralCallBack.
        /// </summary>
        private CLS_BackgroundCallBack _CallBack;
        private CTRL_LoadingSplash _Splash;
        private CLS_StandardDocumentType StandardDocumentType;
        /// <summary>
        /// Grid data source whose default values the user edits; SaveDocumentTypes walks this list.
        /// </summary>
        private List<CLS_DocumentType_Info> ListDocumentTypes;
        /// <summary>
        /// Clone results taken at load and after every save, used as the baseline that decides
        /// which default values changed.
        /// </summary>
        private List<CLS_DocumentType_Info> ListCopyDocumentTypes;
        /// <summary>
        /// When true, SaveDocumentTypes treats the projects as changed and rewrites every default
        /// value instead of only the changed ones.
        /// </summary>
        public bool updateDocuments { get; set; }
        /// <summary>
        /// One scheduling entry per document key, built at load with the companies allowed for that
        /// document; looked up by DocumentKey when saving and editing.
        /// </summary>
        private List<CLS_SchedulingDocument_Info> ListSchedulingDocumentInfo;
        private SATProcessCore.EntityObjects.Permissions.ProjectPermission projectPermission;
        /// <summary>
        /// Baseline project list compared with the permission's projects by
        /// VerifyChangesInProjects; the load fills it only when the host left it null or empty.
        /// </summary>
        public List<SATProcessCore.EntityObjects.Permissions.Project> TempProjects { get; set; }
        /// <summary>
        /// Passed untouched to NewSchedulingDocumentRecurrente when an existing schedule is
        /// rewritten.
        /// </summary>
        public List<SATProcessCore.EntityObjects.Permissions.Project> ProjectsToDelete { get; set; }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl DocumentsTypesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DefaultDocumentTypeSchedulesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit StatusRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit DocumentEditRepositoryItemButtonEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView DocumentsTypesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public DocumentDownload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads; any exception is only written to the console, so later
        /// steps are skipped and the control stays partly initialised.
        /// </summary>
        private void DocumentDownload_Load(object sender, EventArgs e)
        {
            try
            {
                // The callback and splash must exist before anything fires a step, because the
                // handler uses _Splash directly.
                _CallBack = new CLS_BackgroundCallBack();
                _CallBack.GralCallBack += _CallBack_GralCallBack;
                _Splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Normal, DevExpress.Utils.HorzAlignment.Center);

                var ServiceConfiguration = new SATProcessCore.BusinessLayer.Configuration.Service.CLS_Configuration_BAL().LoadFromFile();
                // A missing configuration file falls back to default settings, so the code below
                // never dereferences a null configuration.
                if (ServiceConfiguration == null)
                    ServiceConfiguration = new SATProcessCore.EntityObjects.Configuration.Service.CLS_Configuration_Info();

                IDocumentType IDocumentType_BAL = new CLS_DocumentType_BAL("");
                IDefaultDocumentTypeSchedules IDefault_Document_Type_Schedules = new CLS_DefaultDocumentTypeSchedules_BAL("");
                StandardDocumentType = new CLS_StandardDocumentType(IDocumentType_BAL, IDefault_Document_Type_Schedules);

                ListDocumentTypes = StandardDocumentType.GetDocumentsWithDefaultValues();
                // Snapshot for change detection: edits made later to ListDocumentTypes are
                // compared against these Clone results.
                ListCopyDocumentTypes = ListDocumentTypes.Select(x => x.Clone() as CLS_DocumentType_Info).ToList();
                DocumentsTypesGridControl.DataSource = ListDocumentTypes;

                // The permission source is picked by casting the configured SourceData number to
                // the factory's enum.
                var Permissions_DAL = SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance((SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.eSourceData)ServiceConfiguration.SourceData);
                // Projects are loaded only when user initials are configured; without them
                // projectPermission stays null and the check below throws.
                if (!string.IsNullOrWhiteSpace(ServiceConfiguration.MinetraUserInitials))
                {
                    projectPermission = Permissions_DAL.GetByUserInitials(ServiceConfiguration.MinetraUserInitials, "");

                    // Keeps a baseline the host set before load, so a later save can detect
                    // projects that were added or removed since then.
                    if (TempProjects == null || !TempProjects.Any())
                    {
                        TempProjects = new List<SATProcessCore.EntityObjects.Permissions.Project>();
                        TempProjects.AddRange(projectPermission.Projects);
                    }
                }

                // No projects means nothing can be scheduled, so the rest of the load is
                // abandoned.
                if (projectPermission == null || projectPermission.Projects == null || projectPermission.Projects.Count <= 0)
                    throw new Exception("Lo sentimos no se encontraron los proyectos configurados.");

                if (ListSchedulingDocumentInfo == null)
                    ListSchedulingDocumentInfo = new List<CLS_SchedulingDocument_Info>();
                // Cleared so that the list holds only entries built in this run, never entries
                // left over from an earlier one.
                ListSchedulingDocumentInfo.Clear();

                IRequiredModules RequiredModulesBAL = new CLS_RequiredModules_BAL("");
                // For each document type, only the projects that hold a valid license for one of
                // that document's required modules become companies.
                foreach (var DocumentInfo in ListDocumentTypes)
                {
                    // A failure on one document type drops only that document's entry; the other
                    // types still get scheduled.
                    try
                    {
                        CLS_SchedulingDocument_Info SchedulingDocumentInfo = new CLS_SchedulingDocument_Info()
                        {
                            Automatic = true,
                            Manual = false,
                            ExecutionType = SATProcessCore.EntityObjects.Enums.DownloadCenter.eExecutionType.Project,
                            DocumentKey = DocumentInfo.DocumentKey,
                            Status = SATProcessCore.EntityObjects.Enums.DownloadCenter.eStatus.Active,
                            Result = string.Empty
                        };

                        List<CLS_SchedulingCompanies_Info> ListSchedulingCompanies = new List<CLS_SchedulingCompanies_Info>();
                        List<CLS_RequiredModules_Info> RequiredModules = RequiredModulesBAL.GetEntityObjectByDocumentKey(DocumentInfo.DocumentKey);
                        foreach (var ProjectInfo in projectPermission.Projects)
                        {
                            // A failure while checking or reading one project only leaves that
                            // project out of this document's companies.
                            try
                            {
                                // Any non-empty message means the project lacks a usable module
                                // for this document, so it is skipped; the message text itself is
                                // not used here.
                                string msg = VerifyProject(ProjectInfo, RequiredModules);
                                if (!string.IsNullOrWhiteSpace(msg))
                                    continue;

                                var Company = new CLS_SchedulingCompanies_Info()
                                {
                                    CompanyId = ProjectInfo.Id,
                                    Company = ProjectInfo.Name,
                                    Status = SATProcessCore.EntityObjects.Enums.DownloadCenter.eStatus.Active
                                };


                                // Reads the project's company record through its ebook connection
                                // string to copy the RFC onto the scheduled company.
                                var DataSource = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks.CLS_CompaniaBAL
                                {
                                    ConnectionString = ProjectInfo.EbookConnectionString
                                };

                                var companiaInfo = DataSource.GetCompaniaInfo();
                                // The RFC is set only when the record exists and has a non-blank
                                // value; otherwise the company is added without it.
                                if (companiaInfo != null && !string.IsNullOrWhiteSpace(companiaInfo.Rfc))
                                    Company.Rfc = companiaInfo.Rfc;

                                ListSchedulingCompanies.Add(Company);
                            }
                            catch { }
                        }

                        SchedulingDocumentInfo.Companies = ListSchedulingCompanies;
                        ListSchedulingDocumentInfo.Add(SchedulingDocumentInfo);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("DocumentDownload_Load:{0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns an empty string when the project may download the document; otherwise it returns
        /// the reasons. One valid module is enough: the first one found with a good license returns
        /// at once. Example: required modules A and B, with no satellite for A and an expired
        /// license for B, give an "expired" line for B followed by the list "A, B". No required
        /// modules at all also yield a message, so such a document gets no companies.
        /// </summary>
        private string VerifyProject(SATProcessCore.EntityObjects.Permissions.Project ProjectInfo, List<CLS_RequiredModules_Info> ListRequiredModules)
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                string RequiredModules = string.Empty;

                if (ListRequiredModules != null && ListRequiredModules.Count > 0)
                {
                    var ISatelliteAppConnectionStringBAL = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_SatelliteBAL();
                    List<LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_SatelliteInfo> satellites_info = ISatelliteAppConnectionStringBAL.GetSatellites(ProjectInfo.EbookConnectionString);
                    // An empty satellite list throws, and the caller's catch then leaves the
                    // project out.
                    if (satellites_info == null || satellites_info.Count <= 0)
                        throw new Exception("");

                    foreach (var RequiredModule in ListRequiredModules)
                    {
                        // Satellites are matched to modules by program code, ignoring case.
                        var satellite_info = satellites_info.Find(x => x.ProgramCode.Equals(RequiredModule.ModuleName, StringComparison.OrdinalIgnoreCase));
                        if (satellite_info == null)
                        {
                            // Builds a comma-separated list of module names: the first name is
                            // added bare and each later name is prefixed with ", ".
                            RequiredModules += string.IsNullOrWhiteSpace(RequiredModules) ? RequiredModule.ModuleName : ", " + RequiredModule.ModuleName;
                            continue;
                        }

                        bool IsValid = VerifyProductLicense(satellite_info);
                        if (IsValid)
                            return string.Empty;
                        else
                        {
                            SB.AppendLine("La licencia del módulo " + satellite_info.ProgramCode + " ha expirado." + Environment.NewLine);
                            RequiredModules += string.IsNullOrWhiteSpace(RequiredModules) ? RequiredModule.ModuleName : ", " + RequiredModule.ModuleName;
                        }
                    }
                }
                else
                    SB.AppendLine("No se encontraron los recursos necesarios para la descarga.");

                if (!string.IsNullOrWhiteSpace(RequiredModules))
                    SB.AppendLine("Para poder realizar esta descarga se requiere alguno de los siguientes módulos vigentes: " + RequiredModules);

                return SB.ToString();
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so the caller sees a plain Exception carrying
                // the same text.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A satellite without a program code is never valid. Without a serial key, validity
        /// depends only on the stored expiration date. With a serial key, the license service's
        /// answer overrides the satellite's own LicenseEnabled flag.
        /// </summary>
        public bool VerifyProductLicense(LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects.CLS_SatelliteInfo satellite_info)
        {
            if (string.IsNullOrWhiteSpace(satellite_info.ProgramCode))
                return false;

            if (string.IsNullOrWhiteSpace(satellite_info.SerialKey))
                return DateTime.Now.Date < satellite_info.ExpirationDate;

            var license_service_proxy = new LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer.CLS_LicenseServiceProxy();

            license_service_proxy.LicenseServiceActive();

            string license_enabled_info = license_service_proxy.VerifyLicenseExpiration(satellite_info.ProgramCode, satellite_info.SerialKey);

            bool LicenseEnabled = satellite_info.LicenseEnabled;

            // Only a non-blank answer overrides the stored flag; any answer containing
            // "DESACTIVA", in any case, marks the license disabled.
            if (!string.IsNullOrWhiteSpace(license_enabled_info))
                LicenseEnabled = !license_enabled_info.ToUpper().Contains("DESACTIVA");

            return LicenseEnabled;
        }

        /// <summary>
        /// Saves each default schedule of each document type as a recurring scheduled document and
        /// returns false if any of them failed. Errors are reported through ERROR steps rather than
        /// thrown. It relies on the lists built during load.
        /// </summary>
        public bool SaveDocumentTypes()
        {
            try
            {
                // The running service is stopped, after telling the user, before any schedule is
                // rewritten.
                if (CLS_GeneralFunctions_BAL.IsServiceInstalled() && CLS_GeneralFunctions_BAL.IsServiceRunning())
                {
                    MessageBox.Show("El servicio se detendrá para poder continuar con el proceso de configuración.", "Servicio",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CLS_GeneralFunctions_BAL.StopService();
                }

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración de los documentos programados..." });

                // updateDocuments forces a full save; otherwise a full save happens only when the
                // project set differs from TempProjects.
                bool IsProjectsChanged = updateDocuments ? updateDocuments : VerifyChangesInProjects();
                bool AllSaved = true;

                ISchedulingDocument ISchedulingDocument_BAL = new CLS_SchedulingDocument_BAL("");
                ISchedulingCompanies ISchedulingCompanies_BAL = new CLS_SchedulingCompanies_BAL("");
                CLS_StandardSchedulingDocument StandardSchedulingDocument = new CLS_StandardSchedulingDocument(ISchedulingDocument_BAL, ISchedulingCompanies_BAL, "");

                foreach (var DocumentInfo in ListDocumentTypes)
                {
                    try
                    {
                        // Each default value becomes its own schedule under the document's shared
                        // scheduling entry.
                        foreach (var DefaultValue in DocumentInfo.DefaultValues)
                        {
                            try
                            {
                                // Without scheduling entries nothing can be saved; this break
                                // leaves only the inner loop, so every later document type hits it
                                // again.
                                if (ListSchedulingDocumentInfo == null || ListSchedulingDocumentInfo.Count() <= 0)
                                    break;

                                // In incremental mode, a default value is skipped when it still
                                // matches its snapshot (found by Name) and already has a
                                // scheduling key; values that are new, edited or never saved go
                                // on.
                                if (IsProjectsChanged == false)
                                {
                                    //Verificar cambios
                                    var CopyDocument = ListCopyDocumentTypes.Find(x => x.DocumentKey == DocumentInfo.DocumentKey);
                                    // A document with no snapshot defaults is skipped entirely in
                                    // incremental mode.
                                    if (CopyDocument == null || CopyDocument.DefaultValues == null || !CopyDocument.DefaultValues.Any())
                                        continue;

                                    _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando documento de " + DefaultValue.Name + "..." });
                                    var CopyDocumentTypeSchedules = CopyDocument.DefaultValues.Find(x => x.Name == DefaultValue.Name);
                                    if (IsDocumentTypeEquals(DefaultValue, CopyDocumentTypeSchedules) && !string.IsNullOrWhiteSpace(DefaultValue.SchedulingKey))
                                        continue;
                                }

                                var SchedulingDocumentInfo = ListSchedulingDocumentInfo.Find(x => x.DocumentKey == DocumentInfo.DocumentKey);
                                // Documents with no permitted companies cannot be scheduled, so
                                // they are skipped.
                                if (SchedulingDocumentInfo == null || SchedulingDocumentInfo.Companies == null || SchedulingDocumentInfo.Companies.Count <= 0)
                                    continue;

                                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración del documento " + DefaultValue.Name + "..." });

                                //Metadatos
                                if (DefaultValue.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Only the CD_METADATOS document gets a ProcessAs mode,
                                    // derived from the default value.
                                    SchedulingDocumentInfo.ProcessAs = StandardSchedulingDocument.GetEnumProcessAs(DefaultValue);
                                }

                                // Recurrence comes from the default value; the retry and monitor
                                // settings are the same for every schedule.
                                var ScheduledTask = new ServerZeroCore.EntityObjects.CLS_ScheduledTask_Info()
                                {
                                    Date = DateTime.Now,
                                    Time = DefaultValue.DefaultExecutionTime,
                                    Frequency = 1,
                                    Ocurrences = 0,
                                    MonitorTime = 1,
                                    Retries = 3,
                                    RetryTime = 10,
                                    Periodicity = DefaultValue.DefaultPeriodicity,
                                    MonthRule = DefaultValue.DefaultMonthRule,
                                    DaysOfWeek = DefaultValue.DefaultDaysOfWeek,
                                    DaysOfMonth = DefaultValue.DefaultDaysOfMonth
                                };

                                // Combines today's date with the default's time of day, seconds
                                // included; for example, a DefaultExecutionTime of 08:30:00 gives
                                // an execution date of today at 08:30:00.
                                SchedulingDocumentInfo.ExecutionDate = new DateTime(ScheduledTask.Date.Year, ScheduledTask.Date.Month, ScheduledTask.Date.Day, ScheduledTask.Time.Hour, ScheduledTask.Time.Minute, ScheduledTask.Time.Second);


                                CLS_RecalculatedValuesScheduledDocuments_Info RecalculatedValuesScheduledDocuments = new CLS_RecalculatedValuesScheduledDocuments_Info()
                                {
                                    DefaultData = DefaultValue.DefaultData,
                                    DefaultDayOrDate = DefaultValue.DefaultDayOrDate,
                                    DefaultDaysOfMonth = DefaultValue.DefaultDaysOfMonth,
                                    DefaultDaysOfWeek = DefaultValue.DefaultDaysOfWeek,
                                    DefaultExecutionTime = DefaultValue.DefaultExecutionTime,
                                    DefaultInterval = DefaultValue.DefaultInterval,
                                    DefaultMonthRule = DefaultValue.DefaultMonthRule,
                                    DefaultPeriodicity = DefaultValue.DefaultPeriodicity,
                                    DefaultRule = DefaultValue.DefaultRule,
                                    DefaultUnitOfTime = DefaultValue.DefaultUnitOfTime,
                                    DefaultVoucherType = DefaultValue.DefaultVoucherType,
                                };

                                // A blank key marks a schedule that was never saved: a key is
                                // generated, the schedule is saved, and the default value is
                                // persisted so its key is stored for the next save.
                                if (string.IsNullOrWhiteSpace(DefaultValue.SchedulingKey))
                                {
                                    Guid guid = Guid.NewGuid();
                                    // The key is the document key, then the current time formatted
                                    // as d, MM, yyyy, HH, mm, ss, then the first four characters
                                    // of a new GUID, joined by underscores; since d has no leading
                                    // zero, keys made on days 1 to 9 are one character shorter.
                                    DefaultValue.SchedulingKey = SchedulingDocumentInfo.DocumentKey + "_" + DateTime.Now.ToString("dMMyyyyHHmmss") + "_" + guid.ToString().Substring(0, 4);
                                    // The scheduling entry is shared by all defaults of this
                                    // document, so its key is overwritten here and must be set
                                    // before each save call.
                                    SchedulingDocumentInfo.SchedulingKey = DefaultValue.SchedulingKey;

                                    RecalculatedValuesScheduledDocuments.SchedulingKey = SchedulingDocumentInfo.SchedulingKey;
                                    StandardSchedulingDocument.SaveSchedulingDocumentRecurrente(SchedulingDocumentInfo, ScheduledTask, RecalculatedValuesScheduledDocuments);
                                    StandardDocumentType.DefaultDocumentTypeSchedules.Save(DefaultValue);
                                }
                                else
                                {
                                    // An existing key rewrites the schedule in place, also passing
                                    // the projects to delete.
                                    SchedulingDocumentInfo.SchedulingKey = DefaultValue.SchedulingKey;

                                    RecalculatedValuesScheduledDocuments.SchedulingKey = SchedulingDocumentInfo.SchedulingKey;
                                    StandardSchedulingDocument.NewSchedulingDocumentRecurrente(SchedulingDocumentInfo, ScheduledTask, RecalculatedValuesScheduledDocuments, ProjectsToDelete);
                                }
                            }
                            catch (Exception ex)
                            {
                                // One failed schedule marks the whole save as failed, but the
                                // loops go on with the remaining schedules.
                                AllSaved = false;
                                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = "SaveDocumentTypes: " + ex.Message });
                            }
                        }
                    }
                    catch { AllSaved = false; }
                }

                return AllSaved;
            }
            catch (Exception ex)
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = "SaveDocumentTypes: " + ex.Message });
                return false;
            }
            finally
            {
                // The snapshot is retaken even after failures, so the next incremental save
                // compares against the values as they are now.
                ListCopyDocumentTypes = ListDocumentTypes.Select(x => x.Clone() as CLS_DocumentType_Info).ToList();
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Sets the caption shown for the detail relation of a master row.
        /// </summary>
        private void DocumentsTypesGridView_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "Documentos por defecto";
        }

        /// <summary>
        /// Opens the edit dialog for the focused default schedule; when the dialog returns OK,
        /// document types are reloaded through the callback.
        /// </summary>
        private void DocumentEditRepositoryItemButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Detail level 0 is the only relation, DefaultValues, so this gets the schedule
                // view of the focused document type.
                DevExpress.XtraGrid.Views.Grid.GridView DefaultDocumentTypeSchedulesGridView = (DevExpress.XtraGrid.Views.Grid.GridView)DocumentsTypesGridView.GetDetailView(DocumentsTypesGridView.FocusedRowHandle, 0);
                CLS_DefaultDocumentTypeSchedules_Info DocumentTypeInfo = DefaultDocumentTypeSchedulesGridView.GetFocusedRow() as CLS_DefaultDocumentTypeSchedules_Info;
                if (DocumentTypeInfo == null)
                {
                    MessageBox.Show("Debe seleccionar el documento a editar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The dialog receives the scheduling entry whose companies were decided at load.
                var SchedulingDocumentInfo = ListSchedulingDocumentInfo.Find(x => x.DocumentKey.Equals(DocumentTypeInfo.DocumentKey));
                if (SchedulingDocumentInfo == null)
                    throw new Exception("No se encontró la información del documento programado.");

                SATProcessWinForm.Forms.DownloadCenter.xSPP170010 f = new Forms.DownloadCenter.xSPP170010
                {
                    Projects = projectPermission.Projects,
                    DocumentTypeInfo = DocumentTypeInfo,
                    SchedulingDocumentInfo = SchedulingDocumentInfo
                };

                if (f.ShowDialog() == DialogResult.OK)
                    _CallBack.RunMethod(new Thread(LoadDocumentsType));
            }
            catch (Exception ex)
            {
                MessageBox.Show("OpenXmlBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fetches document types again and sends them as a LOAD_DOCUMENTS step instead of binding
        /// them itself; the handler replaces ListDocumentTypes and the grid source.
        /// </summary>
        private void LoadDocumentsType()
        {
            try
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando los tipos de documentos..." });

                // This local list shadows the field, so the field changes only when the
                // LOAD_DOCUMENTS step is handled.
                var ListDocumentTypes = StandardDocumentType.GetDocumentsWithDefaultValues();

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_DOCUMENTS", Obj = ListDocumentTypes });
            }
            catch (Exception ex)
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = "LoadDocumentsType: " + ex.Message });
            }
            finally
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Dispatches steps by name; unknown names are ignored, and any exception in a step is
        /// shown in a message box.
        /// </summary>
        private void _CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOW_LOADING":
                        if (!_Splash.Visible)
                            _Splash.Visible = true;

                        _Splash.SetCaption(e.Response.MssgGral);

                        // A blank detail message leaves the previous description on the splash.
                        if (!string.IsNullOrWhiteSpace(e.Response.MssgDet))
                            _Splash.SetDescription(e.Response.MssgDet);
                        break;
                    case "HIDE_LOADING":
                        _Splash.Visible = false;
                        break;
                    case "ERROR":
                        // The splash is hidden before the warning so it does not stay over the
                        // dialog.
                        if (_Splash.Visible)
                            _Splash.Visible = false;

                        MessageBox.Show(e.Response.MssgError ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "LOAD_DOCUMENTS":
                        // A payload that is not a document-type list leaves both the field and the
                        // grid source null.
                        ListDocumentTypes = e.Response.Obj as List<CLS_DocumentType_Info>;
                        DocumentsTypesGridControl.DataSource = ListDocumentTypes;
                        break;
                    case "FINISHED":
                        MessageBox.Show(e.Response.MssgGral ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("_CallBack_GralCallBack:" + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true when the current projects differ from TempProjects by count, or when any
        /// baseline id is missing from the current set. Example: baseline {1, 2} against current
        /// {1, 3} has equal counts, but id 2 is missing, so the result is true. An empty baseline,
        /// or any exception such as a null projectPermission, gives false.
        /// </summary>
        private bool VerifyChangesInProjects()
        {
            try
            {
                if (TempProjects == null || TempProjects.Count <= 0)
                    return false;

                if (TempProjects.Count != projectPermission.Projects.Count)
                    return true;

                foreach (var item in TempProjects)
                {
                    //Verificar si existen cambios en los proyectos
                    var project = projectPermission.Projects.Find(x => x.Id == item.Id);
                    if (project == null)
                        return true;
                }

                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Compares the schedule fields (not Name) for equality. The day lists are compared in
        /// order, so {1, 15} and {15, 1} differ. A null day list on either side throws inside
        /// SequenceEqual, and the catch turns that into false.
        /// </summary>
        public bool IsDocumentTypeEquals(CLS_DefaultDocumentTypeSchedules_Info x, CLS_DefaultDocumentTypeSchedules_Info y)
        {
            try
            {
                if (ReferenceEquals(x, y))
                    return true;

                // If one is null, but not both, return false.
                if (x is null || y is null)
                    return false;

                return x.Status == y.Status
                        && x.DefaultExecutionTime == y.DefaultExecutionTime
                        && x.DefaultDaysOfMonth.SequenceEqual(y.DefaultDaysOfMonth)
                        && x.DefaultDaysOfWeek.SequenceEqual(y.DefaultDaysOfWeek)
                        && x.DefaultData == y.DefaultData
                        && x.DefaultPeriodicity == y.DefaultPeriodicity
                        && x.DefaultMonthRule == y.DefaultMonthRule
                        && x.DefaultInterval == y.DefaultInterval
                        && x.DefaultRule == y.DefaultRule
                        && x.DefaultUnitOfTime == y.DefaultUnitOfTime
                        && x.DefaultDayOrDate == y.DefaultDayOrDate;
            }
            catch { return false; }
        }

        /// <summary>
        /// Disposes the designer component container along with the control.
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
        /// Builds the layout. The master view shows document names, and the detail level is bound
        /// through the DefaultValues relation with read-only status, name, periodicity, day and
        /// time columns plus an edit button column. The button's Click and the control's Load are
        /// wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentDownload));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.DefaultDocumentTypeSchedulesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentEditRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.DocumentsTypesGridControl = new DevExpress.XtraGrid.GridControl();
            this.DocumentsTypesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultDocumentTypeSchedulesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentEditRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsTypesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsTypesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultDocumentTypeSchedulesGridView
            // 
            this.DefaultDocumentTypeSchedulesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.DefaultDocumentTypeSchedulesGridView.GridControl = this.DocumentsTypesGridControl;
            this.DefaultDocumentTypeSchedulesGridView.Name = "DefaultDocumentTypeSchedulesGridView";
            this.DefaultDocumentTypeSchedulesGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Activo";
            this.gridColumn7.ColumnEdit = this.StatusRepositoryItemCheckEdit;
            this.gridColumn7.FieldName = "Status";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // StatusRepositoryItemCheckEdit
            // 
            this.StatusRepositoryItemCheckEdit.AutoHeight = false;
            this.StatusRepositoryItemCheckEdit.Name = "StatusRepositoryItemCheckEdit";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Documento";
            this.gridColumn8.FieldName = "Name";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Periodicidad";
            this.gridColumn9.FieldName = "DefaultPeriodicity";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Días/Fechas";
            this.gridColumn10.FieldName = "DefaultDayOrDate";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Hora de ejecución";
            this.gridColumn11.DisplayFormat.FormatString = "HH:mm tt";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "DefaultExecutionTime";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Acciones";
            this.gridColumn12.ColumnEdit = this.DocumentEditRepositoryItemButtonEdit;
            this.gridColumn12.MaxWidth = 60;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 5;
            this.gridColumn12.Width = 60;
            // 
            // DocumentEditRepositoryItemButtonEdit
            // 
            this.DocumentEditRepositoryItemButtonEdit.AutoHeight = false;
            editorButtonImageOptions1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions1.SvgImage")));
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(16, 16);
            this.DocumentEditRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Editar", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.DocumentEditRepositoryItemButtonEdit.Name = "DocumentEditRepositoryItemButtonEdit";
            this.DocumentEditRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DocumentEditRepositoryItemButtonEdit.Click += new System.EventHandler(this.DocumentEditRepositoryItemButtonEdit_Click);
            // 
            // DocumentsTypesGridControl
            // 
            gridLevelNode1.LevelTemplate = this.DefaultDocumentTypeSchedulesGridView;
            gridLevelNode1.RelationName = "DefaultValues";
            this.DocumentsTypesGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.DocumentsTypesGridControl.Location = new System.Drawing.Point(12, 12);
            this.DocumentsTypesGridControl.MainView = this.DocumentsTypesGridView;
            this.DocumentsTypesGridControl.Name = "DocumentsTypesGridControl";
            this.DocumentsTypesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.StatusRepositoryItemCheckEdit,
            this.DocumentEditRepositoryItemButtonEdit});
            this.DocumentsTypesGridControl.Size = new System.Drawing.Size(749, 423);
            this.DocumentsTypesGridControl.TabIndex = 4;
            this.DocumentsTypesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DocumentsTypesGridView,
            this.DefaultDocumentTypeSchedulesGridView});
            // 
            // DocumentsTypesGridView
            // 
            this.DocumentsTypesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2});
            this.DocumentsTypesGridView.GridControl = this.DocumentsTypesGridControl;
            this.DocumentsTypesGridView.Name = "DocumentsTypesGridView";
            this.DocumentsTypesGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Documento";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 97;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.DocumentsTypesGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(773, 447);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(773, 447);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DocumentsTypesGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(753, 427);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // DocumentDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "DocumentDownload";
            this.Size = new System.Drawing.Size(773, 447);
            this.Load += new System.EventHandler(this.DocumentDownload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultDocumentTypeSchedulesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentEditRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsTypesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsTypesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
