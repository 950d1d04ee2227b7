/*
 * The wizard form's saving and checking steps live here: storing the configured projects, the
 * scheduled document types and the automatic tasks, installing or configuring the service, and
 * checking company resources and module licenses. The save and verify methods share a pattern.
 * They disable the current wizard page's buttons, send loading messages through _CallBack, turn
 * exceptions into an ERROR event with a false result, and re-enable the buttons in finally. Shared
 * form state links them: projectPermission, ListDocumentTypes with its snapshot
 * ListCopyDocumentTypes, ListSchedulingDocumentInfo, ProjectsToDelete and ConfigurationInfo.
 * RunCHKPerConfiguredProject changes the global CONFIG.SystemConnectionString for each project and
 * restores it afterwards.
 */
using DevExpress.XtraWizard;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.Service;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects;
using SATProcessCore.EntityObjects.Configuration.Service;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.Properties;
using ServerZeroCore.EntityObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CLS_GeneralConfig_Info = SATProcessCore.EntityObjects.CLS_GeneralConfig_Info;

namespace SATProcessWinForm.Forms.Asistente
{
    public partial class xSPC500012 : eBookGeneralRibbonForm
    {
        #region Métodos que corresponden a la verificación de los cheques de los proyectos seleccionados.

        /// <summary>
        /// Loads the current user's projects from Permisos.cfg in the installation folder and runs
        /// the book-structure check for each one in turn, with a progress window. The first failure
        /// stops the loop, and the exception is rethrown with the failing project's name and ID.
        /// </summary>
        private void RunCHKPerConfiguredProject()
        {
            // Declared outside the loop so the catch can report the project being processed; they
            // stay 0 and empty if the failure happens before the first project.
            int ProjectID = 0;
            string ProjectName = string.Empty;
            // CONFIG.SystemConnectionString is global, so its value is kept here and restored both
            // after the loop and in the catch; otherwise it would stay pointed at the last
            // project's eBook database.
            string originalConnectionString = CONFIG.SystemConnectionString;

            try
            {
                IPermissions permissionBAL = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
                string permissionsFile = Path.Combine(ConfigurationInfo.InstallationPath, "Permisos.cfg");
                Project projectPermission = permissionBAL.GetByUserInitials(gUsuario.Iniciales, permissionsFile);

                foreach (var project in projectPermission.Projects)
                {
                    ProjectID = project.Id;
                    ProjectName = project.Name;
                    var obj = new CHKAuditaNET()
                    {
                        EBookConnectionString = project.EbookConnectionString,
                        PasswordConnectionString = project.PasswordConnectionString,
                        EstuderConnectionString = project.EstuderConnectionString,
                        ProjectID = project.Id
                    };

                    // Points the shared connection setting at this project's eBook database for
                    // the whole of its check; it is not reset between projects, only at the end.
                    CONFIG.SystemConnectionString = project.EbookConnectionString;
                    // The window reads obj.ProgressTable. The using block disposes it even when
                    // the check throws, although Close is then skipped.
                    using (xFrmProgress progress = new xFrmProgress(obj.ProgressTable))
                    {
                        progress.Text = string.Format("Verificando proyecto: [{0} - {1}]", project.Id, project.Name);
                        progress.Show();
                        // Runs synchronously on the calling thread while the progress window is
                        // shown.
                        obj.ExecuteAssemblyBookStructure();
                        progress.Close();
                    }
                }

                CONFIG.SystemConnectionString = originalConnectionString;
            }
            catch (Exception ex)
            {
                CONFIG.SystemConnectionString = originalConnectionString;
                throw new Exception(string.Format("RunCHKPerConfiguredProject:\r\n\r\nError en Projecto {0} con ID {1}\r\n\r\n{2}", ProjectName, ProjectID, ex.Message), ex);
            }
        }

        #endregion

        #region Métodos para guardar la configuración de los métodos

        /// <summary>
        /// SaveDocumentTypes uses this to skip schedule entries the user left unchanged. Two
        /// references to the same object are equal, and a single null makes them unequal. Otherwise
        /// every schedule field must match, and the day lists must match element by element in
        /// order, so {1, 15} and {15, 1} differ. Name, SchedulingKey and DefaultVoucherType are not
        /// compared. Any exception, such as SequenceEqual on a null day list, gives false, so that
        /// entry is treated as changed.
        /// </summary>
        public bool IsDocumentTypeEquals(CLS_DefaultDocumentTypeSchedules_Info x, CLS_DefaultDocumentTypeSchedules_Info y)
        {
            try
            {
                if (ReferenceEquals(x, y))
                    return true;

                if (x is null || y is null)
                    return false;

                return x.Status == y.Status &&
                       x.DefaultExecutionTime == y.DefaultExecutionTime &&
                       x.DefaultDaysOfMonth.SequenceEqual(y.DefaultDaysOfMonth) &&
                       x.DefaultDaysOfWeek.SequenceEqual(y.DefaultDaysOfWeek) &&
                       x.DefaultData == y.DefaultData &&
                       x.DefaultPeriodicity == y.DefaultPeriodicity &&
                       x.DefaultMonthRule == y.DefaultMonthRule &&
                       x.DefaultInterval == y.DefaultInterval &&
                       x.DefaultRule == y.DefaultRule &&
                       x.DefaultUnitOfTime == y.DefaultUnitOfTime &&
                       x.DefaultDayOrDate == y.DefaultDayOrDate;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Enables or disables Back, Next and Cancel together. It marshals onto the page's UI
        /// thread with a blocking Invoke when called from another thread, because these methods
        /// also run outside the UI thread.
        /// </summary>
        private void SetButtonsStatus(bool enabled, WizardPage page)
        {
            if (page.InvokeRequired)
                page.Invoke(new Action(() =>
                {
                    page.AllowBack = enabled;
                    page.AllowNext = enabled;
                    page.AllowCancel = enabled;
                }));
            else
            {
                page.AllowBack = enabled;
                page.AllowNext = enabled;
                page.AllowCancel = enabled;
            }
        }

        /// <summary>
        /// Switches the wizard to the completion page, marshalling onto the UI thread when needed.
        /// </summary>
        private void GoToCompletionPage()
        {
            if (WizardPageCompletion.InvokeRequired)
                WizardPageCompletion.Invoke(new Action(() => { InstallationWizardControl.SelectedPage = WizardPageCompletion; }));
            else
                InstallationWizardControl.SelectedPage = WizardPageCompletion;
        }

        /// <summary>
        /// Has two paths. If the install has not completed, it runs ProcessService and returns
        /// InstallCompleted. Otherwise it does the post-install setup, but only when the caller
        /// passes Result as true: it copies the monitor config and Permisos.cfg from the
        /// application folder into the installation folder, then downloads catalogs, checks
        /// projects and fetches the PHP CFDI files. With the default false and the install
        /// completed, it does nothing and returns true. Any exception is stored in ErrorMessage and
        /// gives false.
        /// </summary>
        private bool InstallOrConfigureService(bool Result = false)
        {
            try
            {
                SetButtonsStatus(false, WizardPageBasicConfiguration);

                if (!InstallCompleted)
                {
                    ProcessService();
                    Result = InstallCompleted;
                    return Result;
                }
                else
                {
                    string fromFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Resources.ConfigMonitorSatFileName);
                    string toFilePath = Path.Combine(ConfigurationInfo.InstallationPath, Resources.ConfigMonitorSatFileName);
                    string newpermissionfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Permisos.cfg");
                    string permissionfile = Path.Combine(ConfigurationInfo.InstallationPath, "Permisos.cfg");

                    if (Result)
                    {
                        // The case-insensitive comparison skips the copy when the program runs
                        // from the installation folder itself, since File.Copy onto the same file
                        // throws an IOException.
                        if (!fromFilePath.ToUpper().Equals(toFilePath.ToUpper()))
                            File.Copy(fromFilePath, toFilePath, true);

                        if (!newpermissionfile.ToUpper().Equals(permissionfile.ToUpper()))
                            File.Copy(newpermissionfile, permissionfile, true);

                        // Must come after the Permisos.cfg copy, because
                        // RunCHKPerConfiguredProject reads that file from the installation folder.
                        DownloadDefaultCatalogs();

                        RunCHKPerConfiguredProject();

                        DownloadAndExtractPHPCFDIFiles();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
            finally
            {
                SetButtonsStatus(true, WizardPageBasicConfiguration);
            }
        }

        /// <summary>
        /// Saves the project grid. It stores the data source in user settings, replaces the
        /// permission's project list with the grid's list, and saves the permissions. It then
        /// pushes the kept projects and the removed projects to the web service. The grid's
        /// DataSource must be a List&lt;Project&gt;; any other type throws InvalidCastException,
        /// which becomes an ERROR event and a false result.
        /// </summary>
        private bool SaveProjects()
        {
            try
            {
                SetButtonsStatus(false, WizardPageProjects);
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración de proyectos..." });

                Settings.Default.SourcePermissionsData = ConfigurationInfo.SourceData;
                Settings.Default.Save();

                projectPermission.UserInitials = ConfigurationInfo.ConsoftUserInitials;
                projectPermission.Projects = (List<Project>)ProjectsGridControl.DataSource;
                PermissionInstance.Save(projectPermission);

                // Kept projects are sent with false, and ProjectsToDelete afterwards with true; a
                // failure in the first call skips the deletions.
                UpdateProjectInformationOnWS(projectPermission.Projects, false);

                UpdateProjectInformationOnWS(ProjectsToDelete, true);

                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });

                return true;
            }
            catch (Exception e)
            {
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "SaveProjects: " + e.Message });
                return false;
            }
            finally
            {
                SetButtonsStatus(true, WizardPageProjects);
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Stops a running service, then writes a recurring schedule for each default value of each
        /// document type. A failing entry is reported and skipped, and the method returns true only
        /// when every attempted entry was saved.
        /// </summary>
        private bool SaveDocumentTypes()
        {
            try
            {
                SetButtonsStatus(false, WizardPageDocumentsType);

                if (CLS_GeneralFunctions_BAL.IsServiceInstalled() && CLS_GeneralFunctions_BAL.IsServiceRunning())
                {
                    // Blocks on a modal notice before stopping the service.
                    MessageBox.Show("El servicio se detendrá para poder continuar con el proceso de configuración.", "Servicio", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    CLS_GeneralFunctions_BAL.StopService();
                }

                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración de los documentos programados..." });

                // When this is false, each entry is compared with the snapshot in
                // ListCopyDocumentTypes, and unchanged entries that already have a key are
                // skipped. When it is true, every entry is saved again.
                bool credentialsCheck = VerifyChangesInProjects();
                bool allSaved = true;

                // A single scheduler instance, built with empty strings, serves every document and
                // entry in the loops below.
                CLS_StandardSchedulingDocument schedulingDocument = new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(""), new CLS_SchedulingCompanies_BAL(""), "");

                foreach (CLS_DocumentType_Info iDocument in ListDocumentTypes)
                {
                    try
                    {
                        foreach (CLS_DefaultDocumentTypeSchedules_Info iDefaultValue in iDocument.DefaultValues)
                        {
                            try
                            {
                                // Leaves only the inner loop. With no scheduling info every
                                // document breaks the same way, so nothing is saved and the method
                                // returns true.
                                if (ListSchedulingDocumentInfo == null || ListSchedulingDocumentInfo.Count() <= 0)
                                    break;

                                if (!credentialsCheck)
                                {
                                    CLS_DocumentType_Info copyDocumentType = ListCopyDocumentTypes.Find(x => x.DocumentKey == iDocument.DocumentKey);
                                    // An entry whose document has no snapshot, or an empty one, is
                                    // skipped even if it was edited.
                                    if (copyDocumentType == null || copyDocumentType.DefaultValues == null || !copyDocumentType.DefaultValues.Any())
                                        continue;

                                    _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando documento de " + iDefaultValue.Name + "..." });
                                    CLS_DefaultDocumentTypeSchedules_Info copyDefaultValue = copyDocumentType.DefaultValues.Find(x => x.Name == iDefaultValue.Name);
                                    // Skipped only when the entry is unchanged and already
                                    // scheduled; an unchanged entry without a SchedulingKey still
                                    // gets saved.
                                    if (IsDocumentTypeEquals(iDefaultValue, copyDefaultValue) && !string.IsNullOrWhiteSpace(iDefaultValue.SchedulingKey))
                                        continue;
                                }

                                // Found by document key, so all default values of one document
                                // share and overwrite this same object's SchedulingKey,
                                // ExecutionDate and ProcessAs. A document with no companies is
                                // skipped.
                                CLS_SchedulingDocument_Info schedulingDocumentInfo = ListSchedulingDocumentInfo.Find(x => x.DocumentKey == iDocument.DocumentKey);
                                if (schedulingDocumentInfo == null || schedulingDocumentInfo.Companies == null || schedulingDocumentInfo.Companies.Count <= 0)
                                    continue;

                                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración del documento " + iDefaultValue.Name + "..." });

                                // Only CD_METADATOS takes its ProcessAs from the entry being
                                // saved.
                                if (iDefaultValue.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase))
                                    schedulingDocumentInfo.ProcessAs = schedulingDocument.GetEnumProcessAs(iDefaultValue);

                                // Frequency, occurrences, monitor time, retries and retry time are
                                // fixed; only the time and the recurrence pattern come from the
                                // entry.
                                CLS_ScheduledTask_Info scheduledTask = new CLS_ScheduledTask_Info()
                                {
                                    Date = DateTime.Now,
                                    Time = iDefaultValue.DefaultExecutionTime,
                                    Frequency = 1,
                                    Ocurrences = 0,
                                    MonitorTime = 1,
                                    Retries = 3,
                                    RetryTime = 10,
                                    Periodicity = iDefaultValue.DefaultPeriodicity,
                                    MonthRule = iDefaultValue.DefaultMonthRule,
                                    DaysOfWeek = iDefaultValue.DefaultDaysOfWeek,
                                    DaysOfMonth = iDefaultValue.DefaultDaysOfMonth
                                };

                                // Combines today's date with the entry's time of day, without
                                // regard to the current time. Saving at 10:00 an entry set for
                                // 08:00 gives today at 08:00, which has already passed.
                                schedulingDocumentInfo.ExecutionDate = new DateTime(scheduledTask.Date.Year, scheduledTask.Date.Month, scheduledTask.Date.Day, scheduledTask.Time.Hour, scheduledTask.Time.Minute, scheduledTask.Time.Second);

                                // Fills an empty voucher type on the entry itself, so the value
                                // reaches the recalculated values below and the entry saved for a
                                // new key.
                                if (iDefaultValue.DocumentKey.Equals("CD_CFDI", StringComparison.CurrentCultureIgnoreCase) || iDefaultValue.DocumentKey.Equals("CD_METADATOS", StringComparison.CurrentCultureIgnoreCase))
                                    if (string.IsNullOrWhiteSpace(iDefaultValue.DefaultVoucherType))
                                        iDefaultValue.DefaultVoucherType = "2";

                                var recalculatedValues = new CLS_RecalculatedValuesScheduledDocuments_Info()
                                {
                                    DefaultData = iDefaultValue.DefaultData,
                                    DefaultDayOrDate = iDefaultValue.DefaultDayOrDate,
                                    DefaultDaysOfMonth = iDefaultValue.DefaultDaysOfMonth,
                                    DefaultDaysOfWeek = iDefaultValue.DefaultDaysOfWeek,
                                    DefaultExecutionTime = iDefaultValue.DefaultExecutionTime,
                                    DefaultInterval = iDefaultValue.DefaultInterval,
                                    DefaultMonthRule = iDefaultValue.DefaultMonthRule,
                                    DefaultPeriodicity = iDefaultValue.DefaultPeriodicity,
                                    DefaultRule = iDefaultValue.DefaultRule,
                                    DefaultUnitOfTime = iDefaultValue.DefaultUnitOfTime,
                                    DefaultVoucherType = iDefaultValue.DefaultVoucherType
                                };

                                // A new entry gets a key built from the document key, a timestamp
                                // in the format "dMMyyyyHHmmss" and the first four characters of a
                                // new GUID. The day is not zero-padded, so day 5 of month 03
                                // starts the timestamp with "503". The key is then saved back onto
                                // the entry, so later runs take the else branch.
                                if (string.IsNullOrWhiteSpace(iDefaultValue.SchedulingKey))
                                {
                                    Guid key = Guid.NewGuid();
                                    iDefaultValue.SchedulingKey = schedulingDocumentInfo.DocumentKey + "_" + DateTime.Now.ToString("dMMyyyyHHmmss") + "_" + key.ToString().Substring(0, 4);
                                    schedulingDocumentInfo.SchedulingKey = iDefaultValue.SchedulingKey;
                                    recalculatedValues.SchedulingKey = schedulingDocumentInfo.SchedulingKey;

                                    schedulingDocument.SaveSchedulingDocumentRecurrente(schedulingDocumentInfo, scheduledTask, recalculatedValues);

                                    StandardDocumentType.DefaultDocumentTypeSchedules.Save(iDefaultValue);
                                }
                                else
                                {
                                    // An existing key is reused, and ProjectsToDelete is passed so
                                    // the scheduler also receives the removed projects.
                                    schedulingDocumentInfo.SchedulingKey = iDefaultValue.SchedulingKey;
                                    recalculatedValues.SchedulingKey = schedulingDocumentInfo.SchedulingKey;
                                    schedulingDocument.NewSchedulingDocumentRecurrente(schedulingDocumentInfo, scheduledTask, recalculatedValues, ProjectsToDelete);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Reports the failure and moves on to the next entry; the method's
                                // result becomes false.
                                allSaved = false;
                                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "SaveDocumentTypes: " + ex.Message });
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return allSaved;
            }
            catch (Exception e)
            {
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "SaveDocumentTypes: " + e.Message });
                return false;
            }
            finally
            {
                // Runs on success or failure, refreshing the snapshot with clones of the current
                // list so the next call compares against what was just processed. A Clone that
                // does not return a CLS_DocumentType_Info leaves a null in the list.
                ListCopyDocumentTypes = ListDocumentTypes.Select(x => x.Clone() as CLS_DocumentType_Info).ToList();

                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });

                SetButtonsStatus(true, WizardPageDocumentsType);
            }
        }

        /// <summary>
        /// Rebuilds the automatic task list from the checkboxes and writes it together with the
        /// project configuration through ConfigurationBAL.SaveToFile. Each checked task gets a
        /// fixed key, 3 retries and a retry time of 60. It keeps only the time of day from its
        /// editor, set on a fixed placeholder date. The result stays false unless the file write
        /// completes.
        /// </summary>
        private bool SaveConfiguration()
        {
            bool result = false;

            try
            {
                SetButtonsStatus(false, WizardPageDocumentsType);
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Guardando configuración de las tareas automáticas..." });

                // The list is replaced rather than merged, so tasks that are unchecked disappear
                // from the saved configuration.
                ConfigurationInfo.Tasks = new List<CLS_Task_Info>();
                CLS_Task_Info task = null;

                if (RepasoDiarioCheckEdit.Checked)
                {
                    // The fixed key keeps each task identified as the same task across saves.
                    task = new CLS_Task_Info("Repaso diario", new DateTime(2000, 1, 1, RepasoDiarioDateEdit.Time.Hour, RepasoDiarioDateEdit.Time.Minute, RepasoDiarioDateEdit.Time.Second), eProcessType.Refresh)
                    {
                        Key = "7753e986-a80f-4cfb-bbac-32e81e1356d4",
                        Retries = 3,
                        RetryTime = 60
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                if (CuadreDiarioCheckEdit.Checked)
                {
                    task = new CLS_Task_Info("Cuadre diario", new DateTime(2000, 1, 1, CuadreDiarioDateEdit.Time.Hour, CuadreDiarioDateEdit.Time.Minute, CuadreDiarioDateEdit.Time.Second), eProcessType.CountSquare)
                    {
                        Key = "6e81c2a4-b7af-4e5d-b055-de8f9f4ac8ff",
                        Retries = 3,
                        RetryTime = 60
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                if (CanceledCheckEdit.Checked)
                {
                    task = new CLS_Task_Info("Verificacion Cancelados", new DateTime(2000, 1, 1, CanceledDateEdit.Time.Hour, CanceledDateEdit.Time.Minute, CanceledDateEdit.Time.Second), eProcessType.VerifiedCanceled)
                    {
                        Key = "c9ec27dc-3a6c-40af-a06f-813041d5fd6c",
                        Retries = 3,
                        RetryTime = 60
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                if (CuadresCheckEdit.Checked)
                {
                    task = new CLS_Task_Info("Cuadres Globales", new DateTime(2000, 1, 1, CuadresDateEdit.Time.Hour, CuadresDateEdit.Time.Minute, CuadresDateEdit.Time.Second), eProcessType.Tally)
                    {
                        Key = "178cb3b0-9b6c-41d0-bd45-da5d8a59c301",
                        Retries = 3,
                        RetryTime = 60
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                if (MonthlyClosingsCheckEdit.Checked)
                {
                    // Monthly closings run at midnight on the single day of the month given by the
                    // spin editor; a null EditValue converts to 0.
                    task = new CLS_Task_Info("Cierres Mensuales", new DateTime(2000, 1, 1, 0, 0, 0), eProcessType.Closures)
                    {
                        Key = MonthlyClosingsKey,
                        Retries = 3,
                        RetryTime = 60,
                        DaysOfMonth = new int[] { Convert.ToInt32(DayVerificationOfMonthlyClosingsSpinEdit.EditValue) }
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                if (DescargaWSCheckEdit.Checked)
                {
                    task = new CLS_Task_Info("Parametros descarga WS", new DateTime(2000, 1, 1, DescargaWSDateEdit.Time.Hour, DescargaWSDateEdit.Time.Minute, DescargaWSDateEdit.Time.Second), eProcessType.DownloadWSSetting)
                    {
                        Key = "8255b18d-66da-40cf-94f2-2e8e6f87539b",
                        Retries = 3,
                        RetryTime = 60
                    };
                    ConfigurationInfo.Tasks.Add(task);
                }

                // Always set to true before writing, whatever value it had before.
                _ProjectConfiguration.SendStatistics = true;
                ConfigurationBAL.SaveToFile(ConfigurationInfo, _ProjectConfiguration);

                result = true;
            }
            catch (Exception e)
            {
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "SaveDocumentTypes: " + e.Message });
            }
            finally
            {
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
                SetButtonsStatus(true, WizardPageDocumentsType);
            }

            return result;
        }

        #endregion

        #region Metodos para verificar las empresas

        /// <summary>
        /// Checks each grid project in order and returns false at the first one missing fiel, ciec
        /// or path, or whose check throws; a throw there sends no ERROR event. An empty list
        /// returns true.
        /// </summary>
        private bool VerifyResourcesProject()
        {
            try
            {
                SetButtonsStatus(false, WizardPageProjects);
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando los recursos de las empresas..." });

                projectPermission.Projects = (List<Project>)ProjectsGridControl.DataSource;

                foreach (Project project in projectPermission.Projects)
                {
                    try
                    {
                        _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Verificando recursos de la empresa " + project.Name + "..." });
                        VerifyResources(project);

                        // VerifyResources swallows its own errors and leaves the flags unchanged,
                        // so a failed lookup is judged by the flags' previous values.
                        if (!project.fiel || !project.ciec || !project.path)
                            return false;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = "VerifyResourcesProject: " + e.Message });
                return false;
            }
            finally
            {
                SetButtonsStatus(true, WizardPageProjects);
                _CallBack.FireEvent(new NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Returns an empty string when any required module is present with a valid license;
        /// otherwise it returns error text. Modules are checked in order, and the first licensed
        /// one ends the search. If A has expired and B is absent from [A, B], the result holds A's
        /// expiry line and "requires one of: A, B". An empty module list gives the resources
        /// message. No satellites throws with an empty message, and the rethrow keeps only the
        /// message.
        /// </summary>
        private string VerifyProject(Project ProjectInfo, List<CLS_RequiredModules_Info> ListRequiredModules)
        {
            try
            {
                StringBuilder errors = new StringBuilder();
                string modules = string.Empty;

                if (ListRequiredModules != null && ListRequiredModules.Count > 0)
                {
                    List<CLS_SatelliteInfo> list = new CLS_SatelliteBAL().GetSatellites(ProjectInfo.EbookConnectionString);

                    if (list == null || list.Count <= 0)
                        throw new Exception("");

                    foreach (CLS_RequiredModules_Info iModule in ListRequiredModules)
                    {
                        CLS_SatelliteInfo Module = list.Find(x => x.ProgramCode.Equals(iModule.ModuleName, StringComparison.OrdinalIgnoreCase));
                        if (Module != null)
                        {
                            if (!VerifyProductLicense(Module))
                            {
                                errors.AppendLine("La licencia del módulo " + Module.ProgramCode + " ha expirado." + Environment.NewLine);
                                modules += string.IsNullOrWhiteSpace(modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                                continue;
                            }

                            return string.Empty;
                        }

                        modules += string.IsNullOrWhiteSpace(modules) ? iModule.ModuleName : ", " + iModule.ModuleName;
                    }
                }
                else
                    errors.AppendLine("No se encontraron los recursos necesarios para la descarga.");

                if (!string.IsNullOrWhiteSpace(modules))
                    errors.AppendLine("Para poder realizar esta descarga se requiere alguno de los siguientes módulos vigentes: " + modules);

                return errors.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Without a program code the license is invalid. Without a serial key, it is valid only
        /// while today's date is before ExpirationDate, so it counts as expired from that date on.
        /// With a serial key, it asks the license service and returns false only when the reply
        /// contains "DESACTIVA", ignoring case; any other reply, including an empty one, gives
        /// true.
        /// </summary>
        public bool VerifyProductLicense(CLS_SatelliteInfo satellite_info)
        {
            if (string.IsNullOrWhiteSpace(satellite_info.ProgramCode)) return false;
            
            if (string.IsNullOrWhiteSpace(satellite_info.SerialKey))
            {
                if (DateTime.Now.Date >= satellite_info.ExpirationDate)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            CLS_LicenseServiceProxy licenseProxy = new CLS_LicenseServiceProxy();
            licenseProxy.LicenseServiceActive();
            string message = licenseProxy.VerifyLicenseExpiration(satellite_info.ProgramCode, satellite_info.SerialKey);

            bool valu = satellite_info.LicenseEnabled;

            if (!string.IsNullOrWhiteSpace(message) && message.ToUpper().Contains("DESACTIVA"))
            {
                valu = false;
            }
            else
            {
                valu = true;
            }

            return valu;
        }

        /// <summary>
        /// Reads the general config from the project's eBook database and sets fiel and ciec to
        /// true. It sets path to true only when the issued folder, the received folder and the zip
        /// path are all non-blank. On any exception the flags keep their previous values.
        /// </summary>
        private void VerifyResources(Project project)
        {
            try
            {
                CLS_GeneralConfig_Info config = new CLS_GeneralConfig_BAL(project.EbookConnectionString).GetGeneralConfigInfo();

                project.fiel = true;
                project.ciec = true;
                project.path = !string.IsNullOrWhiteSpace(config.FolderFacturasEmitidas) && !string.IsNullOrWhiteSpace(config.FolderFacturasRecibidas) && !string.IsNullOrWhiteSpace(config.DownloadZipPath);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Returns the folder of the first running process with this name, given without an
        /// extension. It returns an empty string when no such process runs, its file name is blank
        /// or the folder does not exist. Errors such as a refused MainModule access are rethrown
        /// with only their message.
        /// </summary>
        private string GetPathProcess(string NameProcess)
        {
            try
            {
                System.Diagnostics.Process[] procesos = System.Diagnostics.Process.GetProcessesByName(NameProcess);

                List<System.Diagnostics.Process> lProcesos = procesos.ToList();
                if (lProcesos != null && lProcesos.Count > 0)
                {
                    string entrada = lProcesos.First().MainModule.FileName;
                    if (string.IsNullOrWhiteSpace(entrada))
                        return string.Empty;

                    string path = Path.GetDirectoryName(entrada);
                    if (Directory.Exists(path))
                        return path;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception("GetPathProcess: " + ex.Message);
            }
        }
    }
}
