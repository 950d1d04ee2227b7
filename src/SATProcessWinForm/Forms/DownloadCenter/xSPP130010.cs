/*
 * Lists scheduled download documents and lets the user search, retry, inspect and delete them.
 * Load runs the access checks, which set the central connection string, and then builds the
 * business services on top of it. Shown fills the status combos and starts the first load. Every
 * data load (LoadData, LoadErrorData, DeleteScheduledDocuments) runs off the UI thread and asks
 * for UI changes only through CallBack step names, which CallBack_GralCallBack turns into control
 * updates. In company view the documents table is bound together with a child table of SAT
 * requests through the relation "Solicitudes SAT", which feeds the nested DetailGridView.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Miscellaneous;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.Global;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    /// <summary>
    /// Formulario para listado y control de descargas
    /// </summary>
    public partial class xSPP130010 : eBookGeneralRibbonForm
    {
        #region Eventos

        /// <summary>
        /// Background runner shared by every load and delete. Worker methods call FireEvent with a
        /// StepCustom name instead of touching controls, and CallBack_GralCallBack reacts to those
        /// steps.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Waiting overlay for the form; it is shown and hidden only by the SHOW_LOADING and
        /// HIDE_LOADING steps.
        /// </summary>
        private CTRL_LoadingSplash loadingSplash;
        //Servicio y Entidad de las empresas asignadas.
        //Variables de servicio
        private ISchedulingDocument SchedulingDocument;
        /// <summary>
        /// Paired with SchedulingDocument to build StandardSchedulingDocument in Load; both stay
        /// null until Load runs.
        /// </summary>
        private ISchedulingCompanies SchedulingCompanies;
        /// <summary>
        /// Wraps the two services above and is used for month ranges, deleting scheduled documents
        /// and deleting the web-service schedule after a retry.
        /// </summary>
        private CLS_StandardSchedulingDocument StandardSchedulingDocument;
        /// <summary>
        /// Clase de negocio para la Busqueda de Solicitudes usuario
        /// </summary>
        private CLS_SolicitudUsuario_BAL SolicitudUsuarioBAL;
        //Servicio SATWS
        private IPermissions permission;
        //Entidad de permisos del proyecto.
        private ProjectPermission projectPermission;

        /// <summary>
        /// Propiedad para almacenar la fecha inicial para consulta de documentos.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Propiedad para almacenar la fecha final para consulta de documentos.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Propiedad para almacenar el Id del documento programado.
        /// </summary>
        public int SchedulingDocumentId { get; set; }

        /// <summary>
        /// Propiedad para almacenar el nombre del documento.
        /// </summary>
        public string DocumentTypeName { get; set; }

        /// <summary>
        /// Propiedad para almacenar el Id de la empresa que invoca el formulario.
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Determina si se mostrarán los documentos generales o por empresa.
        /// </summary>
        private bool ShowDetails = false;

        /// <summary>
        /// Propiedad para determinar si el formulario será de empresa o central.
        /// </summary>
        private bool IsCentral { get; set; }

        /// <summary>
        /// Propiedad para almacenar la cadena de conexión central.
        /// </summary>
        private string CentralConnectionString { get; set; }
        /// <summary>
        /// Variable global para consumo de metodos de la clase CLS_Solicitud_BAL
        /// </summary>
        SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL getSolicitudesBal = new SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL("");

        #endregion Eventos

        #region Constructores
        /// <summary>
        /// Constructor predeterminado
        /// </summary>
        public xSPP130010()
        {
            // Only the designer controls are created here; the services and permissions are set up
            // in Load, so none of the data methods can run before the form loads.
            this.InitializeComponent();
        }

        #endregion Constructores

        #region Metodos Privados

        #region **** COMBOBOX ****

        /// <summary>
        /// Método para llenar los combobox
        /// </summary>
        private void LoadComboBoxs()
        {
            // Runs once from Shown; calling it again would append a second copy of every item to
            // each combo.
            try
            {
                // The descriptions come back in declaration order, and the loop below uses the
                // list index as the item value. So a stored status maps to the right text only if
                // the enum members are numbered consecutively from zero.
                List<string> arrayEnums = NASA.PROCNASA.Funciones.GetEnumDescriptions(typeof(eStatus)); //Obtener los enums del sistema.

                //Se pasan los elementos a los distintos combobox considerados.
                for (int i = 0; i < arrayEnums.Count(); i++)
                {
                    // One item object is shared by the three status combos, so all three show the
                    // same text for the same stored number.
                    var ImageComboBoxItem = new ImageComboBoxItem()
                    {
                        Description = arrayEnums[i],
                        Value = Convert.ToDouble(i) //Conginar Posicionalmente.
                    };

                    // StatusImageComboBox, DownloadStatusImageComboBox and
                    // VerificationStatusImageComboBox are the editors of the Status,
                    // DownloadStatus and VerificationStatus columns.
                    StatusImageComboBox.Items.Add(ImageComboBoxItem);
                    DownloadStatusImageComboBox.Items.Add(ImageComboBoxItem);
                    VerificationStatusImageComboBox.Items.Add(ImageComboBoxItem);
                }

                // The same list variable is reused for the execution types, which feed only the
                // "Tipo de descarga" column.
                arrayEnums = NASA.PROCNASA.Funciones.GetEnumDescriptions(typeof(eExecutionType));

                for (int i = 0; i < arrayEnums.Count(); i++)
                {

                    var ImageComboBoxItem = new ImageComboBoxItem()
                    {
                        Description = arrayEnums[i],
                        Value = Convert.ToDouble(i) //Conginar Posicionalmente.
                    };

                    // A position maps to its text in the same way here, for example index 0 gets
                    // the first declared execution type.
                    ExecutionTypeImageComboBox.Items.Add(ImageComboBoxItem);
                }
            }
            catch (Exception ex) { throw new Exception("LoadComboBoxs : " + ex.Message); }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento de carga del formulario
        /// </summary>
        private void xSPP130010_Load(object sender, EventArgs e)
        {
            try
            {
                // FormNameBarStaticItem comes from the base ribbon form and shows this form's
                // name.
                FormNameBarStaticItem.Caption = this.Name;
                // Must run first: it sets IsCentral, permission, projectPermission and
                // CentralConnectionString, which the service constructors below read. If it closes
                // the form, the remaining lines of this handler still run.
                InitializeValidations();
                // The subscription is made before any thread is started, so no step fired by a
                // worker is missed.
                this.CallBack = new CLS_BackgroundCallBack();
                this.CallBack.GralCallBack += CallBack_GralCallBack;
                // The overlay is attached to this form and is centred horizontally.
                this.loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Watting, DevExpress.Utils.HorzAlignment.Center);

                // All business services share the central connection string chosen in
                // InitializeValidations.
                this.SchedulingDocument = new CLS_SchedulingDocument_BAL(CentralConnectionString);
                this.SchedulingCompanies = new CLS_SchedulingCompanies_BAL(CentralConnectionString);
                // Built from the two instances just created, so it must follow them.
                this.StandardSchedulingDocument = new CLS_StandardSchedulingDocument(SchedulingDocument, SchedulingCompanies);
                this.SolicitudUsuarioBAL = new CLS_SolicitudUsuario_BAL(CentralConnectionString);
            }
            catch (Exception ex)
            {
                // Failures are shown here and not rethrown, so the form stays open even if
                // services were not built.
                MessageBox.Show($"xSPP130010_Load: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento despues de cargar el formulario
        /// </summary>
        private void xSPP130010_Shown(object sender, EventArgs e)
        {
            try
            {
                // The combos are filled before the first load, so the status columns can show
                // descriptions as soon as rows arrive.
                LoadComboBoxs();

                // MinValue means the caller did not set the property before showing the form, so
                // the range falls back to the current date and time.
                if (StartDate == DateTime.MinValue)
                {
                    StartDate = DateTime.Now;
                }

                // The same fallback applies to the end date. With both defaults the first query
                // runs over a range that starts and ends at the current moment.
                if (EndDate == DateTime.MinValue)
                {
                    EndDate = DateTime.Now;
                }

                // The editors reflect the range actually queried, so the first search or toggle
                // reuses it.
                StartDateEdit.EditValue = StartDate;
                EndDateEdit.EditValue = EndDate;
                // The lambda captures ShowDetails, which is false on first show because the
                // company-view switch starts off.
                CallBack.RunMethod(new System.Threading.Thread(() => LoadData(StartDate, EndDate, ShowDetails)));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xSPP130010_Shown: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para el formateo de celdas por estatus.
        /// </summary>
        private void DocumentsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Applies to the three status columns of the top-level documents grid and colours each
            // cell by its eStatus value.
            string FieldName = e.Column.FieldName;

            // Negative handles are group rows (for example the Rfc groups in company view), which
            // carry no cell values and are left alone.
            if (e.RowHandle >= 0)
            {
                // The comparison ignores case, so "Status" matches "STATUS".
                if (FieldName.Equals("STATUS", StringComparison.CurrentCultureIgnoreCase) || FieldName.Equals("DOWNLOADSTATUS", StringComparison.CurrentCultureIgnoreCase) || FieldName.Equals("VERIFICATIONSTATUS", StringComparison.CurrentCultureIgnoreCase))
                {
                    GridView view = sender as GridView;
                    var value = view.GetRowCellValue(e.RowHandle, view.Columns[FieldName]);

                    // A DBNull value gives an empty string from ToString, so cells without a
                    // status keep the default look.
                    if (string.IsNullOrWhiteSpace(value?.ToString()))
                    {
                        return;
                    }

                    // The cell holds a number, which is cast to eStatus. Values outside the four
                    // handled members fall to default and stay uncoloured.
                    switch ((eStatus)Convert.ToInt32(value))
                    {
                        case eStatus.Scheduling:
                            {
                                // A scheduled row turns orange only when it is more than an hour
                                // late. The date is re-parsed from the display text (dd/MM/yyyy
                                // HH:mm:ss) with the current culture, and a parse failure leaves
                                // the cell uncoloured. Example: ExecutionDate 10:00, now 11:30,
                                // then 11:00 < 11:30, so the cell is orange.
                                try
                                {
                                    //Documentos programados que ya debieron ejecutarse hace más de una hora.
                                    if (Convert.ToDateTime(view.GetRowCellDisplayText(e.RowHandle, view.Columns["ExecutionDate"])).AddHours(1) < DateTime.Now)
                                    {
                                        // BackColor2 is set to the same colour so any gradient
                                        // renders as a solid fill.
                                        e.Appearance.BackColor = Color.FromArgb(255, 183, 73);
                                        e.Appearance.BackColor2 = Color.FromArgb(255, 183, 73);
                                    }
                                }
                                catch
                                {
                                }

                                return;
                            }
                        // Rows being processed are yellow.
                        case eStatus.InProcess:
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                e.Appearance.BackColor2 = Color.Yellow;
                                return;
                            }

                        // Completed rows are light green.
                        case eStatus.Completed:
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                                e.Appearance.BackColor2 = Color.LightGreen;
                                return;
                            }

                        // Failed rows are salmon.
                        case eStatus.Error:
                            {
                                e.Appearance.BackColor = Color.Salmon;
                                e.Appearance.BackColor2 = Color.Salmon;
                                return;
                            }

                        default:
                            {
                                return;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Evento para el formateo de celdas por estatus.
        /// </summary>
        private void DetailGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Same colouring for the nested SAT request view. Its status column, EstatusShort,
            // holds text written by PopulateDataRow and UpdateDataRow, so the text is translated
            // to eStatus first.
            string FieldName = e.Column.FieldName;

            if (e.RowHandle >= 0)
            {
                if (FieldName.Equals("EstatusShort", StringComparison.CurrentCultureIgnoreCase) || FieldName.Equals("DOWNLOADSTATUS", StringComparison.CurrentCultureIgnoreCase) || FieldName.Equals("VERIFICATIONSTATUS", StringComparison.CurrentCultureIgnoreCase))
                {
                    GridView view = sender as GridView;
                    var value = view.GetRowCellValue(e.RowHandle, view.Columns[FieldName]);

                    if (string.IsNullOrWhiteSpace(value?.ToString()))
                    {
                        return;
                    }

                    // Three texts mean scheduled, and one each means in process, finished or
                    // error. Any other value is passed on unchanged to the numeric conversion
                    // below.
                    if (value is string estatusString)
                    {
                        // Transformar la variable segun el nombre
                        switch (estatusString)
                        {
                            case "Por iniciar":
                            case "Reagendar":
                            case "Reintentar":
                                value = (int)eStatus.Scheduling;
                                break;

                            case "En proceso":
                                value = (int)eStatus.InProcess;
                                break;

                            case "Finalizado":
                                value = (int)eStatus.Completed;
                                break;

                            case "Error":
                                value = (int)eStatus.Error;
                                break;
                        }
                    }

                    // Unlike the documents grid, a scheduled SAT request gets no overdue check and
                    // keeps the default colour.
                    switch ((eStatus)Convert.ToInt32(value))
                    {
                        case eStatus.Scheduling:
                            {
                                return;
                            }
                        case eStatus.InProcess:
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                e.Appearance.BackColor2 = Color.Yellow;
                                return;
                            }

                        case eStatus.Completed:
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                                e.Appearance.BackColor2 = Color.LightGreen;
                                return;
                            }

                        case eStatus.Error:
                            {
                                e.Appearance.BackColor = Color.Salmon;
                                e.Appearance.BackColor2 = Color.Salmon;
                                return;
                            }

                        default:
                            {
                                return;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Evento para buscar documentos programados.
        /// </summary>
        private async void SearchSimpleButton_Click(object sender, EventArgs e)
        {
            // async void is used because this is an event handler; the await keeps the UI
            // responsive while LoadData queries the database.
            try
            {
                // FormIsValid throws rather than returning false, so a missing date ends up in the
                // catch below with the text "SearchSimpleButton_Click: FormIsValid: ...".
                if (FormIsValid())
                {
                    // The editors are copied into the form properties, which the later delete
                    // reload also uses.
                    StartDate = Convert.ToDateTime(StartDateEdit.EditValue);
                    EndDate = Convert.ToDateTime(EndDateEdit.EditValue);

                    // An inverted range is corrected by moving the end to the start. Example:
                    // start 15/03, end 10/03, so both become 15/03 and the editor shows the
                    // change.
                    if (StartDate > EndDate)
                    {
                        EndDateEdit.EditValue = StartDate;
                        EndDate = StartDate;
                    }

                    // LoadData runs on the thread pool, and the code after the await resumes on
                    // the UI thread.
                    await Task.Run(() =>
                    LoadData(StartDate, EndDate, ShowDetails));
                    if (ShowDetails)
                    {
                        // In company view the rows are grouped by Rfc, and the groups are expanded
                        // so the documents are visible.
                        DocumentsGridView.ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"SearchSimpleButton_Click: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para abrir la ventana con las solicitudes de descarga enlistadas.
        /// </summary>
        private void ShowCompaniesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Returns null when nothing is focused or when the focus is on a group row.
                DataRow iRow = DocumentsGridView.GetFocusedDataRow();

                // Without a document row there is no id to pass to the companies window.
                if (iRow == null)
                {
                    MessageBox.Show("Seleccione un registro", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The companies window receives the caller's company, the permitted projects
                // loaded at startup, and the document id and key from the row.
                xSPP140010 i = new xSPP140010();
                i.CompanyId = this.CompanyId;
                i.Projects = projectPermission.Projects;
                // The lower-case "num_doc" still finds NUM_DOC because DataRow column lookup
                // ignores case when no exact match exists.
                i.IdSchedulingDocument = Convert.ToInt32(iRow["num_doc"]);
                i.DocumentKey = iRow["DocumentKey"].ToString();

                // Outside the central site the window also gets the central connection string, and
                // its CompanyId is replaced with the configured project code.
                if (!this.IsCentral)
                {
                    i.CentralConnectionString = this.CentralConnectionString;
                    i.CompanyId = Convert.ToInt32(NASA.PROCNASA.GLOBAL.CONFIG.ProjectCode);
                }

                // Opened modally, so this form waits until it closes.
                i.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"SearchSimpleButton_Click: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento al realizar un clic en el control
        /// </summary>
        private void DocumentsGridControl_DoubleClick(object sender, EventArgs e)
        {
            // Only in the general view. The focused row is selected, and the action goes through
            // the ribbon button so its checks apply. In company view that button is disabled
            // anyway.
            if (LORVAVEX.MINETRA.WinForms.eBook.ModFunciones.IsRow(DocumentsGridView) && !ShowDetails)
            {
                DocumentsGridView.ClearSelection();
                DocumentsGridView.SelectRow(DocumentsGridView.FocusedRowHandle);
                ShowCompaniesBarButtonItem.PerformClick();
            }
        }

        /// <summary>
        /// Evento para cambiar la vista del grid de documentos (general o detalle).
        /// </summary>
        private async void ShowErrorsToggleSwitch_Toggled(object sender, EventArgs e)
        {
            try
            {

                // When on, the date editors are ignored and the grid shows failed documents
                // together with those never executed. When off, the date range is read again from
                // the editors.
                if (ShowErrorsToggleSwitch.IsOn)
                {
                    await Task.Run(() =>
                    LoadErrorData(eStatus.Error, ShowDetails));
                }
                else
                {
                    StartDate = Convert.ToDateTime(StartDateEdit.EditValue);
                    EndDate = Convert.ToDateTime(EndDateEdit.EditValue);

                    await Task.Run(() =>
                    LoadData(StartDate, EndDate, ShowDetails));
                }

                // Grouping by Rfc only exists in company view, so expanding is needed only there.
                if (ShowDetails)
                {
                    DocumentsGridView.ExpandAllGroups();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ShowErrorsToggleSwitch_Toggled: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para mostrar los documentos por empresa.
        /// </summary>
        private async void ShowDetailsToggleSwitch_Toggled(object sender, EventArgs e)
        {
            try
            {
                // The field is updated before the load, because LoadData and LoadErrorData receive
                // it as an argument and later refreshes reuse it.
                ShowDetails = ShowDetailsToggleSwitch.IsOn;
                StartDate = Convert.ToDateTime(StartDateEdit.EditValue);
                EndDate = Convert.ToDateTime(EndDateEdit.EditValue);

                // The error switch takes precedence: with it on, the company-view change reloads
                // error data instead of the date range.
                if (ShowErrorsToggleSwitch.IsOn)
                {
                    await Task.Run(() =>
                    LoadErrorData(eStatus.Error, ShowDetails));
                }
                else
                {
                    StartDate = Convert.ToDateTime(StartDateEdit.EditValue);
                    EndDate = Convert.ToDateTime(EndDateEdit.EditValue);

                    await Task.Run(() =>
                    LoadData(StartDate, EndDate, ShowDetails));
                }

                if (ShowDetails)
                {
                    // In company view the Rfc column is shown and used as the only group level.
                    // The companies button is disabled because the double-click route is off in
                    // this view.
                    DocumentsGridView.Columns["Rfc"].Visible = true;
                    DocumentsGridView.OptionsView.ShowGroupPanel = false;
                    DocumentsGridView.Columns["Rfc"].GroupIndex = 0;
                    ShowCompaniesBarButtonItem.Enabled = false;
                    DocumentsGridView.ExpandAllGroups();
                }
                else
                {
                    // GroupIndex -1 removes the grouping before the column is hidden again for the
                    // general view.
                    DocumentsGridView.Columns["Rfc"].GroupIndex = -1;
                    DocumentsGridView.OptionsView.ShowGroupPanel = false;
                    DocumentsGridView.Columns["Rfc"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ShowDetailsToggleSwitch_Toggled: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para reintentar la descarga de un documento con error
        /// </summary>
        private void RetryDownloadBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Decides from the focused document's key, status and user requests whether a retry
            // may be offered. If the retry dialog confirms, the web-service schedule is deleted
            // and the grid is refreshed.
            try
            {
                DataRow iRow = DocumentsGridView.GetFocusedDataRow();

                if (iRow == null)
                {
                    MessageBox.Show("Debe seleccionar un registro.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Id, ExecutionDate and SchedulingKey are read up front because the web-service
                // deletion after the dialog needs all three.
                int Id = Convert.ToInt32(iRow["NUM_DOC"]);
                DateTime ExecutionDate = Convert.ToDateTime(iRow["ExecutionDate"]);
                string SchedulingKey = iRow["SchedulingKey"].ToString();

                // A non-positive id is turned into an exception, so the user sees the catch
                // message.
                if (Id <= 0)
                {
                    throw new Exception("No se logró reintentar la descarga del documento");
                }

                string DocumentKey = iRow["DocumentKey"].ToString();
                eStatus Status = (eStatus)Convert.ToInt32(iRow["Status"]);
                var showForm = false;
                bool ContainsUserRequests = true;

                // For CFDI and metadata documents the decision depends on the download criterion
                // and on whether the document carries user requests.
                if (DocumentKey == "CD_CFDI" || DocumentKey == "CD_METADATOS")
                {
                    //Recupero el criterio de descarga del documento, valido que sea diferente a metadatos, de ser asi, busco si el documento
                    //programado contiene solicitudes de usuarios, si no contiene solicitudes de usuario permito reprogramar el documento.
                    IDownloadCenterTemplateFields dctf_bal = new CLS_DownloadCenterTemplateFields_BAL("");
                    var infoDCTF = dctf_bal.GetEntityObjectByIdDocumentoProgramado(Id);

                    // Documents downloaded by UUID are treated as having no user requests.
                    if (Convert.ToInt32(infoDCTF.CriterioDescarga) == (int)eDownloadBy.UUIDs)
                    {
                        ContainsUserRequests = false;
                    }
                    else
                    {
                        // Any user request linked to the document counts. The second argument is
                        // passed as 0.
                        ContainsUserRequests = new CLS_SolicitudUsuario_BAL(CentralConnectionString).GetUserRequestsBySheduledDocument(Id, 0).Any(); //Comprobar que no contenga solicitudes de ingreso.
                    }

                    // A document still in process that has user requests cannot be retried.
                    if (Status == eStatus.InProcess && ContainsUserRequests)
                    {
                        MessageBox.Show("No se puede reintentar la descarga de este documento ya que cuenta con solicitudes de descarga.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Retry is offered on error, on a schedule more than an hour overdue, or when
                    // there are no user requests. Example: Scheduling, ExecutionDate 09:00, now
                    // 10:15, then 10:00 <= 10:15, so the dialog opens.
                    showForm = Status == eStatus.Error || (Status == eStatus.Scheduling && ExecutionDate.AddHours(1) <= DateTime.Now) || !ContainsUserRequests;
                }
                else if (DocumentKey != "CD_VERIFICACION_CANCELADOS" && Status == eStatus.Error)
                {
                    // Other failed documents, except cancelled-verification ones, are checked
                    // against the retention limit derived from the service start date.
                    DateTime RetentionDate = CLS_ServiceSettings.ServiceStartDate;
                    DateTime dtStartDate = Convert.ToDateTime(iRow["FechaInicial"]);
                    DateTime dtEndDate = Convert.ToDateTime(iRow["FechaFinal"]);
                    // The period is split into month ranges, and each range adds one hour to the
                    // estimated finish. Example: if the list holds 3 ranges, LimitDate is now + 3
                    // h, and the retry is offered only if that is still before flatDate.
                    List<DateRange> dates = StandardSchedulingDocument?.GenerateDateRangeByMonth(dtStartDate, dtEndDate);
                    DateTime LimitDate = Funciones.GetDateTimeNow().AddHours(dates.Count);

                    var flatDate = Funciones.GetFlatEndDate(RetentionDate);

                    showForm = (LimitDate < flatDate);

                    // These documents go to the dialog as having no user requests.
                    ContainsUserRequests = false;
                }

                // Any key or status that matched neither branch leaves showForm false, so every
                // CD_VERIFICACION_CANCELADOS document ends here.
                if (!showForm)
                {
                    MessageBox.Show("No se puede reintentar la descarga de este documento", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The retry dialog gets the same central or company context as this form, plus the
                // checks computed above.
                xSPP150010 xeRetry = new xSPP150010()
                {
                    IsCentral = this.IsCentral,
                    CentralConnectionString = this.CentralConnectionString,
                    SchedulingDocumentId = Id,
                    ContainsUserRequests = ContainsUserRequests,
                    DocumentKey = DocumentKey,
                    Status = Status
                };

                // The old web-service schedule is removed only after the dialog returns OK.
                if (xeRetry.ShowDialog() == DialogResult.OK)
                {
                    StandardSchedulingDocument.DeleteWSScheduledDocument(Id, SchedulingKey, ExecutionDate);
                    // The toggle handler is reused as a refresh; it ignores its arguments and
                    // reloads according to the current switch states.
                    ShowErrorsToggleSwitch_Toggled(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"RetryDownloadBarButtonItem_ItemClick: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para mostar la bitácora de descarga.
        /// </summary>
        private void LogBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The log needs a concrete document row, not a group row.
                DataRow iRow = DocumentsGridView.GetFocusedDataRow();

                if (iRow == null)
                {
                    MessageBox.Show("Debe seleccionar un registro.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The value is converted through its string form, so a DBNull id fails here and is
                // reported by the catch.
                int Id = Convert.ToInt32(iRow["NUM_DOC"].ToString());

                // The log window receives only the document id and key.
                xSPP160010 xeLog = new xSPP160010()
                {
                    SchedulingDocumentId = Id,
                    DocumentKey = iRow["DocumentKey"].ToString()
                };

                xeLog.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"LogBarButtonItem_ItemClick: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para eliminar un documento programado.
        /// </summary>
        private void DocumentDeleteBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // A focused document row is required before the user is asked to confirm.
                DataRow iRow = DocumentsGridView.GetFocusedDataRow();

                if (iRow == null)
                {
                    MessageBox.Show("Debe seleccionar un registro.", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Nothing is read from the row until the user confirms.
                DialogResult answer = MessageBox.Show("¿Desea eliminar el documento programado?", "Información.", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                if (answer != DialogResult.Yes)
                {
                    return;
                }

                // A non-positive id is reported through the catch as an error message.
                int Id = Convert.ToInt32(iRow["NUM_DOC"]);

                if (Id <= 0)
                {
                    throw new Exception("No se logró eliminar el documento");
                }

                DateTime ExecutionDate = Convert.ToDateTime(iRow["ExecutionDate"]);
                int ExecutionType = Convert.ToInt32(iRow["ExecutionType"]);
                bool deleteSequence = false;

                // Only recurring documents ask about the sequence. For any other type, and for a
                // No answer, deleteSequence stays false.
                if (ExecutionType == (int)eExecutionType.Recurrente)
                {
                    answer = MessageBox.Show("¿Desea eliminar la secuencia del documento programado?", "Información.", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                    deleteSequence = answer == DialogResult.Yes;
                }

                // The deletion and the reload that follows run on a background thread through
                // CallBack, not on the UI thread.
                CallBack.RunMethod(new Thread(() => DeleteScheduledDocuments(Id, ExecutionDate, deleteSequence)));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"DocumentDelete: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento para controlar la respuesta de los Threads.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            // The handler that applies each step fired by the worker methods; a step name it does
            // not list does nothing.
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    {
                        // The caption and detail text come from the worker that fired
                        // SHOW_LOADING.
                        loadingSplash.SetCaption(e.Response.MssgGral);
                        loadingSplash.SetDescription(e.Response.MssgDet);
                        loadingSplash.Show();
                        break;
                    }
                case "HIDE_LOADING":
                    {
                        loadingSplash.Hide();
                        break;
                    }

                // After the general enable or disable, the date editors and search button are kept
                // disabled while the error switch is on, because that view does not use dates.
                case "ENABLEDCTRS":
                    {
                        EnabledCtrs(e.Response.BoolValue);

                        if (ShowErrorsToggleSwitch.IsOn)
                        {
                            StartDateEdit.Enabled = false;
                            EndDateEdit.Enabled = false;
                            SearchSimpleButton.Enabled = false;
                        }

                        break;
                    }

                case "LOAD_SCHEDULING_DOCUMENTS":
                    {
                        // A null table clears the grid. In company view the table belongs to the
                        // DataSet built by GeneraDataSet, and its relation name matches the grid
                        // level "Solicitudes SAT", so child rows appear in DetailGridView.
                        DataTable data = (DataTable)e.Response.Obj;
                        DocumentsGridControl.DataSource = data;

                        break;
                    }

                case "ERROR":
                    {
                        // Worker exceptions reach the user only through this step, as a warning
                        // box.
                        MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                // Marks the end of a run; nothing is done here.
                case "FINISH":
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Evento de doble clic en el grid de los documentos programados.
        /// </summary>
        private void DetailGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // bEnableEvents is cleared while the dialog is open and restored in finally, so a
                // repeated double-click during that time returns at once.
                if (!bEnableEvents) return;
                bEnableEvents = false;
                GridView view = sender as GridView;
                // The sender is the detail view instance that was clicked, so the focused handle
                // refers to that nested view's rows.
                if (view != null && view.FocusedRowHandle >= 0)
                {
                    DataRow row = view.GetDataRow(view.FocusedRowHandle); // Obtiene la fila seleccionada
                    if (row != null)
                    {
                        // The SAT request id and company are taken from the child row and handed
                        // to the request viewer.
                        object idSolicitud = row["IdSolicitud"];
                        object companyIdVal = row["CompanyId"];

                        xANC730010 xUsrReq = new xANC730010();
                        xUsrReq.IdProject = Convert.ToInt32(companyIdVal);
                        xUsrReq.idSolicitud = Convert.ToString(idSolicitud);
                        xUsrReq.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors here are shown as information and do not close anything.
                MessageBox.Show($"DetailGridView_DoubleClick: {ex.Message}", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        #region GeneraDataSet(dtDocumnets,SATRequests)
        /// <summary>
        /// Puts both tables into one DataSet and links them on the pair CompanyId + NUM_DOC to
        /// CompanyId + ScheduledDocumentId. A DataTable can belong to only one DataSet, so a table
        /// already held by another set makes Add throw.
        /// </summary>
        private DataSet GeneraDataSet(DataTable DtDocumnets, DataTable SATRequests)
        {
            //Crea el dataset    
            DataSet dsDocumentos = new DataSet();
            dsDocumentos.Tables.Add(DtDocumnets);
            dsDocumentos.Tables.Add(SATRequests);

            //Crea la relación
            DataColumn colParent1 = DtDocumnets.Columns["CompanyId"];
            DataColumn colParent2 = DtDocumnets.Columns["NUM_DOC"];

            DataColumn colChild = SATRequests.Columns["CompanyId"];
            DataColumn colChild1 = SATRequests.Columns["ScheduledDocumentId"];

            DataColumn[] parentColumns = new DataColumn[] { colParent1, colParent2 };
            DataColumn[] childColumns = new DataColumn[] { colChild, colChild1 };

            // createConstraints is false, so child rows without a parent document, or repeated
            // parent keys, do not raise constraint errors. The name must match the grid level's
            // RelationName.
            DataRelation drelSolicitudesSAT = new DataRelation("Solicitudes SAT", parentColumns, childColumns, false);
            dsDocumentos.Relations.Add(drelSolicitudesSAT);
            return dsDocumentos;
        }
        #endregion

        /// <summary>
        /// Método para llenar el grid con los documentos programados.
        /// </summary>
        private void LoadData(DateTime StartDate, DateTime EndDate, bool ShowDetails)
        {
            try
            {
                // Controls are disabled and the overlay shown first; the finally block hides it
                // and re-enables them even when the query fails.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando los documentos programados..." });
                DataTable iData = null;

                // The filter is chosen in this order: a specific document id, then a document type
                // within the dates, then the dates alone. ShowDetails picks the per-company
                // variant of each query.
                if (SchedulingDocumentId > 0)
                {
                    iData = ShowDetails ? SchedulingDocument.GetDocumentsSchedulingByIdAndGroup(SchedulingDocumentId) : SchedulingDocument.GetDocumentsSchedulingById(SchedulingDocumentId);
                }
                else if (!string.IsNullOrWhiteSpace(DocumentTypeName))
                {
                    iData = ShowDetails ? SchedulingDocument.GetDocumentsSchedulingByDatesAndDocumentTypeGroup(StartDate, EndDate, DocumentTypeName) : SchedulingDocument.GetDocumentsSchedulingByDatesAndDocumentType(StartDate, EndDate, DocumentTypeName);
                }
                else
                {
                    iData = ShowDetails ? SchedulingDocument.GetDocumentsSchedulingByGroup(StartDate, EndDate) : SchedulingDocument.GetDocumentsScheduling(StartDate, EndDate);
                }

                // The Duracion column is added only when rows came back, so an empty result has no
                // such column.
                if (iData != null && iData.Rows.Count > 0)
                {
                    iData.Columns.Add("Duracion", typeof(string));
                    StringBuilder iDuration = new StringBuilder();

                    foreach (DataRow iRow in iData.Rows)
                    {
                        iDuration.Clear();

                        // Rows missing either the start or the end keep Duracion as DBNull.
                        if (!(string.IsNullOrWhiteSpace(iRow["StartDate"].ToString()) || string.IsNullOrWhiteSpace(iRow["EndDate"].ToString())))
                        {
                            DateTime dtStart = Convert.ToDateTime(iRow["StartDate"]);
                            TimeSpan Difference = Convert.ToDateTime(iRow["EndDate"]) - dtStart;

                            // Example: StartDate 01/03 08:00:00 and EndDate 02/03 09:05:07 give 1
                            // day 1:05:07, shown as "1 día y 01:05:07". A negative difference
                            // keeps its sign in the day count only.
                            if (Difference.Days != 0)
                            {
                                iDuration.AppendFormat("{0} {1} y ", Difference.Days, Difference.Days == 1 ? "día" : "días");
                            }

                            // Each part is padded to two digits by NumberTostring; the absolute
                            // values drop the sign from hours, minutes and seconds.
                            iDuration.AppendFormat("{0}:{1}:{2}", NumberTostring(Math.Abs(Difference.Hours), 2), NumberTostring(Math.Abs(Difference.Minutes), 2), NumberTostring(Math.Abs(Difference.Seconds), 2));
                            iRow["Duracion"] = iDuration.ToString();
                        }
                    }
                }

                // Only the company view is filtered, using the permissions loaded at startup. No
                // filtering happens when the user has no projects listed.
                if (ShowDetails && iData != null)
                {
                    //Filtramos por empresas autorizadas
                    if (projectPermission != null && projectPermission.Projects.Any())
                    {
                        List<int> ids = new List<int>();
                        projectPermission.Projects.ForEach(x => { ids.Add(x.Id); });
                        // Example: project ids 3 and 7 give the filter "CompanyId IN (3, 7)".
                        DataRow[] authorizedRows = iData.Select("CompanyId IN (" + string.Join(", ", ids) + ")");
                        // CopyToDataTable builds a new table with the same columns. When nothing
                        // matches, Clone keeps the schema with no rows, so the grid still gets its
                        // columns.
                        iData = authorizedRows.Any() ? authorizedRows.CopyToDataTable() : iData.Clone();
                    }

                    // First the internal user requests are collected per document, then the SAT
                    // requests for those ids. Both tables and the relation are attached to the
                    // documents table before it is sent to the UI.
                    var DtSATrequest = AddUserRequest(iData);//Buscamos las solicitudes internas del sistema.
                    var DtSAT = AddSolicitudesSAT(iData, DtSATrequest);//Buscamos los el estado de las solicitudes en el SAT.
                    GeneraDataSet(iData,DtSAT);
                }
                // iData may be null here, which clears the grid.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_SCHEDULING_DOCUMENTS", Obj = iData });
            }
            catch (Exception ex)
            {
                // Only the message text is passed on; the splash and controls are restored in
                // finally.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Método para llenar el grid de empresas con solicitud, cuya solicitud fue un error.
        /// </summary>
        private void LoadErrorData(eStatus Status, bool ShowDetails)
        {
            try
            {
                // Loads documents in error plus scheduled documents that never ran, with no date
                // range. The same splash and enable steps as LoadData wrap the work.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Cargando los documentos programados..." });

                DataTable iData = null;
                DataTable ErrorDataTable = ShowDetails ? SchedulingDocument.GetDocumentsSchedulingByStatusAndGroup(eStatus.Error) : SchedulingDocument.GetDocumentsSchedulingByStatus(eStatus.Error);
                if ((ErrorDataTable != null) && (ErrorDataTable.Rows.Count > 0))
                {
                    iData = ErrorDataTable;
                }

                DataTable notExecutedDocumentsSchedulingDataTable = ShowDetails ? SchedulingDocument.GetNotExecutedDocumentsSchedulingByGroup() : SchedulingDocument.GetNotExecutedDocumentsScheduling();
                if ((notExecutedDocumentsSchedulingDataTable != null) && (notExecutedDocumentsSchedulingDataTable.Rows.Count > 0))
                {
                    if (iData != null && iData.Rows.Count > 0)
                    {
                        // Merge adds the not-executed rows to the error rows. Without a primary
                        // key on the tables, rows are appended rather than matched.
                        iData.Merge(notExecutedDocumentsSchedulingDataTable);
                    }
                    else
                    {
                        iData = notExecutedDocumentsSchedulingDataTable;
                    }
                }

                if (iData != null && iData.Rows.Count > 0)
                {
                    //Agregamos el campo duracion
                    iData.Columns.Add("Duracion", typeof(string));
                    StringBuilder iDuration = new StringBuilder();

                    foreach (DataRow iRow in iData.Rows)
                    {
                        iDuration.Clear();

                        // Unlike LoadData, the duration here is measured from ExecutionDate to
                        // EndDate.
                        if (!(string.IsNullOrWhiteSpace(iRow["ExecutionDate"].ToString()) || string.IsNullOrWhiteSpace(iRow["EndDate"].ToString())))
                        {
                            DateTime dtStart = Convert.ToDateTime(iRow["ExecutionDate"]);
                            TimeSpan Difference = Convert.ToDateTime(iRow["EndDate"]) - dtStart;

                            if (Difference.Days != 0)
                            {
                                iDuration.AppendFormat("{0} {1} y ", Difference.Days, Difference.Days == 1 ? "día" : "días");
                            }

                            iDuration.AppendFormat("{0}:{1}:{2}", NumberTostring(Math.Abs(Difference.Hours), 2), NumberTostring(Math.Abs(Difference.Minutes), 2), NumberTostring(Math.Abs(Difference.Seconds), 2));
                            iRow["Duracion"] = iDuration.ToString();
                        }
                    }

                    // In company view the permissions are read again at call time. No SAT request
                    // table or relation is built in this path.
                    if (ShowDetails)
                    {
                        //Filtramos por empresas autorizadas
                        ProjectPermission permiso = permission.GetByUserInitials(NASA.PROCNASA.GLOBAL.gUsuario.Iniciales, "");
                        if ((permiso != null) && (permiso.Projects.Any() == true))
                        {
                            List<int> ids = new List<int>();
                            permiso.Projects.ForEach(x => { ids.Add(x.Id); });
                            DataRow[] authorizedRows = iData.Select("CompanyId IN (" + string.Join(", ", ids) + ")");
                            iData = authorizedRows.Any() ? authorizedRows.CopyToDataTable() : iData.Clone();
                        }

                    }
                }
                // May be null when both queries returned nothing.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "LOAD_SCHEDULING_DOCUMENTS", Obj = iData });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Método para activar/desactivar los controles.
        /// </summary>
        private void EnabledCtrs(bool value)
        {
            // Switches the companies button, both date editors and the search button together. The
            // toggles and the other ribbon buttons are not affected.
            ShowCompaniesBarButtonItem.Enabled = value;
            StartDateEdit.Enabled = value;
            EndDateEdit.Enabled = value;
            SearchSimpleButton.Enabled = value;
        }

        /// <summary>
        /// Método para eliminar un documento programado.
        /// </summary>
        private void DeleteScheduledDocuments(int Id, DateTime ExecutionDate, bool deleteSequence)
        {
            // Deletes the scheduled document (or its sequence), then the user requests tied to it,
            // then reloads the grid with the last searched range and view.
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = false });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = "Eliminando los documentos programados..." });

                // If this fails, the user requests are not deleted and the reload does not run;
                // the catch reports the error.
                StandardSchedulingDocument.DeleteScheduledDocuments(Id, ExecutionDate, deleteSequence);
                SolicitudUsuarioBAL.DeleteUserRequestsByScheduledDocument(Id);
                // LoadData fires its own disable, splash and enable steps, and the finally block
                // below fires hide and enable once more.
                LoadData(StartDate, EndDate, ShowDetails);
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "HIDE_LOADING" });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ENABLEDCTRS", BoolValue = true });
            }
        }

        /// <summary>
        /// Método para validar el formulario.
        /// </summary>
        private bool FormIsValid()
        {
            try
            {
                // A null value or DateTime.MinValue counts as missing. The editor gets focus
                // before the exception so the user lands on the empty field.
                if (StartDateEdit.EditValue == null || Convert.ToDateTime(StartDateEdit.EditValue) == DateTime.MinValue)
                {
                    StartDateEdit.Focus();
                    throw new Exception("Debe seleccionar la fecha inicial.");
                }
                else if (EndDateEdit.EditValue == null || Convert.ToDateTime(EndDateEdit.EditValue) == DateTime.MinValue)
                {
                    EndDateEdit.Focus();
                    throw new Exception("Debe seleccionar la fecha final.");
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is rethrown with a method prefix, and the caller adds its own
                // prefix when showing it.
                throw new Exception($"FormIsValid: {ex.Message}");
            }
        }

        /// <summary>
        /// Pads the absolute value with leading zeros up to length and puts back a minus sign for
        /// negatives. Examples: (5, 2) gives "05", (-5, 2) gives "-05", and (123, 2) stays "123".
        /// </summary>
        private string NumberTostring(int num, int length)
        {
            string padded = Math.Abs(num).ToString();
            while (padded.Length < length)
            {
                padded = "0" + padded;
            }
            return string.Format("{0}{1}", num < 0 ? "-" : string.Empty, padded);
        }

        /// <summary>
        /// Método para inicializar las validaciones de acceso
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                // The central site reads permissions from the default source; a company site reads
                // them from CentralABCP.
                IsCentral = Funciones.IsCentral();
                permission = IsCentral ? CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() : CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(eSourceData.CentralABCP);
                string strValidation = string.Empty;
                string strVersion = string.Empty;
                // projectPermission is kept for the companies window and the company-view filter
                // in LoadData.
                projectPermission = permission.GetByUserInitials(NASA.PROCNASA.GLOBAL.gUsuario.Iniciales);
                ProjectConfig project = projectPermission.ProjectConfig;

                // The central site checks its own system connection with every flag set; a company
                // site checks using its project configuration.
                if (IsCentral)
                {
                    strValidation = Funciones.VerifyConnection(true, true, true, NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString);
                }
                else
                {
                    strValidation = Funciones.VerifyConnection(project.IsCentral, project.Monitored, project.HasSatProcess, project.CentralConnectionString);
                }

                // On a failed check the form is closed and CentralConnectionString is left unset.
                if (!string.IsNullOrWhiteSpace(strValidation))
                {
                    MessageBox.Show(strValidation, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                // The central site uses its own connection string; a company site uses the central
                // string from its project configuration.
                CentralConnectionString = IsCentral ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString : projectPermission.ProjectConfig.CentralConnectionString;

                if (IsCentral)
                {
                    strVersion = string.Empty;
                }
                else
                {
                    // The version check runs only for a company site whose permissions come from
                    // the ABCP type; its text is shown as an information box.
                    strVersion = permission is CLS_ProjectPermissionABCP_BAL ? Funciones.VerifyVersion(projectPermission) : string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(strVersion))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(strVersion, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) { throw new Exception("InitializeValidations : " + ex.Message); }
        }

        /// <summary>
        /// Empty table for internal user requests. Id and idInterno are added by name only and so
        /// are string columns, while IdProyecto is double and ScheduledDocumentId is decimal.
        /// </summary>
        private DataTable LoadDataTableUserRequest()
        {
            //creación del datatable a manera de columnas
            var dtSolicitudesSAS = new DataTable()
            {
                Columns = { "Id",
                            { "IdProyecto", typeof(Double)},
                            { "ScheduledDocumentId", typeof(Decimal)},
                            "idInterno"}
            };

            return dtSolicitudesSAS;
        }

        /// <summary>
        /// Appends the user requests of one scheduled document to data, skipping any whose NUM_DOC
        /// already appears as an Id.
        /// </summary>
        private void GetUserRequest(int IdSchedulingDocument, DataTable data)
        {
            try
            {
                // The lookup goes through the service built in Load with the central connection
                // string.
                DataTable dtUserRequest = SolicitudUsuarioBAL.GetUserRequestsBySheduledDocumentId(IdSchedulingDocument); //Buscamos las solicitudes internas del sistema.

                //realiza un recorrido dentro de datatable que trae las solicitudes de ingreso internas
                foreach (DataRow DtRowUserRequest in dtUserRequest.Rows)
                {
                    // Verificar si ya existe una fila cuyo Id coincide con 'IdDoc'
                    if (data.Select(String.Format("Id = {0}", DtRowUserRequest["NUM_DOC"])).Length == 0)
                    {
                        //Crea las filas en base a las solicitudes de ingreso internas
                        DataRow DtSATRequestRow = data.NewRow();

                        // Only these four fields are kept; AddSolicitudesSAT later matches on
                        // IdProyecto and ScheduledDocumentId and reads idInterno.
                        DtSATRequestRow["Id"] = DtRowUserRequest["NUM_DOC"];
                        DtSATRequestRow["IdProyecto"] = DtRowUserRequest["IdProyecto"];
                        DtSATRequestRow["ScheduledDocumentId"] = DtRowUserRequest["ScheduledDocumentId"];
                        DtSATRequestRow["idInterno"] = DtRowUserRequest["idInterno"];

                        data.Rows.Add(DtSATRequestRow);
                    }
                }

            }
            catch (Exception ex) { throw new Exception("getUserRequest: " + ex.Message); }
        }

        /// <summary>
        /// Collects user requests once per distinct document number, excluding
        /// cancelled-verification documents. Example: rows NUM_DOC 10 (companies 1 and 2) and 11
        /// give two calls, for 10 and 11.
        /// </summary>
        private DataTable AddUserRequest(DataTable DtDocumnets)
        {
            try
            {
                //Obtiene las solicitudes de ingreso dentro del DataTable
                DataTable dtSolicitudesSAT = LoadDataTableUserRequest(); //Generar columnas del DataTable.

                // Grouping by NUM_DOC collapses the per-company rows of the same document into one
                // entry.
                var DocGrouped = from doc in DtDocumnets.AsEnumerable()//Filtra la tabla con las de solicitudes dentro de la tabla de documentos
                                 where doc["DocumentKey"].ToString() != "CD_VERIFICACION_CANCELADOS"
                                 group doc by doc["NUM_DOC"] into docGroup
                                 select new
                                 {
                                     NumDoc = docGroup.Key
                                 };

                //Genera las filas del DataTable que contiene las solicitudes de ingreso
                foreach (var row in DocGrouped)
                {
                    // Every call appends to the same table, and GetUserRequest's duplicate check
                    // keeps each request once.
                    GetUserRequest(Convert.ToInt32(row.NumDoc.ToString()), dtSolicitudesSAT);
                }

                return dtSolicitudesSAT;
            }
            catch (Exception ex) { throw new Exception("addSolicitudesSAT: " + ex.Message); }
        }

        /// <summary>
        /// Fetches the SAT requests for one document and company from the comma-separated internal
        /// ids. A request whose IdSolicitud matches an existing row's Id refreshes that row;
        /// otherwise a new row is added.
        /// </summary>
        private void GetSolicitudesSAT(int ScheduledDocumentId, int CompanyId, String idGenerico, DataTable data)
        {
            try
            {
                // getSolicitudesBal is the field built with an empty connection string at
                // declaration.
                List<CLS_SolicitudInfo> solicitudes = getSolicitudesBal.getSolicitudMultiEmpresabyIdsGenerico(idGenerico, CompanyId);
                //realiza un recorrido dentro de datatable que trae las solicitudes de ingreso internas
                foreach (CLS_SolicitudInfo iSolicitud in solicitudes)
                {
                    // Verificar si ya existe una fila con el id correspondiente
                    var existingRows = data.Select("Id = '" + iSolicitud.IdSolicitud + "'");
                    if (existingRows.Length == 0)
                    {
                        DataRow row = data.NewRow();
                        PopulateDataRow(row, iSolicitud, CompanyId, ScheduledDocumentId);
                        data.Rows.Add(row);
                    }
                    else
                    {
                        // Actualizar la fila existente
                        UpdateDataRow(existingRows[0], iSolicitud);
                    }
                }
            }
            catch (Exception ex) { throw new Exception("getSolicitudesSAT: " + ex.Message); }
        }

        /// <summary>
        /// For each document and company pair, gathers the matching internal request ids and loads
        /// their SAT requests into the table shape given by SolicitudUsuarioBAL.loadDataTable.
        /// </summary>
        private DataTable AddSolicitudesSAT(DataTable DtDocumnets, DataTable UserRequests)
        {
            try
            {
                //Obtiene las solicitudes de ingreso dentro del DataTable
                DataTable dtSolicitudesSAT = SolicitudUsuarioBAL.loadDataTable(); //Generar columnas del DataTable.

                // Se crea una lista de tuplas con los valores que coinciden en ambos DataTables
                var matchList = (from doc in DtDocumnets.AsEnumerable()
                                 where doc["DocumentKey"].ToString() != "CD_VERIFICACION_CANCELADOS"
                                 group doc by new { NumDoc = doc["NUM_DOC"], CompanyId = doc["CompanyId"] } into docGroup
                                 select new
                                 {
                                     // Grouping on both keys gives one entry per company per
                                     // document, which matches the composite relation built in
                                     // GeneraDataSet.
                                     NumDoc = docGroup.Key.NumDoc,
                                     CompanyId = docGroup.Key.CompanyId
                                 });

                foreach (var item in matchList)
                {
                    // Buscar las filas correspondientes en UserRequests
                    var matchRows = UserRequests.Select(string.Format("IdProyecto = {0} AND ScheduledDocumentId = {1}", Convert.ToInt32(item.CompanyId.ToString()), Convert.ToInt32(item.NumDoc.ToString())));

                    // Concatenar los valores de IdDoc en una cadena separada por comas
                    var Idinternas = string.Join(",", matchRows.Select(fila => string.Format("{0}", fila["IdInterno"])));


                    // The document id and company passed here are written into each new row, so
                    // the relation can attach it to its parent document.
                    GetSolicitudesSAT(Convert.ToInt32(item.NumDoc.ToString()), Convert.ToInt32(item.CompanyId.ToString()), Idinternas, dtSolicitudesSAT);
                }

                return dtSolicitudesSAT;
            }
            catch (Exception ex) { throw new Exception("addSolicitudesSAT: " + ex.Message); }
        }

        /// <summary>
        /// Fills every column of a new SAT request row. CompanyId and ScheduledDocumentId come from
        /// the caller, not from the request itself.
        /// </summary>
        private void PopulateDataRow(DataRow row, CLS_SolicitudInfo iSolicitud, int CompanyId, int ScheduledDocumentId)
        {

            row["Id"] = iSolicitud.Id;
            row["CompanyId"] = CompanyId;
            row["ScheduledDocumentId"] = ScheduledDocumentId;
            row["IdSolicitud"] = iSolicitud.IdSolicitud;
            row["FechaSolicitud"] = iSolicitud.FechaSolicitud;
            // Formatting with "s" and parsing back drops the fraction of a second, so 10:15:30.750
            // becomes 10:15:30.
            row["FechaInicial"] = Convert.ToDateTime(iSolicitud.FechaInicial.ToString("s"));
            row["FechaFinal"] = Convert.ToDateTime(iSolicitud.FechaFinal.ToString("s"));
            // Issued requests show "Emitido"; any other invoice type shows "Recibido".
            row["TipoComprobante"] = iSolicitud.InvoiceType == SATProcessCore.EntityObjects.Enums.SolicitudSAT.InvoiceType.Issued ? "Emitido" : "Recibido";

            // The short status comes from the enum member name; DetailGridView_RowCellStyle later
            // maps that text to a colour.
            row["EstatusShort"] = getSolicitudesBal.GetShortDownloadStatus(Enum.GetName(typeof(SATProcessCore.EntityObjects.Enums.SolicitudSAT.Status), iSolicitud.EstatusAuditaNET));
            // The long status text has its parentheses removed.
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
        /// Refreshes a row that already exists. IdSolicitud is filled only when blank; status and
        /// message are overwritten, and the dates and counters stay as first written.
        /// </summary>
        private void UpdateDataRow(DataRow row, CLS_SolicitudInfo iSolicitud)
        {
            if (String.IsNullOrWhiteSpace(row["IdSolicitud"].ToString()))
                row["IdSolicitud"] = iSolicitud.IdSolicitud;
            row["EstatusShort"] = getSolicitudesBal.GetShortDownloadStatus(Enum.GetName(typeof(SATProcessCore.EntityObjects.Enums.SolicitudSAT.Status), iSolicitud.EstatusAuditaNET));
            row["EstatusLong"] = SolicitudUsuarioBAL.ConvertToEstatusCorrespondientes((int)iSolicitud.EstatusAuditaNET).Replace("(", "").Replace(")", "");
            row["Mensaje"] = iSolicitud.Mensaje;
        }

        #endregion Eventos

        #endregion Metodos Privados
    }
}
