/*
 * Shows a scheduled document's companies in a master grid, with status, run dates, duration and
 * progress. For the "CD_CFDI" and "CD_METADATOS" document keys it also nests each company's SAT
 * requests in a detail grid. On Shown the status combo boxes are filled on the calling thread,
 * then LoadData runs on a new thread through CLS_BackgroundCallBack. LoadData talks back only
 * through FireEvent step names, which CallBack_GralCallBack dispatches. The master and detail
 * tables are linked by a DataRelation on CompanyId whose name must match the grid's level node.
 * The public properties, above all CentralConnectionString, must be set before Load runs.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.DTO;
using NASA.PROCNASA.EntityObjects;
using NASA.PROCNASA.Tools;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessCore.DataAccessLayer.SATProcess.EntityCollections;
using SATProcessCore.EntityObjects.DownloadCenters;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    /// <summary>
    /// Ribbon form that loads its data off the UI thread and shows a master/detail grid of
    /// companies and their SAT requests.
    /// </summary>
    public class xSPP140010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Channel that LoadData uses to report loading, results and errors; its GralCallBack event
        /// is handled by CallBack_GralCallBack.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        private CTRL_LoadingSplash loadingSplash;
        /// <summary>
        /// Scheduled document key passed to every company and user-request query in LoadData.
        /// </summary>
        public int IdSchedulingDocument { get; set; }
        /// <summary>
        /// Only "CD_CFDI" and "CD_METADATOS" make LoadData fetch user requests and build SAT
        /// request rows; any other value uses the table from loadDataTable as is.
        /// </summary>
        public string DocumentKey { get; set; }
        /// <summary>
        /// A value above zero limits both queries to that one company; zero or less loads every
        /// company of the scheduled document.
        /// </summary>
        public int CompanyId { get; set; }
        public string CentralConnectionString { get; set; }
        /// <summary>
        /// When it holds any item, master rows are kept only if their CompanyId matches a project
        /// Id.
        /// </summary>
        public List<Project> Projects { get; set; }
        private ISchedulingCompanies SchedulingCompanies;

        /// <summary>
        /// Built when the form object is created, unlike the other two business objects, which Load
        /// builds from CentralConnectionString.
        /// </summary>
        CLS_Solicitud_BAL getSolicitudesBal = new CLS_Solicitud_BAL("");

        CLS_SolicitudUsuario_BAL SolicitudUsuarioBAL;

        public xSPP140010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the callback handler, creates the splash and builds the business objects. Any
        /// failure is shown in a message box and the form stays open.
        /// </summary>
        private void xSPP140010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;

                loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.GIF, DevExpress.Utils.HorzAlignment.Center);

                SchedulingCompanies = new CLS_SchedulingCompanies_BAL(CentralConnectionString);
                SolicitudUsuarioBAL = new CLS_SolicitudUsuario_BAL(CentralConnectionString);
            }
            catch (Exception oEx)
            {
                MessageBox.Show("xSPP140010_Load: " + oEx.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The combo boxes are filled first, so the status columns already have their items when
        /// the data arrives. This catch only covers starting the thread; errors inside LoadData are
        /// reported through the ERROR step.
        /// </summary>
        private void xSPP140010_Shown(object sender, EventArgs e)
        {
            try
            {
                LoadComboBoxs();
                CallBack.RunMethod(new Thread(() =>
                {
                    LoadData();
                }));
            }
            catch (Exception oEx)
            {
                MessageBox.Show("xSPP140010_Shown: " + oEx.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colours the master grid's status cells. The field names are compared case-insensitively,
        /// so the "Status" column matches "STATUS". Blank cells are skipped, and values other than
        /// InProgress, Finished and Error keep the default look.
        /// </summary>
        private void DocumentsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string FieldName = e.Column.FieldName;
            if (e.RowHandle >= 0)
            {
                if ((FieldName.Equals("STATUS", StringComparison.CurrentCultureIgnoreCase)) ||
                    (FieldName.Equals("DOWNLOADSTATUS", StringComparison.CurrentCultureIgnoreCase)) ||
                    (FieldName.Equals("VERIFICATIONSTATUS", StringComparison.CurrentCultureIgnoreCase)))
                {
                    GridView view = sender as GridView;
                    object _value = view.GetRowCellValue(e.RowHandle, view.Columns[FieldName]);
                    if (string.IsNullOrWhiteSpace(_value?.ToString()))
                        return;

                    // Master status cells hold numbers, so they are cast straight to eStatus.
                    eStatus StatusValue = (eStatus)Convert.ToInt32(_value);
                    switch (StatusValue)
                    {
                        case eStatus.InProgress:
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.BackColor2 = Color.Yellow;
                            break;
                        case eStatus.Finished:
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                            break;
                        case eStatus.Error:
                            e.Appearance.BackColor = Color.Salmon;
                            e.Appearance.BackColor2 = Color.Salmon;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Colours the detail grid's status cells. EstatusShort holds Spanish text rather than a
        /// number, so known labels are turned into eStatus numbers before the same colour switch
        /// runs.
        /// </summary>
        private void DetailGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string FieldName = e.Column.FieldName;
            if (e.RowHandle >= 0)
            {
                if ((FieldName.Equals("EstatusShort", StringComparison.CurrentCultureIgnoreCase)) ||
                    (FieldName.Equals("DOWNLOADSTATUS", StringComparison.CurrentCultureIgnoreCase)) ||
                    (FieldName.Equals("VERIFICATIONSTATUS", StringComparison.CurrentCultureIgnoreCase)))
                {
                    GridView view = sender as GridView;
                    object _value = view.GetRowCellValue(e.RowHandle, view.Columns[FieldName]);
                    if (string.IsNullOrWhiteSpace(_value?.ToString()))
                        return;

                    // For example, "Reagendar" becomes (int)eStatus.Scheduling and "Finalizado"
                    // becomes (int)eStatus.Completed; a value that is not a string goes straight
                    // to the conversion below.
                    if(_value is string stringValue)
                        switch (stringValue)
                        {
                            case "Por iniciar":
                            case "Reagendar":
                            case "Reintentar":
                                _value = (int)eStatus.Scheduling;
                                break;
                            case "En proceso":
                                _value = (int)eStatus.InProcess;
                                break;
                            case "Finalizado":
                                _value = (int)eStatus.Completed;
                                break;
                            case "Error":
                                _value = (int)eStatus.Error;
                                break;
                        }

                    eStatus StatusValue = (eStatus)Convert.ToInt32(_value);
                    switch (StatusValue)
                    {
                        case eStatus.InProgress:
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.BackColor2 = Color.Yellow;
                            break;
                        case eStatus.Finished:
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                            break;
                        case eStatus.Error:
                            e.Appearance.BackColor = Color.Salmon;
                            e.Appearance.BackColor2 = Color.Salmon;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches the background steps raised by LoadData through FireEvent. FINISH and
        /// ENABLEDCTRS are received but change nothing.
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
                case "LOAD_COMPANIES":
                    // The table still belongs to the DataSet built in GeneraDataSet, which lets
                    // the grid's level node find the "Solicitudes SAT" child rows for each
                    // company.
                    DataTable dt = (DataTable)e.Response.Obj;
                    DocumentsGridControl.DataSource = dt;
                    DocumentsGridControl.Refresh();
                    break;
                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case "FINISH":
                    break;
                case "ENABLEDCTRS":

                    break;
            }
        }

        /// <summary>
        /// Opens the SAT request detail form modally for the double-clicked request row, passing
        /// its IdSolicitud and CompanyId.
        /// </summary>
        private void DetailGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                // bEnableEvents blocks a second double-click from opening another dialog while the
                // first is still being handled. The finally block turns it back on, even after the
                // early return below.
                if (!bEnableEvents)
                    return;

                bEnableEvents = false;

                GridView gv = sender as GridView;

                if (gv != null)
                {
                    if (gv.FocusedRowHandle >= 0)
                    {
                        DataRow row = gv.GetDataRow(gv.FocusedRowHandle);

                        if (row != null)
                        {
                            object IdSolictud = row["IdSolicitud"];
                            object IDProject = row["CompanyId"];
                            // A request row with no IdSolicitud has nothing to show yet, so only a
                            // notice appears.
                            if (IdSolictud == null || IdSolictud == DBNull.Value)
                            {
                                MessageBox.Show("La solicitud aún no tiene información disponible para mostrar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            Forms.SATWSProcess.xANC730010 _frmSolicitudSAT = new Forms.SATWSProcess.xANC730010();
                            _frmSolicitudSAT.IdProject = Convert.ToInt32(IDProject);
                            _frmSolicitudSAT.idSolicitud = Convert.ToString(IdSolictud);
                            _frmSolicitudSAT.ShowDialog();
                        }

                    }
                }
            }
            catch (Exception oEx)
            {
                MessageBox.Show("DetailGridView_DoubleClick: " + oEx.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Puts both tables in one DataSet and links parent CompanyId to child CompanyId under the
        /// name "Solicitudes SAT", which must equal gridLevelNode1.RelationName. Passing false
        /// creates no constraints, so duplicate parent ids or child rows with no parent do not
        /// throw. Neither table may already belong to another DataSet.
        /// </summary>
        private DataSet GeneraDataSet(DataTable DtDocumnets, DataTable SATRequests)
        {
            DataSet _data;

            _data = new DataSet
            {
                Tables = { DtDocumnets, SATRequests }
            };

            DataRelation relacion = new DataRelation(
                "Solicitudes SAT",
                DtDocumnets.Columns["CompanyId"],
                SATRequests.Columns["CompanyId"],
                false);

            _data.Relations.Add(relacion);

            return _data;
        }

        /// <summary>
        /// Runs on the background thread and touches no control; every UI change goes through
        /// FireEvent. The steps run in this order: disable, show the splash, query, add durations,
        /// filter by project, build the SAT table, relate, send. The finally block always hides the
        /// splash and re-enables, even after an error.
        /// </summary>
        private void LoadData()
        {
            DataTable dt = null, UserRequests = null;
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando información de las compañias..." });

                // With a company selected, both queries are limited to it; otherwise the whole
                // scheduled document is loaded.
                if (CompanyId > 0 )
                {
                    dt = SchedulingCompanies.GetSchedulingCompaniesById(IdSchedulingDocument, CompanyId);
                    if (DocumentKey == "CD_CFDI" || DocumentKey == "CD_METADATOS")
                        UserRequests = SolicitudUsuarioBAL.GetUserRequestsBySheduledDocumentIdAndIdProject(IdSchedulingDocument, CompanyId);
                } 
                else
                {
                    dt = SchedulingCompanies.GetSchedulingCompanies(IdSchedulingDocument);

                    if (DocumentKey == "CD_CFDI" || DocumentKey == "CD_METADATOS")
                        UserRequests = SolicitudUsuarioBAL.GetUserRequestsBySheduledDocumentId(IdSchedulingDocument);
                }
                   

                // The Duracion column is added only when rows came back.
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.Columns.Add("Duracion", typeof(string));

                    StringBuilder sb = new StringBuilder();

                    foreach (DataRow Fila in dt.Rows)
                    {
                        sb.Clear();
                        // A row lacking either date gets no duration and its Duracion cell stays
                        // empty.
                        if (!string.IsNullOrWhiteSpace(Fila["StartDate"].ToString()) && !string.IsNullOrWhiteSpace(Fila["EndDate"].ToString()))
                        {
                            DateTime desde = Convert.ToDateTime(Fila["StartDate"]);
                            TimeSpan Duracion = Convert.ToDateTime(Fila["EndDate"]) - desde;


                            // Example: a start on day 1 at 10:00:00 and an end on day 2 at
                            // 12:05:03 give "1 día y 02:05:03". A span under a day shows only
                            // "hh:mm:ss".
                            if (Duracion.Days != 0)
                            {
                                sb.AppendFormat("{0} {1} y ", Duracion.Days, (Duracion.Days == 1 ? "día" : "días"));
                            }

                            // Math.Abs drops the sign from hours, minutes and seconds, so a
                            // negative span shows its sign only through the day count.
                            sb.AppendFormat("{0}:{1}:{2}", NumberToString(Math.Abs(Duracion.Hours), 2), NumberToString(Math.Abs(Duracion.Minutes), 2), NumberToString(Math.Abs(Duracion.Seconds), 2));

                            Fila["Duracion"] = sb.ToString();
                        }
                    }

                    // Example: project Ids 3 and 7 give the filter "CompanyId IN (3, 7)". With no
                    // match, Clone keeps the columns but no rows, so GeneraDataSet can still find
                    // CompanyId.
                    if ( Projects != null && Projects.Any())
                    {
                        List<int> ids = new List<int>();
                        Projects.ForEach(x => {
                            ids.Add(x.Id);
                        });

                        DataRow[] authorizedRows = dt.Select("CompanyId IN (" + string.Join(", ", ids) + ")");
                        // CopyToDataTable returns a new table that belongs to no DataSet, so
                        // GeneraDataSet can add it.
                        dt = authorizedRows.Any() ? authorizedRows.CopyToDataTable() : dt.Clone();
                    }
                }


                DataTable SolicitudSAT;

                if (DocumentKey == "CD_CFDI" || DocumentKey == "CD_METADATOS")
                    SolicitudSAT = AddSolicitudesSAT(dt, UserRequests);
                else
                    SolicitudSAT = SolicitudUsuarioBAL.loadDataTable();


                DataSet _Documents = GeneraDataSet(dt,SolicitudSAT);

                // Only the parent table is sent; the child rows stay reachable through the
                // relation.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "LOAD_COMPANIES",
                    Obj = _Documents.Tables[0]
                });
            }
            catch (Exception oEx)
            {
                // Any failure, including those rethrown by AddSolicitudesSAT, reaches the UI only
                // as this message.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = oEx.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Fetches the SAT requests for one company's comma-joined internal ids and merges them
        /// into data. A request with no matching row is added; a request with a match updates the
        /// first matching row.
        /// </summary>
        private void GetSolicitudesSAT(int CompanyId, string idGenerico, DataTable data)
        {
            try
            {
                List<CLS_SolicitudInfo> Solicitudes = getSolicitudesBal.getSolicitudMultiEmpresabyIdsGenerico(idGenerico, CompanyId);

                //Agregar o actualizar las filas para cada empresa
                foreach (CLS_SolicitudInfo Solicitud in Solicitudes)
                {
                    // Rows are matched on the Id column against the request's IdSolicitud text.
                    // Single quotes are doubled so the value stays inside the filter's string
                    // literal.
                    DataRow[] rows = data.Select($"Id = '{Convert.ToString(Solicitud.IdSolicitud)?.Replace("'", "''")}'");

                    if (rows.Length == 0)
                    {
                        // Crear una nueva fila
                        DataRow NewRow = data.NewRow();
                        // Popula campos de acuerdo a tu estructura (ajusta los nombres de columnas si es necesario)
                        PopulateDataRow(NewRow, Solicitud, CompanyId);
                        data.Rows.Add(NewRow);
                    }
                    else
                    {
                        // Actualizar la fila existente 
                        UpdateDataRow(rows[0], Solicitud);
                    }
                }
            }
            catch (Exception oEx)
            {
                // The error is rethrown with a prefix so that LoadData's ERROR message shows where
                // it arose.
                throw new Exception("getSolicitudesSAT: " + oEx.Message);
            }
        }

        /// <summary>
        /// Builds the detail table shared by all companies. For each master row it joins that
        /// company's user-request IdInterno values and loads the matching SAT requests into the
        /// same table.
        /// </summary>
        private DataTable AddSolicitudesSAT(DataTable DtDocumnets, DataTable UserRequests) 
        {
            try
            {
                // Obtiene el "schema" para la tabla 
                DataTable dataTable = SolicitudUsuarioBAL.loadDataTable();

                foreach (DataRow row in DtDocumnets.Rows) 
                { 
                    // For example, CompanyId 5 filters on "IdProyecto = 5". If that company's
                    // requests have IdInterno 15 and 22, idGenerico becomes "15,22".
                    DataRow[] filteredRows = UserRequests.Select(string.Format("IdProyecto = {0}", Convert.ToInt32(row["CompanyId"])));
                    
                    string idGenerico = string.Join(",", filteredRows.Select(fila => string.Format("{0}",  fila["IdInterno"])));

                    GetSolicitudesSAT(Convert.ToInt32(row["CompanyId"]), idGenerico, dataTable);
                }
                return dataTable;
            }
            catch (Exception oEx)
            {
                throw new Exception("addSolicitudesSAT: " + oEx.Message);
            }
        }

        /// <summary>
        /// Fills every column of a new detail row. CompanyId comes from the master row, not from
        /// the request.
        /// </summary>
        private void PopulateDataRow(DataRow row, CLS_SolicitudInfo iSolicitud, int CompanyId)
        {
            row["Id"] = iSolicitud.Id;                                  // Id de la tabla (No de bd)
            row["CompanyId"] = CompanyId;                               // Id del proyecto - Cía
            row["IdSolicitud"] = iSolicitud.IdSolicitud;                // ID Generico
            row["FechaSolicitud"] = iSolicitud.FechaSolicitud;
            // The dates go through the sortable "s" format and back, which drops any fraction of a
            // second.
            row["FechaInicial"] = Convert.ToDateTime(iSolicitud.FechaInicial.ToString("s"));
            row["FechaFinal"] = Convert.ToDateTime(iSolicitud.FechaFinal.ToString("s"));
            // Only Emitted maps to "Emitido"; every other invoice type shows "Recibido".
            row["TipoComprobante"] = iSolicitud.InvoiceType == InvoiceType.Emitted ? "Emitido" : "Recibido";
            // This short text is what DetailGridView_RowCellStyle turns back into an eStatus
            // number when colouring.
            row["EstatusShort"] = getSolicitudesBal.GetShortDownloadStatus(Enum.GetName(typeof(Status), iSolicitud.EstatusAuditaNET));

            // Parentheses are removed from the long status text before it is stored.
            row["EstatusLong"] = SolicitudUsuarioBAL.ConvertToEstatusCorrespondientes((int)iSolicitud.EstatusAuditaNET).Replace("(", "").Replace(")", "");
            row["Mensaje"] = iSolicitud.Mensaje;
            row["TipoSolicitud"] = iSolicitud.TipoSolicitud;
            row["DownloadMethod"] = iSolicitud.DownloadMethod;
            row["DownloadType"] = iSolicitud.DownloadType;
            row["ImportationPercentage"] = iSolicitud.ImportationPercentage;
            row["InvoicesVsMetadataValidation"] = iSolicitud.InvoicesVsMetadataValidation;
            row["DownloadedInvoices"] = iSolicitud.DownloadedInvoices;
            row["DownloadedMetadata"] = iSolicitud.DownloadedMetadata;
        }

        /// <summary>
        /// Refreshes an existing detail row. It fills IdSolicitud only when blank and always
        /// updates both status texts and the message. Dates, type and counters keep the values the
        /// row was created with.
        /// </summary>
        private void UpdateDataRow(DataRow row, CLS_SolicitudInfo iSolicitud)
        {
            if (string.IsNullOrWhiteSpace(row["IdSolicitud"].ToString()))
            {
                row["IdSolicitud"] = iSolicitud.IdSolicitud;               // ID Generico
            }

            row["EstatusShort"] = getSolicitudesBal.GetShortDownloadStatus(Enum.GetName(typeof(Status), iSolicitud.EstatusAuditaNET));

            row["EstatusLong"] = SolicitudUsuarioBAL.ConvertToEstatusCorrespondientes((int)iSolicitud.EstatusAuditaNET).Replace("(", "").Replace(")", "");       
            row["Mensaje"] = iSolicitud.Mensaje;
        }

        /// <summary>
        /// Fills all three status editors from the eStatus descriptions. The i-th description gets
        /// Value i (as a double), so a cell whose number is i shows the i-th description. The same
        /// item object is added to all three editors.
        /// </summary>
        private void LoadComboBoxs()
        {
            try
            {
                //Populating combobox items
                List<string> elements = Funciones.GetEnumDescriptions(typeof(eStatus));

                for (int i = 0; i < elements.Count(); i++)
                {
                    ImageComboBoxItem element = new ImageComboBoxItem()
                    {
                        Description = elements[i],
                        Value = Convert.ToDouble(i)
                    };

                    StatusImageComboBox.Items.Add(element);
                    DownloadStatusImageComboBox.Items.Add(element);
                    VerificationStatusImageComboBox.Items.Add(element);
                }
            }
            catch (Exception oEx)
            {
                throw new Exception("LoadComboBoxs : " + oEx.Message);
            }
        }

        /*
        Normaliza la duración con ceros a la izquierda para que el ordenamiento por texto sea correcto
        */
        private string NumberToString(int num, int length)
        {
            // Pads the absolute value with leading zeros up to length, then puts back a minus sign
            // if needed. Example: (5, 2) gives "05", (-5, 2) gives "-05", and (123, 2) stays
            // "123".
            string str = Math.Abs(num).ToString();
            while (str.Length < length)
                str = "0" + str;
            return string.Format("{0}{1}", num < 0 ? "-" : string.Empty, str);
        }

        /// <summary>
        /// Disposes the designer container and then lets the base form release everything else.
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
        /// Designer layout. Every column FieldName must match a column of the DataTables built in
        /// LoadData. gridLevelNode1 shows DetailGridView for the relation built in GeneraDataSet.
        /// The RowCellStyle, DoubleClick, Load and Shown events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP140010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FechaSolicitudGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaInicialgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFinalgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoSolicitudgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusLonggridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusShortgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MensajegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadMethodgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadTypegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ImportationPercentagegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InvoicesVsMetadataValidationgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadedInvoicesgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadedMetadatagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdSolicitud = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CompanyIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.DocumentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadStatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VerificationStatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AvanceRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadStatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerificationStatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem1,
            this.barButtonItem1});
            this.RibbonControl.MaxItemId = 13;
            this.RibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(1210, 49);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Size = new System.Drawing.Size(1210, 505);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // DetailGridView
            // 
            this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FechaSolicitudGridColumn,
            this.FechaInicialgridColumn,
            this.FechaFinalgridColumn,
            this.TipoComprobanteGridColumn,
            this.TipoSolicitudgridColumn,
            this.EstatusLonggridColumn,
            this.EstatusShortgridColumn,
            this.MensajegridColumn,
            this.DownloadMethodgridColumn,
            this.DownloadTypegridColumn,
            this.ImportationPercentagegridColumn,
            this.InvoicesVsMetadataValidationgridColumn,
            this.DownloadedInvoicesgridColumn,
            this.DownloadedMetadatagridColumn,
            this.IdSolicitud,
            this.CompanyIdGridColumn});
            this.DetailGridView.GridControl = this.DocumentsGridControl;
            this.DetailGridView.Name = "DetailGridView";
            this.DetailGridView.OptionsView.ShowGroupPanel = false;
            this.DetailGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.FechaInicialgridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.TipoComprobanteGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.TipoSolicitudgridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.DetailGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.DetailGridView_RowCellStyle);
            this.DetailGridView.DoubleClick += new System.EventHandler(this.DetailGridView_DoubleClick);
            // 
            // FechaSolicitudGridColumn
            // 
            this.FechaSolicitudGridColumn.Caption = "Fecha de solicitud";
            this.FechaSolicitudGridColumn.FieldName = "FechaSolicitud";
            this.FechaSolicitudGridColumn.Name = "FechaSolicitudGridColumn";
            this.FechaSolicitudGridColumn.OptionsColumn.AllowEdit = false;
            this.FechaSolicitudGridColumn.Visible = true;
            this.FechaSolicitudGridColumn.VisibleIndex = 2;
            this.FechaSolicitudGridColumn.Width = 166;
            // 
            // FechaInicialgridColumn
            // 
            this.FechaInicialgridColumn.Caption = "Período inicial";
            this.FechaInicialgridColumn.FieldName = "FechaInicial";
            this.FechaInicialgridColumn.Name = "FechaInicialgridColumn";
            this.FechaInicialgridColumn.OptionsColumn.AllowEdit = false;
            this.FechaInicialgridColumn.Visible = true;
            this.FechaInicialgridColumn.VisibleIndex = 3;
            this.FechaInicialgridColumn.Width = 166;
            // 
            // FechaFinalgridColumn
            // 
            this.FechaFinalgridColumn.Caption = "Período final";
            this.FechaFinalgridColumn.FieldName = "FechaFinal";
            this.FechaFinalgridColumn.Name = "FechaFinalgridColumn";
            this.FechaFinalgridColumn.OptionsColumn.AllowEdit = false;
            this.FechaFinalgridColumn.Visible = true;
            this.FechaFinalgridColumn.VisibleIndex = 4;
            this.FechaFinalgridColumn.Width = 166;
            // 
            // TipoComprobanteGridColumn
            // 
            this.TipoComprobanteGridColumn.Caption = "Tipo";
            this.TipoComprobanteGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteGridColumn.Name = "TipoComprobanteGridColumn";
            this.TipoComprobanteGridColumn.OptionsColumn.AllowEdit = false;
            this.TipoComprobanteGridColumn.Visible = true;
            this.TipoComprobanteGridColumn.VisibleIndex = 0;
            this.TipoComprobanteGridColumn.Width = 111;
            // 
            // TipoSolicitudgridColumn
            // 
            this.TipoSolicitudgridColumn.Caption = "Tipo de solicitud";
            this.TipoSolicitudgridColumn.FieldName = "TipoSolicitud";
            this.TipoSolicitudgridColumn.Name = "TipoSolicitudgridColumn";
            this.TipoSolicitudgridColumn.OptionsColumn.AllowEdit = false;
            this.TipoSolicitudgridColumn.Visible = true;
            this.TipoSolicitudgridColumn.VisibleIndex = 1;
            this.TipoSolicitudgridColumn.Width = 111;
            // 
            // EstatusLonggridColumn
            // 
            this.EstatusLonggridColumn.Caption = "Estatus de proceso";
            this.EstatusLonggridColumn.FieldName = "EstatusLong";
            this.EstatusLonggridColumn.Name = "EstatusLonggridColumn";
            this.EstatusLonggridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusLonggridColumn.Width = 102;
            // 
            // EstatusShortgridColumn
            // 
            this.EstatusShortgridColumn.Caption = "Estatus";
            this.EstatusShortgridColumn.FieldName = "EstatusShort";
            this.EstatusShortgridColumn.Name = "EstatusShortgridColumn";
            this.EstatusShortgridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusShortgridColumn.Visible = true;
            this.EstatusShortgridColumn.VisibleIndex = 5;
            this.EstatusShortgridColumn.Width = 102;
            // 
            // MensajegridColumn
            // 
            this.MensajegridColumn.Caption = "Mensaje";
            this.MensajegridColumn.FieldName = "Mensaje";
            this.MensajegridColumn.Name = "MensajegridColumn";
            this.MensajegridColumn.OptionsColumn.AllowEdit = false;
            this.MensajegridColumn.Visible = true;
            this.MensajegridColumn.VisibleIndex = 6;
            this.MensajegridColumn.Width = 346;
            // 
            // DownloadMethodgridColumn
            // 
            this.DownloadMethodgridColumn.Caption = "Método Descarga";
            this.DownloadMethodgridColumn.FieldName = "DownloadMethod";
            this.DownloadMethodgridColumn.Name = "DownloadMethodgridColumn";
            this.DownloadMethodgridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadTypegridColumn
            // 
            this.DownloadTypegridColumn.Caption = "Tipo Descarga";
            this.DownloadTypegridColumn.FieldName = "DownloadType";
            this.DownloadTypegridColumn.Name = "DownloadTypegridColumn";
            this.DownloadTypegridColumn.OptionsColumn.AllowEdit = false;
            // 
            // ImportationPercentagegridColumn
            // 
            this.ImportationPercentagegridColumn.Caption = "% Importación";
            this.ImportationPercentagegridColumn.FieldName = "ImportationPercentage";
            this.ImportationPercentagegridColumn.Name = "ImportationPercentagegridColumn";
            this.ImportationPercentagegridColumn.OptionsColumn.AllowEdit = false;
            // 
            // InvoicesVsMetadataValidationgridColumn
            // 
            this.InvoicesVsMetadataValidationgridColumn.Caption = "Facturas VS Metadatos";
            this.InvoicesVsMetadataValidationgridColumn.FieldName = "InvoicesVsMetadataValidation";
            this.InvoicesVsMetadataValidationgridColumn.Name = "InvoicesVsMetadataValidationgridColumn";
            this.InvoicesVsMetadataValidationgridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadedInvoicesgridColumn
            // 
            this.DownloadedInvoicesgridColumn.Caption = "Facturas Descargadas";
            this.DownloadedInvoicesgridColumn.FieldName = "DownloadedInvoices";
            this.DownloadedInvoicesgridColumn.Name = "DownloadedInvoicesgridColumn";
            this.DownloadedInvoicesgridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadedMetadatagridColumn
            // 
            this.DownloadedMetadatagridColumn.Caption = "Metadatos Descargados";
            this.DownloadedMetadatagridColumn.FieldName = "DownloadedMetadata";
            this.DownloadedMetadatagridColumn.Name = "DownloadedMetadatagridColumn";
            this.DownloadedMetadatagridColumn.OptionsColumn.AllowEdit = false;
            // 
            // IdSolicitud
            // 
            this.IdSolicitud.Caption = "ID";
            this.IdSolicitud.FieldName = "IdSolicitud";
            this.IdSolicitud.Name = "IdSolicitud";
            this.IdSolicitud.OptionsColumn.AllowEdit = false;
            // 
            // CompanyIdGridColumn
            // 
            this.CompanyIdGridColumn.Caption = "IdProyecto";
            this.CompanyIdGridColumn.FieldName = "CompanyId";
            this.CompanyIdGridColumn.Name = "CompanyIdGridColumn";
            this.CompanyIdGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DocumentsGridControl
            // 
            gridLevelNode1.LevelTemplate = this.DetailGridView;
            gridLevelNode1.RelationName = "Solicitudes SAT";
            this.DocumentsGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.DocumentsGridControl.Location = new System.Drawing.Point(12, 12);
            this.DocumentsGridControl.MainView = this.DocumentsGridView;
            this.DocumentsGridControl.MenuManager = this.RibbonControl;
            this.DocumentsGridControl.Name = "DocumentsGridControl";
            this.DocumentsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.DownloadStatusImageComboBox,
            this.VerificationStatusImageComboBox,
            this.StatusImageComboBox,
            this.AvanceRepositoryItemProgressBar});
            this.DocumentsGridControl.Size = new System.Drawing.Size(1186, 481);
            this.DocumentsGridControl.TabIndex = 4;
            this.DocumentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DocumentsGridView,
            this.DetailGridView});
            // 
            // DocumentsGridView
            // 
            this.DocumentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.DocumentsGridView.GridControl = this.DocumentsGridControl;
            this.DocumentsGridView.Name = "DocumentsGridView";
            this.DocumentsGridView.OptionsBehavior.Editable = false;
            this.DocumentsGridView.OptionsFind.ShowSearchNavButtons = false;
            this.DocumentsGridView.OptionsView.ShowGroupPanel = false;
            this.DocumentsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.DocumentsGridView_RowCellStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "RFC";
            this.gridColumn1.FieldName = "Rfc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 128;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Empresa";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "Company";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 128;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Estatus";
            this.gridColumn4.ColumnEdit = this.StatusImageComboBox;
            this.gridColumn4.FieldName = "Status";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // StatusImageComboBox
            // 
            this.StatusImageComboBox.AutoHeight = false;
            this.StatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusImageComboBox.Name = "StatusImageComboBox";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Estatus descarga";
            this.gridColumn10.ColumnEdit = this.DownloadStatusImageComboBox;
            this.gridColumn10.FieldName = "DownloadStatus";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Width = 128;
            // 
            // DownloadStatusImageComboBox
            // 
            this.DownloadStatusImageComboBox.AutoHeight = false;
            this.DownloadStatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DownloadStatusImageComboBox.Name = "DownloadStatusImageComboBox";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Estatus de verificación";
            this.gridColumn11.ColumnEdit = this.VerificationStatusImageComboBox;
            this.gridColumn11.FieldName = "VerificationStatus";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Width = 147;
            // 
            // VerificationStatusImageComboBox
            // 
            this.VerificationStatusImageComboBox.AutoHeight = false;
            this.VerificationStatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.VerificationStatusImageComboBox.Name = "VerificationStatusImageComboBox";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Información";
            this.gridColumn3.FieldName = "Information";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 127;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Mensaje";
            this.gridColumn5.FieldName = "Result";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Fecha de ejecución";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "StartDate";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 145;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fecha de finalización";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "EndDate";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 150;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Duración";
            this.gridColumn8.FieldName = "Duracion";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 112;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "% Avance";
            this.gridColumn9.ColumnEdit = this.AvanceRepositoryItemProgressBar;
            this.gridColumn9.FieldName = "ProgressPorcentage";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn9.Width = 103;
            // 
            // AvanceRepositoryItemProgressBar
            // 
            this.AvanceRepositoryItemProgressBar.DisplayFormat.FormatString = "{0:n2} %";
            this.AvanceRepositoryItemProgressBar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AvanceRepositoryItemProgressBar.EndColor = System.Drawing.Color.LimeGreen;
            this.AvanceRepositoryItemProgressBar.Name = "AvanceRepositoryItemProgressBar";
            this.AvanceRepositoryItemProgressBar.PercentView = false;
            this.AvanceRepositoryItemProgressBar.ShowTitle = true;
            this.AvanceRepositoryItemProgressBar.Step = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.DocumentsGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1210, 505);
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
            this.Root.Size = new System.Drawing.Size(1210, 505);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DocumentsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1190, 485);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemDateEdit1;
            this.barEditItem1.Id = 11;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 12;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xSPP140010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 585);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP140010.IconOptions.Icon")));
            this.Name = "xSPP140010";
            this.Text = "Empresas";
            this.Load += new System.EventHandler(this.xSPP140010_Load);
            this.Shown += new System.EventHandler(this.xSPP140010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadStatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerificationStatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose's null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl DocumentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DocumentsGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn IdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdProjectColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox DownloadStatusImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox VerificationStatusImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox StatusImageComboBox;
        /// <summary>
        /// Template view the grid uses for each company's "Solicitudes SAT" child rows.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FechaSolicitudGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaInicialgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFinalgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar AvanceRepositoryItemProgressBar;
        private DevExpress.XtraGrid.Columns.GridColumn TipoSolicitudgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusLonggridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MensajegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadMethodgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadTypegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ImportationPercentagegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InvoicesVsMetadataValidationgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadedInvoicesgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadedMetadatagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusShortgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdSolicitud;
        private DevExpress.XtraGrid.Columns.GridColumn CompanyIdGridColumn;
    }
}
