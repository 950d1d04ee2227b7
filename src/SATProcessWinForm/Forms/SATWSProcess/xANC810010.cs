/*
 * Shows a caller-supplied table of missing CFDIs in a read-only grid and turns its rows into
 * download requests. On load, the form runs connection and permission checks that set
 * CentralConnectionString, and only then builds the business objects and reads the daily limit, so
 * that order must be kept. The "Solicitud descarga" button asks for confirmation and runs
 * ProcessSaveDocument on a background thread. That method groups the UUIDs by side and location,
 * checks CFDI groups against the daily limit, and saves a scheduling document, a template and the
 * UUID list for each group through SaveDocument. Progress travels as StepCustom codes from
 * CallBack to CallBack_GralCallBack, which drives the splash, the cursor and bEnableEvents, while
 * "Exportar" sends the grid to Excel.
 */
#region Clases y referencias
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks;
using LORVAVEX.MINETRA.Reporting;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.MINETRA.WinForms.Common.Controls;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.WebScraping;
using SATProcessCore.Communication.Extraction;
using SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.Extraction;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.Utilities.ProjectConfiguration;
using SATProcessCore.EntityObjects.WebScraping;
using SATProcessCore.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GLOBAL = NASA.PROCNASA.GLOBAL;
using Funciones = SATProcessCore.Global.Funciones;

#endregion

namespace SATProcessWinForm.Forms.SATWSProcess
{
    public partial class xANC810010 : eBookGeneralRibbonForm
    {
        #region variables y constantes

        /// <summary>
        /// Referencia a la clase thread
        /// </summary>
        private CLS_BackgroundCallBack CallBack;

        /// <summary>
        /// Referencia al control LoadingSplash
        /// </summary>
        private CTRL_LoadingSplash LoadingSplash;

        /// <summary>
        /// Referencia a <see cref="CLS_ScrapingControl_BAL"/>
        /// </summary>
        private CLS_ScrapingControl_BAL ScrapingControlBAL;

        /// <summary>
        /// Referencia a CLS_UUIDToDownload_BAL
        /// </summary>
        private CLS_UUIDToDownload_BAL UUIDToDownloadBAL;

        /// <summary>
        /// Referencia a CLS_StandardSchedulingDocument
        /// </summary>
        private CLS_StandardSchedulingDocument StandardSchedulingDocument;

        /// <summary>
        /// Referencia a CLS_DownloadCenterTemplateFields_BAL
        /// </summary>
        private IDownloadCenterTemplateFields TemplateFieldsBall;

        /// <summary>
        /// Referencia a la capa de negocios de permisos
        /// </summary>
        private IPermissions permission;

        /// <summary>
        /// Referencia a CLS_AutomaticDownloadParams_BAL
        /// </summary>
        CLS_AutomaticDownloadParams_BAL AutomaticDownloadParamsBAL;

        /// <summary>
        /// Variable que va almacenar el limite de descarga establecido
        /// </summary>
        private int WebScrapingLimit = 0;

        /// <summary>
        /// Rows to show, set by the caller before the form loads; ProcessSaveDocument reads the
        /// columns TipoComprobante, Ubicacion and UUID from each row, and the grid binds Fecha,
        /// UUID, RFCEmisor, RFCReceptor, Ubicacion and TipoComprobante.
        /// </summary>
        public DataTable dtCFDIsFaltantesInfo { get; set; }
        /// <summary>
        /// When false at load time, Mensaje is shown in an information box before the rest of the
        /// setup runs.
        /// </summary>
        public bool Complete { get; set; }
        public string Mensaje { get; set; }
        /// <summary>
        /// Company whose daily download counter is checked in ValidationSave and whose project data
        /// is looked up in GetSchedulingDocument.
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// Any value set by the caller is replaced in InitializeValidations, unless validation
        /// fails first, before the business objects are built from it.
        /// </summary>
        public string CentralConnectionString { get; set; }
        #endregion

        #region Clases
        /// <summary>
        /// Replaced in InitializeValidations; it chooses where the permissions come from and which
        /// connection string becomes central.
        /// </summary>
        private bool IsCentral = true;
        #endregion
        public xANC810010()
        {
            InitializeComponent();
        }

        #region Eventos del formulario y SplashScreen
        /// <summary>
        /// The whole setup runs inside a bEnableEvents guard that is cleared on entry and restored
        /// in finally. A re-entrant call during setup therefore does nothing, and even a failed
        /// load leaves events enabled.
        /// </summary>
        private void xANC810010_Load(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;

                    FormNameBarStaticItem.Caption = this.Name;

                    // The grid is bound before validation runs, so the rows stay visible even if
                    // the form closes itself during InitializeValidations.
                    CFDIsFaltantesGridControl.DataSource = dtCFDIsFaltantesInfo;
                    if (!Complete)
                    {
                        MessageBox.Show(Mensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #region Instanciando las variables
                    // Must come before the constructors below: it sets permission and
                    // CentralConnectionString, which every following business object takes.
                    InitializeValidations();
                    CallBack = new CLS_BackgroundCallBack();
                    // Every FireEvent from the background work reaches CallBack_GralCallBack
                    // through this subscription.
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    StandardSchedulingDocument = new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(CentralConnectionString), new CLS_SchedulingCompanies_BAL(CentralConnectionString), CentralConnectionString);
                    TemplateFieldsBall = new CLS_DownloadCenterTemplateFields_BAL(CentralConnectionString);
                    UUIDToDownloadBAL = new CLS_UUIDToDownload_BAL(CentralConnectionString);
                    ScrapingControlBAL = new CLS_ScrapingControl_BAL(CentralConnectionString);
                    AutomaticDownloadParamsBAL = new CLS_AutomaticDownloadParams_BAL(new CLS_AutomaticDownloadParams_DAL(""));
                    var automaticDownloadParams = AutomaticDownloadParamsBAL.findOne();
                    // When findOne returns null, the limit falls back to 10000.
                    WebScrapingLimit = automaticDownloadParams?.LimiteCfdi ?? 10000;
                    // Created last, so a failure earlier in the setup leaves LoadingSplash null.
                    LoadingSplash = new CTRL_LoadingSplash(this);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors from InitializeValidations arrive here already prefixed with its method
                // name.
                MessageBox.Show("xANC810010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void DownloadUUIDsinFileBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Exports the grid control as it is bound; the handler catches errors itself and
                // shows them in a message box.
                CLS_Excel.ExportAndOpenExcelFile(CFDIsFaltantesGridControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("DownloadUUIDsinFileBarButtonItem_ItemClick: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveDocumentButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Nothing runs unless the user answers Yes.
                if (MessageBox.Show("¿Está seguro de que desea continuar con el proceso?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // ProcessSaveDocument runs on the thread handed to CallBack, so the click
                    // handler returns at once; errors inside it are reported through the ERROR
                    // step, not caught here.
                    CallBack.RunMethod(new Thread(() =>
                    {
                        ProcessSaveDocument();
                    }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SaveDocumentButtonItem_ItemClick: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Maps each StepCustom code to the splash, the wait cursor and bEnableEvents. BEGIN and
        /// SHOW_SPLASH block events and show the splash, and SHOWSPLASH only updates its texts.
        /// ERROR, FINISHED and HIDE_SPLASH re-enable events and hide the splash. Codes not listed
        /// fall through the switch without effect.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "BEGIN":
                        bEnableEvents = false;
                        Cursor = Cursors.WaitCursor;
                        LoadingSplash.Show();
                        break;
                    case "SHOWSPLASH":
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    // The cursor is not reset here, but ProcessSaveDocument always sends FINISHED
                    // afterwards from its finally block, and that step resets it.
                    case "ERROR":
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case "FINISHED":
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                    case "SHOW_SPLASH":
                        bEnableEvents = false;
                        Cursor = Cursors.WaitCursor;
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    // Shows the summary text only when it is not blank, so the same step can close
                    // the splash silently.
                    case "HIDE_SPLASH":
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        if (!string.IsNullOrWhiteSpace(e.Response.MssgGral))
                        {
                            MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"CallBack_GralCallBack: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Decides between central and project mode, checks the connection and stores the
        /// connection string to use. A non-empty connection message makes the form warn, close and
        /// return before CentralConnectionString is set. A version message is only informative and
        /// does not stop the load. Any exception is rethrown with this method's name as a prefix.
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                IsCentral = Funciones.IsCentral("", 0);
                // In central mode the permissions come from the default factory instance;
                // otherwise they come from the DAL source.
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.DAL); 
                string connectionValidation = string.Empty;
                string updateValidation = string.Empty;
                // The project config of the current user's initials supplies the flags and
                // connection string used in project mode.
                var projectBAL = permission.GetByUserInitials(GLOBAL.gUsuario.Iniciales, "");
                ProjectConfig config = projectBAL.ProjectConfig;
                if (IsCentral)
                {
                    // Central mode checks the system connection string with all three flags set to
                    // true.
                    connectionValidation = Funciones.VerifyConnection(true, true, true, GLOBAL.CONFIG.SystemConnectionString);
                }
                else
                {
                    // Project mode passes the project's own flags and central connection string to
                    // the check.
                    connectionValidation = Funciones.VerifyConnection(config.IsCentral, config.Monitored, config.HasSatProcess, config.CentralConnectionString);
                }
                if (!string.IsNullOrWhiteSpace(connectionValidation))
                {
                    MessageBox.Show(connectionValidation, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }
                // Central mode uses the system connection string and project mode uses the
                // project's central one. This value feeds every business object built in the load
                // handler.
                CentralConnectionString = IsCentral ? GLOBAL.CONFIG.SystemConnectionString : projectBAL.ProjectConfig.CentralConnectionString;
                if (IsCentral)
                {
                    updateValidation = string.Empty;
                }
                else
                {
                    // The version is only checked in project mode and only when the permission
                    // object is a CLS_ProjectPermissionABCP_BAL; in every other case the message
                    // stays empty.
                    updateValidation = permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(projectBAL) : string.Empty;
                }
                if (!string.IsNullOrWhiteSpace(updateValidation))
                {
                    XtraMessageBox.Show(updateValidation, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(nameof(InitializeValidations) + " : " + ex.Message);
            }
        }
        /// <summary>
        /// Runs on the background thread. It buckets the grid's UUIDs into four (TipoComprobante,
        /// Ubicacion) groups, skips empty groups, checks each CFDI group with ValidationSave, and
        /// hands each group that passes to SaveDocument. A group that fails validation is only
        /// noted in the summary, but an exception from SaveDocument ends the loop and sends ERROR.
        /// Groups saved before that point stay saved. FINISHED is always sent last.
        /// </summary>
        private void ProcessSaveDocument()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "BEGIN"
                });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Espere un momento",
                    MssgDet = "Iniciando proceso..."
                });
                // Reads whatever table is bound at run time, which is the dtCFDIsFaltantesInfo set
                // during load.
                DataTable dtFaltantes = CFDIsFaltantesGridControl.DataSource as DataTable;
                // The keys are (side, location). Rows whose pair is not one of these four are
                // ignored, and the match is exact, so letter case must agree.
                var groupUUIDs = new Dictionary<(string, string), List<string>>()
                {
                    { ("EMITIDO", "CFDI"), new List<string>() },
                    { ("RECIBIDO", "CFDI"), new List<string>() },
                    { ("EMITIDO", "Metadatos"), new List<string>() },
                    { ("RECIBIDO", "Metadatos"), new List<string>() }
                };
                bool AnyIssues = false;
                List<string> MessageResult = new List<string>();
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Espere un momento",
                    MssgDet = "Recuperando lista de UUIDs..."
                });
                foreach (DataRow row in dtFaltantes.Rows)
                {
                    // For example, a row with TipoComprobante "RECIBIDO" and Ubicacion "CFDI" goes
                    // into the ("RECIBIDO", "CFDI") list.
                    var key = (row["TipoComprobante"].ToString(), row["Ubicacion"].ToString());
                    if (groupUUIDs.ContainsKey(key))
                    {
                        groupUUIDs[key].Add(row["UUID"].ToString());
                    }
                }
                foreach (var group in groupUUIDs)
                {
                    if (group.Value.Any())
                    {
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo
                        {
                            StepCustom = "SHOWSPLASH",
                            MssgGral = "Espere un momento",
                            MssgDet = "Validando descarga disponible..."
                        });
                        // Only CFDI groups count against the daily download limit, so metadata
                        // groups are saved without this check.
                        if (group.Key.Item2 != "Metadatos")
                        {
                            var ValidationText = ValidationSave(group.Value.Count);
                            if (!string.IsNullOrEmpty(ValidationText))
                            {
                                MessageResult.Add($"La solicitud de {group.Key.Item1} {group.Key.Item2} no se pudo generar: {ValidationText}");
                                AnyIssues = true;
                                // A failed check adds its message, sets AnyIssues and moves on to
                                // the next group without saving anything for this one.
                                continue;
                            }
                        }
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo
                        {
                            StepCustom = "SHOWSPLASH",
                            MssgGral = "Espere un momento",
                            MssgDet = $"Procesando UUIDs: {group.Key.Item1}, {group.Key.Item2}"
                        });
                        // Item1 is the side and Item2 the location, so Item2 becomes the document
                        // key, for example "CFDI" becomes "CD_CFDI".
                        SaveDocument(group.Value, group.Key.Item1, group.Key.Item2);
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo
                        {
                            StepCustom = "SHOWSPLASH",
                            MssgGral = "Espere un momento",
                            MssgDet = $"Finalizando proceso de UUIDs: {group.Key.Item1}, {group.Key.Item2}"
                        });
                        MessageResult.Add($"La solicitud de {group.Key.Item1} {group.Key.Item2} se generó correctamente");
                    }
                }
                // When every group passed, only a generic success text is shown. Otherwise the
                // per-group success and failure lines are joined with blank lines between them.
                if (AnyIssues)
                {
                    string message = string.Join("\n\n", MessageResult);
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "HIDE_SPLASH",
                        MssgGral = $"Solicitudes: \n\n {message}"
                    });
                }
                else
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "HIDE_SPLASH",
                        MssgGral = "Solicitudes generadas correctamente",
                    });
                }
            }
            catch (Exception ex)
            {
                // Exception messages reach the user with the prefixes of every method they passed
                // through, for example "ProcessSaveDocument: SaveDocument: GetSchedulingDocument:
                // ...".
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgGral = "ProcessSaveDocument: " + ex.Message
                });
            }
            finally
            {
                // Sent on both success and error, after HIDE_SPLASH or ERROR, so the cursor and
                // events end up restored.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "FINISHED"
                });
            }
        }
        /// <summary>
        /// Returns null when the request fits, otherwise a message. The available count is the
        /// limit minus UUIDs already queued for today, minus the company's downloaded total when a
        /// control record exists. Example: limit 10000, 9000 downloaded and 500 queued give 500
        /// available, so a group of 600 gets "Solicitados: 600. Disponibles: 500.".
        /// </summary>
        private string ValidationSave(int TotalUUIDs)
        {
            try
            {
                string response = null;
                // This message is replaced by the availability message below whenever that check
                // also fails.
                if (WebScrapingLimit < TotalUUIDs)
                {
                    response = "El total de UUIDs por descargar es mayor al limite diario permitido.";
                }
                int TotalUUIDsToDownload = UUIDToDownloadBAL.GetUUIDsToDownloadToDay(false);
                CLS_ScrapingControl_Info webScrapingControl = ScrapingControlBAL.GetCurrentEntityObject(CompanyId);
                int TotalAvailable = 0;
                // An Id above zero means a control record exists for the company today, so its
                // downloaded total is also subtracted.
                if (webScrapingControl.Id > 0)
                {
                    TotalAvailable = WebScrapingLimit - webScrapingControl.TotalDownloaded - TotalUUIDsToDownload;
                }
                else
                {
                    TotalAvailable = WebScrapingLimit - TotalUUIDsToDownload;
                }
                if (TotalAvailable < TotalUUIDs)
                {
                    // A negative availability is shown as 0.
                    response = $"Has alcanzado tu límite diario o la solicitud supera las descargas disponibles. Solicitados: {TotalUUIDs}. Disponibles: {(TotalAvailable > 0 ? TotalAvailable : 0)}.";
                }
                return response;
            }
            catch (Exception ex)
            {
                throw new Exception(nameof(ValidationSave) + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Builds an in-memory scheduling record for one manual, immediate request with every
        /// status set to Standby. It carries a single company entry for CompanyId, and the RFC is
        /// taken from that company's eBook database. ProcessAs is Metadata whatever DocumentKey is.
        /// Nothing is saved here.
        /// </summary>
        private CLS_SchedulingDocument_Info GetSchedulingDocument(string DocumentKey)
        {
            try
            {
                // DocumentKey is upper-cased and prefixed, so "Metadatos" becomes "CD_METADATOS".
                CLS_SchedulingDocument_Info schedulingInfo = new CLS_SchedulingDocument_Info()
                {
                    ExecutionDate = DateTime.Now,
                    Automatic = false,
                    Manual = true,
                    ProcessAs = eProcessAs.Metadata,
                    ExecutionType = eExecutionType.Daily,
                    DocumentKey = $"CD_{DocumentKey.ToUpper()}",
                    Status = eStatus.Standby,
                    DownloadStatus = eStatus.Standby,
                    VerificationStatus = eStatus.Standby,
                    Result = string.Empty,
                };
                List<CLS_SchedulingCompanies_Info> companiesSchedulingDocument = new List<CLS_SchedulingCompanies_Info>();

                Project projectInfo = permission.GetProjectById(CompanyId, "");

                // The method stops with an exception when the project for CompanyId cannot be
                // found.
                if (projectInfo == null)
                {
                    throw new Exception($"No se pudo recuperar la empresa {CompanyId}");
                }

                CLS_SchedulingCompanies_Info companyDocument = new CLS_SchedulingCompanies_Info
                {
                    CompanyId = projectInfo.Id,
                    Company = projectInfo.Name,
                    Status = eStatus.Standby,
                    DownloadStatus = eStatus.Standby,
                    VerificationStatus = eStatus.Standby,
                    StartDate = DateTime.Now,
                };
                // Reads the company data from the project's own eBook connection string, not from
                // the central one.
                CLS_CompaniaBAL bal = new CLS_CompaniaBAL
                {
                    ConnectionString = projectInfo.EbookConnectionString
                };
                var eBookCompany = bal.GetCompaniaInfo();
                // The RFC is only copied when the eBook company exists and has a non-blank RFC;
                // otherwise the field keeps its default.
                if (eBookCompany != null && !string.IsNullOrWhiteSpace(eBookCompany.Rfc))
                {
                    companyDocument.Rfc = eBookCompany.Rfc;
                }
                companiesSchedulingDocument.Add(companyDocument);

                schedulingInfo.Companies = companiesSchedulingDocument;

                return schedulingInfo;
            }
            catch (Exception ex)
            {
                throw new Exception("GetSchedulingDocument: " + ex.Message);
            }
        }
        /// <summary>
        /// Saves three records in a fixed order, each keyed by the id returned from the one before
        /// it. First the scheduling document, then the template fields pointing to that document,
        /// then the bulk UUID list pointing to the template. A zero or negative id stops the chain
        /// with an exception, and earlier saves stay in place.
        /// </summary>
        private void SaveDocument(List<string> UUIDsList, string TipoComprobante, string DocumentKey)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Creando las solicitudes de descarga..."
                });
                CLS_SchedulingDocument_Info schedulingInfo = GetSchedulingDocument(DocumentKey);
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Guardando las solicitudes de descarga..."
                });
                // The id of the new scheduling document links the template to it; a value of zero
                // or less is treated as a failed save.
                var DocumentId = StandardSchedulingDocument.SaveSchedulingDocument(schedulingInfo);
                if (DocumentId > 0)
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "SHOW_LOADING",
                        MssgGral = "Espere un momento",
                        MssgDet = "Creando la plantilla de descarga..."
                    });
                    var templateFields = new CLS_DownloadCenterTemplateFields_Info();
                    templateFields.IdDocumentoProgramado = DocumentId;
                    templateFields.CriterioDescarga = "1";
                    // "EMITIDO" maps to "0" and any other side, here only "RECIBIDO", maps to "1".
                    templateFields.TipoComprobante = TipoComprobante == "EMITIDO" ? "0" : "1";
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "SHOW_LOADING",
                        MssgGral = "Espere un momento",
                        MssgDet = "Guardando la plantilla de descarga..."
                    });
                    var templateFieldsId = TemplateFieldsBall.Save(templateFields);
                    if (templateFieldsId > 0)
                    {
                        CallBack.FireEvent(new CLS_BackgroundResponseInfo
                        {
                            StepCustom = "SHOW_LOADING",
                            MssgGral = "Espere un momento",
                            MssgDet = "Guardando la lista de uuids..."
                        });
                        // The UUIDs are stored under the template id, not under the scheduling
                        // document id.
                        UUIDToDownloadBAL.BulkInsertUUIDs(templateFieldsId, UUIDsList);
                    }
                    else
                    {
                        throw new Exception($"No se pudo guardar la plantilla de descarga de {TipoComprobante} {DocumentKey}");
                    }
                }
                else
                {
                    throw new Exception($"No se pudo guardar la solicitud de descarga de {TipoComprobante} {DocumentKey}");
                }
            }
            catch (Exception ex)
            {
                // The message is rethrown with this method's name as a prefix, so
                // ProcessSaveDocument reports it through the ERROR step.
                throw new Exception("SaveDocument: " + ex.Message);
            }
        }

    }
}
