/*
 * Shows one SAT request in a read-only ribbon form and lets the user retry it when it is stopped
 * or in an unknown state. The caller sets idSolicitud and IdProject, and the Load handler then
 * runs four steps in a fixed order. InitializeValidations picks the permission source and the
 * central connection string. InicializarInstancias builds the request business objects from the
 * project's connection string, and InitUserRequestObjects builds the central ones.
 * GetAndSetRequestInfo then fills the fields and the history grid, and the retry handler calls it
 * again after each attempt so the form shows the status read afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using LORVAVEX.MINETRA.GLib.Criptografia;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.Enums;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.ProjectConfigMng;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessCore.DataLayer.ProjectConfig;
using SATProcessCore.EntityObjects.Core;
using SATProcessCore.EntityObjects.Core.Enums;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.SATWSProcess;
using SATProcessCore.EntityObjects.Util;
using SATProcessCore.Global;
using SATProcessWinForm.Forms.Cliente.DInfoPortal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SolicitudSAT = SATProcessCore.EntityObjects.Enums.SolicitudSAT;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Builds on eBookGeneralRibbonForm, which provides RibbonControl, ClientPanel and the status
    /// bar item used below. The caller must set idSolicitud before the form loads, and IdProject
    /// when a project database should be used.
    /// </summary>
    public class xANC730010 : eBookGeneralRibbonForm
    {
        #region Atributos 
        /// <summary>
        /// Holds the project's eBook connection string. InicializarInstancias writes it when
        /// IdProject is positive, and InitUserRequestObjects writes it again.
        /// </summary>
        private string ConnectionString = string.Empty;
        /// <summary>
        /// Set by InitializeValidations, which must run before InicializarInstancias and
        /// InitUserRequestObjects because both read projects through it.
        /// </summary>
        private SATProcessCore.DataLayer.Permissions.IPermissions permission;
        private SATProcessCore.EntityObjects.Permissions.ProjectPermission projectPermission;
        /// <summary>
        /// Runs the per-status actions. It is built with the project connection string when
        /// IdProject is positive and with its parameterless constructor otherwise.
        /// </summary>
        private SATProcessCore.BusinessLayer.SATWSProcess.CLS_verificacionsolicitudesBAL verificacionsolicitudesBAL;
        /// <summary>
        /// Used to read the request and to retry it. With no project it gets an empty connection
        /// string.
        /// </summary>
        private SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL solicitudbal;
        /// <summary>
        /// This object and the next one are built from CentralConnectionString, so they depend on
        /// InitializeValidations having set that value first.
        /// </summary>
        private CLS_SolicitudUsuario_BAL CentralUserRequestBAL;
        private CLS_controlsolicitudBAL CentralRequestControlBAL;
        #endregion

        #region Propiedades
        /// <summary>
        /// Key of the request to show. If it is blank, the Load handler warns and closes the form.
        /// </summary>
        public string idSolicitud { get; set; }
        /// <summary>
        /// Receives the bracketed status text shown in textEditEstatus after each refresh, e.g.
        /// "(Detenido)".
        /// </summary>
        public string estatus { get; set; }
        /// <summary>
        /// A value above zero makes InicializarInstancias look up the project and use its eBook
        /// connection string.
        /// </summary>
        public int IdProject { get; set; }
        /// <summary>
        /// Cached result of Funciones.IsCentral(). It selects the permission source, the connection
        /// check and the central connection string, and it is passed on to RetrySatRequest.
        /// </summary>
        private bool IsCentral { get; set; }
        private string CentralConnectionString { get; set; }
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because it sets Name to "xANC730010", which the
        /// status bar caption then copies.
        /// </summary>
        public xANC730010()
        {
            InitializeComponent();
            FormNameBarStaticItem.Caption = this.Name;
        }

        #region Eventos
        /// <summary>
        /// Setup errors from the called steps arrive already prefixed with their method name, so a
        /// message reads like "xANC700011cs_Load: InicializarInstancias: ...".
        /// </summary>
        private void xANC700011cs_Load(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(idSolicitud))
                {
                    MessageBox.Show("La solicitud aún no tiene información disponible para mostrar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                // Order matters: InitializeValidations sets permission and
                // CentralConnectionString, the next two steps use them, and GetAndSetRequestInfo
                // needs solicitudbal from InicializarInstancias.
                InitializeValidations();
                InicializarInstancias();
                InitUserRequestObjects();
                GetAndSetRequestInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"xANC700011cs_Load: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sends the button caption as the action key to the verification object. A return of 1
        /// counts as success and any other value as not completed, and the form closes in both
        /// cases.
        /// </summary>
        private void barButtonAcciones_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DialogResult respuesta = MessageBox.Show($"Desea realizar la accion de {barButtonAcciones.Caption}", "Informacion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Any answer other than No, including closing the dialog, goes on to run the
                // action.
                if (respuesta == DialogResult.No) return;
                string accion = barButtonAcciones.Caption;

                int respuestaAccion = verificacionsolicitudesBAL.Execute(accion);
                if (respuestaAccion == 1)
                {
                    MessageBox.Show("Se ha realizado la accion correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                else
                {
                    MessageBox.Show("La accion no ha sido completada", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"barButtonAcciones_ItemClick: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks the request business object to resend the request and shows the text it returns
        /// beside the request key.
        /// </summary>
        private void ReintentButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string respuesta = solicitudbal.RetrySatRequest(idSolicitud, IdProject, IsCentral);
                MessageBox.Show($"{idSolicitud}: {respuesta}", "Información.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The button is disabled after a failure, but the refresh in finally enables it
                // again if the stored status is still in the retry list.
                ReintentButtonItem.Enabled = false;
                MessageBox.Show($"ReintentRequest: {ex.Message}", "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether the retry succeeded or failed, so the fields, the retry button
                // state and the history grid are re-read from storage.
                GetAndSetRequestInfo();
            }
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Chooses the data source for the request objects. With a positive IdProject it uses the
        /// project's eBook connection string and throws if that string is blank. Otherwise it falls
        /// back to default-constructed objects.
        /// </summary>
        private void InicializarInstancias()
        {
            try
            {
                if (IdProject > 0)
                {
                    Project permission_project = permission.GetProjectById(IdProject);

                    ConnectionString = permission_project.EbookConnectionString;

                    if (string.IsNullOrWhiteSpace(ConnectionString))
                    {
                        throw new Exception("No se ha logrado generar la cadena de conexion");
                    }
                    verificacionsolicitudesBAL = new CLS_verificacionsolicitudesBAL(ConnectionString);
                    solicitudbal = new CLS_Solicitud_BAL(ConnectionString);
                }
                else
                {
                    verificacionsolicitudesBAL = new CLS_verificacionsolicitudesBAL();
                    solicitudbal = new CLS_Solicitud_BAL("");
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the method name in front and only the message text, so the Load
                // handler can show where setup stopped.
                throw new Exception($"InicializarInstancias: {ex.Message}");
            }
        }

        /// <summary>
        /// Decides whether this is the central installation and picks the matching permission
        /// source. It then checks the connection and offers a version notice when one applies.
        /// </summary>
        private void InitializeValidations()
        {
            try
            {
                IsCentral = Funciones.IsCentral();

                // Central installations use the factory's default permission source; the others
                // read permissions from the metadata database.
                permission = IsCentral ?
                    CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance() :
                    CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(CLS_ProjectPermissionFactory_BAL.eSourceData.MetaDataBase);

                string resultadoValidacion = string.Empty;
                string version = string.Empty;
                // Permissions and project configuration are looked up by the signed-in user's
                // initials, not by IdProject.
                projectPermission = permission.GetByUserInitials(gUsuario.Iniciales);
                ProjectConfig projConfig = projectPermission.ProjectConfig;

                if (IsCentral)
                {
                    // A central installation checks the system connection with all three flags
                    // set. Other installations pass the flags and central connection string from
                    // their own project configuration.
                    resultadoValidacion = Funciones.VerifyConnection(true, true, true, CONFIG.SystemConnectionString);
                }
                else
                {
                    resultadoValidacion = Funciones.VerifyConnection(projConfig.IsCentral, projConfig.Monitored, projConfig.HasSatProcess,
                        projConfig.CentralConnectionString);
                }

                // A non-empty result from VerifyConnection is treated as a message explaining why
                // the form cannot work.
                if (!string.IsNullOrWhiteSpace(resultadoValidacion))
                {
                    MessageBox.Show(resultadoValidacion, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    return;
                }

                CentralConnectionString = IsCentral ? CONFIG.SystemConnectionString : projectPermission.ProjectConfig.CentralConnectionString;

                // The version check runs only on a non-central installation whose permission
                // object is CLS_ProjectPermissionABCP_BAL. In every other case the text stays
                // empty and no notice appears.
                version = 
                    IsCentral ? 
                    string.Empty :  permission is CLS_ProjectPermissionABCP_BAL ? 
                    Funciones.VerifyVersion(projectPermission) : string.Empty;

                if (!string.IsNullOrWhiteSpace(version))
                {
                    XtraMessageBox.Show(version, "Actualización disponible", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"InitializeValidations : {ex.Message}");
            }
        }

        /// <summary>
        /// Reads the request by idSolicitud and copies its data into the read-only editors. It sets
        /// the retry button state and binds the history table to the grid. If no request is found
        /// it returns and leaves the form unchanged.
        /// </summary>
        private void GetAndSetRequestInfo()
        {
            try
            {
                CLS_SolicitudInfo solicitudInfo = this.solicitudbal.GetByIdGenerico(idSolicitud);

                if (solicitudInfo == null) return;

                CLS_controlsolicitudBAL controlBA = new CLS_controlsolicitudBAL("");

                // Only these three statuses allow a retry. For example, Detenido enables the
                // button, while Finalizado or Error leave it disabled.
                List<SolicitudSAT.Status> StatusToRetry = new List<SolicitudSAT.Status>
                {
                    SolicitudSAT.Status.Detenido,
                    SolicitudSAT.Status.Paquete_Incompleto_Detenido,
                    SolicitudSAT.Status.Desconocido
                };

                ReintentButtonItem.Enabled = StatusToRetry.Contains(solicitudInfo.EstatusAuditaNET);

                textEditIdSolicitud.Text = solicitudInfo.IdSolicitud;
                // An issuer RFC means the request covers issued receipts, so any non-empty
                // RFCEmisor shows "Emitidos" and an empty or null one shows "Recibidos".
                textEditFactura.Text = !String.IsNullOrEmpty(solicitudInfo.RFCEmisor) ? "Emitidos" : "Recibidos";
                textEditFechaInicial.Text = solicitudInfo.FechaInicial.ToString();
                textEditFechaFinal.Text = solicitudInfo.FechaFinal.ToString();
                // The enum is cast to int so that ConvertToEstatusCorrespondientes can match it
                // against its cases.
                textEditEstatus.Text = ConvertToEstatusCorrespondientes((int)solicitudInfo.EstatusAuditaNET);
                textEditCodigo.Text = solicitudInfo.CodEstatus;
                textEditTipoSolicitud.Text = solicitudInfo.TipoSolicitud;
                memoEditResultado.Text = solicitudInfo.Mensaje;

                estatus = textEditEstatus.Text;

                var historyControl = controlBA.GetHistoryControlByIdSolicitud(solicitudInfo.IdSolicitud);

                // A finished request with no history rows gets one synthetic row so that the grid
                // is not empty. The row takes its date, code and status from the request, with one
                // attempt and the creation action.
                if (historyControl.Rows.Count == 0 && solicitudInfo.EstatusAuditaNET == SolicitudSAT.Status.Finalizado)
                {
                    DataRow newRow = historyControl.NewRow();

                    // These column keys must match the grid columns' FieldName values (Fecha,
                    // Resultado, Estatus, Accion, Intentos, Mensaje), or the values will not
                    // appear. The Accion column is defined but not set visible.
                    newRow["Fecha"] = solicitudInfo.FechaSolicitud;
                    newRow["Resultado"] = solicitudInfo.CodEstatus;
                    newRow["Estatus"] = solicitudInfo.EstatusAuditaNET.ToString();
                    newRow["Accion"] = Acciones.Creacion_de_solicitud.ToString();
                    newRow["Intentos"] = 1;
                    newRow["Mensaje"] = "La solicitud se completo correctamente"; 

                    historyControl.Rows.Add(newRow);
                }

                ControlGridControl.DataSource = historyControl;

            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace. The caller, either Load or
                // the retry handler, decides how to report the error.
                throw;
            }
        }

        /// <summary>
        /// Looks up the project again to check its eBook connection string, then builds the central
        /// request objects from CentralConnectionString.
        /// </summary>
        private void InitUserRequestObjects()
        {
            try
            {
                Project permiso = permission.GetProjectById(IdProject);

                ConnectionString = permiso.EbookConnectionString;

                if (string.IsNullOrWhiteSpace(ConnectionString))
                {
                    throw new Exception("No se logro obtener la cadena de conexion del proyecto");
                }
                CentralUserRequestBAL = new CLS_SolicitudUsuario_BAL(CentralConnectionString);
                CentralRequestControlBAL = new CLS_controlsolicitudBAL(CentralConnectionString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps a status number to the bracketed Spanish label shown in textEditEstatus. For
        /// example, the value of Status.Procesando becomes "(En proceso)". A number with no case
        /// returns an empty string.
        /// </summary>
        public string ConvertToEstatusCorrespondientes(int numberstatus)
        {
            string strEstatus = string.Empty;
            try
            {
                switch (numberstatus)
                {
                    case (int)SolicitudSAT.Status.Nueva:
                        strEstatus = "(Nueva)";
                        break;
                    case (int)SolicitudSAT.Status.Aceptada:
                        strEstatus = "(Aceptada)";
                        break;
                    case (int)SolicitudSAT.Status.Procesando:
                        strEstatus = "(En proceso)";
                        break;
                    case (int)SolicitudSAT.Status.Terminada:
                        strEstatus = "(Terminada)";
                        break;
                    case (int)SolicitudSAT.Status.Error:
                        strEstatus = "(Error)";
                        break;
                    case (int)SolicitudSAT.Status.Rechazada:
                        strEstatus = "(Rechazada)";
                        break;
                    case (int)SolicitudSAT.Status.Vencida:
                        strEstatus = "(Vencida)";
                        break;
                    case (int)SolicitudSAT.Status.Descargando:
                        strEstatus = "(Descargando)";
                        break;
                    case (int)SolicitudSAT.Status.Extrayendo:
                        strEstatus = "(Extrayendo)";
                        break;
                    case (int)SolicitudSAT.Status.Importando:
                        strEstatus = "(Importando)";
                        break;
                    case (int)SolicitudSAT.Status.Esperando_descarga:
                        strEstatus = "(Espera Descarga)";
                        break;
                    case (int)SolicitudSAT.Status.Importada:
                        strEstatus = "(Importada)";
                        break;
                    case (int)SolicitudSAT.Status.Descarga_Fallida:
                        strEstatus = "(Descarga Fallida)";
                        break;
                    case (int)SolicitudSAT.Status.Extraccion_Fallida:
                        strEstatus = "(Extraccion Fallida)";
                        break;
                    case (int)SolicitudSAT.Status.Importacion_Fallida:
                        strEstatus = "(Importacion Fallida)";
                        break;
                    case (int)SolicitudSAT.Status.Recuperar:
                        strEstatus = "(Recuperacion)";
                        break;
                    case (int)SolicitudSAT.Status.Recuperando:
                        strEstatus = "(Recuperando)";
                        break;
                    case (int)SolicitudSAT.Status.Recuperacion_Fallida:
                        strEstatus = "(Recuperacion Fallida)";
                        break;
                    case (int)SolicitudSAT.Status.Esperando_Descarga_:
                        strEstatus = "(Espera Recuperacion)";
                        break;
                    case (int)SolicitudSAT.Status.Descargada:
                        strEstatus = "(Descargada)";
                        break;
                    case (int)SolicitudSAT.Status.No_responded_:
                        strEstatus = "(No respondida)";
                        break;
                    case (int)SolicitudSAT.Status.Detenido:
                        strEstatus = "(Detenido)";
                        break;
                    case (int)SolicitudSAT.Status.Failed:
                        strEstatus = "(No Logrado)";
                        break;
                    case (int)SolicitudSAT.Status.Reemplazar_Solicitud:
                        strEstatus = "(Solictud Nueva)";
                        break;
                    case (int)SolicitudSAT.Status.Desconocido:
                        strEstatus = "(Desconocido)";
                        break;
                    case (int)SolicitudSAT.Status.Encolado_Descargando:
                        strEstatus = "(En cola)";
                        break;
                    case (int)SolicitudSAT.Status.Por_descargar:
                        strEstatus = "(Por Descargar)";
                        break;
                    case (int)SolicitudSAT.Status.Extraido:
                        strEstatus = "(Extraido)";
                        break;
                    case (int)SolicitudSAT.Status.Finalizado:
                        strEstatus = "(Finalizado)";
                        break;
                    case (int)SolicitudSAT.Status.Por_Extraer:
                        strEstatus = "(PorExtraer)";
                        break;
                    case (int)SolicitudSAT.Status.Por_Importar:
                        strEstatus = "(PorImportar)";
                        break;
                    case (int)SolicitudSAT.Status.Detenido_por_entorno:
                        strEstatus = "(Detenido Por Entorno)";
                        break;
                    case (int)SolicitudSAT.Status.Detenido_por_SAT:
                        strEstatus = "(Detenido Por SAT)";
                        break;
                    case (int)SolicitudSAT.Status.Extraccion_detenido:
                        strEstatus = "(Extraccion Detenido)";
                        break;
                    case (int)SolicitudSAT.Status.Paquete_Incompleto:
                        strEstatus = "(Paquete Incompleto)";
                        break;
                    case (int)SolicitudSAT.Status.Importacion_detenida:
                        strEstatus = "(Importacion Detenida)";
                        break;
                    case (int)SolicitudSAT.Status.Finalizando:
                        strEstatus = "(Finalizando)";
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ConvertToEstatusCorrespondiente: {0}", ex.Message));
            }
            return strEstatus;
        }

        /// <summary>
        /// Turns an internal action key into display text, e.g. "Dividir" becomes "Solicitud
        /// Nueva". Keys are case-sensitive, and any unknown key returns an empty string.
        /// </summary>
        public string ConvertToAccionCorrespondiente(string accion)
        {
            try
            {
                switch (accion)
                {
                    case "ReintentarDescarga":
                        return "Reintentar Descarga";
                    case "ReintentarExtraccion":
                        return "Reintentar Extraccion";
                    case "ReintentarImportacion":
                        return "Reintentar Importacion";
                    case "Dividir":
                        return "Solicitud Nueva";
                    case "Reintentar":
                        return "Reintentar el envio de la solicitud";
                    default:
                        return "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"ConverToAccionCorrespondiente: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return "";
            }
        }
        #endregion;

        #region Diseñador
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarButtonItem barButtonAcciones;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup OptionsRibbonPageGroup;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditEstatus;
        private DevExpress.XtraEditors.TextEdit textEditFactura;
        private DevExpress.XtraEditors.DateEdit textEditFechaInicial;
        private DevExpress.XtraEditors.DateEdit textEditFechaFinal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditCodigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEditResultado;
        private DevExpress.XtraEditors.TextEdit textEditIdSolicitud;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditTipoSolicitud;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem ReintentButtonItem;
        /// <summary>
        /// The grid's six columns bind by FieldName to the DataTable columns that
        /// GetAndSetRequestInfo sets as its data source.
        /// </summary>
        private DevExpress.XtraGrid.GridControl ControlGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ControlGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn DateControlGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResultGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IntentsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MessageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActionGridColumn;

        /// <summary>
        /// Frees designer components that were registered in the components container, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon page with the retry button, which starts disabled until
        /// GetAndSetRequestInfo checks the status. It also builds the action button, hidden along
        /// with its group. The read-only editors are placed in a layout control above the
        /// non-editable history grid, and the Load and click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANC730010));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ReintentButtonItem = new DevExpress.XtraBars.BarButtonItem();
            OptionsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonAcciones = new DevExpress.XtraBars.BarButtonItem();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ControlGridControl = new DevExpress.XtraGrid.GridControl();
            ControlGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            DateControlGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ResultGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            IntentsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            MessageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ActionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            memoEditResultado = new DevExpress.XtraEditors.MemoEdit();
            textEditCodigo = new DevExpress.XtraEditors.TextEdit();
            textEditEstatus = new DevExpress.XtraEditors.TextEdit();
            textEditFactura = new DevExpress.XtraEditors.TextEdit();
            textEditFechaInicial = new DevExpress.XtraEditors.DateEdit();
            textEditFechaFinal = new DevExpress.XtraEditors.DateEdit();
            textEditIdSolicitud = new DevExpress.XtraEditors.TextEdit();
            textEditTipoSolicitud = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).BeginInit();
            ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ControlGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ControlGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memoEditResultado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditCodigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditEstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFactura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaInicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaInicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaFinal.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaFinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditIdSolicitud.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEditTipoSolicitud.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            RibbonControl.ExpandCollapseItem.Id = 0;
            RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barButtonAcciones,
            ReintentButtonItem});
            RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            RibbonControl.MaxItemId = 11;
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage1});
            RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            RibbonControl.SearchEditItem.EditWidth = 150;
            RibbonControl.SearchEditItem.Id = -5000;
            RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            RibbonControl.Size = new System.Drawing.Size(703, 130);
            RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            ClientPanel.Controls.Add(layoutControl1);
            ClientPanel.Location = new System.Drawing.Point(0, 130);
            ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ClientPanel.Size = new System.Drawing.Size(703, 492);
            // 
            // GeneralSmallImageCollection
            // 
            GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup1,
            OptionsRibbonPageGroup});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Proceso";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(ReintentButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Reintentar";
            // 
            // ReintentButtonItem
            // 
            ReintentButtonItem.Caption = "Reintentar";
            ReintentButtonItem.Enabled = false;
            ReintentButtonItem.Id = 10;
            ReintentButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ReintentButtonItem.ImageOptions.Image")));
            ReintentButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ReintentButtonItem.ImageOptions.LargeImage")));
            ReintentButtonItem.Name = "ReintentButtonItem";
            ReintentButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ReintentButtonItem_ItemClick);
            // 
            // OptionsRibbonPageGroup
            // 
            OptionsRibbonPageGroup.Enabled = false;
            OptionsRibbonPageGroup.ItemLinks.Add(barButtonAcciones);
            OptionsRibbonPageGroup.Name = "OptionsRibbonPageGroup";
            OptionsRibbonPageGroup.Text = "Accion por solicitud";
            OptionsRibbonPageGroup.Visible = false;
            // 
            // barButtonAcciones
            // 
            barButtonAcciones.Enabled = false;
            barButtonAcciones.Id = 9;
            barButtonAcciones.ImageOptions.Image = global::SATProcessWinForm.Properties.Resources.reset2_16x16;
            barButtonAcciones.ImageOptions.LargeImage = global::SATProcessWinForm.Properties.Resources.reset2_32x32;
            barButtonAcciones.Name = "barButtonAcciones";
            toolTipTitleItem1.Text = "Accion por estatus";
            toolTipItem1.Text = "Permite realizar acciones de acuerdo al estatus";
            toolTipTitleItem2.Text = "LORVAVEX TECNOLOGIA";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            barButtonAcciones.SuperTip = superToolTip1;
            barButtonAcciones.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonAcciones.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonAcciones_ItemClick);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(ControlGridControl);
            layoutControl1.Controls.Add(memoEditResultado);
            layoutControl1.Controls.Add(textEditCodigo);
            layoutControl1.Controls.Add(textEditEstatus);
            layoutControl1.Controls.Add(textEditFactura);
            layoutControl1.Controls.Add(textEditFechaInicial);
            layoutControl1.Controls.Add(textEditFechaFinal);
            layoutControl1.Controls.Add(textEditIdSolicitud);
            layoutControl1.Controls.Add(textEditTipoSolicitud);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(861, 0, 812, 500);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(703, 492);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // ControlGridControl
            // 
            ControlGridControl.Location = new System.Drawing.Point(12, 180);
            ControlGridControl.MainView = ControlGridView;
            ControlGridControl.MenuManager = RibbonControl;
            ControlGridControl.Name = "ControlGridControl";
            ControlGridControl.Size = new System.Drawing.Size(679, 300);
            ControlGridControl.TabIndex = 14;
            ControlGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            ControlGridView});
            // 
            // ControlGridView
            // 
            ControlGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            DateControlGridColumn,
            ResultGridColumn,
            StatusGridColumn,
            IntentsGridColumn,
            MessageGridColumn,
            ActionGridColumn});
            ControlGridView.CustomizationFormBounds = new System.Drawing.Rectangle(470, -557, 260, 232);
            ControlGridView.GridControl = ControlGridControl;
            ControlGridView.Name = "ControlGridView";
            ControlGridView.OptionsBehavior.Editable = false;
            ControlGridView.OptionsView.ShowViewCaption = true;
            ControlGridView.ViewCaption = "Seguimiento de solicitud";
            // 
            // DateControlGridColumn
            // 
            DateControlGridColumn.Caption = "Fecha";
            DateControlGridColumn.DisplayFormat.FormatString = "d/M/yyyy HH:mm:ss";
            DateControlGridColumn.FieldName = "Fecha";
            DateControlGridColumn.Name = "DateControlGridColumn";
            DateControlGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            DateControlGridColumn.Visible = true;
            DateControlGridColumn.VisibleIndex = 0;
            DateControlGridColumn.Width = 130;
            // 
            // ResultGridColumn
            // 
            ResultGridColumn.Caption = "Resultado";
            ResultGridColumn.FieldName = "Resultado";
            ResultGridColumn.Name = "ResultGridColumn";
            ResultGridColumn.Visible = true;
            ResultGridColumn.VisibleIndex = 1;
            ResultGridColumn.Width = 60;
            // 
            // StatusGridColumn
            // 
            StatusGridColumn.Caption = "Estatus";
            StatusGridColumn.FieldName = "Estatus";
            StatusGridColumn.Name = "StatusGridColumn";
            StatusGridColumn.Visible = true;
            StatusGridColumn.VisibleIndex = 2;
            StatusGridColumn.Width = 99;
            // 
            // IntentsGridColumn
            // 
            IntentsGridColumn.Caption = "Intentos";
            IntentsGridColumn.FieldName = "Intentos";
            IntentsGridColumn.Name = "IntentsGridColumn";
            IntentsGridColumn.Visible = true;
            IntentsGridColumn.VisibleIndex = 3;
            IntentsGridColumn.Width = 60;
            // 
            // MessageGridColumn
            // 
            MessageGridColumn.Caption = "Mensaje";
            MessageGridColumn.FieldName = "Mensaje";
            MessageGridColumn.Name = "MessageGridColumn";
            MessageGridColumn.Visible = true;
            MessageGridColumn.VisibleIndex = 4;
            MessageGridColumn.Width = 228;
            // 
            // ActionGridColumn
            // 
            ActionGridColumn.Caption = "Acción";
            ActionGridColumn.FieldName = "Accion";
            ActionGridColumn.Name = "ActionGridColumn";
            ActionGridColumn.Width = 99;
            // 
            // memoEditResultado
            // 
            memoEditResultado.Location = new System.Drawing.Point(125, 108);
            memoEditResultado.MenuManager = RibbonControl;
            memoEditResultado.Name = "memoEditResultado";
            memoEditResultado.Properties.ReadOnly = true;
            memoEditResultado.Size = new System.Drawing.Size(566, 68);
            memoEditResultado.StyleController = layoutControl1;
            toolTipItem2.Text = "Resultado";
            toolTipItem3.Text = "Permite visualizar un mensaje de la accion realizada por estatus";
            toolTipTitleItem3.Text = "LORVAVEX TECNOLOGIA";
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipItem3);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem3);
            memoEditResultado.SuperTip = superToolTip2;
            memoEditResultado.TabIndex = 12;
            // 
            // textEditCodigo
            // 
            textEditCodigo.Location = new System.Drawing.Point(466, 60);
            textEditCodigo.MenuManager = RibbonControl;
            textEditCodigo.Name = "textEditCodigo";
            textEditCodigo.Properties.ReadOnly = true;
            textEditCodigo.Size = new System.Drawing.Size(225, 20);
            textEditCodigo.StyleController = layoutControl1;
            toolTipTitleItem4.Text = "Codigo resultado";
            toolTipItem4.Text = "Permite visualizar el codigo de resultado de acuerdo a las acciones realizadas";
            toolTipTitleItem5.Text = "LORVAVEX TECNOLOGIA";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem4);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem5);
            textEditCodigo.SuperTip = superToolTip3;
            textEditCodigo.TabIndex = 9;
            // 
            // textEditEstatus
            // 
            textEditEstatus.Location = new System.Drawing.Point(125, 60);
            textEditEstatus.Name = "textEditEstatus";
            textEditEstatus.Properties.ReadOnly = true;
            textEditEstatus.Size = new System.Drawing.Size(224, 20);
            textEditEstatus.StyleController = layoutControl1;
            toolTipTitleItem6.Text = "Estatus:";
            toolTipItem5.Text = "Estatus de la factura enviada al SAT";
            toolTipTitleItem7.Text = "LORVAVEX TECNOLOGIA";
            superToolTip4.Items.Add(toolTipTitleItem6);
            superToolTip4.Items.Add(toolTipItem5);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem7);
            textEditEstatus.SuperTip = superToolTip4;
            textEditEstatus.TabIndex = 7;
            // 
            // textEditFactura
            // 
            textEditFactura.Location = new System.Drawing.Point(466, 12);
            textEditFactura.Name = "textEditFactura";
            textEditFactura.Properties.ReadOnly = true;
            textEditFactura.Size = new System.Drawing.Size(225, 20);
            textEditFactura.StyleController = layoutControl1;
            toolTipTitleItem8.Text = "Tipo de factura:";
            toolTipItem6.Text = "Define si es una factura emitida o recibida";
            toolTipTitleItem9.Text = "LORVAVEX TECNOLOGIA";
            superToolTip5.Items.Add(toolTipTitleItem8);
            superToolTip5.Items.Add(toolTipItem6);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipTitleItem9);
            textEditFactura.SuperTip = superToolTip5;
            textEditFactura.TabIndex = 4;
            // 
            // textEditFechaInicial
            // 
            textEditFechaInicial.EditValue = null;
            textEditFechaInicial.Location = new System.Drawing.Point(125, 36);
            textEditFechaInicial.Name = "textEditFechaInicial";
            textEditFechaInicial.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            textEditFechaInicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            textEditFechaInicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            textEditFechaInicial.Properties.DisplayFormat.FormatString = "";
            textEditFechaInicial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            textEditFechaInicial.Properties.EditFormat.FormatString = "";
            textEditFechaInicial.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            textEditFechaInicial.Properties.Mask.EditMask = "";
            textEditFechaInicial.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            textEditFechaInicial.Properties.ReadOnly = true;
            textEditFechaInicial.Size = new System.Drawing.Size(224, 20);
            textEditFechaInicial.StyleController = layoutControl1;
            toolTipTitleItem10.Text = "Período inicial:";
            toolTipItem7.Text = "Fecha inicial de la factura emitida o recibida";
            toolTipTitleItem11.Text = "LORVAVEX TECNOLOGIA";
            superToolTip6.Items.Add(toolTipTitleItem10);
            superToolTip6.Items.Add(toolTipItem7);
            superToolTip6.Items.Add(toolTipSeparatorItem6);
            superToolTip6.Items.Add(toolTipTitleItem11);
            textEditFechaInicial.SuperTip = superToolTip6;
            textEditFechaInicial.TabIndex = 5;
            // 
            // textEditFechaFinal
            // 
            textEditFechaFinal.EditValue = null;
            textEditFechaFinal.Location = new System.Drawing.Point(466, 36);
            textEditFechaFinal.Name = "textEditFechaFinal";
            textEditFechaFinal.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            textEditFechaFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            textEditFechaFinal.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            textEditFechaFinal.Properties.DisplayFormat.FormatString = "";
            textEditFechaFinal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            textEditFechaFinal.Properties.EditFormat.FormatString = "";
            textEditFechaFinal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            textEditFechaFinal.Properties.Mask.EditMask = "";
            textEditFechaFinal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            textEditFechaFinal.Properties.ReadOnly = true;
            textEditFechaFinal.Size = new System.Drawing.Size(225, 20);
            textEditFechaFinal.StyleController = layoutControl1;
            toolTipTitleItem12.Text = "Período final:";
            toolTipItem8.Text = "Fecha final de la factura emitida o recibida";
            toolTipTitleItem13.Text = "LORVAVEX TECNOLOGIA";
            superToolTip7.Items.Add(toolTipTitleItem12);
            superToolTip7.Items.Add(toolTipItem8);
            superToolTip7.Items.Add(toolTipSeparatorItem7);
            superToolTip7.Items.Add(toolTipTitleItem13);
            textEditFechaFinal.SuperTip = superToolTip7;
            textEditFechaFinal.TabIndex = 6;
            // 
            // textEditIdSolicitud
            // 
            textEditIdSolicitud.Location = new System.Drawing.Point(125, 12);
            textEditIdSolicitud.MenuManager = RibbonControl;
            textEditIdSolicitud.Name = "textEditIdSolicitud";
            textEditIdSolicitud.Properties.ReadOnly = true;
            textEditIdSolicitud.Size = new System.Drawing.Size(224, 20);
            textEditIdSolicitud.StyleController = layoutControl1;
            textEditIdSolicitud.TabIndex = 10;
            // 
            // textEditTipoSolicitud
            // 
            textEditTipoSolicitud.Location = new System.Drawing.Point(125, 84);
            textEditTipoSolicitud.MenuManager = RibbonControl;
            textEditTipoSolicitud.Name = "textEditTipoSolicitud";
            textEditTipoSolicitud.Properties.ReadOnly = true;
            textEditTipoSolicitud.Size = new System.Drawing.Size(224, 20);
            textEditTipoSolicitud.StyleController = layoutControl1;
            textEditTipoSolicitud.TabIndex = 13;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem2,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem7,
            layoutControlItem3,
            layoutControlItem6,
            layoutControlItem1,
            layoutControlItem8,
            emptySpaceItem1,
            layoutControlItem9});
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(703, 492);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEditFechaInicial;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(341, 24);
            layoutControlItem2.Text = "Período inicial:";
            layoutControlItem2.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEditEstatus;
            layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(341, 24);
            layoutControlItem4.Text = "Estatus:";
            layoutControlItem4.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEditIdSolicitud;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(341, 24);
            layoutControlItem5.Text = "Id:";
            layoutControlItem5.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = memoEditResultado;
            layoutControlItem7.Location = new System.Drawing.Point(0, 96);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(683, 72);
            layoutControlItem7.Text = "Resultado";
            layoutControlItem7.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEditFechaFinal;
            layoutControlItem3.Location = new System.Drawing.Point(341, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(342, 24);
            layoutControlItem3.Text = "Período final:";
            layoutControlItem3.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEditCodigo;
            layoutControlItem6.Location = new System.Drawing.Point(341, 48);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(342, 24);
            layoutControlItem6.Text = "Código de resultado";
            layoutControlItem6.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditFactura;
            layoutControlItem1.Location = new System.Drawing.Point(341, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(342, 24);
            layoutControlItem1.Text = "Tipo de comprobantes:";
            layoutControlItem1.TextSize = new System.Drawing.Size(110, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEditTipoSolicitud;
            layoutControlItem8.Location = new System.Drawing.Point(0, 72);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(341, 24);
            layoutControlItem8.Text = "Tipo de solicitud:";
            layoutControlItem8.TextSize = new System.Drawing.Size(110, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(341, 72);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(342, 24);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = ControlGridControl;
            layoutControlItem9.Location = new System.Drawing.Point(0, 168);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(683, 304);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // textEdit1
            // 
            textEdit1.Location = new System.Drawing.Point(108, 150);
            textEdit1.MenuManager = RibbonControl;
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.AutoHeight = false;
            textEdit1.Size = new System.Drawing.Size(286, 22);
            textEdit1.TabIndex = 2;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 182);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(48, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "Resultado";
            // 
            // xANC730010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 653);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANC730010.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANC730010";
            this.ProgramadorAutor = "Juan Pérez López";
            this.ProgramadorUltimaModificación = "11/12/2020";
            this.Text = "Solicitud SAT";
            this.Load += new System.EventHandler(xANC700011cs_Load);
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).EndInit();
            ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ControlGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ControlGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memoEditResultado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditCodigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditEstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFactura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaInicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaInicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaFinal.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditFechaFinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditIdSolicitud.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEditTipoSolicitud.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
