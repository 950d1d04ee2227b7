/*
 * Builds a day-by-day comparison for one project and date range between the SAT metadata counts
 * and the XML counts stored in the database, and shows it in a master grid with a per-day detail
 * level. Load and Shown read the public properties, build the business objects and press the query
 * button. Long tasks (querying, re-filtering, per-day lookups and reprocessing) run on threads
 * started through CLS_BackgroundCallBack. Each task reports progress as named steps (BEGIN,
 * SHOWSPLASH, SHOWFORM, ERROR, FINISHED, SHOW_SPLASH, HIDE_SPLASH), and one handler turns them
 * into splash, cursor, grid and button changes. The cached result DataSet, the search direction
 * and the show/hide flag are shared between the workers and that handler.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Enums.Search;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.SATProcess;
using SATProcessWinForm.Forms.CuadresGlobales;

#endregion

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Callers set IdProject, FechaInicial, FechaFinal and optionally IdSolicitudUsuario before
    /// showing the form, because Load and Shown read them to pick the connection, the dates and the
    /// search direction.
    /// </summary>
    public class xANC510011 : eBookGeneralRibbonForm
    {
        //datos de empresa
        private LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks.CLS_CompaniaInfo CompanyInfo;

        /// <summary>
        /// Created in Load from the project's connection string, and used by Consultar for the
        /// summary and detail tables.
        /// </summary>
        private CLS_MetadatosSAT_BAL MetadatosSATBAL;
        /// <summary>
        /// Created in Load only when IdSolicitudUsuario is non-blank; Consultar reads it only in
        /// that case, to learn whether the request covers issued or received vouchers.
        /// </summary>
        private CLS_SolicitudUsuario_BAL SolicitudUsuarioBAL;
        private CLS_BackgroundCallBack CallBack;

        /// <summary>
        /// Set in Shown from IdSolicitudUsuario before the first query, so Consultar knows whether
        /// to narrow the search to one direction.
        /// </summary>
        private bool IsSolicitudUsuario { get; set; }
        public int IdProject { get; set; }

        private string ConnectionString { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public string IdSolicitudUsuario { get; set; }

        /// <summary>
        /// Result of the last query: table 0 is the per-day summary bound to the grid, table 1 the
        /// per-day detail; MostrarOcultarGrid re-sends table 0 without querying again.
        /// </summary>
        private DataSet dsResultado = new DataSet { };
        private CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Index 0 is empty, so a month number 1–12 indexes its Spanish name directly, e.g.
        /// months[3] is "Marzo".
        /// </summary>
        private readonly string[] months = new string[13] { string.Empty, "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };

        /// <summary>
        /// Detail table from the last query, joined by date to the summary rows when exporting.
        /// </summary>
        private DataTable dtDetalles;
        /// <summary>
        /// One-shot flag read by the SHOWFORM step: when true the unfiltered table is bound and the
        /// flag is cleared, so each show-all lasts one refresh.
        /// </summary>
        private bool mostrarOK = false;
        private Project project;
        private IPermissions permission;
        /// <summary>
        /// Search direction of the current data; it also decides which detail columns
        /// ResumenGridControl_ViewRegistered hides and is passed to the missing-invoice lookup.
        /// </summary>
        private FindBy searchBy;

        public xANC510011()
        {
            InitializeComponent();
        }

        #region "Filtros"

        /// <summary>
        /// Returns a copy of the table without the rows whose Status is 1, leaving the caller's
        /// table untouched so the full set stays cached for the show-all toggle.
        /// </summary>
        public DataTable OcultarEstatusOK(DataTable ob)
        {
            int reg = 0;
            // When the table belongs to a DataSet, the whole DataSet is copied and the matching
            // table taken by index, so the copy keeps its relations (the grid's "Detalles" level
            // needs them), which a lone DataTable.Copy would drop.
            DataTable dtComprobantes = ob.DataSet != null ? ob.DataSet.Copy().Tables[ob.DataSet.Tables.IndexOf(ob)] : ob.Copy();
            // The index only advances when a row is kept, because RemoveAt shifts the next row
            // into the same index. Statuses [1,1,0] remove index 0 twice and then keep the last
            // row.
            while (reg < dtComprobantes.Rows.Count)
            {
                if (Convert.ToInt32(dtComprobantes.Rows[reg]["Status"]) == 1)
                {
                    dtComprobantes.Rows.RemoveAt(reg);
                }
                else
                {
                    reg = reg + 1;
                }
            }
            return dtComprobantes;
        }

        /// <summary>
        /// Builds one column per public property of TSource, named after the property and typed by
        /// it, then adds one row per item with the property values in the same order; export uses
        /// it to turn the anonymous join result into a bindable table.
        /// </summary>
        private DataTable ConvertToDataTable<TSource>(IEnumerable<TSource> source)
        {
            var props = typeof(TSource).GetProperties();
            var dt = new DataTable();
            dt.Columns.AddRange(
              props.Select(p => new DataColumn(p.Name, p.PropertyType)).ToArray()
            );
            source.ToList().ForEach(
              i => dt.Rows.Add(props.Select(p => p.GetValue(i, null)).ToArray())
            );
            return dt;
        }

        #endregion

        #region Solicitud Usuario

        /// <summary>
        /// Runs on a worker thread. It opens the splash, makes sure the month of the start date is
        /// open, then launches reprocessing for the range. A validation message from
        /// ExecutebyFechaInicioFin is thrown so it ends in the ERROR step like any other failure.
        /// </summary>
        public void CreateCheckByUserDemand(DateTime FechaInicial, DateTime FechaFinal)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_SPLASH", MssgGral = "Espere un momento", MssgDet = "Generando solicitudes" });
                var mensajeError = string.Empty;

                // Yes means the month had no closing record, was not closed, or was reopened by
                // the user; any other answer only hides the splash.
                if (CheckIfMonthIsClosed(FechaInicial, FechaFinal, IdProject) == DialogResult.Yes)
                {
                    //datos de empresa
                    LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks.CLS_CompaniaInfo companiaInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks.CLS_CompaniaBAL { ConnectionString = CLS_Solicitud_BAL.getConneccion(IdProject) }.GetCompaniaInfo();
                    // The display name falls back to NombreComercial when RazonSocial is blank.
                    string nameProject = !string.IsNullOrWhiteSpace(companiaInfo.RazonSocial) ? companiaInfo.RazonSocial : companiaInfo.NombreComercial;
                    mensajeError = ExecutebyFechaInicioFin(nameProject, FechaInicial, FechaFinal);
                    if (!string.IsNullOrWhiteSpace(mensajeError))
                    {
                        throw new Exception(mensajeError);
                    }
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_SPLASH", MssgGral = "Se generaron 2 solicitud(es) usuario" });
                }
                else
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_SPLASH" });
                }
            }
            catch (Exception e)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgGral = string.Format("CreateCheckByUserDemand: {0}", e.Message) });
            }
        }

        /// <summary>
        /// Only the year and month of startDate are checked; endDate is not read. With no closing
        /// record, or one that is not closed, it returns Yes without asking. A closed month asks
        /// the user, and on Yes it is saved as reopened today, with the ID the save returns stored
        /// back on the record.
        /// </summary>
        public DialogResult CheckIfMonthIsClosed(DateTime startDate, DateTime endDate, int idProject)
        {
            try
            {
                var year = startDate.Year;
                var month = startDate.Month;

                CLS_GlobalClosings_BAL closingsBal = new CLS_GlobalClosings_BAL();
                CLS_GlobalClosings_Info closings = closingsBal.GetEntityObjectByYearMonthAndProjectID(year, month, idProject);

                if (closings != null)
                {
                    if (closings.IsClosed)
                    {
                        SATProcessCore.EntityObjects.Permissions.Project project = permission.GetProjectById(idProject);
                        //datos de empresa
                        LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks.CLS_CompaniaInfo companiaInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks.CLS_CompaniaBAL { ConnectionString = project.EbookConnectionString }.GetCompaniaInfo();
                        string nameProject = !string.IsNullOrWhiteSpace(companiaInfo.RazonSocial) ? companiaInfo.RazonSocial : companiaInfo.NombreComercial;
                        // The month number picks its name from months, so March shows "Marzo".
                        var result = MessageBox.Show("El mes de " + months[month] + " en [" + nameProject + "] esta cerrado.\n¿Desea abrirlo?", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            closings.ReopeningDate = DateTime.Now.Date;
                            closings.IsClosed = false;
                            closings.ID = closingsBal.Save(closings);
                        }
                        return result;
                    }
                }

                return DialogResult.Yes;
            }
            catch (Exception ex)
            {
                // Any failure, including from the dialog or the save, is rethrown with the method
                // name prefixed to the message.
                throw new Exception("CheckIfMonthIsClosed: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns a non-empty message when the dates fail validation, without starting anything.
        /// Otherwise it runs the verification for the range in non-automatic mode, split by year
        /// and month, and returns the empty validation text.
        /// </summary>
        public string ExecutebyFechaInicioFin(string NameProject, DateTime FechaInicial, DateTime FechaFinal)
        {
            try
            {
                var mensajeValidacion = VerifyDates(FechaInicial, FechaFinal);
                if (!string.IsNullOrWhiteSpace(mensajeValidacion))
                {
                    return mensajeValidacion;
                }

                new CLS_VerificacionCFDIBAL(CLS_Solicitud_BAL.getConneccion(IdProject), CONFIG.SystemConnectionString)
                {
                    ExecutionPath = AppDomain.CurrentDomain.BaseDirectory,
                    ModoDeEnvio = CLS_SolicitudUsuario_Info.Modo_Envio.NoAutomatico,
                    TipoDeEjecucion = CLS_VerificacionCFDIBAL.TipoEjecucion.RangoDeFechasXAnioXMes,
                    ProjectID = IdProject,
                    ProjectName = NameProject,
                    FechaInicial = FechaInicial,
                    FechaFinal = FechaFinal
                }.Start(FechaInicial, FechaFinal);

                return mensajeValidacion;
            }
            catch (Exception e)
            {
                throw new Exception("ExecutebyFechaInicioFin: " + e.Message);
            }
        }

        /// <summary>
        /// Checks are made in order and the first failure wins, on date parts only. A start after
        /// the end reports the order error even if the start is also before 2017. A start of 31 Dec
        /// 2016 with a valid end reports the 2017 limit, and an end after today reports the
        /// future-date error.
        /// </summary>
        public string VerifyDates(DateTime StartDate, DateTime EndDate)
        {
            DateTime FechaInicio2017 = new DateTime(2017, 1, 1);

            if (StartDate.Date > EndDate.Date)
            {
                return "La fecha inicial no puede ser mayor a la fecha final";
            }
            if (StartDate.Date < FechaInicio2017)
            {
                return "La fecha del repaso no debe ser menor al 2017";
            }
            if (EndDate.Date > DateTime.Now.Date)
            {
                return "La fecha final no puede ser mayor a la fecha actual";
            }

            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Worker body of the query. BEGIN shows the splash, the direction is chosen, the metadata
        /// comparison is loaded, and SHOWFORM hands the summary table to the UI handler. FINISHED
        /// is fired from finally, so the splash and event flag are reset even after an error or the
        /// early return.
        /// </summary>
        private void Consultar()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "BEGIN" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Iniciando proceso.." });

                if (!IsSolicitudUsuario)
                {
                    // Without a user request both issued and received vouchers are compared.
                    searchBy = FindBy.Both;
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(IdSolicitudUsuario))
                        return;

                    var tipoComprobante = SolicitudUsuarioBAL.getSolicitudUsuarioInfobyId(IdSolicitudUsuario).TipoComprobante;
                    // A request for issued vouchers narrows the search to the issuer side; any
                    // other voucher type uses the receiver side.
                    searchBy = tipoComprobante == CLS_SolicitudUsuario_Info.Tipo_Comprobante.EMITIDOS ? FindBy.Emisor : FindBy.Receptor;
                }

                dsResultado = MetadatosSATBAL.GetMetadatosSAT(FechaInicial, FechaFinal, ConnectionString, CallBack, searchBy);
                // The detail table is kept apart because the export joins it with whatever summary
                // rows are currently bound.
                dtDetalles = dsResultado.Tables[1];
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWFORM", Obj = dsResultado.Tables[0] });
            }
            catch (Exception e)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgGral = string.Format("Consultar: {0}", e.Message) });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "FINISHED" });
            }
        }

        #region"Exportar a Excel"

        /// <summary>
        /// Exports the rows currently bound to the grid, so when completed days are hidden they are
        /// left out of the file too. bEnableEvents blocks re-entry and is restored in finally with
        /// the cursor.
        /// </summary>
        private void ExportacionLinealExcel()
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    DataTable dtExportarExcel = (DataTable)ResumenGridControl.DataSource;
                    if (dtExportarExcel != null && dtExportarExcel.Rows.Count > 0)
                    {
                        using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                        {
                            saveFileDialog1.Filter = "Excel (2010) (.xlsx)|*.xlsx";

                            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                            {
                                // Left join of each summary row with the detail rows of the same
                                // Fecha, flattened into year, month, day, per-direction counts and
                                // both totals.
                                var listaResumen = from resumen in dtExportarExcel.AsEnumerable()
                                                   join detail in dtDetalles.AsEnumerable()
                                                   on resumen.Field<DateTime>("Fecha") equals detail.Field<DateTime>("Fecha")
                                                   into relation
                                                   from detail in relation.DefaultIfEmpty()
                                                   select new
                                                   {
                                                       Año = Convert.ToDateTime(resumen.Field<DateTime>("Fecha")).Year,
                                                       Mes = Convert.ToDateTime(resumen.Field<DateTime>("Fecha")),
                                                       Dia = resumen.Field<DateTime>("Fecha"),
                                                       EmitidosMetadatos = detail.Field<int>("EmitidoSAT"),
                                                       RecibidosMetadatos = detail.Field<int>("RecibidoSAT"),
                                                       EmitidosXML = detail.Field<int>("EmitidosBD"),
                                                       RecibidosXML = detail.Field<int>("RecibidosBD"),
                                                       TotalXML = resumen.Field<int>("BD"),
                                                       TotalMetadatos = resumen.Field<int>("SAT")
                                                   };

                                var result = ConvertToDataTable(listaResumen);

                                // A hidden grid parented to the form renders the flattened table
                                // so the grid's own exporter can write it with grouping.
                                GridControl grdList = new GridControl();
                                grdList.Parent = this;
                                grdList.DataSource = result;
                                grdList.RefreshDataSource();
                                grdList.Visible = false;
                                GridView vuGrid = grdList.DefaultView as GridView;

                                vuGrid.OptionsView.ShowGroupedColumns = true;
                                vuGrid.BestFitColumns();

                                // Mes holds the full date; grouping by DateMonth with the "MMMM"
                                // format makes each group row show the month name while the rows
                                // keep their own day.
                                DevExpress.XtraGrid.Columns.GridColumn dateCol = vuGrid.Columns["Mes"];
                                dateCol.GroupInterval = ColumnGroupInterval.DateMonth;
                                dateCol.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                dateCol.FieldNameSortGroup = "Fecha";
                                dateCol.DisplayFormat.FormatType = FormatType.Custom;
                                dateCol.DisplayFormat.FormatString = "MMMM";
                                dateCol.GroupIndex = 2;
                                dateCol.Group();
                                ExportToExcelToPDF(saveFileDialog1.FileName, vuGrid, grdList, false);
                            }
                        }
                    }
                    else
                        MessageBox.Show("No se encontró información a exportar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ExpotExcelLineal: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies print options to the view (no footer, groups and details expanded, best-fit
        /// columns) and picks the exporter from the file extension: .xls, .xlsx or .pdf.
        /// </summary>
        private void ExportToExcelToPDF(string FileName, GridView DataView, GridControl GridC, bool AutoSize)
        {
            string FileExt = new System.IO.FileInfo(FileName).Extension;

            DataView.OptionsPrint.PrintFooter = false;
            DataView.OptionsPrint.UsePrintStyles = false;
            DataView.OptionsPrint.PrintDetails = false;
            DataView.OptionsPrint.PrintPreview = false;
            DataView.OptionsPrint.AutoWidth = AutoSize;
            DataView.OptionsPrint.ExpandAllDetails = true;
            DataView.OptionsPrint.ExpandAllGroups = true;

            DataView.OptionsBehavior.AutoPopulateColumns = true;
            DataView.OptionsView.ColumnAutoWidth = false;
            DataView.BestFitColumns();
            XlsxExportOptions options = new XlsxExportOptions(TextExportMode.Text);
            options.ShowGridLines = false;
            options.ExportMode = XlsxExportMode.SingleFile;
            options.TextExportMode = TextExportMode.Value;
            // Any other extension writes nothing, so the existence check below reports that the
            // file could not be saved.
            switch (FileExt)
            {
                case ".xls":
                    GridC.ExportToXls(FileName);
                    break;

                case ".xlsx":
                    GridC.ExportToXlsx(FileName, options);
                    break;

                case ".pdf":
                    GridC.ExportToPdf(FileName);
                    break;
            }

            // A written file is opened with the program registered for its extension; when that
            // fails, only a message with the path is shown.
            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(FileName);
                }
                catch
                {
                    MessageBox.Show("El archivo no se pudo abrir." + Environment.NewLine + Environment.NewLine + "Path: " + FileName, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("El archivo no se pudo guardar." + Environment.NewLine + Environment.NewLine + "Path: " + FileName, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Shown after every attempt, whether the file was written or not.
            MessageBox.Show("Exportación Terminada", "Exportación", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        /// <summary>
        /// Re-sends the cached summary table through SHOWFORM without querying again, so the UI
        /// handler can apply or drop the completed-row filter. The pauses keep the splash visible
        /// long enough to read.
        /// </summary>
        private void MostrarOcultarGrid(string Mensaje)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "BEGIN" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = Mensaje });

                Thread.Sleep(600);

                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWFORM", Obj = dsResultado.Tables[0] });
                Thread.Sleep(500);
            }
            catch (Exception e)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgGral = string.Format("MostrarOcultarGrid: {0}", e.Message) });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "FINISHED" });
            }
        }

        /// <summary>
        /// Runs on a worker thread. It loads the invoices still missing from the database for the
        /// day's range, using the company RFC and the current search direction. With no rows it
        /// shows a notice and returns; otherwise it opens xANP200010 modally with the rows.
        /// </summary>
        private void OpenMissingInvoicesForm(DateTime startDate, DateTime endDate)
        {
            CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_SPLASH", MssgGral = "Cargando...", MssgDet = "Consultando periodo seleccionado." });
            var dtComprobantes = new CLS_MetadatosSAT_BAL(ConnectionString).GetDBMissingInvoicesByDates(startDate, endDate, CompanyInfo.Rfc, searchBy);
            CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_SPLASH" });

            if (dtComprobantes.Rows.Count == 0)
            {
                // The second HIDE_SPLASH only carries the notice text, since the handler shows a
                // message whenever MssgGral is not blank.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_SPLASH", MssgGral = "Sin comprobantes sin importar" });
                return;
            }

            using (xANP200010 form = new xANP200010())
            {
                form.dtComprobantes = dtComprobantes;
                form.Complete = true;
                form.Mensaje = string.Empty;
                form.ShowDialog();
            }
        }

        #region Events

        /// <summary>
        /// Builds the data objects from the project chosen by IdProject and wires the background
        /// callback to the single UI handler. It must finish before Shown presses the query button,
        /// which depends on CallBack, MetadatosSATBAL and LoadingSplash.
        /// </summary>
        private void xANC510011_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                permission = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();
                project = permission.GetProjectById(IdProject);
                ConnectionString = project.EbookConnectionString;
                if (!string.IsNullOrWhiteSpace(IdSolicitudUsuario))
                {
                    SolicitudUsuarioBAL = new CLS_SolicitudUsuario_BAL(ConnectionString);
                }
                MetadatosSATBAL = new CLS_MetadatosSAT_BAL(ConnectionString);

                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(CallBack_GralCallBack);
                LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.BootomCaption);
            }
            catch (Exception ex)
            {
                // The message prefix names a different form; the exception text follows it.
                MessageBox.Show(string.Format("xANC500010_Load: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads the company data (required, or the method stops with a message), fills the
        /// read-only header from the properties and disables the ribbon actions until the first
        /// SHOWFORM enables them. It sets IsSolicitudUsuario before triggering the first query,
        /// because Consultar reads it.
        /// </summary>
        private void xANC510011_Shown(object sender, EventArgs e)
        {
            try
            {
                CompanyInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks.CLS_CompaniaBAL { ConnectionString = ConnectionString }.GetCompaniaInfo();
                if (CompanyInfo == null)
                {
                    throw new Exception("Falta configurar los datos de la empresa");
                }

                ProgramMessageBarStaticItem.Caption = CONFIG.ProjectName;

                // The year and month selectors are hidden; the range comes only from FechaInicial
                // and FechaFinal.
                layoutControlItem2.Visibility = LayoutVisibility.Never;
                layoutControlItem3.Visibility = LayoutVisibility.Never;

                dateEditfechaIni.ReadOnly = true;
                dateEditfechaFin.ReadOnly = true;
                ProyectoComboBoxEdit.ReadOnly = true;

                ResumenGridControl.Select();
                dateEditfechaIni.Text = FechaInicial.ToString("dd/MM/yyyy");
                dateEditfechaFin.Text = FechaFinal.ToString("dd/MM/yyyy");
                ProyectoComboBoxEdit.Text = project.Name;
                if (CompanyInfo != null)
                {
                    RFClabelControl.Text = string.Format("Datos de la empresa:  {0} - {1}", CompanyInfo.Rfc, CompanyInfo.RazonSocial);
                }

                MostrarOcultarCompletosBarButtonItem.Enabled = false;
                ExportacionLinealExcelBarButtonItem.Enabled = false;
                ShowMissingInvoicesBarButton.Enabled = false;
                barButtomItemRepasoMetadatos.Enabled = false;

                IsSolicitudUsuario = !string.IsNullOrWhiteSpace(IdSolicitudUsuario);

                ConsultarSimpleButton.PerformClick();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("xANC510011_Shown: " + Ex.Message);
            }
        }

        private void ExportacionLinealExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportacionLinealExcel();
        }

        /// <summary>
        /// The current mode is carried by the caption. "Mostrar Completados" sets mostrarOK so the
        /// next SHOWFORM binds all rows and switches the caption. The other caption leaves the flag
        /// false, so SHOWFORM filters again and switches it back.
        /// </summary>
        private void MostrarOcultarCompletosBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string Mensaje = string.Empty;

            if (MostrarOcultarCompletosBarButtonItem.Caption == "Mostrar Completados")
            {
                mostrarOK = true;
                Mensaje = "Mostrando registros completos";
            }
            else
                Mensaje = "Ocultando los registros completados";

            CallBack.RunMethod(new Thread(() => MostrarOcultarGrid(Mensaje)));
        }

        /// <summary>
        /// bEnableEvents guards against a second query while one is being launched. The finally
        /// restores the flag and cursor as soon as the thread is started, and the BEGIN step fired
        /// by Consultar disables them again while it runs.
        /// </summary>
        private void ConsultarSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;

                CallBack.RunMethod(new Thread(() => Consultar()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SearchsimpleButton_Click: {0}", ex.Message));
            }
            finally
            {
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the focused summary row's day. A missing focused row raises an exception that is
        /// reported through the ERROR step.
        /// </summary>
        private void ShowMissingInvoicesBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                DataRow row = MasterGridView.GetFocusedDataRow();
                var startDate = Convert.ToDateTime(row["Fecha"]);
                // The range covers the whole day: a Fecha of day D at 00:00:00 gives D 00:00:00
                // through D 23:59:59.
                var endDate = Convert.ToDateTime(row["Fecha"]).AddDays(1).AddSeconds(-1);

                CallBack.RunMethod(new Thread(() => OpenMissingInvoicesForm(startDate, endDate)));
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgGral = "ShowMissingInvoicesBarButton_ItemClick: " + ex.Message });
            }
        }

        /// <summary>
        /// Reacts only to a double-click on a data cell, not on headers, group rows or empty space,
        /// and opens the missing-invoice lookup for that row's day.
        /// </summary>
        private void MasterGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                GridHitInfo hitInfo = MasterGridView.CalcHitInfo(((DevExpress.Utils.DXMouseEventArgs)(e)).Location);
                if (hitInfo.HitTest == GridHitTest.RowCell)
                {
                    MasterGridView.SelectRow(hitInfo.RowHandle);
                    DataRow row = MasterGridView.GetFocusedDataRow();
                    var startDate = Convert.ToDateTime(row["Fecha"]);
                    var endDate = Convert.ToDateTime(row["Fecha"]).AddDays(1).AddSeconds(-1);

                    CallBack.RunMethod(new Thread(() => OpenMissingInvoicesForm(startDate, endDate)));
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgGral = "MasterGridView_DoubleClick: " + ex.Message });
            }
        }

        /// <summary>
        /// Reprocessing is offered only for a focused row with Status 0, a day whose metadata and
        /// XML counts do not match; Status 1 marks a completed day.
        /// </summary>
        private void barButtomItemRepasoMetadatos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                DataRow row = MasterGridView.GetFocusedDataRow();

                if (row == null)
                {
                    MessageBox.Show("Seleccione un registro", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (Convert.ToInt32(row["Status"]) != 0)
                {
                    MessageBox.Show("Esta acción sólo aplica para días descuadrados", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                var FechaInicial = Convert.ToDateTime(row["Fecha"]);
                var FechaFinal = Convert.ToDateTime(row["Fecha"]);

                // Formatting and parsing again drops any fractional seconds; start and end stay
                // the same instant, the row's Fecha.
                FechaInicial = Convert.ToDateTime(FechaInicial.ToString("yyyy/MM/dd HH:mm:ss"));
                FechaFinal = Convert.ToDateTime(FechaFinal.ToString("yyyy/MM/dd HH:mm:ss"));

                CallBack.RunMethod(new Thread(() => CreateCheckByUserDemand(FechaInicial, FechaFinal)));
            }
            catch (Exception ex)
            {
                MessageBox.Show("barButtomItemRepasoMetadatos_ItemClick: " + ex.Message, "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Single sink for all background steps. BEGIN/SHOWSPLASH/FINISHED frame the query and
        /// refresh tasks, SHOW_SPLASH/HIDE_SPLASH frame the request and missing-invoice tasks,
        /// ERROR reports failures, and SHOWFORM binds the data. Every step except SHOWSPLASH and
        /// SHOWFORM changes bEnableEvents, which the buttons check.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "BEGIN":
                        bEnableEvents = false;
                        this.Cursor = Cursors.WaitCursor;
                        LoadingSplash.Show();
                        break;

                    case "SHOWSPLASH":
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;

                    case "SHOWFORM":
                        // A show-all binds the table as received, then clears the flag and offers
                        // hiding again. Otherwise the completed rows are removed from a copy
                        // before binding.
                        if (mostrarOK)
                        {
                            ResumenGridControl.DataSource = (DataTable)e.Response.Obj;
                            ResumenGridControl.Refresh();
                            mostrarOK = false;
                            MostrarOcultarCompletosBarButtonItem.Caption = "Ocultar Completados";
                        }
                        else
                        {
                            DataTable dtComprobantes = OcultarEstatusOK((DataTable)e.Response.Obj);
                            ResumenGridControl.DataSource = dtComprobantes;
                            ResumenGridControl.Refresh();
                            MostrarOcultarCompletosBarButtonItem.Caption = "Mostrar Completados";
                        }
                        // The ribbon actions stay disabled from Shown until the first data arrives
                        // here.
                        MostrarOcultarCompletosBarButtonItem.Enabled = true;
                        ExportacionLinealExcelBarButtonItem.Enabled = true;
                        ShowMissingInvoicesBarButton.Enabled = true;
                        barButtomItemRepasoMetadatos.Enabled = true;

                        break;

                    case "ERROR":
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case "FINISHED":
                        bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        // The first group level is expanded after each run so grouped rows stay
                        // open.
                        MasterGridView.ExpandGroupLevel(0);
                        break;

                    case "SHOW_SPLASH":
                        bEnableEvents = false;
                        this.Cursor = Cursors.WaitCursor;
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;

                    case "HIDE_SPLASH":
                        bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        if (!string.IsNullOrWhiteSpace(e.Response.MssgGral))
                        {
                            MessageBox.Show(e.Response.MssgGral, "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", Ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the grid registers a detail view for an expanded row. It hides the counts of
        /// the direction that was not searched; with Both all four detail columns stay visible.
        /// </summary>
        private void ResumenGridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            GridView gVMetadatos = (GridView)e.View;
            switch (searchBy)
            {
                case FindBy.Emisor:
                    gVMetadatos.Columns["RecibidoSAT"].Visible = false;
                    gVMetadatos.Columns["RecibidosBD"].Visible = false;
                    break;

                case FindBy.Receptor:
                    gVMetadatos.Columns["EmitidoSAT"].Visible = false;
                    gVMetadatos.Columns["EmitidosBD"].Visible = false;
                    break;
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl ResumenGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView MasterGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FechagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SATgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn BDgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusgridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton ConsultarSimpleButton;
        private DevExpress.XtraEditors.ComboBoxEdit MesComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit AnioComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.LabelControl RFClabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn DEmitidoSATgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DRecibidoSATgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DEmitidoBDgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DERecibidoBDGridColumn;
        private DevExpress.XtraBars.BarButtonItem ExportacionLinealExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ToosRibbonPageGroup;
        private DevExpress.XtraEditors.ComboBoxEdit ProyectoComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraBars.BarButtonItem MostrarOcultarCompletosBarButtonItem;
        private DevExpress.XtraEditors.DateEdit dateEditfechaFin;
        private DevExpress.XtraEditors.DateEdit dateEditfechaIni;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraBars.BarButtonItem ShowMissingInvoicesBarButton;
        private DevExpress.XtraBars.BarButtonItem barButtomItemRepasoMetadatos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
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
        /// Designer layout. The grid's detail level is bound to the relation named "Detalles". The
        /// Status column shows 1 as checked and sums Status, which counts completed days. SAT and
        /// BD show their sums in the footer. Load and Shown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANC510011));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DEmitidoSATgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DRecibidoSATgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DEmitidoBDgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DERecibidoBDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResumenGridControl = new DevExpress.XtraGrid.GridControl();
            this.MasterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FechagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SATgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BDgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.dateEditfechaFin = new DevExpress.XtraEditors.DateEdit();
            this.dateEditfechaIni = new DevExpress.XtraEditors.DateEdit();
            this.ProyectoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RFClabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConsultarSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.MesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AnioComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.MostrarOcultarCompletosBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowMissingInvoicesBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.ToosRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportacionLinealExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtomItemRepasoMetadatos = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProyectoComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MesComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();

            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportacionLinealExcelBarButtonItem,
            this.MostrarOcultarCompletosBarButtonItem,
            this.ShowMissingInvoicesBarButton,
            this.barButtomItemRepasoMetadatos});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RibbonControl.MaxItemId = 18;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(790, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;

            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClientPanel.Size = new System.Drawing.Size(790, 377);

            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            this.GeneralSmallImageCollection.InsertImage(global::SATProcessWinForm.Properties.Resources.warning1, "warning1", typeof(global::SATProcessWinForm.Properties.Resources), 5);
            this.GeneralSmallImageCollection.Images.SetKeyName(5, "warning1");

            this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DEmitidoSATgridColumn,
            this.DRecibidoSATgridColumn,
            this.DEmitidoBDgridColumn,
            this.DERecibidoBDGridColumn});
            this.DetailGridView.GridControl = this.ResumenGridControl;
            this.DetailGridView.Name = "DetailGridView";
            this.DetailGridView.OptionsView.ShowGroupPanel = false;
            this.DetailGridView.OptionsView.ShowPreview = true;

            this.DEmitidoSATgridColumn.Caption = "Emitidos [Metadatos]";
            this.DEmitidoSATgridColumn.FieldName = "EmitidoSAT";
            this.DEmitidoSATgridColumn.Name = "DEmitidoSATgridColumn";
            this.DEmitidoSATgridColumn.OptionsColumn.AllowEdit = false;
            this.DEmitidoSATgridColumn.OptionsColumn.ReadOnly = true;
            this.DEmitidoSATgridColumn.Visible = true;
            this.DEmitidoSATgridColumn.VisibleIndex = 0;

            this.DRecibidoSATgridColumn.Caption = "Recibidos [Metadatos]";
            this.DRecibidoSATgridColumn.FieldName = "RecibidoSAT";
            this.DRecibidoSATgridColumn.Name = "DRecibidoSATgridColumn";
            this.DRecibidoSATgridColumn.OptionsColumn.AllowEdit = false;
            this.DRecibidoSATgridColumn.OptionsColumn.ReadOnly = true;
            this.DRecibidoSATgridColumn.Visible = true;
            this.DRecibidoSATgridColumn.VisibleIndex = 1;

            this.DEmitidoBDgridColumn.Caption = "Emitidos [AuditaNET]";
            this.DEmitidoBDgridColumn.FieldName = "EmitidosBD";
            this.DEmitidoBDgridColumn.Name = "DEmitidoBDgridColumn";
            this.DEmitidoBDgridColumn.OptionsColumn.AllowEdit = false;
            this.DEmitidoBDgridColumn.OptionsColumn.ReadOnly = true;
            this.DEmitidoBDgridColumn.Visible = true;
            this.DEmitidoBDgridColumn.VisibleIndex = 2;

            this.DERecibidoBDGridColumn.Caption = "Recibidos [AuditaNET]";
            this.DERecibidoBDGridColumn.FieldName = "RecibidosBD";
            this.DERecibidoBDGridColumn.Name = "DERecibidoBDGridColumn";
            this.DERecibidoBDGridColumn.OptionsColumn.AllowEdit = false;
            this.DERecibidoBDGridColumn.OptionsColumn.ReadOnly = true;
            this.DERecibidoBDGridColumn.Visible = true;
            this.DERecibidoBDGridColumn.VisibleIndex = 3;

            gridLevelNode1.LevelTemplate = this.DetailGridView;
            gridLevelNode1.RelationName = "Detalles";
            this.ResumenGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ResumenGridControl.Location = new System.Drawing.Point(12, 62);
            this.ResumenGridControl.MainView = this.MasterGridView;
            this.ResumenGridControl.MenuManager = this.RibbonControl;
            this.ResumenGridControl.Name = "ResumenGridControl";
            this.ResumenGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.ResumenGridControl.Size = new System.Drawing.Size(766, 303);
            this.ResumenGridControl.TabIndex = 4;
            this.ResumenGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MasterGridView,
            this.DetailGridView});
            this.ResumenGridControl.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.ResumenGridControl_ViewRegistered);

            this.MasterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FechagridColumn,
            this.SATgridColumn,
            this.BDgridColumn,
            this.StatusgridColumn});
            this.MasterGridView.GridControl = this.ResumenGridControl;
            this.MasterGridView.Name = "MasterGridView";
            this.MasterGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.MasterGridView.OptionsMenu.ShowFooterItem = true;
            this.MasterGridView.OptionsView.ShowFooter = true;
            this.MasterGridView.DoubleClick += new System.EventHandler(this.MasterGridView_DoubleClick);

            this.FechagridColumn.Caption = "Fecha";
            this.FechagridColumn.FieldName = "Fecha";
            this.FechagridColumn.Name = "FechagridColumn";
            this.FechagridColumn.OptionsColumn.AllowEdit = false;
            this.FechagridColumn.OptionsColumn.ReadOnly = true;
            this.FechagridColumn.Visible = true;
            this.FechagridColumn.VisibleIndex = 0;
            this.FechagridColumn.Width = 121;

            this.SATgridColumn.Caption = "Metadatos";
            this.SATgridColumn.FieldName = "SAT";
            this.SATgridColumn.Name = "SATgridColumn";
            this.SATgridColumn.OptionsColumn.AllowEdit = false;
            this.SATgridColumn.OptionsColumn.ReadOnly = true;
            this.SATgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SAT", "Total: {0:#.##}")});
            this.SATgridColumn.Visible = true;
            this.SATgridColumn.VisibleIndex = 1;
            this.SATgridColumn.Width = 121;

            this.BDgridColumn.Caption = "XML";
            this.BDgridColumn.FieldName = "BD";
            this.BDgridColumn.Name = "BDgridColumn";
            this.BDgridColumn.OptionsColumn.AllowEdit = false;
            this.BDgridColumn.OptionsColumn.ReadOnly = true;
            this.BDgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BD", "Total: {0:#.##}")});
            this.BDgridColumn.Visible = true;
            this.BDgridColumn.VisibleIndex = 2;
            this.BDgridColumn.Width = 121;

            this.StatusgridColumn.Caption = "Estatus";
            this.StatusgridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.StatusgridColumn.FieldName = "Status";
            this.StatusgridColumn.Name = "StatusgridColumn";
            this.StatusgridColumn.OptionsColumn.AllowEdit = false;
            this.StatusgridColumn.OptionsColumn.ReadOnly = true;
            this.StatusgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Status", "Correctos: {0:#.##}")});
            this.StatusgridColumn.Visible = true;
            this.StatusgridColumn.VisibleIndex = 3;
            this.StatusgridColumn.Width = 121;

            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style15;
            this.repositoryItemCheckEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::SATProcessWinForm.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = global::SATProcessWinForm.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0F;

            this.layoutControl1.Controls.Add(this.dateEditfechaFin);
            this.layoutControl1.Controls.Add(this.dateEditfechaIni);
            this.layoutControl1.Controls.Add(this.ProyectoComboBoxEdit);
            this.layoutControl1.Controls.Add(this.RFClabelControl);
            this.layoutControl1.Controls.Add(this.ConsultarSimpleButton);
            this.layoutControl1.Controls.Add(this.MesComboBoxEdit);
            this.layoutControl1.Controls.Add(this.AnioComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ResumenGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(948, 172, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(790, 377);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.dateEditfechaFin.EditValue = null;
            this.dateEditfechaFin.Enabled = false;
            this.dateEditfechaFin.Location = new System.Drawing.Point(317, 12);
            this.dateEditfechaFin.MenuManager = this.RibbonControl;
            this.dateEditfechaFin.Name = "dateEditfechaFin";
            this.dateEditfechaFin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaFin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaFin.Size = new System.Drawing.Size(69, 20);
            this.dateEditfechaFin.StyleController = this.layoutControl1;
            this.dateEditfechaFin.TabIndex = 11;

            this.dateEditfechaIni.EditValue = null;
            this.dateEditfechaIni.Enabled = false;
            this.dateEditfechaIni.Location = new System.Drawing.Point(183, 12);
            this.dateEditfechaIni.MenuManager = this.RibbonControl;
            this.dateEditfechaIni.Name = "dateEditfechaIni";
            this.dateEditfechaIni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaIni.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaIni.Size = new System.Drawing.Size(67, 20);
            this.dateEditfechaIni.StyleController = this.layoutControl1;
            this.dateEditfechaIni.TabIndex = 10;

            this.ProyectoComboBoxEdit.Location = new System.Drawing.Point(526, 12);
            this.ProyectoComboBoxEdit.MenuManager = this.RibbonControl;
            this.ProyectoComboBoxEdit.Name = "ProyectoComboBoxEdit";
            this.ProyectoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProyectoComboBoxEdit.Size = new System.Drawing.Size(159, 20);
            this.ProyectoComboBoxEdit.StyleController = this.layoutControl1;
            this.ProyectoComboBoxEdit.TabIndex = 8;

            this.RFClabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.RFClabelControl.Appearance.Options.UseFont = true;
            this.RFClabelControl.Location = new System.Drawing.Point(12, 45);
            this.RFClabelControl.Name = "RFClabelControl";
            this.RFClabelControl.Size = new System.Drawing.Size(75, 13);
            this.RFClabelControl.StyleController = this.layoutControl1;
            this.RFClabelControl.TabIndex = 5;
            this.RFClabelControl.Text = "labelControl1";

            this.ConsultarSimpleButton.Location = new System.Drawing.Point(689, 12);
            this.ConsultarSimpleButton.Name = "ConsultarSimpleButton";
            this.ConsultarSimpleButton.Size = new System.Drawing.Size(55, 22);
            this.ConsultarSimpleButton.StyleController = this.layoutControl1;
            this.ConsultarSimpleButton.TabIndex = 7;
            this.ConsultarSimpleButton.Text = "Consultar";
            this.ConsultarSimpleButton.Click += new System.EventHandler(this.ConsultarSimpleButton_Click);

            this.MesComboBoxEdit.Location = new System.Drawing.Point(418, 12);
            this.MesComboBoxEdit.MenuManager = this.RibbonControl;
            this.MesComboBoxEdit.Name = "MesComboBoxEdit";
            this.MesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.MesComboBoxEdit.Size = new System.Drawing.Size(54, 20);
            this.MesComboBoxEdit.StyleController = this.layoutControl1;
            this.MesComboBoxEdit.TabIndex = 6;

            this.AnioComboBoxEdit.Location = new System.Drawing.Point(45, 12);
            this.AnioComboBoxEdit.MenuManager = this.RibbonControl;
            this.AnioComboBoxEdit.Name = "AnioComboBoxEdit";
            this.AnioComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AnioComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.AnioComboBoxEdit.Size = new System.Drawing.Size(66, 20);
            this.AnioComboBoxEdit.StyleController = this.layoutControl1;
            this.AnioComboBoxEdit.TabIndex = 5;

            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.simpleSeparator1,
            this.splitterItem1,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(790, 377);
            this.layoutControlGroup1.TextVisible = false;

            this.layoutControlItem1.Control = this.ResumenGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(770, 307);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.layoutControlItem2.Control = this.AnioComboBoxEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(103, 26);
            this.layoutControlItem2.Text = "Año:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem2.TextToControlDistance = 10;

            this.layoutControlItem3.Control = this.MesComboBoxEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(378, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItem3.Text = "Mes:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem3.TextToControlDistance = 5;

            this.layoutControlItem4.Control = this.ConsultarSimpleButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(677, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(59, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;

            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(736, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(34, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);

            this.layoutControlItem5.Control = this.RFClabelControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 33);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(770, 17);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;

            this.layoutControlItem6.Control = this.ProyectoComboBoxEdit;
            this.layoutControlItem6.CustomizationFormText = "Proyecto:";
            this.layoutControlItem6.Location = new System.Drawing.Point(464, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(213, 26);
            this.layoutControlItem6.Text = "Proyecto:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(47, 13);

            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 26);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(770, 2);

            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 28);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(770, 5);

            this.layoutControlItem9.Control = this.dateEditfechaIni;
            this.layoutControlItem9.Location = new System.Drawing.Point(103, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(139, 26);
            this.layoutControlItem9.Text = "Fecha Inicial:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem9.TextToControlDistance = 5;

            this.layoutControlItem10.Control = this.dateEditfechaFin;
            this.layoutControlItem10.Location = new System.Drawing.Point(242, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem10.Text = "Fecha Final:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem10.TextToControlDistance = 5;

            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ToosRibbonPageGroup,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";

            this.ribbonPageGroup1.ItemLinks.Add(this.MostrarOcultarCompletosBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowMissingInvoicesBarButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";

            this.MostrarOcultarCompletosBarButtonItem.Caption = "Mostrar Completados";
            this.MostrarOcultarCompletosBarButtonItem.Id = 15;
            this.MostrarOcultarCompletosBarButtonItem.ImageOptions.Image = global::SATProcessWinForm.Properties.Resources.trackingchanges_accept_16x16;
            this.MostrarOcultarCompletosBarButtonItem.ImageOptions.LargeImage = global::SATProcessWinForm.Properties.Resources.trackingchanges_accept_32x32;
            this.MostrarOcultarCompletosBarButtonItem.Name = "MostrarOcultarCompletosBarButtonItem";
            this.MostrarOcultarCompletosBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MostrarOcultarCompletosBarButtonItem_ItemClick);

            this.ShowMissingInvoicesBarButton.Caption = "Ver Faltantes";
            this.ShowMissingInvoicesBarButton.Id = 16;
            this.ShowMissingInvoicesBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowMissingInvoicesBarButton.ImageOptions.Image")));
            this.ShowMissingInvoicesBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowMissingInvoicesBarButton.ImageOptions.LargeImage")));
            this.ShowMissingInvoicesBarButton.Name = "ShowMissingInvoicesBarButton";
            this.ShowMissingInvoicesBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowMissingInvoicesBarButton_ItemClick);

            this.ToosRibbonPageGroup.ItemLinks.Add(this.ExportacionLinealExcelBarButtonItem);
            this.ToosRibbonPageGroup.Name = "ToosRibbonPageGroup";
            this.ToosRibbonPageGroup.Text = "Herramientas";

            this.ExportacionLinealExcelBarButtonItem.Caption = "Exportar";
            this.ExportacionLinealExcelBarButtonItem.Id = 14;
            this.ExportacionLinealExcelBarButtonItem.ImageOptions.LargeImage = global::SATProcessWinForm.Properties.Resources._2;
            this.ExportacionLinealExcelBarButtonItem.Name = "ExportacionLinealExcelBarButtonItem";
            this.ExportacionLinealExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportacionLinealExcelBarButtonItem_ItemClick);

            this.ribbonPageGroup2.ItemLinks.Add(this.barButtomItemRepasoMetadatos);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Acciones";

            this.barButtomItemRepasoMetadatos.Caption = "Repaso";
            this.barButtomItemRepasoMetadatos.Id = 17;
            this.barButtomItemRepasoMetadatos.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtomItemRepasoMetadatos.ImageOptions.Image")));
            this.barButtomItemRepasoMetadatos.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtomItemRepasoMetadatos.ImageOptions.LargeImage")));
            this.barButtomItemRepasoMetadatos.Name = "barButtomItemRepasoMetadatos";
            this.barButtomItemRepasoMetadatos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtomItemRepasoMetadatos_ItemClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 538);
            this.DescripcionFormulario = "Formulario que permite obtener un análisis del análisis de los metadatos vs los comprobantes descargados x día.";
            this.FechaCreacionFormulario = new System.DateTime(2019, 4, 16, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2019, 5, 21, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANC510011.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANC510011";
            this.ProgramadorAutor = "Programador Ejemplo";
            this.ProgramadorUltimaModificación = "Programador Revisor";
            this.Text = "Avance de Descarga";
            this.Load += new System.EventHandler(this.xANC510011_Load);
            this.Shown += new System.EventHandler(this.xANC510011_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProyectoComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MesComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
