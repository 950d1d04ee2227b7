using DevExpress.XtraGrid;
using DevExpress.XtraWizard;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Configuration.Service;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.Service;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.SATProcessWS;
using SATProcessWinForm.Controls;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.Asistente
{
    /// <summary>
    /// Asistente de configuración del servicio SATProcess. Sus páginas: configuración básica (directorio de instalación,
    /// tareas automáticas y, aparte, la configuración avanzada), proyectos (el control AddProyects), documentos
    /// programados (el control DocumentDownload) y fin. Al avanzar guarda la página; tras los documentos instala el
    /// servicio si no lo está y lo configura. Su lógica está en las otras dos partes de la clase.
    /// </summary>
    public partial class xSPC500012
    {
        #region Campos

        private CLS_BackgroundCallBack _CallBack;
        private CTRL_LoadingSplash _Splash;
        private CLS_Configuration_BAL ConfigurationBAL;
        private CLS_Configuration_Info ConfigurationInfo;
        private CLS_ProjectConfiguration_Info _ProjectConfiguration;
        private IPermissions PermissionInstance;
        private ProjectPermission projectPermission;
        /// <summary>
        /// This is read at load and set again after each install attempt. It decides whether
        /// InstallOrConfigureService installs the service or configures it.
        /// </summary>
        private bool InstallCompleted;
        /// <summary>
        /// This holds the last exception message caught by InstallOrConfigureService.
        /// ConfigureService shows it when configuration fails.
        /// </summary>
        private string ErrorMessage;

        /// <summary>La cuadrícula de la página de proyectos: la del control AddProyects que la forma.</summary>
        private GridControl ProjectsGridControl;

        // Los tipos de documento de SaveDocumentTypes (xSPC500012.Saving.cs). La página de documentos es el control
        // DocumentDownload: las empresas que se eligen en xSPP170010 quedan en sus listas, así que la página se guarda
        // con su propio SaveDocumentTypes y estas listas no se llenan.
        private CLS_StandardDocumentType StandardDocumentType;
        private List<CLS_DocumentType_Info> ListDocumentTypes;
        private List<CLS_DocumentType_Info> ListCopyDocumentTypes;
        private List<CLS_SchedulingDocument_Info> ListSchedulingDocumentInfo;

        #endregion

        #region Propiedades

        /// <summary>Los proyectos que había al abrir la página de proyectos.</summary>
        private List<Project> TempProjects => AddProyectsControl.TempProjects;

        /// <summary>Los proyectos que se quitaron en la página de proyectos.</summary>
        private List<Project> ProjectsToDelete => AddProyectsControl.ProjectsToDelete;

        #endregion

        #region Constructores

        /// <summary>
        /// The grid belongs to AddProyects and is found by name in all nested controls. Single
        /// throws unless exactly one control is called ProjectsGridControl, so renaming it inside
        /// AddProyects breaks this constructor.
        /// </summary>
        public xSPC500012()
        {
            InitializeComponent();
            ProjectsGridControl = (GridControl)AddProyectsControl.Controls.Find("ProjectsGridControl", true).Single();
        }

        #endregion

        #region Eventos

        private void xSPC500012_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                _CallBack = new CLS_BackgroundCallBack();
                _CallBack.GralCallBack += _CallBack_GralCallBack;
                _Splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Waiting, DevExpress.Utils.HorzAlignment.Center);

                ConfigurationBAL = new CLS_Configuration_BAL();
                // With no saved file, a new configuration is used. The user initials and
                // installation path are filled in only when blank, so saved values always win.
                ConfigurationInfo = ConfigurationBAL.LoadFromFile() ?? new CLS_Configuration_Info();
                if (string.IsNullOrWhiteSpace(ConfigurationInfo.ConsoftUserInitials))
                    ConfigurationInfo.ConsoftUserInitials = gUsuario.Iniciales;
                if (string.IsNullOrWhiteSpace(ConfigurationInfo.InstallationPath))
                    ConfigurationInfo.InstallationPath = AppDomain.CurrentDomain.BaseDirectory;

                // With no saved project configuration, one is built from the global CONFIG values.
                // Convert.ToInt32 throws on a non-numeric ProjectCode, and the catch below then
                // leaves the rest of the page unloaded.
                _ProjectConfiguration = ConfigurationInfo.ProjectConfiguration ?? new CLS_ProjectConfiguration_Info
                {
                    License = CONFIG.LicenseSerial,
                    ProjectId = Convert.ToInt32(CONFIG.ProjectCode),
                    IsCentral = true,
                    GlobalConnectionString = CONFIG.SystemConnectionString
                };

                // The saved SourceData number is cast to the factory's enum to choose where
                // permissions are read from.
                PermissionInstance = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance((CLS_ProjectPermissionFactory_BAL.eSourceData)ConfigurationInfo.SourceData);
                projectPermission = PermissionInstance.GetByUserInitials(ConfigurationInfo.ConsoftUserInitials, "");
                InstallCompleted = CLS_GeneralFunctions_BAL.IsServiceInstalled();

                InstallationPathTextEdit.Text = ConfigurationInfo.InstallationPath;
                // A task's check box is ticked only when a task with its key was saved. Its time
                // is restored only then, and only for tasks that have a time editor.
                foreach (TaskEditors task in Tasks())
                {
                    CLS_Task_Info saved = ConfigurationInfo.Tasks?.Find(x => x.Key == task.Key);
                    task.CheckEdit.Checked = saved != null;
                    if (saved != null && task.TimeEdit != null)
                        task.TimeEdit.EditValue = saved.Time;
                }

                // Only the first saved day is restored, since SaveConfiguration stores exactly one
                // day for monthly closings.
                CLS_Task_Info closings = ConfigurationInfo.Tasks?.Find(x => x.Key == MonthlyClosingsKey);
                if (closings?.DaysOfMonth?.Length > 0)
                    DayVerificationOfMonthlyClosingsSpinEdit.EditValue = closings.DaysOfMonth[0];
            }
            catch (Exception ex)
            {
                // An error here is shown, but the form stays open with whatever was loaded before
                // the failure.
                MessageBox.Show("xSPC500012_Load: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Siguiente: guarda la página; si no se pudo, el asistente se queda en ella.</summary>
        private void InstallationWizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            if (e.Page == WizardPageBasicConfiguration)
            {
                e.Handled = !SaveBasicConfiguration();
            }
            else if (e.Page == WizardPageProjects)
            {
                e.Handled = !SaveProjectsPage();
            }
            else if (e.Page == WizardPageDocumentsType)
            {
                // The default move is always cancelled here. The wizard jumps straight to the
                // completion page only when the document types are saved and the service is
                // configured.
                e.Handled = true;
                if (DocumentDownloadControl.SaveDocumentTypes() && ConfigureService())
                    GoToCompletionPage();
            }
        }

        private void InstallationWizardControl_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Close();
        }

        private void InstallationWizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Close();
        }

        private void AdvancedConfigurationSimpleButton_Click(object sender, EventArgs e)
        {
            using (xSPC100010 form = new xSPC100010 { ConfigurationInfo = ConfigurationInfo })
                form.ShowDialog(this);
        }

        private void AddProjectSimpleButton_Click(object sender, EventArgs e)
        {
            AddProyectsControl.AddProyect();
        }

        private void RemoveProjectSimpleButton_Click(object sender, EventArgs e)
        {
            AddProyectsControl.RemoveProjects();
        }

        /// <summary>
        /// This receives the SHOW_LOADING, HIDE_LOADING and ERROR steps fired by the saving
        /// methods. Any other step is ignored.
        /// </summary>
        private void _CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOW_LOADING":
                        _Splash.Show(e.Response.MssgGral, e.Response.MssgDet);
                        break;

                    case "HIDE_LOADING":
                        _Splash.Visible = false;
                        break;

                    case "ERROR":
                        _Splash.Visible = false;
                        // A null error message is shown as an empty text.
                        MessageBox.Show(e.Response.MssgError ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("_CallBack_GralCallBack: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Páginas

        /// <summary>Configuración básica: el directorio de instalación y las tareas, al archivo de configuración.</summary>
        private bool SaveBasicConfiguration()
        {
            // A blank path keeps the wizard on this page. The path is stored trimmed, both in the
            // configuration and in the project configuration.
            if (string.IsNullOrWhiteSpace(InstallationPathTextEdit.Text))
            {
                MessageBox.Show("Indique el directorio de instalación del servicio.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            ConfigurationInfo.InstallationPath = InstallationPathTextEdit.Text.Trim();
            _ProjectConfiguration.InstallationPath = ConfigurationInfo.InstallationPath;
            // The tasks and the project configuration are written to the file in the same call.
            return SaveConfiguration();
        }

        /// <summary>
        /// Proyectos: que tengan sus recursos, guardarlos (permisos y SATProcessWS) y traer la configuración centralizada.
        /// La página de documentos se arma de nuevo con los proyectos guardados.
        /// </summary>
        private bool SaveProjectsPage()
        {
            // The grid is refreshed even when the check fails, so it shows the fiel, ciec and path
            // flags VerifyResources set on each project.
            bool resources = VerifyResourcesProject();
            ProjectsGridControl.RefreshDataSource();
            if (!resources)
            {
                MessageBox.Show("No todas las empresas cuentan con FIEL, CIEC y directorios de descarga configurados.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SaveProjects())
                return false;

            // This runs only after the projects were saved, so the centralized configuration
            // covers the projects just saved.
            GetProjectsConfiguration();

            // The control is replaced first, because the properties below must be set on the new
            // instance.
            ResetDocumentsPage();
            DocumentDownloadControl.TempProjects = TempProjects;
            DocumentDownloadControl.ProjectsToDelete = ProjectsToDelete;
            DocumentDownloadControl.updateDocuments = VerifyChangesInProjects();
            return true;
        }

        /// <summary>Un control DocumentDownload nuevo: carga los proyectos recién guardados cuando se muestra.</summary>
        private void ResetDocumentsPage()
        {
            // The old control is removed from the page before it is disposed. The new one takes
            // the same name and fills the page.
            DocumentDownload previous = DocumentDownloadControl;
            DocumentDownloadControl = new DocumentDownload { Name = "DocumentDownloadControl", Dock = DockStyle.Fill };
            WizardPageDocumentsType.Controls.Remove(previous);
            WizardPageDocumentsType.Controls.Add(DocumentDownloadControl);
            previous.Dispose();
        }

        /// <summary>Instala el servicio si no lo está y lo configura: su configuración, sus permisos y sus proyectos.</summary>
        private bool ConfigureService()
        {
            // When the service is not installed, the first call only installs it and returns. The
            // second call finds it installed and does the configuration. When the service is
            // already installed, only the second call runs.
            bool result = (InstallCompleted || InstallOrConfigureService(true)) && InstallOrConfigureService(true);
            if (!result)
                MessageBox.Show("No se pudo configurar el servicio: " + ErrorMessage, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return result;
        }

        #endregion

        #region Servicio

        /// <summary>Instala el servicio SATProcess.</summary>
        private void ProcessService()
        {
            CLS_GeneralFunctions_BAL.InstallService();
            // The installed state is read again, so a failed install leaves InstallCompleted
            // false.
            InstallCompleted = CLS_GeneralFunctions_BAL.IsServiceInstalled();
        }

        /// <summary>Los catálogos del servicio, de la dirección del setting CatalogsUrl (un zip), a su carpeta Catalogos.</summary>
        private void DownloadDefaultCatalogs()
        {
            DownloadAndExtract(ConfigurationManager.AppSettings["CatalogsUrl"], "Catalogos");
        }

        /// <summary>Los archivos PHP de CFDI del servicio, de la dirección del setting PHPCFDIFilesUrl (un zip), a su carpeta PHPCFDI.</summary>
        private void DownloadAndExtractPHPCFDIFiles()
        {
            DownloadAndExtract(ConfigurationManager.AppSettings["PHPCFDIFilesUrl"], "PHPCFDI");
        }

        /// <summary>Descarga el zip y lo extrae en la carpeta del directorio de instalación; sin dirección, no hay qué descargar.</summary>
        private void DownloadAndExtract(string url, string folder)
        {
            // When the setting is missing or blank, nothing is downloaded and the existing folder
            // is kept.
            if (string.IsNullOrWhiteSpace(url))
                return;

            string target = Path.Combine(ConfigurationInfo.InstallationPath, folder);
            // The temp name is unique per call, for example "Catalogos_<32 hex digits>.zip", so an
            // old or concurrent download is never reused.
            string zip = Path.Combine(Path.GetTempPath(), folder + "_" + Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                using (WebClient client = new WebClient())
                    client.DownloadFile(url, zip);

                // The old folder is deleted only after the download succeeds. ExtractToDirectory
                // throws if a file it extracts already exists.
                if (Directory.Exists(target))
                    Directory.Delete(target, true);
                ZipFile.ExtractToDirectory(zip, target);
            }
            finally
            {
                // File.Delete does not throw when the file was never written, for instance when
                // the download failed.
                File.Delete(zip);
            }
        }

        #endregion

        #region Tareas

        /// <summary>
        /// Load and SaveConfiguration both use this key for the monthly closings task. That task
        /// has a day of the month and no time editor.
        /// </summary>
        private const string MonthlyClosingsKey = "d900bd82-811d-49dc-8684-5a23b4abcaae";

        /// <summary>Los editores de cada tarea automática, con la clave que SaveConfiguration le da.</summary>
        private IEnumerable<TaskEditors> Tasks()
        {
            yield return new TaskEditors("7753e986-a80f-4cfb-bbac-32e81e1356d4", RepasoDiarioCheckEdit, RepasoDiarioDateEdit);
            yield return new TaskEditors("6e81c2a4-b7af-4e5d-b055-de8f9f4ac8ff", CuadreDiarioCheckEdit, CuadreDiarioDateEdit);
            yield return new TaskEditors("c9ec27dc-3a6c-40af-a06f-813041d5fd6c", CanceledCheckEdit, CanceledDateEdit);
            yield return new TaskEditors("178cb3b0-9b6c-41d0-bd45-da5d8a59c301", CuadresCheckEdit, CuadresDateEdit);
            yield return new TaskEditors(MonthlyClosingsKey, MonthlyClosingsCheckEdit, null);
            yield return new TaskEditors("8255b18d-66da-40cf-94f2-2e8e6f87539b", DescargaWSCheckEdit, DescargaWSDateEdit);
        }

        private class TaskEditors
        {
            public TaskEditors(string key, DevExpress.XtraEditors.CheckEdit checkEdit, DevExpress.XtraEditors.TimeEdit timeEdit)
            {
                Key = key;
                CheckEdit = checkEdit;
                TimeEdit = timeEdit;
            }

            public string Key { get; }
            public DevExpress.XtraEditors.CheckEdit CheckEdit { get; }
            public DevExpress.XtraEditors.TimeEdit TimeEdit { get; }
        }

        #endregion
    }
}
