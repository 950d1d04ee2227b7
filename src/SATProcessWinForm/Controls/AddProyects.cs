/*
 * Shows the projects a user has permission for in a grid, lets the host add and remove them,
 * checks each project's resources, saves the selection to the permission store and marks projects
 * as monitored or not on the web service. On load the configuration is read from file, a
 * permission source is picked from its SourceData, and the user's project permission is fetched by
 * initials; the grid is bound to that permission's own project list and a copy is kept in
 * TempProjects for change detection. AddProyect and RemoveProjects edit the bound list in place
 * and keep ProjectsToDelete in step. Every public operation reports progress by firing events on
 * _CallBack, which _CallBack_GralCallBack turns into a splash or a message box, so the Load
 * handler must have run before SaveProjects, VerifyResourcesProject or GetProjectsConfiguration
 * are called.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using SATProcessWinForm.Forms.Permisos;
using DevExpress.XtraEditors;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.BusinessLayer.Configuration.Service;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.BusinessLayer.Management;
using SATProcessCore.EntityObjects;
using SATProcessCore.BusinessLayer;
using SATProcessCore.SATProcessWS;
using SATProcessCore.Properties;
using SATProcessCore.BusinessLayer.Configuration.AutomaticDownloadParams;
using GLOBAL = NASA.PROCNASA.GLOBAL;

namespace SATProcessWinForm.Controls
{
    public partial class AddProyects : XtraUserControl
    {

        #region Attributes

        /// <summary>
        /// Separate copy of the project list as loaded, so grid edits to the bound list do not
        /// change it; VerifyChangesInProjects compares against it, and it stays null when no user
        /// initials were found.
        /// </summary>
        public List<Project> TempProjects { get; set; }

        private CLS_Configuration_Info ConfigurationInfo;

        private CLS_Configuration_BAL ConfigurationBAL;

        /// <summary>
        /// Permission backend chosen in the Load handler from the configured source data; used both
        /// to read and to save the user's project permission.
        /// </summary>
        private IPermissions PermissionInstance;

        /// <summary>
        /// Its Projects list is the same object bound to the grid after load; stays null when no
        /// initials are available, in which case the save and verify methods fail into their catch
        /// blocks.
        /// </summary>
        private ProjectPermission projectPermission;

        public bool updateDocuments { get; set; }

        /// <summary>
        /// Every FireEvent on this object is handled by _CallBack_GralCallBack, which drives the
        /// splash and message boxes.
        /// </summary>
        CLS_BackgroundCallBack _CallBack;

        CTRL_LoadingSplash _Splash;

        /// <summary>
        /// Projects removed during this session, at most one entry per Id; SaveProjects sends them
        /// to the web service with Monitored set to false.
        /// </summary>
        public List<Project> ProjectsToDelete = new List<Project>();

        #endregion

        #region Constructors
        public AddProyects()
        {
            InitializeComponent();
        }
        #endregion

        #region Load
        /// <summary>
        /// Any failure here is only written to the console, so later calls may find the callback,
        /// configuration or permission fields still null.
        /// </summary>
        private void AddProyects_Load(object sender, EventArgs e)
        {
            try
            {
                _CallBack = new CLS_BackgroundCallBack();
                _CallBack.GralCallBack += _CallBack_GralCallBack;
                _Splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Waiting, DevExpress.Utils.HorzAlignment.Center);
                ConfigurationBAL = new CLS_Configuration_BAL();
                // LoadFromFile can yield null; a default configuration is used instead so
                // SourceData and the initials can still be read below.
                ConfigurationInfo = ConfigurationBAL.LoadFromFile();
                if (ConfigurationInfo == null)
                {
                    ConfigurationInfo = new CLS_Configuration_Info();
                }
                // The stored SourceData value is cast to the factory's enum to choose which
                // permission backend is used.
                PermissionInstance = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance((CLS_ProjectPermissionFactory_BAL.eSourceData)ConfigurationInfo.SourceData);

                // Initials from the configuration win; the logged-in user's initials are used only
                // when the configured ones are blank.
                string userInitials = !string.IsNullOrWhiteSpace(ConfigurationInfo.MinetraUserInitials) ? ConfigurationInfo.MinetraUserInitials : GLOBAL.gUsuario.Iniciales;
                if (!string.IsNullOrWhiteSpace(userInitials))
                {
                    projectPermission = PermissionInstance.GetByUserInitials(userInitials, "");
                    // The grid shares this list object with projectPermission, so adds and
                    // removals in the grid are seen by projectPermission.Projects without copying.
                    ProjectsGridControl.DataSource = projectPermission.Projects;
                    TempProjects = new List<Project>();
                    TempProjects.AddRange(projectPermission.Projects);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("AddProyects_Load: {0}", ex.Message);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Saves the source setting, the permission record and then the web service flags, in that
        /// order; returns true on success, or fires ERROR and returns false on the first exception,
        /// and the finally block hides the splash in both cases.
        /// </summary>
        public Boolean SaveProjects()
        {
            try
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración de proyectos..." });

                Settings.Default.SourcePermissionsData = ConfigurationInfo.SourceData;
                Settings.Default.Save();

                //Guarda en archivo
                projectPermission.UserInitials = !string.IsNullOrWhiteSpace(ConfigurationInfo.MinetraUserInitials) ? ConfigurationInfo.MinetraUserInitials : GLOBAL.gUsuario.Iniciales;
                // Takes the grid's list because AddProyect may have bound a new list when the data
                // source was null.
                projectPermission.Projects = (List<Project>)ProjectsGridControl.DataSource;
                PermissionInstance.Save(projectPermission);

                // Kept projects are marked monitored first, then removed ones unmonitored;
                // AddProyect clears re-added Ids from ProjectsToDelete, so no project is sent both
                // ways.
                UpdateProjectInformationOnWS(projectPermission.Projects, false);
                UpdateProjectInformationOnWS(ProjectsToDelete, true);

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });

                return true;
            }
            catch (Exception ex)
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "SaveProjects: " + ex.Message });
                return false;
            }
            finally
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Elimina el proyecto seleccionado
        /// </summary>
        public void RemoveProjects()
        {

            try
            {
                // Removes the focused row from the bound list; does nothing when no row is
                // focused.
                List<Project> projects = (List<Project>)ProjectsGridControl.DataSource;
                Project currentProject = (Project)ProjectsGridView.GetFocusedRow();
                if (currentProject == null) return;
                projects.Remove(currentProject);

                // The Id check keeps ProjectsToDelete free of duplicates when the same project is
                // removed more than once.
                if (ProjectsToDelete.Find(x => x.Id == currentProject.Id) == null)
                {
                    ProjectsToDelete.Add(currentProject);
                }

                // A plain List does not notify the grid of changes, so the view is refreshed by
                // hand after each edit.
                ProjectsGridControl.RefreshDataSource();

            }
            catch (Exception ex)
            {
                MessageBox.Show("RemoveProjectSimpleButton_Click: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Agregar un proyecto
        /// </summary>
        public void AddProyect()
        {
            try
            {
                // When nothing is bound yet, a new empty list is created and bound so projects
                // added below appear in the grid.
                var currentComoponents = (List<Project>)ProjectsGridControl.DataSource;
                currentComoponents = currentComoponents ?? new List<Project>();
                if (ProjectsGridControl.DataSource == null) { ProjectsGridControl.DataSource = currentComoponents; }

                //Abrir forma para agregar proyectos
                xSPC800010 f = new xSPC800010();
                f.ProjectsGrid = currentComoponents;
                f.ShowDialog();

                // A selected project is added only if its Id is not already listed, and every new
                // entry takes the dialog's single fiel, ciec and path values. Example: remove
                // project 7, then pick 7 again here; 7 returns to the list and is dropped from
                // ProjectsToDelete, so saving marks it monitored only.
                foreach (CLS_ProjectInfo currentSelected in f.SelectedProjects)
                {
                    if (currentComoponents?.Find(x => x.Id.Equals(currentSelected.Id)) == null)
                    {
                        currentComoponents.Add(new Project()
                        {
                            Id = currentSelected.Id,
                            Name = currentSelected.ConfigurationName,
                            Key = currentSelected.ProjectKey,
                            fiel = f.fiel,
                            ciec = f.ciec,
                            path = f.path,
                        });
                    }
                    if (ProjectsToDelete.Find(x => x.Id == currentSelected.Id) != null)
                    {
                        ProjectsToDelete.RemoveAll(x => x.Id == currentSelected.Id);
                    }
                }

                ProjectsGridControl.RefreshDataSource();
            }
            catch (Exception ex)
            {
                MessageBox.Show("AddProjectSimpleButton_Click: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Actualiza la información de los proyectos en el WS
        /// </summary>
        /// <param name="projects"></param>
        /// <param name="delete"></param>
        private void UpdateProjectInformationOnWS(List<Project> projects, Boolean delete)
        {
            // An empty list returns before any web service call, so saving with nothing removed
            // makes no delete calls.
            if (!projects.Any()) { return; }
            CLS_ProjectManager_BAL projectManagmentBal = new CLS_ProjectManager_BAL();
            CLS_Project projectBl = new CLS_Project();
            // The company id comes from the configured ProjectCode; a non-numeric code makes
            // Convert.ToInt32 throw, which reaches the caller's catch.
            int IdCompany = Convert.ToInt32(GLOBAL.CONFIG.ProjectCode);

            // Ensures a central project record exists for the company, creating one and keeping
            // the id returned by SaveProject when none is found.
            var wsCentralProject = projectManagmentBal.SATProcessWS.GetProject(IdCompany);

            if (wsCentralProject == null)
            {
                wsCentralProject = new CLS_ProjectConfiguration_Info
                {
                    License = GLOBAL.CONFIG.LicenseSerial,
                    ProjectId = IdCompany,
                    IsCentral = true,
                    InstallationPath = ConfigurationInfo?.InstallationPath,
                    GlobalConnectionString = GLOBAL.CONFIG.SystemConnectionString
                };
                wsCentralProject.Id = projectManagmentBal.SATProcessWS.SaveProject(wsCentralProject);
            }

            // Existing project records for the company are fetched once and then matched per
            // project by ProjectId.
            var wsProjects = projectManagmentBal.SATProcessWS.GetProjects(IdCompany, false);

            foreach (Project project in projects)
            {
                // Projects that the system lookup cannot find are skipped without any record being
                // saved.
                CLS_ProjectInfo info = projectBl.GetProjectFromSys(project.Id);
                if (info != null)
                {
                    // This connection string, built from the project's Ebook settings, is used
                    // only when a new record is created; existing records keep theirs.
                    string centralConnectionString = NASA.PROCNASA.DataAccess.SqlHelper.BuildSQLConnectionString(info.EbookServer, info.EbookUser, info.EbookPassword, info.EbookDatabase);
                    var wsProject = wsProjects?.Find(x => x.ProjectId == project.Id);
                    if (wsProject == null)
                    {
                        wsProject = new CLS_ProjectConfiguration_Info
                        {
                            License = GLOBAL.CONFIG.LicenseSerial,
                            ProjectId = project.Id,
                            IsCentral = false,
                            CentralProjectId = IdCompany,
                            ConnectionString = centralConnectionString,
                            InstallationPath = ConfigurationInfo?.InstallationPath,
                            GlobalConnectionString = GLOBAL.CONFIG.SystemConnectionString
                        };
                    }

                    // Both new and existing records are saved with Monitored set to the opposite
                    // of the delete flag.
                    wsProject.Monitored = !delete;
                    wsProject.Id = projectManagmentBal.SATProcessWS.SaveProject(wsProject);
                }
            }
        }

        /// <summary>
        /// Checks every bound project in turn and returns false at the first one missing any
        /// resource flag or whose check throws; such a failure shows no message, and the finally
        /// block still hides the splash.
        /// </summary>
        public Boolean VerifyResourcesProject()
        {
            try
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando los recursos de las empresas..." });

                // Resyncs projectPermission with the grid's list before checking, since the flags
                // are written onto these same Project objects.
                projectPermission.Projects = (List<Project>)ProjectsGridControl.DataSource;
                foreach (SATProcessCore.EntityObjects.Permissions.Project project in projectPermission.Projects)
                {
                    try
                    {
                        _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando recursos de la empresa " + project.Name + "..." });
                        VerifyResources(project);
                        if (!project.fiel || !project.ciec || !project.path)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                return true;
            }
            catch (Exception ex)
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "VerifyResourcesProject: " + ex.Message });
                return false;
            }
            finally
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Reads the general configuration from the project's Ebook database; fiel and ciec are set
        /// true whenever that read succeeds, while path is true only when the emitted folder,
        /// received folder and zip download path are all non-blank. Example: a blank
        /// DownloadZipPath gives path false, and VerifyResourcesProject then returns false. Errors
        /// are rethrown to the caller.
        /// </summary>
        private void VerifyResources(Project project)
        {
            try
            {
                CLS_GeneralConfig_Info objGeneral = new SATProcessCore.BusinessLayer.CLS_GeneralConfig_BAL(project.EbookConnectionString).GetGeneralConfigInfo(); 
                project.fiel = true;
                project.ciec = true;
                project.path = !string.IsNullOrWhiteSpace(objGeneral.FolderFacturasEmitidas) && !string.IsNullOrWhiteSpace(objGeneral.FolderFacturasRecibidas) && !string.IsNullOrWhiteSpace(objGeneral.DownloadZipPath);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Verificación si hubo cambios(borrar o agregar) en la empresa seleccionada.
        /// </summary>
        /// <returns></returns>
        public Boolean VerifyChangesInProjects()
        {
            try
            {
                //Validación por si no existe validación anterior, solo guardar cambios.
                if (TempProjects == null)
                {
                    // No snapshot exists when the Load handler found no initials, so no change is
                    // reported.
                    return false;
                }
                // An empty snapshot also reports no change, even if projects were added
                // afterwards.
                if (TempProjects.Count <= 0)
                {
                    return false;
                }
                //Validación si esta agregando una empresa mas.
                if (TempProjects.Count != projectPermission.Projects.Count)
                {
                    // A different count means a project was added or removed.
                    return true;
                }

                // With equal counts, any snapshot Id missing from the current list still counts as
                // a change. Example: loaded {1, 2}, removed 2 and added 3; both counts are 2, but
                // Id 2 is not found, so true is returned. Any exception yields false.
                foreach (var iProject in TempProjects)
                {
                    if (projectPermission.Projects.Find(x => x.Id == iProject.Id) == null)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Maps each StepCustom string to a splash or message-box action; steps not listed are
        /// ignored.
        /// </summary>
        private void _CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOW_LOADING":
                        if (!_Splash.Visible)
                        {
                            _Splash.Visible = true;
                        }

                        _Splash.SetCaption(e.Response.MssgGral);

                        // A blank detail leaves the previous description on the splash.
                        if (!string.IsNullOrWhiteSpace(e.Response.MssgDet))
                        {
                            _Splash.SetDescription(e.Response.MssgDet);
                        }

                        break;

                    case "HIDE_LOADING":
                        _Splash.Visible = false;
                        break;

                    case "ERROR":
                        // ERROR and SHOW_INFO hide the splash before showing the message box,
                        // while FINISHED leaves the splash as it is.
                        if (_Splash.Visible) { _Splash.Visible = false; }
                        MessageBox.Show(e.Response.MssgError ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;

                    case "SHOW_INFO":
                        if (_Splash.Visible) { _Splash.Visible = false; }
                        MessageBox.Show(e.Response.MssgGral ?? "", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// Returns the result of the download-parameters call, or fires ERROR and returns false if
        /// it throws; the splash is hidden in both cases.
        /// </summary>
        public Boolean GetProjectsConfiguration()
        {
            try
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Obteniendo configuración centralizada..." });
                var autDonwParaleBAL = new CLS_AutomaticDownloadParams2_BAL("");
                var result = autDonwParaleBAL.downloadAndCreateParametersByWS(true);
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                return result;
            }
            catch (Exception ex)
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "GetProjectsConfiguration: " + ex.Message });
                return false;
            }
            finally
            {
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }
        #endregion
    }
}
