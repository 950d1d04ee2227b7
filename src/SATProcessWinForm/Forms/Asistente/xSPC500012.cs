/*
 * Part of a wizard form that reads the local ServerZeroService configuration, syncs the selected
 * projects' monitoring flags with a central web service, detects changes in the project selection
 * and downloads centralized parameters behind a loading indicator. GetConfigZerverZero finds the
 * service's install folder, deserializes its XML configuration and copies the first general-config
 * row into an info object. UpdateProjectInformationOnWS makes sure the central project record
 * exists before saving one record per selected project. VerifyChangesInProjects compares
 * TempProjects with projectPermission.Projects by Id. GetProjectsConfiguration locks the projects
 * page buttons and raises loading events through _CallBack around the download.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.Procnasa.BusinessLayer.Statistics;
using LORVAVEX.MINETRA.Procnasa.DataAccess.Controls;
using LORVAVEX.MINETRA.Security.Cryptography;
using LORVAVEX.MINETRA.WinForms.CustomDialogs;
using NASA.PROCNASA.Application.Monitoring;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.Forms.Projects;
using NASA.PROCNASA.GLOBAL;
using ServerZeroCore.EntityObjects;
using ServerZeroCore.Global;
using SATProcessCore.BusinessLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.BusinessLayer.Management;
using SATProcessCore.BusinessLayer.Management.Projects;
using SATProcessCore.BusinessLayer.Production;
using SATProcessCore.Constants;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.Production;
using SATProcessCore.EntityObjects.Projects;
using SATProcessCore.SATProcessWS;
using SATProcessWinForm.Controller.TraductorClientSatprocessWS;
using SATProcessWinForm.ExtensionMethods;
using SATProcessWinForm.Forms.SystemConfiguration.Configuration;
using SATProcessWinForm.Forms.SystemConfiguration.Management;
using SATProcessWinForm.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;

#pragma warning disable 162
namespace SATProcessWinForm.Forms.Asistente
{
    public partial class xSPC500012 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        #region Private Methods
        /// <summary>
        /// Returns null when the service path is blank, when the XML file does not exist (info
        /// stays null) or when the data has no general-config row. Any failure is rethrown as a new
        /// Exception whose message is this method's name plus the original message, so callers see
        /// neither the inner exception nor its type.
        /// </summary>
        private ServerZeroCore.EntityObjects.CLS_GeneralConfig_Info GetConfigZerverZero()
        {
            ServerZeroCore.EntityObjects.CLS_GeneralConfig_Info info = null;
            try
            {
                string masterProcessPath = GetPathProcess("ServerZeroService");
                if (string.IsNullOrWhiteSpace(masterProcessPath)) return null;

                string xmlConfigurationPath = Path.Combine(masterProcessPath, "CONFIG", "ServerZeroConfig.xml");

                if (File.Exists(xmlConfigurationPath))
                {
                    #region Obtiene datos de archivo xml

                    // The default namespace attribute is stripped before deserializing, so the
                    // XmlSerializer for DS_Configuration reads the elements without that
                    // namespace.
                    string configuration = ServerZeroCore.Global.Funciones.FileReadAllText(xmlConfigurationPath, 10000d).Replace("xmlns=\"http://tempuri.org/DS_Configuration.xsd\"", "");

                    XmlSerializer serializer = new XmlSerializer(typeof(ServerZeroCore.DS_Configuration));

                    ServerZeroCore.DS_Configuration dsConfiguration;
                    using (TextReader reader = new StringReader(configuration))
                    {
                        dsConfiguration = (ServerZeroCore.DS_Configuration)serializer.Deserialize(reader);
                    }

                    // The checks run in order and short-circuit, so First() is only called once
                    // GeneralConfig is known to hold at least one entry.
                    if (dsConfiguration == null || dsConfiguration.GeneralConfig.Count <= 0 || dsConfiguration.GeneralConfig.First().Table == null || dsConfiguration.GeneralConfig.First().Table.Rows.Count <= 0)
                        return null;

                    DataRow row = dsConfiguration.GeneralConfig.First().Table.Rows[0];

                    info = new ServerZeroCore.EntityObjects.CLS_GeneralConfig_Info();
                    // Each column is copied only if it exists, so a file lacking a column leaves
                    // that property at its default. A value that cannot be converted, such as
                    // DBNull passed to Convert.ToInt32, throws and ends up in the catch below.
                    if (row.Table.Columns.Contains("ClientAlias"))
                        info.ClientAlias = row["ClientAlias"].ToString();
                    if (row.Table.Columns.Contains("ClientHostName"))
                        info.ClientHostName = row["ClientHostName"].ToString();
                    if (row.Table.Columns.Contains("ClientPort"))
                        info.ClientPort = Convert.ToInt32(row["ClientPort"]);
                    if (row.Table.Columns.Contains("IsMonitorable"))
                        info.IsMonitorable = Convert.ToBoolean(row["IsMonitorable"]);
                    if (row.Table.Columns.Contains("ServicePort"))
                        info.ServicePort = Convert.ToInt32(row["ServicePort"]);
                    if (row.Table.Columns.Contains("WinUser"))
                        info.WinUser = row["WinUser"].ToString();

                    #endregion
                }

                return info;
            }
            catch (Exception ex)
            {
                throw new Exception("GetConfigZerverZero: " + ex.Message);
            }
        }

        /// <summary>
        /// When delete is true, the records are kept and only their Monitored flag is set to false.
        /// </summary>
        private void UpdateProjectInformationOnWS(List<Project> projects, bool delete)
        {
            // An empty list returns before any web-service call is made.
            if (!projects.Any()) return;

            CLS_ProjectManager_BAL projectManagerBAL = new CLS_ProjectManager_BAL();

            CLS_Project project_CORE = new CLS_Project();

            // ProjectCode is parsed here, and this method has no catch, so a non-numeric code
            // throws to the caller.
            int centralProjectId = Convert.ToInt32(NASA.PROCNASA.GLOBAL.CONFIG.ProjectCode);

            CLS_ProjectConfiguration_Info cfgProject = projectManagerBAL.SATProcessWS.GetProject(centralProjectId);
            // The central project is registered on the service the first time, with IsCentral set
            // and no CentralProjectId.
            if (cfgProject == null)
            {
                cfgProject = new CLS_ProjectConfiguration_Info { License = NASA.PROCNASA.GLOBAL.CONFIG.LicenseSerial, ProjectId = centralProjectId, IsCentral = true, InstallationPath = ConfigurationInfo?.InstallationPath, GlobalConnectionString = NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString };
                cfgProject.Id = projectManagerBAL.SATProcessWS.SaveProject(cfgProject);
            }

            // The list may be null, which is why the lookup below uses the null-conditional Find.
            List<CLS_ProjectConfiguration_Info> cfgProjects = projectManagerBAL.SATProcessWS.GetProjects(centralProjectId, false); // Traemos todos lo proyectos

            foreach (var iProject in projects)
            {
                CLS_ProjectInfo projectCoreInfo = project_CORE.GetProjectFromSys(iProject.Id);
                // Projects that GetProjectFromSys cannot find are skipped without any message.
                if (projectCoreInfo != null)
                {
                    string connectionString = SqlHelper.BuildSQLConnectionString(projectCoreInfo.EbookServer, projectCoreInfo.EbookUser, projectCoreInfo.EbookPassword, projectCoreInfo.EbookDatabase);

                    CLS_ProjectConfiguration_Info cfgProject_Info = cfgProjects?.Find(x => x.ProjectId == iProject.Id);
                    // New records get the connection string built above. Records that already
                    // exist keep the values stored on the service, and only Monitored and Id
                    // change.
                    if (cfgProject_Info == null)
                    {
                        cfgProject_Info = new CLS_ProjectConfiguration_Info { License = NASA.PROCNASA.GLOBAL.CONFIG.LicenseSerial, ProjectId = iProject.Id, IsCentral = false, CentralProjectId = centralProjectId, ConnectionString = connectionString, InstallationPath = ConfigurationInfo?.InstallationPath, GlobalConnectionString = NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString };
                    }
                    cfgProject_Info.Monitored = !delete;
                    cfgProject_Info.Id = projectManagerBAL.SATProcessWS.SaveProject(cfgProject_Info);
                }
            }
        }

        /// <summary>
        /// Example: TempProjects with Ids {1,2} and Projects {1,3} have equal counts, but Id 2 is
        /// not found, so the result is true. Only TempProjects is scanned, so {1,1} against {1,2}
        /// gives false. A null or empty TempProjects, or any exception such as a null
        /// projectPermission, also gives false.
        /// </summary>
        private bool VerifyChangesInProjects()
        {
            try
            {
                if (TempProjects == null || TempProjects.Count <= 0)
                    return false;

                if (TempProjects.Count != projectPermission.Projects.Count)
                    return true;

                foreach (Project iProject in TempProjects)
                {
                    if (projectPermission.Projects.Find(x => x.Id == iProject.Id) == null)
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the result of downloadAndCreateParametersByWS, or false when it throws.
        /// </summary>
        private bool GetProjectsConfiguration()
        {
            try
            {
                SetButtonsStatus(false, WizardPageProjects);

                // The StepCustom strings are acted on by whoever handles _CallBack, which shows or
                // hides the loading dialog.
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Obteniendo configuración centralizada..." });

                var bal = new CLS_AutomaticDownloadParams2_BAL("");
                var isOk = bal.downloadAndCreateParametersByWS(true);

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });

                return isOk;
            }
            catch (Exception ex)
            {
                // The error event is raised before the finally block hides the loading indicator
                // and re-enables the buttons.
                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "GetProjectsConfiguration: " + ex.Message });
                return false;
            }
            finally
            {
                // Runs on every exit path, so the page buttons are unlocked even after an
                // exception. On success HIDE_LOADING is raised twice, once in try and once here.
                SetButtonsStatus(true, WizardPageProjects);

                _CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }
        #endregion
        #region Constructors
        #endregion
        #region Private Events
        #endregion
        #region Protected Methods
        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Public Methods
        #endregion
    }
}
