/*
 * Shows the log of one scheduled document in a grid. Load runs InitializeValidations, which picks
 * the permission source and the central connection string, then creates the background callback
 * and the loading splash. Shown starts LoadData on a new thread. LoadData builds a DataTable whose
 * columns depend on the document type and, for CSD/CSFD, on the download criterion, and it reports
 * each step ("SHOW_LOADING", "CONTROLS", "LOAD_BITACORA", "ERROR", "HIDE_LOADING") through
 * CallBack. CallBack_GralCallBack applies each step to the splash, the column layout and the grid.
 * The opener must set SchedulingDocumentId and DocumentKey, and may set CompanyId, before the form
 * is shown.
 */
#region APIs
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.DocumentsTypes;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
#endregion

namespace SATProcessWinForm.Forms.DownloadCenter
{
    public partial class xSPP160010 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        #region [:: Declaraciones ::]

        /// <summary>
        /// Channel LoadData uses to report steps; it is created in Load, so the call in Shown
        /// depends on Load having reached that point.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash loadingSplash;
        LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo BookInfo;
        ISchedulingCompanies SchedulingCompanies;
        IPermissions permission;
        /// <summary>
        /// Set only by LoadData for CSD/CSFD documents, before it fires "CONTROLS"; the "CONTROLS"
        /// handler compares it with eDownloadBy.UUIDs. For any other type it stays 0.
        /// </summary>
        int CriterioDescarga;

        #endregion

        #region [:: Propiedades ::]

        public int SchedulingDocumentId { get; set; }
        /// <summary>
        /// Parsed to eDocumentType ignoring case, both in LoadData and in the "CONTROLS" handler;
        /// Enum.Parse throws if the name is unknown.
        /// </summary>
        public string DocumentKey { get; set; }
        /// <summary>
        /// A value above 0 limits the log to that one company; 0 or below keeps every configured
        /// company.
        /// </summary>
        public int CompanyId { get; set; }
        private bool IsCentral { get; set; }
        /// <summary>
        /// Filled by InitializeValidations: the system connection when central, otherwise the
        /// central connection from the user's project config.
        /// </summary>
        private string CentralConnectionString { get; set; }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public xSPP160010()
        {
            InitializeComponent();
        }

        #region [:: Eventos ::]

        private void xSPP160010_Load(object sender, EventArgs e)
        {
            try
            {
                //Nombre del formulario
                FormNameBarStaticItem.Caption = Name;

                // If this throws, the message box below is shown and the callback and splash are
                // not created. If it closes the form, it returns normally and the lines below
                // still run.
                InitializeValidations();

                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;

                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.OnlyText, DevExpress.Utils.HorzAlignment.Center);
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP160010_Load: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void xSPP160010_Shown(object sender, EventArgs e)
        {
            try
            {
                // LoadData runs off the UI thread; it reports progress and results only through
                // CallBack events, never by touching controls itself.
                CallBack.RunMethod(new Thread(() => { LoadData(); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP160010_Shown: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paints the Información cell red when the row's LogType equals 3. LogType is not a
        /// visible column, so its value is read from the bound row.
        /// </summary>
        private void BitacoraGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (View == null)
            {
                return;
            }

            string fieldName = e.Column.FieldName;

            // Group rows have negative handles and no cell data, so they are skipped.
            if (e.RowHandle >= 0 && fieldName.Equals("ErrorMessage", StringComparison.CurrentCultureIgnoreCase))
            {
                object value = View.GetRowCellValue(e.RowHandle, View.Columns["LogType"]);

                // A missing LogType column, a null value or a blank value leaves the default
                // color.
                if (string.IsNullOrWhiteSpace(value?.ToString()))
                {
                    return;
                }

                if (Convert.ToInt32(value) == 3)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        #endregion

        #region [:: Metodos ::]

        /// <summary>
        /// Dispatches on StepCustom; unknown steps are ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    loadingSplash.SetCaption(e.Response.MssgGral);
                    loadingSplash.SetDescription(e.Response.MssgDet);
                    loadingSplash.Show();
                    break;
                case "HIDE_LOADING":
                    loadingSplash.Hide();
                    break;
                case "LOAD_BITACORA":
                    // The view is grouped by the Empresa column (GroupCount 1, sorted descending),
                    // so the groups are expanded to show the rows at once.
                    var _dt = (DataTable)e.Response.Obj;
                    BitacoraGridControl.DataSource = _dt;
                    BitacoraGridView.ExpandAllGroups();
                    break;
                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case "CONTROLS":
                    // Resets the layout to the default first: Fecha shown, and Solicitud, Inicia
                    // and Finaliza hidden. The cases below then adjust it.
                    eDocumentType _edoc = (eDocumentType)Enum.Parse(typeof(eDocumentType), DocumentKey, true);
                    DateGridColumn.Visible = true;
                    RequestGridColumn.Visible = false;
                    StartDateGridColumn.Visible = false;
                    EndDateGridColumn.Visible = false;

                    switch (_edoc)
                    {
                        case eDocumentType.CSD:
                        case eDocumentType.CSFD:
                            // UUID downloads drop the company grouping and the Empresa column.
                            // They show the run date, the activity and the message at positions 1
                            // to 3, matching the ExecutionStartDate column LoadData creates for
                            // this case.
                            if (CriterioDescarga == (int)eDownloadBy.UUIDs)
                            {
                                BitacoraGridView.ClearGrouping();
                                CompanyGridColumn.Visible = false;
                                ExecutionStartDateGridColumn.VisibleIndex = 1;
                                ActivityGridColumn.VisibleIndex = 2;
                                InformationGridColumn.VisibleIndex = 3;
                                ExecutionStartDateGridColumn.Visible = true;
                                ActivityGridColumn.Visible = true;
                                DateGridColumn.Visible = false;
                                ExecutionStartDateGridColumn.Width = 60;
                                ActivityGridColumn.Width = 170;
                                InformationGridColumn.Width = 100;
                            }
                            else
                            {
                                // Other criteria show the request. Setting GroupIndex 1 adds a
                                // second grouping level, so rows group by company and then by
                                // request, each with its start and end dates.
                                RequestGridColumn.Visible = true;
                                RequestGridColumn.GroupIndex = 1;
                                StartDateGridColumn.VisibleIndex = 2;
                                EndDateGridColumn.VisibleIndex = 3;
                                InformationGridColumn.VisibleIndex = 4;
                                StartDateGridColumn.Visible = true;
                                EndDateGridColumn.Visible = true;
                                DateGridColumn.Visible = false;
                            }
                            break;
                        case eDocumentType.Visor:
                            // Keeps Fecha and adds the Actividad column next to the message.
                            InformationGridColumn.Visible = true;
                            ActivityGridColumn.Visible = true;
                            break;
                        case eDocumentType.Verificacion:
                            // Same layout as the UUID case, but the company grouping is kept.
                            ExecutionStartDateGridColumn.Visible = true;
                            ActivityGridColumn.Visible = true;
                            DateGridColumn.Visible = false;
                            ExecutionStartDateGridColumn.VisibleIndex = 1;
                            ActivityGridColumn.VisibleIndex = 2;
                            InformationGridColumn.VisibleIndex = 3;
                            ExecutionStartDateGridColumn.Width = 60;
                            ActivityGridColumn.Width = 170;
                            InformationGridColumn.Width = 100;
                            break;
                        // Other types keep the reset layout: Fecha and Información under the
                        // company grouping.
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The checks throw to the catch, which reports "ERROR". The finally always fires
        /// "HIDE_LOADING", even when the first check fails before any "SHOW_LOADING".
        /// </summary>
        private void LoadData()
        {
            try
            {
                //Obtiene los proyectos de la CB activa
                ProjectPermission _projects = permission.GetByUserInitials(NASA.PROCNASA.GLOBAL.gUsuario.Iniciales, "");
                // The project list is used later to find each company's eBook connection.
                if (_projects == null || _projects.Projects == null || _projects.Projects.Count <= 0)
                {
                    throw new Exception("No se encontraron proyectos configurados");
                }

                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Obteniendo información de las empresas ..."
                });

                //Obtiene las empresas configuradas del documento programado
                SchedulingCompanies = new CLS_SchedulingCompanies_BAL(this.CentralConnectionString);
                List<CLS_SchedulingCompanies_Info> _companies = SchedulingCompanies.GetSchedulingCompaniesBySchedulingDocumentId(SchedulingDocumentId);
                if (_companies == null || _companies.Count <= 0)
                {
                    throw new Exception("No se encontró información de las empresas configuradas.");
                }

                if(CompanyId > 0)
                {
                    // Example: companies with ids 5 and 7 and CompanyId 7 leave only 7; with
                    // CompanyId 9 the list empties and the exception below is thrown.
                    _companies.RemoveAll(x => x.CompanyId != CompanyId);

                    if (_companies.Count <= 0)
                    {
                        throw new Exception("No se encontró información de las empresas configuradas.");
                    }
                }

                //Parsea la clave del documento porgramado a enumerador
                eDocumentType _eDoc = (eDocumentType)Enum.Parse(typeof(eDocumentType), this.DocumentKey, true);
                // Only these two types read the download criterion from the document's template.
                bool _showCriterioDescarga = _eDoc == eDocumentType.CSD || _eDoc == eDocumentType.CSFD;

                // The schema is declared up front so that the columns the grid binds to exist with
                // fixed types before any merge. Merge adds any extra source columns, such as
                // LogType, and ImportRow copies only the matching ones.
                DataTable _newTable = new DataTable();
                _newTable.Columns.Add("NUM_DOC", typeof(decimal));
                _newTable.Columns.Add("RFC", typeof(string));

                if (_showCriterioDescarga)
                {
                    CLS_DownloadCenterTemplateFields_Info _template = new CLS_DownloadCenterTemplateFields_BAL(CentralConnectionString).GetEntityObjectByIdDocumentoProgramado(SchedulingDocumentId);
                    // Stored in the field because the "CONTROLS" handler reads it from the UI
                    // side.
                    this.CriterioDescarga = Convert.ToInt32(_template.CriterioDescarga);

                    if (CriterioDescarga == (int)eDownloadBy.UUIDs)
                    {
                        _newTable.Columns.Add("ExecutionStartDate", typeof(DateTime));
                    }
                    else
                    {
                        _newTable.Columns.Add("Request", typeof(string));
                        _newTable.Columns.Add("StartDate", typeof(DateTime));
                        _newTable.Columns.Add("EndDate", typeof(DateTime));
                    }
                }
                else if (_eDoc == eDocumentType.Verificacion)
                {
                    _newTable.Columns.Add("ExecutionStartDate", typeof(DateTime));
                }
                else
                {
                    _newTable.Columns.Add("Date", typeof(DateTime));
                }

                _newTable.Columns.Add("ErrorMessage", typeof(string));
                _newTable.Columns.Add("DescriptionStep", typeof(string));
                _newTable.Columns.Add("NumberAttempt", typeof(double));

                // Fired only after CriterioDescarga is set, because the handler's choice of layout
                // depends on it.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "CONTROLS"
                });

                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOW_LOADING",
                    MssgGral = "Espere un momento",
                    MssgDet = "Obteniendo información de la bitácora ..."
                });

                switch (_eDoc)
                {
                    case eDocumentType.CSD:
                    case eDocumentType.CSFD:
                        // The scheduled-document log is loaded for both criteria; UUID downloads
                        // then also merge their UUID log into the same table.
                        var _table = new CLS_ScheduledDocumentLog_BAL(CentralConnectionString)
                            .GetLogBySchedulingDocumentId(SchedulingDocumentId, false);

                        if (_table.Rows.Count > 0)
                        {
                            _newTable.Merge(_table);
                        }

                        if (CriterioDescarga == (int)eDownloadBy.UUIDs)
                        {
                            DataTable _uuidLog = new LogUUIDsBAL(CentralConnectionString).GetLogBySchedulingDocumentId(SchedulingDocumentId);

                            if (_uuidLog.Rows.Count > 0)
                            {
                                _newTable.Merge(_uuidLog);
                            }
                        }
                        break;
                    case eDocumentType.Verificacion:
                        DataTable _logVerification = new LogVerificationCancelledBAL(CentralConnectionString).GetLogBySchedulingDocumentId(SchedulingDocumentId);
                        // For each company, the verification rows with its RFC are sorted by run
                        // date, oldest first.
                        foreach (var iCompany in _companies)
                        {
                            var dr = _logVerification.Rows.Cast<DataRow>().Where(row => row["RFC"].ToString() == iCompany.Rfc).OrderBy(row => Convert.ToDateTime(row["ExecutionStartDate"])).ToList();
                            if(dr != null && dr.Count > 0)
                            {
                                // Aborted companies contribute only their first and last entries.
                                // With a single entry, that row is imported twice.
                                if (iCompany.Status == eStatus.Aborted)
                                {
                                    var log = dr.First();
                                    var logFinish = dr.Last();

                                    _newTable.ImportRow(log);
                                    _newTable.ImportRow(logFinish);
                                }
                                else
                                {
                                    // Safe from CopyToDataTable's empty-sequence exception because
                                    // the count check above ensures at least one row.
                                    var _dt1 = dr.CopyToDataTable();
                                    _newTable.Merge(_dt1);
                                }
                            }
                        }

                        break;
                    default:

                        // Companies are matched to projects by CompanyId; a company with no
                        // project is skipped, because its eBook connection comes from the project.
                        foreach (var iCompany in _companies)
                        {
                            var _project = _projects.Projects.Find(x => x.Id == iCompany.CompanyId);

                            if (_project == null)
                            {
                                continue;
                            }

                            switch (_eDoc)
                            {
                                // These document types add no rows, so only the schema reaches the
                                // grid.
                                case eDocumentType.EBR: break;
                                case eDocumentType.ETD: break;
                                case eDocumentType.Movement: break;
                                case eDocumentType.Claims: break;
                                case eDocumentType.DatosAnuales: break;
                                case eDocumentType.Declaraciones: break;
                                case eDocumentType.ReciboNomina: break;
                                case eDocumentType.Notificaciones: break;
                                case eDocumentType.ReciboDIOT: break;
                                case eDocumentType.Visor:

                                    // The whole visor log is fetched from the project's eBook
                                    // database for each company and then filtered by its RFC and
                                    // sorted by Date.
                                    var _filteredRows = new BitacoraVisoresBAL(_project.EbookConnectionString)
                                        .GetLogBySchedulingDocumentId(SchedulingDocumentId)
                                        .Rows.Cast<DataRow>()
                                        .Where(row => row["RFC"].ToString() == iCompany.Rfc)
                                        .OrderBy(row => Convert.ToDateTime(row["Date"])).ToList();

                                    if (_filteredRows == null || _filteredRows.Count == 0)
                                    {
                                        // Inside the inner switch, continue moves on to the next
                                        // company in the foreach.
                                        continue;
                                    }

                                    // Same first-and-last rule as the verification log.
                                    if (iCompany.Status == eStatus.Aborted)
                                    {
                                        var log = _filteredRows.First();
                                        var logFinish = _filteredRows.Last();

                                        _newTable.ImportRow(log);
                                        _newTable.ImportRow(logFinish);
                                    }
                                    else
                                    {
                                        var _dt1 = _filteredRows.CopyToDataTable();
                                        _newTable.Merge(_dt1);
                                    }
                                    
                                    break;
                                case eDocumentType.SituacionFiscal:
                                    
                                    // This table and the next are merged whole, with no RFC
                                    // filter, once for every company that has a matching project.
                                    var _table1 = new BitacoraSituacionFiscalBAL(_project.EbookConnectionString)
                                        .GetLogBySchedulingDocumentId(SchedulingDocumentId);

                                    if (_table1.Rows.Count > 0)
                                    {
                                        _newTable.Merge(_table1);
                                    }

                                    break;

                                case eDocumentType.OpinionCumplimiento:
                                    var _table2 = new BitacoraOpinionCumplimientoBAL(_project.EbookConnectionString)
                                        .GetLogBySchedulingDocumentId(SchedulingDocumentId);

                                    if (_table2.Rows.Count > 0)
                                    {
                                        _newTable.Merge(_table2);
                                    }

                                    break;
                                default: break;
                            }
                        }

                        break;
                }

                // The filled table, possibly with no rows, is handed to the handler to bind to the
                // grid.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOAD_BITACORA",
                    Obj = _newTable
                });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ERROR",
                    MssgError = ex.Message
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "HIDE_LOADING"
                });
            }
        }

        /// <summary>
        /// Inicialización de validaciones
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                // Central installations use the default permission source; others use the API
                // source.
                IsCentral = SATProcessCore.Global.Funciones.IsCentral("", 0);
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.API);

                string _validation = string.Empty;
                string _versionvalidation = string.Empty;
                
                // Permissions are read before the connection check because the non-central check
                // needs the project config.
                ProjectPermission _permission = permission.GetByUserInitials(gUsuario.Iniciales, "");
                ProjectConfig _projectConfig = _permission.ProjectConfig;

                if (IsCentral)
                {
                    // Central mode checks the system connection with all three flags true;
                    // otherwise the project's own flags and central connection are checked.
                    _validation = SATProcessCore.Global.Funciones.VerifyConnection(true, true, true, CONFIG.SystemConnectionString);
                }
                else
                {
                    _validation = SATProcessCore.Global.Funciones.VerifyConnection(_projectConfig.IsCentral, _projectConfig.Monitored, _projectConfig.HasSatProcess, _projectConfig.CentralConnectionString);
                }

                if (!string.IsNullOrWhiteSpace(_validation))
                {
                    MessageBox.Show(_validation, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Closes the form and skips the rest of the setup here. Load still goes on to
                    // create the callback and the splash.
                    this.Close();
                    return;
                }

                CentralConnectionString = IsCentral ? CONFIG.SystemConnectionString : _permission.ProjectConfig.CentralConnectionString;

                if (IsCentral)
                {
                    _versionvalidation = string.Empty;
                }
                else
                {
                    // The version check runs only when not central and the permission object is
                    // CLS_ProjectPermissionABCP_BAL; any result is shown as information and does
                    // not stop loading.
                    _versionvalidation = permission is CLS_ProjectPermissionABCP_BAL ? SATProcessCore.Global.Funciones.VerifyVersion(_permission) : string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(_versionvalidation))
                {
                    XtraMessageBox.Show(_versionvalidation, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Keeps only the message and adds a prefix, so Load displays, for example,
                // "xSPP160010_Load: InitializeValidations : " followed by the original text.
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }

        #endregion
    }
}
