/*
 * Shows, for one company, a per-day comparison of SAT metadata counts against downloaded CFDI
 * counts, and notes on each day the scheduled download that covers it. Queries run on a worker
 * thread: Consultar, or LightQuery when IsLight is set. They report progress as named steps
 * through CallBack.FireEvent, and CallBack_GralCallBack turns each step into UI work: the splash,
 * the cursor, the bEnableEvents flag and the grid binding.
 * GeneraDataSetCuadresDiariosConDocumentosProgramados splits the daily table into a master table
 * and a 'Detalles' child table. The grid groups that table by year and month, with percentage
 * summaries over Estatus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NASA.PROCNASA.Controls;
using DevExpress.XtraBars.Ribbon;
using NASA.PROCNASA.GLOBAL;
using DevExpress.XtraGrid.Columns;
using NASA.PROCNASA.BackgroundTask;
using System.Data;
using System.Threading;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.EntityObjects.SATProcess;
using SATProcessCore.Global;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SATProcessCore.BusinessLayer.Permissions;
using Interfaz = SATProcessCore.DataLayer.Permissions.IPermissions;
using DevExpress.XtraGrid;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Ribbon form holding the daily comparison. Its state (selected company, connection strings,
    /// permission object) is filled in by the Shown handler and the company lookup, and is then
    /// read by the worker-thread queries.
    /// </summary>
    public class xANC520010 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Carries step messages from worker-thread code to CallBack_GralCallBack. It is created in
        /// the Load handler, so every query or open-form path needs Load to have run first.
        /// </summary>
        private NASA.PROCNASA.BackgroundTask.CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Shown on BEGIN and SHOW_SPLASH; hidden on FINISHED, ERROR and HIDE_SPLASH.
        /// </summary>
        private CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Selected company id. It is set from the lookup's selected row, overwritten in Shown from
        /// CONFIG.ProjectCode, and read for the last-query label and the forms opened from here.
        /// </summary>
        private int idProject;
        /// <summary>
        /// Name of the selected lookup row's project; passed to both scheduling-document queries.
        /// </summary>
        private string NameProject;
        /// <summary>
        /// Copy of the user's project table, bound to EmpresaslookUpEdit. Rows are read by the
        /// lookup's ItemIndex, which matches row order because the lookup is bound to this very
        /// table and its columns have no sort order.
        /// </summary>
        DataTable dtEmpresas = new DataTable();
        /// <summary>
        /// Connection of the selected company, used for daily counts and missing-CFDI queries. It
        /// comes from the lookup row's ConnectionString column or, when CanShowDataOnStart is set,
        /// from CLS_Solicitud_BAL.getConneccion.
        /// </summary>
        private string ConnectionString { get; set; }
        /// <summary>
        /// When true, Shown presets the dates and company from FechaInicial, FechaFinal and
        /// IdProjectOrigin and locks the company lookup.
        /// </summary>
        public bool CanShowDataOnStart { get; set; }
        /// <summary>
        /// Preset dates, read only when CanShowDataOnStart is set; an end date after today is
        /// capped at today.
        /// </summary>
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public int IdProjectOrigin { get; set; }

        /// <summary>
        /// Selects the light path, which swaps Consultar and OpenCFDIsFaltantesForm for LightQuery
        /// and OpenMissingCfdisFormLigth. It also hides the day-check ribbon button.
        /// </summary>
        public bool IsLight { get; set; }

        /// <summary>
        /// Central database connection: the system connection when running centrally, otherwise the
        /// project's configured central connection. InitializeValidations sets it; it is used for
        /// scheduling documents and the last-query log.
        /// </summary>
        private string CentralConnectionString { get; set; }
        
        /// <summary>
        /// Built in Shown from the ConnectionString current at that moment; used by the light query
        /// and the light missing-CFDI path.
        /// </summary>
        private CLS_MetadatosSAT_BAL MetadatosSATBAL;

        /// <summary>
        /// Result of Funciones.IsCentral. It decides both where permissions are read from and which
        /// central connection is used.
        /// </summary>
        private bool IsCentral { get; set; }

        /// <summary>
        /// Permission source chosen by InitializeValidations. CargarComboboxEmpresa reads the
        /// company list from it, so it must be set first.
        /// </summary>
        private Interfaz  permission = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Grid bound to the master table; its level tree shows DetailGridView under each row
        /// through the 'Detalles' relation.
        /// </summary>
        private DevExpress.XtraGrid.GridControl ResumenGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView MasterGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FechagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusgridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton ConsultarSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn EmitidasMetagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EmitidasCFDIgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RecibidasMetagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RecibidasCFDIgridColumn;
        private DevExpress.XtraBars.BarButtonItem ShowCFDIsFaltantesFormBarButtonItem;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.BarButtonItem ShowMissingInvoicesBarButton;
        private DevExpress.XtraBars.BarButtonItem barButtomItemRepasoMetadatos;
        private DevExpress.XtraEditors.DateEdit dateEditfechaFin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditfechaIni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem showImportarCuadresDiariosFormBarButtonItem;
        private DevExpress.XtraEditors.LookUpEdit EmpresaslookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleLabelItem UltConsultaSimpleLabelItem;
        private DevExpress.XtraGrid.Columns.GridColumn InformaciongridColumn;
        private DevExpress.XtraBars.BarButtonItem ShowDocProgramadoBarButtonItem;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn TotalCFDIgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalMetadatosgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalDiferenciagridColumn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LabelControl RFClabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn DiferenciaEmitidasMetaVsCFDIgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DiferenciaRecibidasMetaVsCFDIgridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn MonthgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn YeargridColumn;
        /// <summary>
        /// When on, queries ignore the date editors and cover January 1 five years back through
        /// now. The date controls stay disabled and grouping is always by year and month.
        /// </summary>
        private DevExpress.XtraEditors.ToggleSwitch ShowErrorsToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        /// <summary>
        /// Only builds the controls; data loading starts in the Load and Shown handlers.
        /// </summary>
        public xANC520010()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Picks the permission source and central connection for this run and checks that the
        /// needed connection works. Any message is shown to the user.
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                // inicializar la conexion central
                IsCentral = SATProcessCore.Global.Funciones.IsCentral(string.Empty, 0);

                // Central runs use the factory's default source; others read permissions through
                // eSourceData.Connection.
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.Connection);
                string result = string.Empty;
                string _message = string.Empty;

                // Looks up the project permission by the signed-in user's initials. When not
                // central, its ProjectConfig drives the connection check below.
                SATProcessCore.EntityObjects.Permissions.ProjectPermission prj_perm = permission.GetByUserInitials(NASA.PROCNASA.GLOBAL.gUsuario.Iniciales, string.Empty);
                SATProcessCore.EntityObjects.Management.ProjectConfig projectConfig = prj_perm.ProjectConfig;

                // Central mode checks the system connection with all three flags set. Otherwise
                // the project's own IsCentral, Monitored and HasSatProcess flags and its central
                // connection are checked.
                if (IsCentral)
                    result = SATProcessCore.Global.Funciones.VerifyConnection(true, true, true, NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString);
                else
                    result = SATProcessCore.Global.Funciones.VerifyConnection(projectConfig.IsCentral, projectConfig.Monitored, projectConfig.HasSatProcess, projectConfig.CentralConnectionString);

                // A non-empty result is a message for the user: the form closes and the method
                // returns normally, so the remaining steps in Shown still run.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    MessageBox.Show(result, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    return;
                }

                this.CentralConnectionString = IsCentral ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString : prj_perm.ProjectConfig.CentralConnectionString;
                // A version notice is only sought when not central and the permission object is a
                // CLS_ProjectPermissionABCP_BAL; an empty message shows nothing.
                _message = IsCentral ? string.Empty : (permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(prj_perm) : string.Empty);

                if (!string.IsNullOrWhiteSpace(_message))
                    DevExpress.XtraEditors.XtraMessageBox.Show(_message, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Rewraps any failure with the method name; only the message text carries over,
                // not the original exception type or stack.
                throw new Exception("InitializeValidations : " + ex.Message);
            }
        }
        /// <summary>
        /// Turns the daily counts into a master/detail DataSet and writes a scheduling note and
        /// document id on each day. The master keeps Fecha, the totals and Estatus plus the new
        /// columns. The detail keeps the six per-day emitted/received counts, linked by Fecha.
        /// </summary>
        private DataSet GeneraDataSetCuadresDiariosConDocumentosProgramados(DataTable cuadresDiariosInfo, DataTable SchedulingDocumentInfo)
        {
            DataSet objDSOut = new DataSet();
            DataTable detailView = new DataTable("DetailView"); //se almacenan los datos detalle

            // Adds working columns to the caller's own table, so the input is changed. Passing the
            // same table twice would fail on the duplicate column names.
            cuadresDiariosInfo.Columns.Add("EstatusTemp", typeof(Int32)); //columan temporal.
            cuadresDiariosInfo.Columns.Add("Informacionid", typeof(Int32));
            cuadresDiariosInfo.Columns.Add("Informacion", typeof(String));
            // Month and Year both receive a full copy of Fecha, because the grid groups them with
            // DateMonth and DateYear intervals.
            cuadresDiariosInfo.Columns.Add("Month", typeof(DateTime));
            cuadresDiariosInfo.Columns.Add("Year", typeof(DateTime));

            // Detail table with the six per-day counts, one row per master row.
            detailView.Columns.Add("Fecha", typeof(DateTime));
            detailView.Columns.Add("EmitidasMeta", typeof(Int32));
            detailView.Columns.Add("EmitidasCFDI", typeof(Int32));
            detailView.Columns.Add("DiferenciaEmitidasMetaVsCFDI", typeof(Int32));
            detailView.Columns.Add("RecibidasMeta", typeof(Int32));
            detailView.Columns.Add("RecibidasCFDI", typeof(Int32));
            detailView.Columns.Add("DiferenciaRecibidasMetaVsCFDI", typeof(Int32));

            // With no scheduled documents, the else branch fills the same columns, sets every
            // Informacionid to 0 and leaves Informacion empty.
            if (SchedulingDocumentInfo.Rows.Count > 0)
            {
                // Fechas de los cuadres diarios
                var fechasCalendarioList = cuadresDiariosInfo.AsEnumerable()
                                              .Select(row => row.Field<DateTime>("Fecha"))
                                              .ToList();

                // Conjunto de valores de 'Status' que estamos interesados en encontrar
                var statusDeInteres = new HashSet<double> { 0, 1 };

                // IndexOf gives 0 for Status 1 and 1 for Status 0, so Status 1 documents sort
                // ahead of Status 0 ones.
                var ordenPrioridad = new List<double> { 1, 0 };

                // Groups by all five key fields, so each group has a single Status and the All
                // check just keeps groups whose Status is 0 or 1. GroupBy keys are distinct, so
                // ToDictionary never meets a duplicate; the value is the first row's StatusTxt.
                var diccionarioRangoFechas = SchedulingDocumentInfo.AsEnumerable()
                    .GroupBy(row => new
                    {
                        FechaInicial = row.Field<DateTime>("FechaInicial"),
                        FechaFinal = row.Field<DateTime>("FechaFinal"),
                        NUM_DOC = row.Field<decimal>("NUM_DOC"),
                        Status = row.Field<double>("Status"),  // Incluimos el Status en la clave del grupo
                        ExecutionDate = row.Field<DateTime>("ExecutionDate")
                    })
                    .Where(group =>
                           // Verificar que todos los valores de Status en el grupo están dentro del conjunto de interés
                           group.All(row => statusDeInteres.Contains(row.Field<double>("Status"))))
                    .ToDictionary(
                        group => group.Key,  // La clave será el objeto anónimo que contiene FechaInicial, FechaFinal, NUM_DOC, Status y ExecutionDate
                        group => group.First().Field<string>("StatusTxt") // Tomamos el valor del primer miembro del grupo
                    );

                // Recorrer cada fila de la tabla y verificar sus días entre las fechas del diccionario
                foreach (DataRow row in cuadresDiariosInfo.Rows)
                {
                    // Each master row gets a detail row with the same Fecha, so the 'Detalles'
                    // relation finds its counts.
                    DataRow newDetailRow = detailView.NewRow();
                    newDetailRow["Fecha"] = row["Fecha"];
                    newDetailRow["EmitidasMeta"] = row["EmitidasMeta"];
                    newDetailRow["EmitidasCFDI"] = row["EmitidasCFDI"];
                    newDetailRow["DiferenciaEmitidasMetaVsCFDI"] = row["DiferenciaEmitidasMetaVsCFDI"];
                    newDetailRow["RecibidasMeta"] = row["RecibidasMeta"];
                    newDetailRow["RecibidasCFDI"] = row["RecibidasCFDI"];
                    newDetailRow["DiferenciaRecibidasMetaVsCFDI"] = row["DiferenciaRecibidasMetaVsCFDI"];

                    detailView.Rows.Add(newDetailRow); //Agregar la fila extra 

                    // Copies Estatus into the Int32 temp column; after the loop the original is
                    // dropped and the temp renamed.
                    row.SetField("EstatusTemp", row["Estatus"]);
                    DateTime Day = row.Field<DateTime>("Fecha");

                    // Days whose Estatus reads as "1" get no note, and so do days outside every
                    // document's FechaInicial to FechaFinal range; both bounds are inclusive.
                    if (diccionarioRangoFechas.Any(rango => Day >= rango.Key.FechaInicial && Day <= rango.Key.FechaFinal) && row["Estatus"].ToString() != "1")
                    {
                        // Drops Status 0 documents whose ExecutionDate has passed, then ranks by
                        // distance to the day. The last OrderBy is a stable sort, so Status
                        // priority and descending NUM_DOC only break ties. Example for 10 March:
                        // doc 5 (Status 1, runs 10 March) beats doc 9 (Status 1, 8 March). Without
                        // doc 5, doc 9 ties at two days with a future doc 7 (Status 0, 12 March)
                        // and wins on Status.
                        var rangoEncontrado = diccionarioRangoFechas
                             .Where(rango => Day >= rango.Key.FechaInicial && Day <= rango.Key.FechaFinal && !(rango.Key.Status == 0 && rango.Key.ExecutionDate < DateTime.Now))
                             .OrderBy(rango => ordenPrioridad.IndexOf(rango.Key.Status)) // Ordenar por prioridad del Status
                             .ThenByDescending(rango => rango.Key.NUM_DOC)                // Luego por NUM_DOC de forma descendente
                             .AsEnumerable()
                             .OrderBy(rango => Math.Abs((rango.Key.ExecutionDate - Day).TotalDays)) // Finalmente, se reordena por proximidad de fecha al día
                             .FirstOrDefault();

                        // When every candidate was filtered out, FirstOrDefault yields a default
                        // pair whose Key is null. For example, only a Status 0 document whose
                        // ExecutionDate has passed covered the day.
                        if (rangoEncontrado.Key != null)
                        {
                            // NUM_DOC becomes the id that the grid button and ribbon action later
                            // pass to OpenDocumentosProgramados.
                            row.SetField<Int32>("Informacionid", Convert.ToInt32(rangoEncontrado.Key.NUM_DOC));
                            switch (Convert.ToInt32(rangoEncontrado.Key.Status))
                            {
                                case 0:
                                    row.SetField<String>("Informacion", $"La descarga de los comprobantes se agendó para el día {rangoEncontrado.Key.ExecutionDate} ");
                                    break;
                                case 1:
                                    row.SetField<String>("Informacion", $"La descarga de los comprobantes se encuentra "+ rangoEncontrado.Value + ", comprobar en unos minutos.");
                                    break;
                                case 3:
                                    row.SetField<String>("Informacion", $"La descarga de los comprobantes se encuentra " + rangoEncontrado.Value + ", comprobar en este momento.");
                                    break;
                            }
                        }
                        else
                        {
                            // Id 0 makes OpenDocumentosProgramados report that the day has no
                            // scheduled document.
                            row.SetField<Int32>("Informacionid", 0);
                        }

                    }
                    else
                    {
                        row.SetField<Int32>("Informacionid", 0);
                    }

                    row.SetField("Month", row["Fecha"]);
                    row.SetField("Year", row["Fecha"]);
                }
            }
            else
            {
                foreach (DataRow row in cuadresDiariosInfo.Rows)
                {
                    DataRow newDetailRow = detailView.NewRow();
                    newDetailRow["Fecha"] = row["Fecha"];
                    newDetailRow["EmitidasMeta"] = row["EmitidasMeta"];
                    newDetailRow["EmitidasCFDI"] = row["EmitidasCFDI"];
                    newDetailRow["DiferenciaEmitidasMetaVsCFDI"] = row["DiferenciaEmitidasMetaVsCFDI"];
                    newDetailRow["RecibidasMeta"] = row["RecibidasMeta"];
                    newDetailRow["RecibidasCFDI"] = row["RecibidasCFDI"];
                    newDetailRow["DiferenciaRecibidasMetaVsCFDI"] = row["DiferenciaRecibidasMetaVsCFDI"];

                    detailView.Rows.Add(newDetailRow); //Agregar la fila extra 

                    row.SetField("EstatusTemp", row["Estatus"]);
                    row.SetField<Int32>("Informacionid", 0);

                    row.SetField("Month", row["Fecha"]);
                    row.SetField("Year", row["Fecha"]);
                }
            }
                // Swaps the temp column in under the Estatus name, so Estatus ends up typed Int32,
                // the same type as the Estatus image combo item values.
                cuadresDiariosInfo.Columns.Remove("Estatus");
                cuadresDiariosInfo.Columns["EstatusTemp"].ColumnName = "Estatus";

                objDSOut.Tables.Add(cuadresDiariosInfo);
                objDSOut.Tables.Add(detailView);
            
            // The relation name must equal the grid level node's RelationName 'Detalles'. With
            // createConstraints false, the master Fecha column needs no unique key.
            DataRelation dr = new DataRelation("Detalles", cuadresDiariosInfo.Columns["Fecha"], detailView.Columns["Fecha"],false);
            objDSOut.Relations.Add(dr);

            // Callers pass on only Tables[0]; it stays in this DataSet, so the relation is still
            // reachable from the bound table.
            return objDSOut;
        }
        /// <summary>
        /// Puts in the top label the last-query text logged in the central database for idProject.
        /// Failures show a message box and leave the label unchanged.
        /// </summary>
        void GetGetUltimaConsulta()
        {
            try
            {
                CLS_BitacoraCuadresDiariosBAL bitacoraCuadresDiariosBAL = new CLS_BitacoraCuadresDiariosBAL(this.CentralConnectionString);
                UltConsultaSimpleLabelItem.Text = bitacoraCuadresDiariosBAL.GetUltimaConsulta(idProject);
            }
            catch (Exception ex)
            {                
                MessageBox.Show("GetGetUltimaConsulta: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns false, after telling the user, when the start date is after the end date (dates
        /// only) or the end is later than midnight tomorrow.
        /// </summary>
        bool CalcularFechasByFechaInicioFechaFin(DateTime FechaInicio, DateTime FechaFinal)
        {
            try
            {
                // If exactly one side is DateTime.MinValue, returns true at once; if both are
                // MinValue, neither check below holds, so it also returns true.
                if (FechaInicio == DateTime.MinValue && FechaFinal != DateTime.MinValue || FechaInicio != DateTime.MinValue && FechaFinal == DateTime.MinValue)
                    return true;
                if (FechaInicio.Date > FechaFinal.Date)
                {
                    MessageBox.Show("La fecha de inicio no puede ser mayor a la fecha final.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Compares the full end value with tomorrow at 00:00. With today the 10th, an end
                // of the 11th at 00:00 passes and the 11th at 00:01 fails.
                if (FechaFinal > DateTime.Today.AddDays(1))
                {
                    MessageBox.Show("La fecha final no puede ser mayor a la fecha actual.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("CalcularFechasByFechaInicioFechaFin: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads the user's projects into dtEmpresas and binds the lookup. Setting ItemIndex to 0
        /// selects the first row, which raises EditValueChanged and loads that project's name and
        /// connection string.
        /// </summary>
        public void CargarComboboxEmpresa()
        {
            try
            {
                dtEmpresas = permission.GetTableProjects(gUsuario.Iniciales, String.Empty).Copy();

                try
                {
                    EmpresaslookUpEdit.Properties.DataSource = dtEmpresas;
                    EmpresaslookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                    EmpresaslookUpEdit.Properties.ValueMember = "PROJECTID";
                    EmpresaslookUpEdit.ItemIndex = 0;
                }
                catch (Exception ex)
                {
                    throw new Exception("LoadProjects: " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CargarComboboxEmpresa: " + ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables the date editors and the query button together.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            dateEditfechaIni.Enabled = value;
            dateEditfechaFin.Enabled = value;
            ConsultarSimpleButton.Enabled = value;
        }
        
        /// <summary>
        /// Full query, run on a worker thread. It fetches daily counts from the company database
        /// and CFDI plus metadata scheduling documents from the central database, merges them, and
        /// sends SHOWFORM with the master table. Every exit, including the early returns, goes
        /// through finally and sends FINISHED.
        /// </summary>
        private void Consultar()
        {
            try
            {
                // Sent before validation so the date controls are already locked while the toggle
                // is on.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = ShowErrorsToggleSwitch.IsOn });

                CLS_CuadresDiariosBAL cuadresDiariosBAL = new CLS_CuadresDiariosBAL(this.ConnectionString);
                CLS_SchedulingDocument_BAL schedulingDocument_BAL = new CLS_SchedulingDocument_BAL(this.CentralConnectionString);
                DataTable dtCuadresDiarios;

                DateTime FechaFin = DateTime.Now;
                // Default window, used while the toggle is on: January 1 five years back through
                // now. For example, 15 June 2024 gives 1 January 2019.
                DateTime FechaInicio = new DateTime(FechaFin.Year-5, 1, 1);

                // With the toggle off, the range comes from the date editors and must first pass
                // CalcularFechasByFechaInicioFechaFin.
                if (!ShowErrorsToggleSwitch.IsOn)
                {
                    if (!CalcularFechasByFechaInicioFechaFin(dateEditfechaIni.DateTime, dateEditfechaFin.DateTime))
                        return;
                    FechaInicio = dateEditfechaIni.DateTime;
                    FechaFin = dateEditfechaFin.DateTime;
                }

                // ItemIndex -1 means no company row is selected.
                if (EmpresaslookUpEdit.ItemIndex == -1)
                {
                    MessageBox.Show("Seleccione una empresa para realizar la consulta", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // BEGIN disables events and shows the splash; the SHOWSPLASH steps after it only
                // change the splash text.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo(){ StepCustom = "BEGIN" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Iniciando proceso.." });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Recuperando cuadres diarios.." });
                dtCuadresDiarios = cuadresDiariosBAL.GetCuadresDiariosMetadatosVsCFDIs(FechaInicio, FechaFin, ConnectionString,ShowErrorsToggleSwitch.IsOn);

                #region consultar los documentos programados
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Recuperando documentos programados.." });
                // One scheduling query per document kind, merged into one table; the annotation
                // step treats both kinds alike.
                DataTable __DTSchedulingDocuments1 = schedulingDocument_BAL.GetDocumentsSchedulingByDates(FechaInicio,FechaFin, "CFDI", NameProject);
                DataTable __DTSchedulingDocumentsMetadatos = schedulingDocument_BAL.GetDocumentsSchedulingByDates(FechaInicio, FechaFin, "Metadatos", NameProject);
                DataTable DTSchedulingDocuments = MergeDataTables(__DTSchedulingDocuments1, __DTSchedulingDocumentsMetadatos);

                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Comparando cuadres diarios con los documentos programados.." });
                DataSet objDSOut = GeneraDataSetCuadresDiariosConDocumentosProgramados(dtCuadresDiarios, DTSchedulingDocuments);
                #endregion
                                
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = objDSOut.Tables[0] });
            }
            catch (Exception ex)
            {
                // A failure becomes an ERROR step, which shows the message; FINISHED still follows
                // from finally.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = $"Consultar: {ex.Message}" });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        /// <summary>
        /// Light variant of Consultar with the same checks, step messages and final FINISHED. It
        /// fetches scheduling documents first and takes daily counts from MetadatosSATBAL instead
        /// of CLS_CuadresDiariosBAL.
        /// </summary>
        private void LightQuery()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ENABLEDCTRS", BoolValue = ShowErrorsToggleSwitch.IsOn });

                DateTime FechaFin = DateTime.Now;
                DateTime FechaInicio = new DateTime(FechaFin.Year - 5, 1, 1);

                if (!ShowErrorsToggleSwitch.IsOn)
                {
                    if (!CalcularFechasByFechaInicioFechaFin(dateEditfechaIni.DateTime, dateEditfechaFin.DateTime))
                        return;
                    FechaInicio = dateEditfechaIni.DateTime;
                    FechaFin = dateEditfechaFin.DateTime;
                }

                if (EmpresaslookUpEdit.ItemIndex == -1)
                {
                    MessageBox.Show("Seleccione una empresa para realizar la consulta", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "BEGIN" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Iniciando proceso..." });

                #region consultar los documentos programados
                // Scheduling documents always come from the central connection, whichever company
                // is selected.
                CLS_SchedulingDocument_BAL schedulingDocument_BAL = new CLS_SchedulingDocument_BAL(CentralConnectionString);
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Recuperando documentos programados..." });
                DataTable DTCFDIScheduling = schedulingDocument_BAL.GetDocumentsSchedulingByDates(FechaInicio, FechaFin, "CFDI", NameProject);
                DataTable DTMetadataScheduling = schedulingDocument_BAL.GetDocumentsSchedulingByDates(FechaInicio, FechaFin, "Metadatos", NameProject);
                DataTable DTSchedulingDocuments = MergeDataTables(DTCFDIScheduling, DTMetadataScheduling);
                #endregion

                #region QueryMetadatos
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Realizando conteo de Comprobantes..." });
                // Uses the MetadatosSATBAL built in Shown, passing the current ConnectionString
                // explicitly.
                DataTable dtCuadresDiarios = MetadatosSATBAL.GetSatMetadataVsCfidsGmaestra(FechaInicio, FechaFin, ConnectionString, ShowErrorsToggleSwitch.IsOn);
                #endregion

                #region Comparar cuadres diarios con los documentos programados
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Comparando cuadres diarios con los documentos programados..." });
                DataSet objDSOut = GeneraDataSetCuadresDiariosConDocumentosProgramados(dtCuadresDiarios, DTSchedulingDocuments);
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = objDSOut.Tables[0] });
                #endregion
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = $"Consultar: {ex.Message}" });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        /// <summary>
        /// Full-mode path on a worker thread: loads the missing CFDIs for the range and, if any
        /// exist, opens xANC810010 with them. Each exit sends HIDE_SPLASH, so the splash never
        /// stays open.
        /// </summary>
        void OpenCFDIsFaltantesForm(DateTime startDate, DateTime endDate, int ValidadoCon)
        {
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_SPLASH", MssgGral = "Cargando...", MssgDet = "Consultando CFDIs Faltantes en el periodo seleccionado." });

            // A row whose ValidadoCon is 1 ends with an information message and no database query.
            if (ValidadoCon == 1)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH", MssgGral = "Actualmente, no hay registros de CFDIs faltantes. Es probable que los registros para este día ya estén cuadrados. En caso contrario, puede comprobar los registros para este día.: " + startDate.ToString("dd/MM/yyyy") });
                return;
            }

            CLS_CFDIsFaltantesBAL cFDIsFaltantesBAL = new CLS_CFDIsFaltantesBAL(ConnectionString);
            DataTable dtCFDIsFaltantesInfo = cFDIsFaltantesBAL.GetCFDIsFaltantes(startDate, endDate, ConnectionString);

            if (dtCFDIsFaltantesInfo.Rows.Count == 0)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH", MssgGral = "Actualmente, no hay registros de CFDIs faltantes. Es probable que los registros para este día ya estén cuadrados. En caso contrario, puede comprobar los registros para este día: " + startDate.ToString("dd/MM/yyyy") });
                return;
            }
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH" });

            // Refreshes idProject from the selected lookup row just before the form is opened with
            // it.
            idProject = Convert.ToInt32(dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTID"]);

            // The dialog gets its own thread with apartment state STA, as Windows Forms UI threads
            // require. Nothing waits for that thread, so this method returns right after Start.
            Thread thrd = new Thread(() =>
            {
                using (xANC810010 xANC810010 = new xANC810010())
                {
                    xANC810010.dtCFDIsFaltantesInfo = dtCFDIsFaltantesInfo;
                    xANC810010.Complete = true;
                    xANC810010.Mensaje = String.Empty;
                    xANC810010.CompanyId = idProject;
                    xANC810010.CentralConnectionString = this.CentralConnectionString;
                    xANC810010.ShowDialog();
                }
            });
            thrd.SetApartmentState(ApartmentState.STA);
            thrd.Start();
        }

        /// <summary>
        /// Light counterpart of OpenCFDIsFaltantesForm: there is no ValidadoCon check, and the
        /// missing rows come from MetadatosSATBAL.GetMissingCfdis.
        /// </summary>
        void OpenMissingCfdisFormLigth(DateTime startDate, DateTime endDate)
        {
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_SPLASH", MssgGral = "Cargando...", MssgDet = "Consultando CFDIs Faltantes en el periodo seleccionado." });
            CLS_CFDIsFaltantesBAL cFDIsFaltantesBAL = new CLS_CFDIsFaltantesBAL(ConnectionString);
            DataTable dtCFDIsFaltantesInfo = MetadatosSATBAL.GetMissingCfdis(startDate, endDate, ConnectionString);
            if (dtCFDIsFaltantesInfo.Rows.Count == 0)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH", MssgGral = "Actualmente, no hay registros de CFDIs faltantes." });
                return;
            }
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH" });

            idProject = Convert.ToInt32(dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTID"]);

            Thread thrd = new Thread(() =>
            {
                using (xANC810010 xANC810010 = new xANC810010())
                {
                    xANC810010.dtCFDIsFaltantesInfo = dtCFDIsFaltantesInfo;
                    xANC810010.Complete = true;
                    xANC810010.Mensaje = String.Empty;
                    xANC810010.CompanyId = idProject;
                    xANC810010.CentralConnectionString = this.CentralConnectionString;
                    xANC810010.ShowDialog();
                }
            });
            thrd.SetApartmentState(ApartmentState.STA);
            thrd.Start();
        }

        /// <summary>
        /// Opens xANC820010 with the current date range and company. It is started through
        /// CallBack.RunMethod, so the dialog belongs to that thread.
        /// </summary>
        void OpenImportarCuadresDiariosForm()
        {
            idProject = Convert.ToInt32(dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTID"]);

            using (xANC820010 xANC820010 = new xANC820010())
            {
                xANC820010.FechaInicio = dateEditfechaIni.DateTime;
                xANC820010.FechaFinal = dateEditfechaFin.DateTime;
                xANC820010.IdProject = idProject;
                // Refreshes the last-query label once the dialog closes.
                xANC820010.FormClosed += xANC820010_FormClosed;
                xANC820010.ShowDialog();
            }
        }

        /// <summary>
        /// Shows one day's scheduled document in xSPP130010, with start and end both set to that
        /// day; an id of 0 ends with a message instead.
        /// </summary>
        void OpenDocumentosProgramados(DateTime Day, int SchedulingDocumentId)
        {
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_SPLASH", MssgGral = "Cargando...", MssgDet = "Consultando documento programado en el dia seleccionado.." });
            // 0 is the id written when no scheduling document matched the day.
            if(SchedulingDocumentId == 0)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH", MssgGral = "El dia ["+ Day.Date.ToString("dd-MM-yyyy") + "] no cuenta con documento programado." });
                return;
            }
            CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_SPLASH" });

            using (SATProcessWinForm.Forms.DownloadCenter.xSPP130010 xSPP130010 = new SATProcessWinForm.Forms.DownloadCenter.xSPP130010())
            {
                xSPP130010.StartDate = Day;
                xSPP130010.EndDate = Day;
                xSPP130010.SchedulingDocumentId = SchedulingDocumentId;
                xSPP130010.CompanyId = Convert.ToInt32(dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTID"]);
                xSPP130010.ShowDialog();
            }
        }

        /// <summary>
        /// Clone copies only dt1's schema, so the result holds dt1's rows followed by dt2's.
        /// Columns found only in dt2 are added by Merge's default schema handling.
        /// </summary>
        static DataTable MergeDataTables(DataTable dt1, DataTable dt2)
        {
            // suponiendo que siempre tienen las mismas columnas
            DataTable mergedTable = dt1.Clone();

            // añadir filas de las tablas
            mergedTable.Merge(dt1);
            mergedTable.Merge(dt2);

            return mergedTable;
        }

        #region Actions
        private void xANC820010_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires on the dialog's thread, so Invoke runs the label refresh on this
            // form's thread.
            this.Invoke(new Action(() =>
            {
                GetGetUltimaConsulta();
            }));
        }
        /// <summary>
        /// Runs its body only while bEnableEvents is true. It clears the flag, shows the form name
        /// in the status item, wires CallBack to CallBack_GralCallBack and creates the splash.
        /// </summary>
        private void xANC520010_Load(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;

                    FormNameBarStaticItem.Caption = this.GetType().Name;

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;

                    LoadingSplash = new CTRL_LoadingSplash(this);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xANC520010_Load: {0}", ex.Message));
            }
        }

        /// <summary>
        /// InitializeValidations sets the permission object and central connection, then
        /// CargarComboboxEmpresa loads companies from it, and MetadatosSATBAL is built from the
        /// connection that selection set. Ribbon actions stay disabled until a query returns rows,
        /// and the final PerformClick starts the first query through the click handler.
        /// </summary>
        private void xANC520010_Shown(object sender, EventArgs e)
        {
            try
            {
                if (IsLight)
                    showImportarCuadresDiariosFormBarButtonItem.Visibility = BarItemVisibility.Never;
                InitializeValidations();
                CargarComboboxEmpresa();
                ResumenGridControl.Select();
                // Replaces the id set by the company selection with CONFIG.ProjectCode.
                idProject = Convert.ToInt32(CONFIG.ProjectCode);
                MetadatosSATBAL = new CLS_MetadatosSAT_BAL(this.ConnectionString);

                ShowCFDIsFaltantesFormBarButtonItem.Enabled = false;
                ShowDocProgramadoBarButtonItem.Enabled = false;
                barButtomItemRepasoMetadatos.Enabled = false;

                // Preset path: caps the end date at today, selects and locks IdProjectOrigin in
                // the lookup, fetches that origin's connection, and turns bEnableEvents back on
                // for the click below.
                if (CanShowDataOnStart)
                {
                    dateEditfechaIni.DateTime = FechaInicial;
                    dateEditfechaFin.DateTime = FechaFinal > DateTime.Today ? DateTime.Today : FechaFinal;
                    EmpresaslookUpEdit.EditValue = IdProjectOrigin.ToString();
                    EmpresaslookUpEdit.Enabled = false;
                    ConnectionString = SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL.getConneccion(this.IdProjectOrigin, CLS_ProjectPermissionFactory_BAL.eSourceData.Connection);
                    bEnableEvents = true;
                }
                else
                {
                    // Default range: first day of the current month through now.
                    dateEditfechaIni.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    dateEditfechaFin.DateTime = DateTime.Now;
                }
                ConsultarSimpleButton.PerformClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC510011_Shown: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts LightQuery or Consultar, chosen by IsLight, on a new thread through
        /// CallBack.RunMethod.
        /// </summary>
        private void ConsultarSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A return here still runs finally, which sets bEnableEvents back to true and
                // resets the cursor.
                if (!bEnableEvents)
                    return;
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                CallBack.RunMethod(new Thread(() => {
                    if (IsLight)
                        LightQuery();
                    else
                        Consultar();
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SearchsimpleButton_Click: {0}", ex.Message));
            }
            finally
            {
                // Runs as soon as RunMethod returns; after that, the query's BEGIN and FINISHED
                // steps manage the flag and cursor.
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the missing-CFDI view for the day of the double-clicked row; any hit other than a
        /// row cell does nothing.
        /// </summary>
        private void MasterGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DevExpress.Utils.DXMouseEventArgs dxMouseEventArgs = e as DevExpress.Utils.DXMouseEventArgs;
                GridHitInfo gridHitInfo = MasterGridView.CalcHitInfo(dxMouseEventArgs.Location);
                if (gridHitInfo.HitTest == GridHitTest.RowCell)
                {
                    MasterGridView.SelectRow(gridHitInfo.RowHandle);
                    DataRow dr = MasterGridView.GetFocusedDataRow();
                    DateTime startDate = Convert.ToDateTime(dr["Fecha"]);
                    DateTime endDate = Convert.ToDateTime(dr["Fecha"]);
                    // Turns the day into a whole-day range: a Fecha of 5 March 00:00 gives 5 March
                    // 00:00:00 through 23:59:59.
                    endDate = endDate.AddDays(1).AddSeconds(-1);
                    if (IsLight)
                    {
                        CallBack.RunMethod(new Thread(() =>
                        {
                            OpenMissingCfdisFormLigth(startDate, endDate);
                        }));
                    }
                    else
                    {
                        // ValidadoCon is read here on the UI thread, so the worker lambda captures
                        // only plain values.
                        int ValidadoCon = Convert.ToInt32(dr["ValidadoCon"]);
                        CallBack.RunMethod(new Thread(() => {
                            OpenCFDIsFaltantesForm(startDate, endDate, ValidadoCon);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = "MasterGridView_DoubleClick: " + ex.Message });
            }
        }

        private void ResumenGridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            var gridView = e.View as GridView;
        }

        /// <summary>
        /// Opens the day-check form through a worker thread; ignored while bEnableEvents is false.
        /// </summary>
        private void showImportarCuadresDiariosFormBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;
                CallBack.RunMethod(new Thread(() =>
                {
                    OpenImportarCuadresDiariosForm();
                }));
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = "showImportarCuadresDiariosFormBarButtonItem_ItemClick: " + ex.Message });
            }
        }

        /// <summary>
        /// Ribbon version of the double-click, using the focused row. A focused group row gives a
        /// null DataRow, and the resulting exception is reported through the ERROR step.
        /// </summary>
        private void ShowCFDIsFaltantesFormBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                DataRow dr = MasterGridView.GetFocusedDataRow();
                DateTime startDate = Convert.ToDateTime(dr["Fecha"]);
                DateTime endDate = Convert.ToDateTime(dr["Fecha"]);
                endDate = endDate.AddDays(1).AddSeconds(-1);
                if (IsLight)
                {
                    CallBack.RunMethod(new Thread(() =>
                    {
                        OpenMissingCfdisFormLigth(startDate, endDate);
                    }));
                }
                else
                {
                    int ValidadoCon = Convert.ToInt32(dr["ValidadoCon"]);
                    CallBack.RunMethod(new Thread(() => {
                        OpenCFDIsFaltantesForm(startDate, endDate, ValidadoCon);
                    }));
                }
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = "ShowCFDIsFaltantesFormBarButtonItem_ItemClick: " + ex.Message });
            }
        }

        /// <summary>
        /// Counts values equal to 1: Start resets the total to 0 and Calculate adds each 1, so 1,
        /// 0, 1, -1 gives 2. The percentage handlers attached in SHOWFORM run after it on Finalize.
        /// </summary>
        private void MasterGridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                e.TotalValue = 0;
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                if (Convert.ToInt32(e.FieldValue) == 1)
                {
                    e.TotalValue = Convert.ToDecimal(e.TotalValue) + Convert.ToDecimal(e.FieldValue);
                }
            }
        }

        /// <summary>
        /// Loads the selected company's id, name and connection string from dtEmpresas by ItemIndex
        /// and refreshes the last-query label. With the toggle on, it reruns the query at once; an
        /// id of 0 stops before anything else changes.
        /// </summary>
        private void EmpresaslookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            idProject = Convert.ToInt32(dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTID"]);
            if (idProject == 0)
                return;
            NameProject = dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["PROJECTNAME"].ToString();
            ConnectionString = dtEmpresas.Rows[EmpresaslookUpEdit.ItemIndex]["ConnectionString"].ToString();
            GetGetUltimaConsulta();

            if (ShowErrorsToggleSwitch.IsOn)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                CallBack.RunMethod(new Thread(() => {
                    if (IsLight)
                        LightQuery();
                    else
                        Consultar();
                }));
            }
        }

        /// <summary>
        /// Opens the scheduled document for the focused row's day, using the Informacionid written
        /// by the annotation step.
        /// </summary>
        private void ShowDocProgramadoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!bEnableEvents)
                return;

            DataRow dr = MasterGridView.GetFocusedDataRow();
            DateTime Day = Convert.ToDateTime(dr["Fecha"]);
            int SchedulingDocumentId = Convert.ToInt32(dr["Informacionid"]);
            CallBack.RunMethod(new Thread(() => {
                OpenDocumentosProgramados(Day, SchedulingDocumentId);
            }));
        }

        /// <summary>
        /// Turns named steps from worker code into UI changes; unknown names are ignored.
        /// SHOWSPLASH only changes the splash text, while SHOW_SPLASH also disables events, sets
        /// the wait cursor and shows the splash. HIDE_SPLASH undoes that and shows MssgGral if it
        /// is not blank.
        /// </summary>
        void CallBack_GralCallBack(object sender, NASA.PROCNASA.BackgroundTask.CLS_BackgroundResponse e)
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

                        // Removing before adding keeps one subscription however many queries run.
                        DevExpress.XtraGrid.Views.Grid.GridView gridView = this.ResumenGridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                        gridView.CustomSummaryCalculate -= GridView_CustomSummaryCalculate;
                        gridView.CustomSummaryCalculate += GridView_CustomSummaryCalculate;
                        DataTable dtCuadresDiarios = (DataTable)e.Response.Obj;

                        this.ResumenGridControl.DataSource = (DataTable)e.Response.Obj;
                       
                        
                        gridView.ClearGrouping();
                        bool Month = false;
                        bool Year = false;

                        // Toggle on groups by year then month. Otherwise a year change sets both
                        // flags and a month change sets only Month. For example, 1 Jan to 31 Mar
                        // 2024 groups by month, 1 Nov 2023 to 10 Feb 2024 by year then month, and
                        // dates within one month are not grouped.
                        if (ShowErrorsToggleSwitch.IsOn)
                        {
                            Month = true;
                            Year = true;
                        }
                        else
                        {
                            Year = (dateEditfechaIni.DateTime.Year != dateEditfechaFin.DateTime.Year);
                            Month = dateEditfechaIni.DateTime.Month != dateEditfechaFin.DateTime.Month || Year;
                        }
                        if (Year && Month)
                        {
                            gridView.Columns["Year"].Group();
                            gridView.Columns["Month"].Group();
                            gridView.Columns["Year"].GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateYear;
                            gridView.Columns["Month"].GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
                        }
                        else if (Month)
                        {
                            gridView.Columns["Month"].Group();
                            gridView.Columns["Month"].GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
                            gridView.CollapseAllGroups();
                        }
                        else if (Year)
                        {
                            gridView.Columns["Year"].Group();
                            gridView.Columns["Year"].GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateYear;
                        }
                        if (!Year && !Month)
                            gridView.ClearGrouping();

                        // Year and Month only serve as group keys over copies of Fecha, so their
                        // columns stay hidden.
                        gridView.Columns["Month"].Visible = false; //setting visibility false
                        gridView.Columns["Year"].Visible = false; //setting visibility false

                        gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
                        // Group footer summary on Estatus, shown as a percentage by
                        // GridView_CustomSummaryCalculate2.
                        GridGroupSummaryItem item = new DevExpress.XtraGrid.GridGroupSummaryItem()
                        {
                            FieldName = "Estatus",
                            SummaryType = DevExpress.Data.SummaryItemType.Custom,
                            ShowInGroupColumnFooter = gridView.Columns["Estatus"] //can be added as well into other `FooterSummary`
                        };

                        // sumary, when it is called and where it will appear
                        gridView.CustomSummaryCalculate -= GridView_CustomSummaryCalculate2;
                        gridView.CustomSummaryCalculate += GridView_CustomSummaryCalculate2;
                        // Clearing first keeps a single group summary item across repeated
                        // queries.
                        gridView.GroupSummary.Clear();
                        gridView.GroupSummary.Add(item);

                        ResumenGridControl.Refresh();

                        // The row-based ribbon actions are enabled only when the result has rows.
                        if (dtCuadresDiarios.Rows.Count > 0)
                        {
                            ShowCFDIsFaltantesFormBarButtonItem.Enabled = true;
                            ShowDocProgramadoBarButtonItem.Enabled = true;
                        }
                        else
                        {
                            ShowCFDIsFaltantesFormBarButtonItem.Enabled = false;
                            ShowDocProgramadoBarButtonItem.Enabled = false;
                        }
                        break;

                    case "ENABLEDCTRS":
                        // BoolValue carries the toggle state: the date editors and query button
                        // are disabled while the toggle is on and enabled otherwise.
                        EnabledCtrs(!e.Response.BoolValue);
                        if (ShowErrorsToggleSwitch.IsOn)
                        {
                            dateEditfechaIni.Enabled = false;
                            dateEditfechaFin.Enabled = false;
                            ConsultarSimpleButton.Enabled = false;
                        }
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

                        // Expands the top grouping level after every query.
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

                        if (!String.IsNullOrWhiteSpace(e.Response.MssgGral))
                            MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Finalize, computes the share of all data rows whose summary field is 1 or -3, as a
        /// string without the % sign. For the total footer, the designer's "{0:0.00}%" format adds
        /// the sign; 24 of 30 rows gives "80.00". With zero rows the division yields NaN. A value
        /// is written only if none is marked ready.
        /// </summary>
        private static void GridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                // Calculo e porcentaje total
                int totalRows = gridView.DataRowCount;
                int qualifiedRows = 0;

                // The field comes from the summary item, so any custom summary routed here is
                // counted the same way.
                string columnName = ((DevExpress.XtraGrid.GridSummaryItem)e.Item).FieldName;

                // Data row handles run from 0 to DataRowCount - 1, so every data row is visited,
                // whatever the grouping.
                for (int i = 0; i < totalRows; i++)
                {
                    int estatus = Convert.ToInt32(gridView.GetRowCellValue(i, columnName));
                    if (estatus == 1 || estatus == -3)
                    {
                        qualifiedRows++;
                    }
                }

                double percentage = (double)qualifiedRows / totalRows * 100;
                if (!e.TotalValueReady)
                    e.TotalValue = $"{percentage:0.00}";
            }

        }

        /// <summary>
        /// A group of data rows gets the share with Estatus 1 or -3: 29 of 31 days gives "93.55%".
        /// A group of groups gets the unweighted mean of its child groups' first summary values:
        /// months at 100.00%, 50.00% and 75.00% give "75.00%", whatever their day counts. Any other
        /// group gets "0.00%".
        /// </summary>
        private static void GridView_CustomSummaryCalculate2(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                int groupRowHandle = e.GroupRowHandle;
                int qualifiedDetailRows = 0;
                int qualifiedGroupRows = 0;

                // Cálculo de número de registros que cumplen con la condición
                for (int i = 0; i < gridView.GetChildRowCount(groupRowHandle); i++)
                {
                    int rowHandle = gridView.GetChildRowHandle(groupRowHandle, i);

                    if (!gridView.IsGroupRow(rowHandle))
                    {
                        qualifiedDetailRows++;
                    }
                    else
                    {
                        qualifiedGroupRows++;
                    }
                }

                // Cálculo del resultado
                if (qualifiedDetailRows > 0)
                {
                    int qualifiedRows = 0;

                    for (int i = 0; i < qualifiedDetailRows; i++)
                    {
                        // Se toma el valor de la columna "Estatus"

                        int estatus = Convert.ToInt32(gridView.GetRowCellValue(gridView.GetChildRowHandle(groupRowHandle, i), "Estatus"));
                        if (estatus == 1 || estatus == -3)
                        {
                            qualifiedRows++;
                        }
                    }
                    double percentage = (double)qualifiedRows / qualifiedDetailRows * 100;
                    e.TotalValue = $"{percentage:0.00}%";
                }
                else if(qualifiedGroupRows > 0)
                {
                    double totalGroupPercentage = 0;
                    for (int i = 0; i < qualifiedGroupRows; i++)
                    {
                        // Reads the child group's summary values and takes the entry for its first
                        // summary item, the Estatus percentage string.
                        Hashtable hashtable = gridView.GetGroupSummaryValues(gridView.GetChildRowHandle(groupRowHandle, i));
                        var result = hashtable[hashtable.Keys.Cast<GridGroupSummaryItem>().First()];

                        if (result != DBNull.Value)
                        {
                            // Strips the % sign before parsing. A DBNull child adds nothing but
                            // still counts in the divisor, and a null value counts as 0.
                            totalGroupPercentage += Convert.ToDouble((result != null)?result.ToString().Replace("%", string.Empty) : "0.0");
                        }
                    }
                    double percentage = totalGroupPercentage / qualifiedGroupRows;
                    if (!e.TotalValueReady)
                        e.TotalValue = $"{percentage:0.00}%";
                }
                else
                    e.TotalValue = "0.00%";
            }
        }
        #endregion

        /// <summary>
        /// Same action as the scheduled-document ribbon button, for the focused row.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!bEnableEvents)
                return;

            DataRow dr = MasterGridView.GetFocusedDataRow();
            DateTime Day = Convert.ToDateTime(dr["Fecha"]);
            int SchedulingDocumentId = Convert.ToInt32(dr["Informacionid"]);
            CallBack.RunMethod(new Thread(() => {
                OpenDocumentosProgramados(Day, SchedulingDocumentId);
            }));
        }

        /// <summary>
        /// Toggling reruns the query at once in the current mode; the toggle state then decides the
        /// date range and grouping.
        /// </summary>
        private void ShowErrorsToggleSwitch_Toggled(object sender, EventArgs e)
        {
            try
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                if (IsLight)
                {
                    CallBack.RunMethod(new Thread(() =>
                    {
                        LightQuery();
                    }));
                }
                else
                {
                    CallBack.RunMethod(new Thread(() =>
                    {
                        Consultar();
                    }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ShowErrorsToggleSwitch_Toggled: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The master view has hidden Year and Month group keys, Fecha, totals,
        /// Estatus and Informacion. The detail level is tied to the master by the RelationName
        /// 'Detalles', which must equal the DataRelation name built in code. The Estatus column
        /// maps values 0, 1, -1, -3, -4 and -5 to images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANC520010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.EmitidasMetagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EmitidasCFDIgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DiferenciaEmitidasMetaVsCFDIgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecibidasMetagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecibidasCFDIgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DiferenciaRecibidasMetaVsCFDIgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResumenGridControl = new DevExpress.XtraGrid.GridControl();
            this.MasterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.YeargridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MonthgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalCFDIgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalMetadatosgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalDiferenciagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.InformaciongridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ShowErrorsToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.EmpresaslookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.RFClabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ConsultarSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditfechaFin = new DevExpress.XtraEditors.DateEdit();
            this.dateEditfechaIni = new DevExpress.XtraEditors.DateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.UltConsultaSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ShowCFDIsFaltantesFormBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowDocProgramadoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.showImportarCuadresDiariosFormBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowMissingInvoicesBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtomItemRepasoMetadatos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowErrorsToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresaslookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UltConsultaSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ShowCFDIsFaltantesFormBarButtonItem,
            this.ShowMissingInvoicesBarButton,
            this.barButtomItemRepasoMetadatos,
            this.showImportarCuadresDiariosFormBarButtonItem,
            this.ShowDocProgramadoBarButtonItem});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RibbonControl.MaxItemId = 24;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(961, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClientPanel.Size = new System.Drawing.Size(961, 490);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            this.GeneralSmallImageCollection.InsertImage(global::SATProcessWinForm.Properties.Resources.warning1, "warning1", typeof(global::SATProcessWinForm.Properties.Resources), 5);
            this.GeneralSmallImageCollection.Images.SetKeyName(5, "warning1");
            // 
            // DetailGridView
            // 
            this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.EmitidasMetagridColumn,
            this.EmitidasCFDIgridColumn,
            this.DiferenciaEmitidasMetaVsCFDIgridColumn,
            this.RecibidasMetagridColumn,
            this.RecibidasCFDIgridColumn,
            this.DiferenciaRecibidasMetaVsCFDIgridColumn});
            this.DetailGridView.GridControl = this.ResumenGridControl;
            this.DetailGridView.Name = "DetailGridView";
            this.DetailGridView.OptionsView.ShowGroupPanel = false;
            // 
            // EmitidasMetagridColumn
            // 
            this.EmitidasMetagridColumn.Caption = "Metadatos Emitidos";
            this.EmitidasMetagridColumn.FieldName = "EmitidasMeta";
            this.EmitidasMetagridColumn.Name = "EmitidasMetagridColumn";
            this.EmitidasMetagridColumn.OptionsColumn.AllowEdit = false;
            this.EmitidasMetagridColumn.OptionsColumn.ReadOnly = true;
            this.EmitidasMetagridColumn.Visible = true;
            this.EmitidasMetagridColumn.VisibleIndex = 0;
            // 
            // EmitidasCFDIgridColumn
            // 
            this.EmitidasCFDIgridColumn.Caption = "CFDI Emitidos";
            this.EmitidasCFDIgridColumn.FieldName = "EmitidasCFDI";
            this.EmitidasCFDIgridColumn.Name = "EmitidasCFDIgridColumn";
            this.EmitidasCFDIgridColumn.OptionsColumn.AllowEdit = false;
            this.EmitidasCFDIgridColumn.OptionsColumn.ReadOnly = true;
            this.EmitidasCFDIgridColumn.Visible = true;
            this.EmitidasCFDIgridColumn.VisibleIndex = 1;
            // 
            // DiferenciaEmitidasMetaVsCFDIgridColumn
            // 
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.Caption = "Diferencia Emitidos";
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.FieldName = "DiferenciaEmitidasMetaVsCFDI";
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.Name = "DiferenciaEmitidasMetaVsCFDIgridColumn";
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.OptionsColumn.AllowEdit = false;
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.OptionsColumn.ReadOnly = true;
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.Visible = true;
            this.DiferenciaEmitidasMetaVsCFDIgridColumn.VisibleIndex = 2;
            // 
            // RecibidasMetagridColumn
            // 
            this.RecibidasMetagridColumn.Caption = "Metadatos Recibidos";
            this.RecibidasMetagridColumn.FieldName = "RecibidasMeta";
            this.RecibidasMetagridColumn.Name = "RecibidasMetagridColumn";
            this.RecibidasMetagridColumn.OptionsColumn.AllowEdit = false;
            this.RecibidasMetagridColumn.OptionsColumn.ReadOnly = true;
            this.RecibidasMetagridColumn.Visible = true;
            this.RecibidasMetagridColumn.VisibleIndex = 3;
            // 
            // RecibidasCFDIgridColumn
            // 
            this.RecibidasCFDIgridColumn.Caption = "CFDI Recibidos";
            this.RecibidasCFDIgridColumn.FieldName = "RecibidasCFDI";
            this.RecibidasCFDIgridColumn.Name = "RecibidasCFDIgridColumn";
            this.RecibidasCFDIgridColumn.OptionsColumn.AllowEdit = false;
            this.RecibidasCFDIgridColumn.OptionsColumn.ReadOnly = true;
            this.RecibidasCFDIgridColumn.Visible = true;
            this.RecibidasCFDIgridColumn.VisibleIndex = 4;
            // 
            // DiferenciaRecibidasMetaVsCFDIgridColumn
            // 
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.Caption = "Diferencia Recibidos";
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.FieldName = "DiferenciaRecibidasMetaVsCFDI";
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.Name = "DiferenciaRecibidasMetaVsCFDIgridColumn";
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.OptionsColumn.AllowEdit = false;
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.OptionsColumn.ReadOnly = true;
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.Visible = true;
            this.DiferenciaRecibidasMetaVsCFDIgridColumn.VisibleIndex = 5;
            // 
            // ResumenGridControl
            // 
            gridLevelNode1.LevelTemplate = this.DetailGridView;
            gridLevelNode1.RelationName = "Detalles";
            this.ResumenGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ResumenGridControl.Location = new System.Drawing.Point(12, 84);
            this.ResumenGridControl.MainView = this.MasterGridView;
            this.ResumenGridControl.MenuManager = this.RibbonControl;
            this.ResumenGridControl.Name = "ResumenGridControl";
            this.ResumenGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemButtonEdit1});
            this.ResumenGridControl.Size = new System.Drawing.Size(937, 377);
            this.ResumenGridControl.TabIndex = 4;
            this.ResumenGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MasterGridView,
            this.DetailGridView});
            this.ResumenGridControl.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.ResumenGridControl_ViewRegistered);
            // 
            // MasterGridView
            // 
            this.MasterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.YeargridColumn,
            this.MonthgridColumn,
            this.FechagridColumn,
            this.TotalCFDIgridColumn,
            this.TotalMetadatosgridColumn,
            this.TotalDiferenciagridColumn,
            this.EstatusgridColumn,
            this.InformaciongridColumn});
            this.MasterGridView.CustomizationFormBounds = new System.Drawing.Rectangle(582, 383, 260, 232);
            this.MasterGridView.GridControl = this.ResumenGridControl;
            this.MasterGridView.GroupCount = 2;
            this.MasterGridView.Name = "MasterGridView";
            this.MasterGridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.MasterGridView.OptionsCustomization.AllowGroup = false;
            this.MasterGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.MasterGridView.OptionsMenu.ShowFooterItem = true;
            this.MasterGridView.OptionsView.ShowFooter = true;
            this.MasterGridView.OptionsView.ShowGroupPanel = false;
            this.MasterGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.YeargridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.MonthgridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.MasterGridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.MasterGridView_CustomSummaryCalculate);
            this.MasterGridView.DoubleClick += new System.EventHandler(this.MasterGridView_DoubleClick);
            // 
            // YeargridColumn
            // 
            this.YeargridColumn.Caption = "Año";
            this.YeargridColumn.FieldName = "Year";
            this.YeargridColumn.Name = "YeargridColumn";
            this.YeargridColumn.Visible = true;
            this.YeargridColumn.VisibleIndex = 6;
            // 
            // MonthgridColumn
            // 
            this.MonthgridColumn.Caption = "Mes";
            this.MonthgridColumn.FieldName = "Month";
            this.MonthgridColumn.Name = "MonthgridColumn";
            this.MonthgridColumn.Visible = true;
            this.MonthgridColumn.VisibleIndex = 6;
            // 
            // FechagridColumn
            // 
            this.FechagridColumn.Caption = "Fecha";
            this.FechagridColumn.FieldName = "Fecha";
            this.FechagridColumn.Name = "FechagridColumn";
            this.FechagridColumn.OptionsColumn.AllowEdit = false;
            this.FechagridColumn.OptionsColumn.ReadOnly = true;
            this.FechagridColumn.Visible = true;
            this.FechagridColumn.VisibleIndex = 0;
            this.FechagridColumn.Width = 127;
            // 
            // TotalCFDIgridColumn
            // 
            this.TotalCFDIgridColumn.Caption = "CFDI";
            this.TotalCFDIgridColumn.FieldName = "TotalCFDI";
            this.TotalCFDIgridColumn.Name = "TotalCFDIgridColumn";
            this.TotalCFDIgridColumn.OptionsColumn.AllowEdit = false;
            this.TotalCFDIgridColumn.OptionsColumn.ReadOnly = true;
            this.TotalCFDIgridColumn.Visible = true;
            this.TotalCFDIgridColumn.VisibleIndex = 2;
            this.TotalCFDIgridColumn.Width = 76;
            // 
            // TotalMetadatosgridColumn
            // 
            this.TotalMetadatosgridColumn.Caption = "Metadatos";
            this.TotalMetadatosgridColumn.FieldName = "TotalMetadatos";
            this.TotalMetadatosgridColumn.Name = "TotalMetadatosgridColumn";
            this.TotalMetadatosgridColumn.OptionsColumn.AllowEdit = false;
            this.TotalMetadatosgridColumn.OptionsColumn.ReadOnly = true;
            this.TotalMetadatosgridColumn.Visible = true;
            this.TotalMetadatosgridColumn.VisibleIndex = 1;
            this.TotalMetadatosgridColumn.Width = 92;
            // 
            // TotalDiferenciagridColumn
            // 
            this.TotalDiferenciagridColumn.Caption = "Diferencia";
            this.TotalDiferenciagridColumn.FieldName = "TotalDiferencia";
            this.TotalDiferenciagridColumn.Name = "TotalDiferenciagridColumn";
            this.TotalDiferenciagridColumn.OptionsColumn.AllowEdit = false;
            this.TotalDiferenciagridColumn.OptionsColumn.ReadOnly = true;
            this.TotalDiferenciagridColumn.Visible = true;
            this.TotalDiferenciagridColumn.VisibleIndex = 3;
            this.TotalDiferenciagridColumn.Width = 77;
            // 
            // EstatusgridColumn
            // 
            this.EstatusgridColumn.Caption = "Estatus";
            this.EstatusgridColumn.ColumnEdit = this.repositoryItemImageComboBox1;
            this.EstatusgridColumn.FieldName = "Estatus";
            this.EstatusgridColumn.Name = "EstatusgridColumn";
            this.EstatusgridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusgridColumn.OptionsColumn.ReadOnly = true;
            this.EstatusgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Estatus", "{0:0.00}%")});
            this.EstatusgridColumn.Visible = true;
            this.EstatusgridColumn.VisibleIndex = 4;
            this.EstatusgridColumn.Width = 76;
            // 
            // repositoryItemImageComboBox1
            // 
            editorButtonImageOptions1.ImageIndex = 0;
            editorButtonImageOptions1.ImageList = this.imageCollection1;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemImageComboBox1.ContextImageOptions.SvgImageSize = new System.Drawing.Size(76, 36);
            this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -1, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", -5, 5)});
            this.repositoryItemImageComboBox1.LargeImages = this.imageCollection1;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.imageCollection1.Images.SetKeyName(0, "uncheck_16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "uncheck_16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "Icon_16x16.png");
            this.imageCollection1.Images.SetKeyName(3, "uncheck_16x16.png");
            this.imageCollection1.Images.SetKeyName(4, "uncheck_16x16.png");
            this.imageCollection1.Images.SetKeyName(5, "Icon_16x16.png");
            // 
            // InformaciongridColumn
            // 
            this.InformaciongridColumn.Caption = "Información";
            this.InformaciongridColumn.FieldName = "Informacion";
            this.InformaciongridColumn.Name = "InformaciongridColumn";
            this.InformaciongridColumn.OptionsColumn.AllowEdit = false;
            this.InformaciongridColumn.OptionsColumn.ReadOnly = true;
            this.InformaciongridColumn.Visible = true;
            this.InformaciongridColumn.VisibleIndex = 5;
            this.InformaciongridColumn.Width = 471;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "aceptar", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ShowErrorsToggleSwitch);
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.labelControl4);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.EmpresaslookUpEdit);
            this.layoutControl1.Controls.Add(this.RFClabelControl);
            this.layoutControl1.Controls.Add(this.ConsultarSimpleButton);
            this.layoutControl1.Controls.Add(this.ResumenGridControl);
            this.layoutControl1.Controls.Add(this.dateEditfechaFin);
            this.layoutControl1.Controls.Add(this.dateEditfechaIni);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(948, 172, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(961, 490);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ShowErrorsToggleSwitch
            // 
            this.ShowErrorsToggleSwitch.Location = new System.Drawing.Point(12, 32);
            this.ShowErrorsToggleSwitch.Name = "ShowErrorsToggleSwitch";
            this.ShowErrorsToggleSwitch.Properties.AllowThumbAnimation = false;
            this.ShowErrorsToggleSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ShowErrorsToggleSwitch.Properties.OffText = "Solo faltantes";
            this.ShowErrorsToggleSwitch.Properties.OnText = "Solo faltantes";
            this.ShowErrorsToggleSwitch.Size = new System.Drawing.Size(141, 24);
            this.ShowErrorsToggleSwitch.StyleController = this.layoutControl1;
            this.ShowErrorsToggleSwitch.TabIndex = 5;
            this.ShowErrorsToggleSwitch.Toggled += new System.EventHandler(this.ShowErrorsToggleSwitch_Toggled);
            // 
            // labelControl5
            // 
            this.behaviorManager1.SetBehaviors(this.labelControl5, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.Behaviors.Common.FileIconBehavior.Create(typeof(DevExpress.XtraEditors.Behaviors.FileIconBehaviorSourceForLabelControl), DevExpress.Utils.Behaviors.Common.FileIconSize.Small, ((System.Drawing.Image)(resources.GetObject("labelControl5.Behaviors"))), ((System.Drawing.Image)(resources.GetObject("labelControl5.Behaviors1"))))});
            this.labelControl5.Location = new System.Drawing.Point(209, 465);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(113, 13);
            this.labelControl5.StyleController = this.layoutControl1;
            this.labelControl5.TabIndex = 19;
            this.labelControl5.Text = "Abierto (Últimas 72 hrs)";
            // 
            // labelControl4
            // 
            this.behaviorManager1.SetBehaviors(this.labelControl4, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.Behaviors.Common.FileIconBehavior.Create(typeof(DevExpress.XtraEditors.Behaviors.FileIconBehaviorSourceForLabelControl), DevExpress.Utils.Behaviors.Common.FileIconSize.Small, ((System.Drawing.Image)(resources.GetObject("labelControl4.Behaviors"))), ((System.Drawing.Image)(resources.GetObject("labelControl4.Behaviors1"))))});
            this.labelControl4.Location = new System.Drawing.Point(151, 465);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 13);
            this.labelControl4.StyleController = this.layoutControl1;
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "Sin datos";
            // 
            // labelControl2
            // 
            this.behaviorManager1.SetBehaviors(this.labelControl2, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.Behaviors.Common.FileIconBehavior.Create(typeof(DevExpress.XtraEditors.Behaviors.FileIconBehaviorSourceForLabelControl), DevExpress.Utils.Behaviors.Common.FileIconSize.Small, ((System.Drawing.Image)(resources.GetObject("labelControl2.Behaviors"))), ((System.Drawing.Image)(resources.GetObject("labelControl2.Behaviors1"))))});
            this.labelControl2.Location = new System.Drawing.Point(74, 465);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(63, 13);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "No Cuadrado";
            // 
            // labelControl1
            // 
            this.behaviorManager1.SetBehaviors(this.labelControl1, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.Behaviors.Common.FileIconBehavior.Create(typeof(DevExpress.XtraEditors.Behaviors.FileIconBehaviorSourceForLabelControl), DevExpress.Utils.Behaviors.Common.FileIconSize.Small, ((System.Drawing.Image)(resources.GetObject("labelControl1.Behaviors"))), ((System.Drawing.Image)(resources.GetObject("labelControl1.Behaviors1"))))});
            this.labelControl1.Location = new System.Drawing.Point(12, 465);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(47, 13);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "Cuadrado";
            // 
            // EmpresaslookUpEdit
            // 
            this.EmpresaslookUpEdit.Location = new System.Drawing.Point(598, 32);
            this.EmpresaslookUpEdit.MenuManager = this.RibbonControl;
            this.EmpresaslookUpEdit.Name = "EmpresaslookUpEdit";
            this.EmpresaslookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EmpresaslookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTID", "Id", 8, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTNAME", "Proyecto", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.EmpresaslookUpEdit.Size = new System.Drawing.Size(279, 20);
            this.EmpresaslookUpEdit.StyleController = this.layoutControl1;
            this.EmpresaslookUpEdit.TabIndex = 14;
            this.EmpresaslookUpEdit.EditValueChanged += new System.EventHandler(this.EmpresaslookUpEdit_EditValueChanged);
            // 
            // RFClabelControl
            // 
            this.RFClabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.RFClabelControl.Appearance.Options.UseFont = true;
            this.RFClabelControl.Location = new System.Drawing.Point(12, 67);
            this.RFClabelControl.Name = "RFClabelControl";
            this.RFClabelControl.Size = new System.Drawing.Size(937, 13);
            this.RFClabelControl.StyleController = this.layoutControl1;
            this.RFClabelControl.TabIndex = 5;
            // 
            // ConsultarSimpleButton
            // 
            this.ConsultarSimpleButton.Location = new System.Drawing.Point(881, 32);
            this.ConsultarSimpleButton.Margin = new System.Windows.Forms.Padding(6);
            this.ConsultarSimpleButton.Name = "ConsultarSimpleButton";
            this.ConsultarSimpleButton.Size = new System.Drawing.Size(68, 22);
            this.ConsultarSimpleButton.StyleController = this.layoutControl1;
            this.ConsultarSimpleButton.TabIndex = 7;
            this.ConsultarSimpleButton.Text = "Consultar";
            this.ConsultarSimpleButton.Click += new System.EventHandler(this.ConsultarSimpleButton_Click);
            // 
            // dateEditfechaFin
            // 
            this.dateEditfechaFin.EditValue = null;
            this.dateEditfechaFin.Location = new System.Drawing.Point(416, 32);
            this.dateEditfechaFin.MenuManager = this.RibbonControl;
            this.dateEditfechaFin.Name = "dateEditfechaFin";
            this.dateEditfechaFin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaFin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaFin.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEditfechaFin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditfechaFin.Size = new System.Drawing.Size(128, 20);
            this.dateEditfechaFin.StyleController = this.layoutControl1;
            this.dateEditfechaFin.TabIndex = 12;
            // 
            // dateEditfechaIni
            // 
            this.dateEditfechaIni.EditValue = null;
            this.dateEditfechaIni.Location = new System.Drawing.Point(225, 32);
            this.dateEditfechaIni.MenuManager = this.RibbonControl;
            this.dateEditfechaIni.Name = "dateEditfechaIni";
            this.dateEditfechaIni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaIni.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditfechaIni.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEditfechaIni.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditfechaIni.Size = new System.Drawing.Size(124, 20);
            this.dateEditfechaIni.StyleController = this.layoutControl1;
            this.dateEditfechaIni.TabIndex = 13;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.simpleSeparator1,
            this.splitterItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.emptySpaceItem2,
            this.UltConsultaSimpleLabelItem,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem4,
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(961, 490);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ResumenGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(941, 381);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ConsultarSimpleButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(869, 20);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(72, 28);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.RFClabelControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(941, 17);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 48);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(941, 2);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 50);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(941, 5);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dateEditfechaFin;
            this.layoutControlItem2.Location = new System.Drawing.Point(341, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.ShowInCustomizationForm = false;
            this.layoutControlItem2.Size = new System.Drawing.Size(195, 28);
            this.layoutControlItem2.StartNewLine = true;
            this.layoutControlItem2.Text = "Fecha Final:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dateEditfechaIni;
            this.layoutControlItem3.Location = new System.Drawing.Point(145, 20);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(196, 28);
            this.layoutControlItem3.Text = "Fecha Inicial:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem
            // 
            this.layoutControlItem.Control = this.EmpresaslookUpEdit;
            this.layoutControlItem.Location = new System.Drawing.Point(536, 20);
            this.layoutControlItem.Name = "layoutControlItem";
            this.layoutControlItem.Size = new System.Drawing.Size(333, 28);
            this.layoutControlItem.Text = "Empresa:";
            this.layoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 453);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(51, 17);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl2;
            this.layoutControlItem7.Location = new System.Drawing.Point(62, 453);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(67, 17);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(51, 453);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(11, 17);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(314, 453);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(627, 17);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(187, 453);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 17);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // UltConsultaSimpleLabelItem
            // 
            this.UltConsultaSimpleLabelItem.AllowHotTrack = false;
            this.UltConsultaSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.UltConsultaSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.UltConsultaSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this.UltConsultaSimpleLabelItem.Name = "UltConsultaSimpleLabelItem";
            this.UltConsultaSimpleLabelItem.Size = new System.Drawing.Size(941, 20);
            this.UltConsultaSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.UltConsultaSimpleLabelItem.TextSize = new System.Drawing.Size(43, 16);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelControl4;
            this.layoutControlItem9.Location = new System.Drawing.Point(139, 453);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(48, 17);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelControl5;
            this.layoutControlItem10.Location = new System.Drawing.Point(197, 453);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(117, 17);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(129, 453);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 17);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ShowErrorsToggleSwitch;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(145, 28);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowCFDIsFaltantesFormBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowDocProgramadoBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.showImportarCuadresDiariosFormBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ShowCFDIsFaltantesFormBarButtonItem
            // 
            this.ShowCFDIsFaltantesFormBarButtonItem.Caption = "CFDIs Faltantes";
            this.ShowCFDIsFaltantesFormBarButtonItem.Id = 18;
            this.ShowCFDIsFaltantesFormBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowCFDIsFaltantesFormBarButtonItem.ImageOptions.Image")));
            this.ShowCFDIsFaltantesFormBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowCFDIsFaltantesFormBarButtonItem.ImageOptions.LargeImage")));
            this.ShowCFDIsFaltantesFormBarButtonItem.Name = "ShowCFDIsFaltantesFormBarButtonItem";
            this.ShowCFDIsFaltantesFormBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowCFDIsFaltantesFormBarButtonItem_ItemClick);
            // 
            // ShowDocProgramadoBarButtonItem
            // 
            this.ShowDocProgramadoBarButtonItem.Caption = "Monitor de descargas";
            this.ShowDocProgramadoBarButtonItem.Id = 23;
            this.ShowDocProgramadoBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowDocProgramadoBarButtonItem.ImageOptions.Image")));
            this.ShowDocProgramadoBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowDocProgramadoBarButtonItem.ImageOptions.LargeImage")));
            this.ShowDocProgramadoBarButtonItem.Name = "ShowDocProgramadoBarButtonItem";
            this.ShowDocProgramadoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowDocProgramadoBarButtonItem_ItemClick);
            // 
            // showImportarCuadresDiariosFormBarButtonItem
            // 
            this.showImportarCuadresDiariosFormBarButtonItem.Caption = "Comprobar días";
            this.showImportarCuadresDiariosFormBarButtonItem.Id = 20;
            this.showImportarCuadresDiariosFormBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("showImportarCuadresDiariosFormBarButtonItem.ImageOptions.Image")));
            this.showImportarCuadresDiariosFormBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("showImportarCuadresDiariosFormBarButtonItem.ImageOptions.LargeImage")));
            this.showImportarCuadresDiariosFormBarButtonItem.Name = "showImportarCuadresDiariosFormBarButtonItem";
            this.showImportarCuadresDiariosFormBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showImportarCuadresDiariosFormBarButtonItem_ItemClick);
            // 
            // ShowMissingInvoicesBarButton
            // 
            this.ShowMissingInvoicesBarButton.Id = 22;
            this.ShowMissingInvoicesBarButton.Name = "ShowMissingInvoicesBarButton";
            // 
            // barButtomItemRepasoMetadatos
            // 
            this.barButtomItemRepasoMetadatos.Id = 19;
            this.barButtomItemRepasoMetadatos.Name = "barButtomItemRepasoMetadatos";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Ver Faltantes";
            this.barButtonItem1.Id = 16;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Ver Faltantes";
            this.barButtonItem2.Id = 16;
            this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Ver Faltantes";
            this.barButtonItem3.Id = 16;
            this.barButtonItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.Image")));
            this.barButtonItem3.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem3.ImageOptions.LargeImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(190, 431);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(2, 17);
            // 
            // xANC520010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 653);
            this.DescripcionFormulario = "Formulario que permite obtener un análisis del análisis de los metadatos vs los comprobantes descargados x día.";
            this.FechaCreacionFormulario = new System.DateTime(2019, 4, 16, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2019, 5, 21, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANC520010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANC520010";
            this.ProgramadorAutor = "";
            this.ProgramadorUltimaModificación = "";
            this.Text = "Cuadre diario";
            this.Load += new System.EventHandler(this.xANC520010_Load);
            this.Shown += new System.EventHandler(this.xANC520010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumenGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowErrorsToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresaslookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaFin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditfechaIni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UltConsultaSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
