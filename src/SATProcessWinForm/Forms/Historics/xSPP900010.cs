/*
 * Shows a grid of invoice incidents and tries to import each one into its project's data,
 * recording the outcome per incident, per month detail and per analysis. Load wires a
 * CLS_BackgroundCallBack, and the rest follows one pattern: a worker method is handed to
 * CallBack.RunMethod as a new Thread, it reports through CallBack.FireEvent with a StepCustom key,
 * and CallBack_GralCallBack acts on that key to update the splash, buttons and grid. GetDataSource
 * fills the DtIncidents field on Shown, and SolveIncidences walks that same table, so data must be
 * loaded before incidents are solved. OpenXml and SolveIncidences resolve the user's projects
 * through the permissions service to get each project's connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Enums.Historics;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.SATWSProcess;
using GLOBAL = NASA.PROCNASA.GLOBAL;
using SolicitudSAT = SATProcessCore.EntityObjects.Enums.SolicitudSAT;

namespace SATProcessWinForm.Forms.Historics
{
    public partial class xSPP900010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Usado para realizar la solución de incidencias por mes.
        /// </summary>
        public int ProjectID { get; set; }

        /// <summary>
        /// Usado para realizar la solución de incidencias por mes.
        /// </summary>
        public int AnalysisID { get; set; }

        #region -> Incidencias

        /// <summary>
        /// Datos de las incidencias cargadas.
        /// </summary>
        private DataTable DtIncidents;

        #endregion

        /// <summary>
        /// Carries worker messages to the form; it is created and subscribed in Load, so Shown and
        /// the button handlers rely on Load having run first.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;

        /// <summary>
        /// Created in Load; SHOW_LOADING messages set its caption and description and show it, so
        /// repeated messages act as a progress display, and HIDE_LOADING hides it.
        /// </summary>
        private CTRL_LoadingSplash loadingSplash;

        /// <summary>
        /// Gives the projects available to the current user's initials; each project's
        /// EbookConnectionString selects the database used by the business objects built per
        /// project.
        /// </summary>
        private IPermissions permissions;

        /// <summary>
        /// Cierra el formulario sola si ya no no existen incidencias
        /// </summary>
        public bool CloseForm { get; set; }

        /// <summary>
        /// Indica si se realizaron una acción de solución
        /// </summary>
        public bool Update { get; set; }

        /// <summary>
        /// Only builds the designer controls; callback, splash and permissions are set in Load, and
        /// ProjectID and AnalysisID must be assigned before the form is shown because GetDataSource
        /// reads them on Shown.
        /// </summary>
        public xSPP900010()
        {
            InitializeComponent();
        }

        #region -> Eventos.

        /// <summary>
        /// The callback must be subscribed here before any worker fires events; if anything throws,
        /// the error is shown and the fields set after that point stay null.
        /// </summary>
        private void xSPP900010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;
                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Mensaje,
                    HorzAlignment.Center);

                permissions = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP900010_Load: " + ex.Message, @"Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loading starts on Shown rather than Load, so the form already exists when the splash is
        /// shown over it.
        /// </summary>
        private void xSPP900010_Shown(object sender, EventArgs e)
        {
            try
            {
                // Buttons are not disabled here; GetDataSource disables and re-enables them itself
                // through ENABLEDCTRS messages.
                CallBack.RunMethod(new Thread(() => { GetDataSource(); }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP900010_Shown: " + ex.Message, @"Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The three buttons are disabled at once on the UI side before SolveIncidences starts, so
        /// a second click cannot queue another run; the worker re-enables them when it ends.
        /// </summary>
        private void IncidentsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    EnabledCtrs(false);
                    CallBack.RunMethod(new Thread(() => { SolveIncidences(); }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("IncidentsBarButtonItem_ItemClick: " + ex.Message, @"Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                // bEnableEvents is reset to true on every path, including when it was already
                // false and nothing ran.
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Loads the focused incident from its own project's database by NUM_DOC and shows its XML
        /// in xSPP100010. If the user has no project matching the row's ProjectID, oProject is null
        /// and a null connection string is passed to CLS_Incidents_BAL.
        /// </summary>
        private void OpenXmlBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    var RowIncident = IncidentsGridView.GetFocusedDataRow();
                    // No data row is focused, for example when the grid is empty.
                    if (RowIncident == null) return;

                    var oProject = permissions.GetByUserInitials(GLOBAL.gUsuario.Iniciales, "")
                        .Projects.Find(x => x.Id.Equals(Convert.ToInt32(RowIncident["ProjectID"])));
                    var bo = new CLS_Incidents_BAL(oProject?.EbookConnectionString);
                    // A null entity yields a null Xml through the null-conditional, which the
                    // whitespace check below turns into the information message.
                    var Xml = bo.GetEntityObject(Convert.ToInt32(RowIncident["NUM_DOC"]))?.Xml;

                    if (string.IsNullOrWhiteSpace(Xml))
                    {
                        MessageBox.Show(@"La incidencia no contiene un archivo Xml.", @"Información", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    // The dialog is modal and the using block disposes it once it closes.
                    using (var frmXml = new xSPP100010 {Xml = Xml})
                    {
                        frmXml.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("OpenXmlBarButtonItem_ItemClick: " + ex.Message, @"Información", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Exports the grid control to Excel and opens the file; unlike the other buttons it is not
        /// gated by bEnableEvents and reports failures with an error icon.
        /// </summary>
        private void ExportToExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CLS_Excel.ExportAndOpenExcelFile(IncidentsGridControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ExportToExcelBarButtonItem_ItemClick: " + ex.Message, @"Error.", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region -> Métodos.

        /// <summary>
        /// Keys not listed are ignored. For UPDATE_STATUS, ObjList must hold the grid's DataRow at
        /// index 0 and the CLS_Incidents_Info at index 1; the detail and analysis summaries in
        /// SolveIncidences read the row's Incorporated value, which only this case writes.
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
                case "ENABLEDCTRS":
                    EnabledCtrs(e.Response.BoolValue);
                    break;
                case "LOAD_DATA":
                    // The table is bound first and the status lookup is filled afterwards, on
                    // every LOAD_DATA.
                    IncidentsGridControl.DataSource = e.Response.TableValue;
                    LoadInvoiceStatus();
                    break;
                case "UPDATE_STATUS":
                    var Dr = e.Response.ObjList[0] as DataRow;
                    var oIncidentsInfo = e.Response.ObjList[1] as CLS_Incidents_Info;
                    Dr["Incorporated"] = oIncidentsInfo.Incorporated;
                    Dr["ImportationMessage"] = oIncidentsInfo.ImportationMessage;
                    break;
                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, @"Información", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// Maps the integer InvoiceStatus cell values to text for the lookup editor: a cell holding
        /// 1 displays Cancelado and 0 displays Vigente. ValueMember and DisplayMember must match
        /// the InvoiceStatusInfo property names; any exception is swallowed.
        /// </summary>
        private void LoadInvoiceStatus()
        {
            try
            {
                var lst = new List<InvoiceStatusInfo>()
                {
                    new InvoiceStatusInfo { ID = 0, Description = "Vigente" },
                    new InvoiceStatusInfo { ID = 1, Description = "Cancelado" },
                };

                InvoiceStatusRepositoryItemLookUpEdit.DataSource = lst;
                InvoiceStatusRepositoryItemLookUpEdit.DisplayMember = "Description";
                InvoiceStatusRepositoryItemLookUpEdit.ValueMember = "ID";
            }
            catch {}
        }

        /// <summary>
        /// Loads the incidents table and hands it to the grid. The finally block always hides the
        /// splash and re-enables the buttons, so an error message never leaves the form locked.
        /// </summary>
        private void GetDataSource()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ENABLEDCTRS", BoolValue = false});
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento",
                    MssgDet = "Cargando incidencias..."
                });

                var bo = new CLS_Incidents_BAL("");
                // Both values must be positive to filter: ProjectID 5 with AnalysisID 0 falls
                // through to the unfiltered GetIncidents().
                if (ProjectID > 0 && AnalysisID > 0)
                    DtIncidents = bo.GetIncidents(ProjectID, AnalysisID);
                else
                    DtIncidents = bo.GetIncidents();

                // The same DataTable instance is kept in DtIncidents and bound to the grid, so row
                // updates from UPDATE_STATUS are seen by both.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "LOAD_DATA", TableValue = DtIncidents});
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ERROR", MssgError = ex.Message});
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "HIDE_LOADING"});
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ENABLEDCTRS", BoolValue = true});
            }
        }

        /// <summary>
        /// Groups the loaded rows by project and analysis, then by analysis detail in year/month
        /// order. For each detail it opens the month, imports or updates each incident, saves it
        /// and pushes the result to its grid row, then closes the month. It then writes a Result
        /// and Solved flag on the detail and on the analysis. An error at one level is recorded at
        /// that level and the loop moves on; the final finally sets Update, unlocks the form and
        /// may close it.
        /// </summary>
        private void SolveIncidences()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ENABLEDCTRS", BoolValue = false});
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento",
                    MssgDet = "Iniciando proceso..."
                });

                var oProjects = permissions.GetByUserInitials(GLOBAL.gUsuario.Iniciales, "");
                // Thrown before any grouping; the outer catch turns it into an ERROR message and
                // the finally still unlocks the form.
                if (oProjects == null || oProjects.Projects.Count <= 0) throw new Exception("No se encontraron los proyectos.");

                // The query is deferred and runs when the foreach enumerates it. The (string) and
                // (double) unboxing casts throw InvalidCastException if a column holds another
                // type, which the outer catch reports.
                var ExGroup = from dr in DtIncidents.Rows.Cast<DataRow>().OrderBy(dr => dr["ProjectID"])
                    group dr by new {ProjectName = (string) dr["ProjectName"], AnalysisID = (double) dr["AnalysisID"], ProjectID = (double) dr["ProjectID"]};

                // Counts incidents across all groups for the progress text, including ones skipped
                // as already incorporated, so with 10 rows the third one shows (3/10).
                var Cont = 0;
                // Shared across details and groups: set by a catch, then read and cleared in the
                // finally that saves the detail or the analysis.
                var Err = string.Empty;
                foreach (var grp in ExGroup)
                {
                    // Declared outside the try so the group's finally can save the analysis
                    // summary.
                    CLS_Analysis_BAL oCLS_Analysis_BAL = null;
                    CLS_Analysis_Info oCLS_Analysis_Info = null;
                    var iCountDet = 0;

                    try
                    {
                        var oProject = oProjects.Projects.Find(x => x.Id.Equals((int) grp.Key.ProjectID));
                        // Skipped projects and missing analyses leave oCLS_Analysis_Info null, so
                        // the finally saves nothing for the group.
                        if (oProject == null) continue;

                        oCLS_Analysis_BAL = new CLS_Analysis_BAL(oProject.EbookConnectionString);
                        var oCLS_AnalysisDetail_BAL = new CLS_AnalysisDetail_BAL(oProject.EbookConnectionString);
                        var oCLS_Incidents_BAL = new CLS_Incidents_BAL(oProject.EbookConnectionString);
                        var oCLS_ImportIncidents_BAL = new CLS_ImportIncidents_BAL(oProject.EbookConnectionString);

                        oCLS_Analysis_Info = oCLS_Analysis_BAL.GetObjectWithoutDetails(Convert.ToInt32(grp.Key.AnalysisID));
                        if (oCLS_Analysis_Info == null) continue;

                        // The tuple key sorts by Year first, then MonthNumber, so all months of an
                        // earlier year come before any month of a later one; rows are then grouped
                        // per AnalysisDetailID.
                        var ExGroupDetail = from dr in grp.OrderBy(dr => ((double) dr["Year"], (double) dr["MonthNumber"]))
                            group dr by (decimal) dr["AnalysisDetailID"];

                        // Number of detail groups, used as the denominator in the analysis Result
                        // message.
                        iCountDet = ExGroupDetail.Count();

                        foreach (var grptwo in ExGroupDetail)
                        {
                            // Loaded outside the per-detail try, so a failure here is caught by
                            // the group's catch.
                            var oCLS_AnalysisDetail_Info =
                                oCLS_AnalysisDetail_BAL.GetEntityObject((int) grptwo.Key);

                            try
                            {
                                // Invalid month, year or project stops this detail before
                                // OpenMonth; the detail catch stores the message as its Result.
                                if (oCLS_AnalysisDetail_Info.MonthNumber <= 0 || oCLS_AnalysisDetail_Info.Year <= 0 ||
                                    oCLS_Analysis_Info.ProjectID <= 0)
                                    throw new Exception("Mes, año o ProjectID es menor o igual cero.");

                                // The month is opened before any incident is imported and closed
                                // after the incident loop below.
                                oCLS_ImportIncidents_BAL.OpenMonth(oCLS_AnalysisDetail_Info.MonthNumber,
                                    oCLS_AnalysisDetail_Info.Year, oCLS_Analysis_Info.ProjectID);

                                foreach (var iRowIncident in grptwo)
                                {
                                    // Declared outside the try so the finally can save the
                                    // incident and delete its temporary file.
                                    var pathTempFile = string.Empty;
                                    CLS_Incidents_Info oIncidents_Info = null;

                                    try
                                    {
                                        Cont++;
                                        CallBack.FireEvent(new CLS_BackgroundResponseInfo
                                        {
                                            StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento",
                                            MssgDet = $"Resolviendo incidencias ({Cont}/{DtIncidents.Rows.Count})"
                                        });

                                        // Matches by UUID ignoring case; if no incident matches,
                                        // the next line throws, and because oIncidents_Info stays
                                        // null nothing is saved or sent to the grid for that row.
                                        oIncidents_Info = oCLS_AnalysisDetail_Info.Incidents.Find(x =>
                                            x.UUID.Equals(Convert.ToString(iRowIncident["UUID"]),
                                                StringComparison.OrdinalIgnoreCase));

                                        // continue still runs the finally, so an already
                                        // incorporated incident is saved again and its row
                                        // refreshed with unchanged values; pathTempFile is empty,
                                        // so no file is deleted.
                                        if (oIncidents_Info.Incorporated) continue;

                                        if (oIncidents_Info.InvoiceStatus.Equals(InvoiceStatus.Vigente) &&
                                            string.IsNullOrWhiteSpace(oIncidents_Info.Xml))
                                            throw new Exception("La incidencia no contiene un archivo Xml.");

                                        // For ProjectID 7 the folder is
                                        // PahtImport\IMPORTAR\PROYECTO_7.
                                        var PathTemporal = Path.Combine(oCLS_ImportIncidents_BAL.PahtImport, "IMPORTAR",
                                            $"PROYECTO_{oCLS_Analysis_Info.ProjectID}");

                                        // The file is written unless the type is not Emitidos and
                                        // the status is not Vigente; the Recibidos/Cancelado
                                        // branch below does not use the file.
                                        if (oIncidents_Info.InvoiceType == SolicitudSAT.InvoiceType.Emitidos ||
                                            oIncidents_Info.InvoiceStatus == InvoiceStatus.Vigente)
                                        {
                                            if (!Directory.Exists(PathTemporal))
                                                Directory.CreateDirectory(PathTemporal);

                                            pathTempFile = Path.Combine(PathTemporal, $"{oIncidents_Info.UUID}.xml");
                                            // Named by UUID, overwritten if present, and deleted
                                            // in the finally whatever the outcome.
                                            File.WriteAllText(pathTempFile, oIncidents_Info.Xml);
                                        }

                                        // Received cancelled invoices are not imported from XML;
                                        // their stored metadata is fetched by UUID and saved into
                                        // GMaestraSAT, and the boolean result sets both the
                                        // message and Incorporated.
                                        if (oIncidents_Info.InvoiceType == SolicitudSAT.InvoiceType.Recibidos &&
                                            oIncidents_Info.InvoiceStatus == InvoiceStatus.Cancelado)
                                        {
                                            var oMetadatos = oCLS_ImportIncidents_BAL.GetEntityObjectByUUID(oIncidents_Info.UUID);

                                            if (oMetadatos == null) throw new Exception("No se encontró el comprobante");

                                            oMetadatos.ID = 0;

                                            var iResult = oCLS_ImportIncidents_BAL.SaveInGMaestraSAT(oMetadatos);
                                            oIncidents_Info.ImportationMessage = iResult ? "Actualización correctamente de metadatos" : "Error al intentar actualizar los metadatos";
                                            oIncidents_Info.Incorporated = iResult;
                                        }
                                        else
                                        {
                                            // Incorporated is set only on Success, while the
                                            // message is always replaced with the import result.
                                            IResult oIResult = oCLS_ImportIncidents_BAL.ImportacionCFDI(PathTemporal, oIncidents_Info,
                                                oCLS_Analysis_Info.ProjectID);

                                            if (oIResult.Result == eTypeResult.Success) oIncidents_Info.Incorporated = true;
                                            oIncidents_Info.ImportationMessage = oIResult.Message;
                                        }

                                        // Once incorporated, the saved incident no longer carries
                                        // its XML, so Visualizar XML then reports that it has
                                        // none.
                                        if (oIncidents_Info.Incorporated) oIncidents_Info.Xml = string.Empty;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure marks the incident as not incorporated and
                                        // keeps the exception text as its message.
                                        if (oIncidents_Info != null)
                                        {
                                            oIncidents_Info.Incorporated = false;
                                            oIncidents_Info.ImportationMessage = ex.Message;
                                        }
                                    }
                                    finally
                                    {
                                        // The incident is saved and its grid row refreshed on
                                        // success and on failure, so the grid shows every message.
                                        if (oCLS_Incidents_BAL != null && oIncidents_Info != null)
                                        {
                                            oCLS_Incidents_BAL.Save(oIncidents_Info);
                                            var oDataList = new List<object>() { iRowIncident, oIncidents_Info };
                                            CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "UPDATE_STATUS", ObjList = oDataList});
                                        }

                                        if (File.Exists(pathTempFile)) File.Delete(pathTempFile);
                                    }
                                }

                                // Reached only when no exception escaped the incident loop; the
                                // guard repeats the checks made before OpenMonth.
                                if (oCLS_ImportIncidents_BAL != null &&
                                    oCLS_AnalysisDetail_Info.MonthNumber > 0 && oCLS_AnalysisDetail_Info.Year > 0 &&
                                    oCLS_Analysis_Info.ProjectID > 0)
                                    oCLS_ImportIncidents_BAL.CloseMonth(oCLS_AnalysisDetail_Info.MonthNumber,
                                        oCLS_AnalysisDetail_Info.Year, oCLS_Analysis_Info.ProjectID);
                            }
                            catch (Exception ex)
                            {
                                // Stored so the finally marks this detail as not solved with this
                                // text.
                                Err = ex.Message;
                            }
                            finally
                            {
                                // Summarises the detail from its grid rows. With 4 rows and 1 not
                                // incorporated the Result is "No se resolvieron 1/4 incidencias"
                                // and Solved is false; with all incorporated it records who solved
                                // it and moves Step to Import.
                                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                                    {StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Actualizando detalle..."});

                                if (oCLS_AnalysisDetail_Info != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(Err))
                                    {
                                        oCLS_AnalysisDetail_Info.Result = Err;
                                        oCLS_AnalysisDetail_Info.Solved = false;
                                    }
                                    else
                                    {
                                        // Reads the Incorporated values that UPDATE_STATUS wrote
                                        // into the grid rows.
                                        var row = grptwo.Where(x => !x.Field<bool>("Incorporated"));
                                        if (row.Any())
                                        {
                                            oCLS_AnalysisDetail_Info.Result =
                                                $"No se resolvieron {row.Count()}/{grptwo.Count()} incidencias";
                                            oCLS_AnalysisDetail_Info.Solved = false;
                                        }
                                        else
                                        {
                                            oCLS_AnalysisDetail_Info.WhoSolved = GLOBAL.gUsuario.Iniciales;
                                            oCLS_AnalysisDetail_Info.Result =
                                                $"Se resolvieron {grptwo.Count()}/{grptwo.Count()} incidencias";
                                            oCLS_AnalysisDetail_Info.Solved = true;
                                            oCLS_AnalysisDetail_Info.Step = eHistoricStep.Import;
                                            var oCLS_MetadatosHistoricos_BAL = new CLS_MetadatosHistoricos_BAL(oProject.EbookConnectionString);
                                            // Covers the whole month: month 2 of a leap year runs
                                            // from day 1 at 00:00:00 to day 29 at 23:59:59.
                                            var BeginDate = new DateTime(oCLS_AnalysisDetail_Info.Year, oCLS_AnalysisDetail_Info.MonthNumber, 1, 0, 0, 0);
                                            var EndDate = new DateTime(oCLS_AnalysisDetail_Info.Year, oCLS_AnalysisDetail_Info.MonthNumber, DateTime.DaysInMonth(oCLS_AnalysisDetail_Info.Year,
                                                oCLS_AnalysisDetail_Info.MonthNumber), 23, 59, 59);
                                            // Only a fully solved month regenerates its daily CFDI
                                            // data from the historic metadata and bulk copies that
                                            // metadata; the table is cleared and disposed right
                                            // after use.
                                            var Dt = oCLS_MetadatosHistoricos_BAL.GetAllMetadataByDates(BeginDate, EndDate);
                                            new CLS_EnvioSolicitudUsuario(oProject.EbookConnectionString, GLOBAL.CONFIG.SystemConnectionString).SaveDailyCFDI(Dt, BeginDate, EndDate);
                                            Dt.Clear();
                                            Dt.Dispose();
                                            oCLS_MetadatosHistoricos_BAL.BulkHistoricMetadataTogMetadata(oCLS_AnalysisDetail_Info);
                                        }
                                    }

                                    // Cleared before the next detail; the detail is saved with its
                                    // new Result and Solved values.
                                    Err = string.Empty;
                                    oCLS_AnalysisDetail_BAL.Save(oCLS_AnalysisDetail_Info);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Stored so the finally marks the whole analysis as not solved with this
                        // text.
                        Err = ex.Message;
                    }
                    finally
                    {
                        // The analysis is saved only when it was loaded, so skipped projects and
                        // missing analyses leave no record.
                        if (oCLS_Analysis_BAL != null && oCLS_Analysis_Info != null)
                        {
                            CallBack.FireEvent(new CLS_BackgroundResponseInfo() {StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Actualizando solicitud..."});

                            if (!string.IsNullOrWhiteSpace(Err))
                            {
                                oCLS_Analysis_Info.Solved = false;
                                oCLS_Analysis_Info.Result = Err;
                            }
                            else
                            {
                                // Counts this analysis's rows still at Incorporated = 0 in the
                                // shared table, across all of its details.
                                var dr = DtIncidents.Select(
                                    $"ProjectID = {oCLS_Analysis_Info.ProjectID} and AnalysisID = {oCLS_Analysis_Info.ID} and Incorporated = 0 ");

                                if (dr.Length != 0)
                                {
                                    oCLS_Analysis_Info.Solved = false;
                                    oCLS_Analysis_Info.Result = $"No se pudieron resolver {dr.Length}/{iCountDet} detalles";
                                }
                                else
                                {
                                    oCLS_Analysis_Info.Solved = true;
                                    oCLS_Analysis_Info.Result = "Ok";
                                }
                            }

                            Err = string.Empty;
                            oCLS_Analysis_BAL.Save(oCLS_Analysis_Info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ERROR", MssgError = ex.Message});
            }
            finally
            {
                // Set after every run, even a failed one, so the caller can tell that a solve was
                // attempted.
                Update = true;
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "HIDE_LOADING"});
                CallBack.FireEvent(new CLS_BackgroundResponseInfo {StepCustom = "ENABLEDCTRS", BoolValue = true});

                // Only when CloseForm is set and no row remains unincorporated does it set
                // DialogResult, which closes the form when it is shown modally.
                if (CloseForm && DtIncidents.Select("Incorporated = 0").Length == 0) DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Enables or disables the three ribbon buttons together; called directly by the solve
        /// button and through ENABLEDCTRS messages.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            OpenXmlBarButtonItem.Enabled = value;
            IncidentsBarButtonItem.Enabled = value;
            ExportToExcelBarButtonItem.Enabled = value;
        }

        #endregion

        /// <summary>
        /// Item type for the status lookup; its property names are the strings used as ValueMember
        /// and DisplayMember in LoadInvoiceStatus.
        /// </summary>
        public class InvoiceStatusInfo
        {
            /// <summary>
            /// Id del estatus del comprobante
            /// </summary>
            public int ID { get; set; }

            /// <summary>
            /// Descripción del estatus del comprobante
            /// </summary>
            public string Description { get; set; }
        }
    }
}
