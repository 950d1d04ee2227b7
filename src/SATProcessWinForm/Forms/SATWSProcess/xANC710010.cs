/*
 * Shows a user's SAT download requests in two grids, active and historical, limited to the
 * projects the user may see, and lets the user create, retry, inspect and discard requests.
 * LoadData runs on a worker thread and reports back through CLS_BackgroundCallBack events;
 * GralCallback turns these into splash updates, error messages and grid rebinds, and keeps the row
 * selection across each rebind. Once the form has loaded, or is first activated from the tray, two
 * timers run. One re-checks the service state about every 5 seconds and updates the ribbon icon.
 * The other counts seconds and reloads both grids every 60 ticks. The inherited bEnableEvents flag
 * gates most buttons, so an action can't start while a load or another action is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;

// Archivos de LORVAVEX PROCNASA
using NASA.PROCNASA;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.BackgroundTask;
using GLOBAL = NASA.PROCNASA.GLOBAL;

// Archivos de DevExpress
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;


namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Descripción: Formulario de solicitudes de descargas
    /// </summary>
    
    public class xANC710010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Win32 ShowWindow, used by FormClosing with nCmdShow 0 to hide the window identified by
        /// MainHandle instead of closing it.
        /// </summary>
        [DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		/// <summary>
		/// When true, the form behaves as a tray window: Load skips the first data load, the first
		/// Activated event does the setup, and closing only hides the window.
		/// </summary>
		public bool SinceTray { get; set; }
        /// <summary>
        /// Project to restrict the view to; when greater than zero InicializarObjetos narrows
        /// FilterIDs to this single project, otherwise all of the user's projects are used.
        /// </summary>
        public int ProjectId { get; set; }
        /// <summary>
        /// Ensures the tray-mode setup in xANC710010_Activated runs only on the first activation,
        /// not on every focus change.
        /// </summary>
        private bool primeraVuelta = true;
        /// <summary>
        /// Number of UpdateProcessTimer ticks between automatic reloads; with the designer's 1000
        /// ms interval this is about 60 seconds.
        /// </summary>
        private int TimeReload = 60;
        /// <summary>
        /// Ticks counted since the last reload. It starts equal to TimeReload, so the first tick
        /// pushes it to 61 and triggers a reload right away.
        /// </summary>
        private int Time = 60;
        /// <summary>
        /// Lets UpdateProcessTimer_Tick show only its first exception; later ones return silently
        /// because nothing in the class sets this back to true.
        /// </summary>
        private bool ShowError = true;
       
        #region Objetos

        /// <summary>
        /// Business object that supplies the active and historical tables and performs retry,
        /// lookup and purge; created in InicializarObjetos.
        /// </summary>
        CLS_SolicitudUsuario_BAL SolicitudesBAL;
        /// <summary>
        /// Checkbox selector over SolicitudesGridView; detail, metadata and retry actions require
        /// exactly one row checked here when the Activos tab is selected.
        /// </summary>
        GridCheckBoxRowSelector CheckMarkActivas;
        GridCheckBoxRowSelector CheckMarkHistoricos;
        /// <summary>
        /// Carries events from the worker thread to GralCallback; RunMethod starts a thread and
        /// FireEvent raises GralCallBack with a CLS_BackgroundResponseInfo.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash Splash;
        /// <summary>
        /// Main window handle of the current process, captured only in the tray branch of Activated
        /// and used by FormClosing to hide the window.
        /// </summary>
        IntPtr MainHandle;
        /// <summary>
        /// Once set by the first ERROR event in GralCallback, later background errors are no longer
        /// shown; nothing in the class resets it.
        /// </summary>
        bool hideError;
        /// <summary>
        /// Comma-separated project ids, for example "3, 7", passed to both grid queries; built once
        /// in InicializarObjetos while it is empty.
        /// </summary>
        string FilterIDs = string.Empty;
        /// <summary>
        /// Permission source used to find the user's projects in InicializarObjetos and to check
        /// each project before purging in DiscardRequests.
        /// </summary>
        SATProcessCore.DataLayer.Permissions.IPermissions permission;
        #endregion

        #region Constructor

        public xANC710010()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets Name to "xANC710010"; the caption then
            // shows that form name.
            FormNameBarStaticItem.Caption = base.Name;
        }

        #endregion

        #region Eventos

        #region Form

        /// <summary>
        /// Al cargar el formulario
        /// </summary>
        private void xANC710010_Load(object sender, EventArgs e)
        {
            try
            {
                // Skip setup while the inherited bEnableEvents flag is off.
                if (!bEnableEvents)
                    return;

                // Objects are created lazily, so Load and Activated can both reach this point
                // without building them twice.
                if (SolicitudesBAL == null || CallBack == null)
                    InicializarObjetos();

                // Iniciar timer de monitoreo            
                MonitorTimer.Enabled = true;
                // MonitorTimer has no interval set in the designer, so its first tick comes
                // quickly and MonitorTimer_Tick then raises the interval to 5000 ms.
                MonitorTimer.Start();

                UpdateProcessTimer.Enabled = true;
                UpdateProcessTimer.Start();

                // Shows the starting countdown value, "60", before the first UpdateProcessTimer
                // tick replaces it.
                SetProgramMessage(TimeReload.ToString());

                // Registrar el callback
                CallBack.GralCallBack += GralCallback;

                // Only the normal path loads data here; in tray mode the first load waits for the
                // first activation so nothing is fetched for a window that is still hidden.
                if (!SinceTray)
                {
                    // Ejecutar las solicitudes la primera vez
                    CallBack.RunMethod(new System.Threading.Thread(LoadData));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC710010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void xANC710010_Activated(object sender, EventArgs e)
        {            
            try
            {   
                // Tray-mode setup runs once: primeraVuelta is cleared first, so later activations
                // skip this block.
                if (SinceTray && primeraVuelta)
                {
                    primeraVuelta = false;
                    if (SolicitudesBAL == null || CallBack == null)
                        InicializarObjetos();

                    // The process main window handle is stored for FormClosing, which hides that
                    // window instead of letting the form close.
                    Process currentProcess = Process.GetCurrentProcess();
                    MainHandle = currentProcess.MainWindowHandle;
                    // Verificar si el servicio esta corriendo
                    VerificarAuditaNetService();

                    // Iniciar timer de monitoreo
                    MonitorTimer.Enabled = true;
                    MonitorTimer.Start();

                    UpdateProcessTimer.Enabled = true;
                    UpdateProcessTimer.Start();

                    // Registrar el callback
                    CallBack.GralCallBack += GralCallback;
                    CallBack.RunMethod(new System.Threading.Thread(LoadData));
                    // The window is made visible only after the load thread has been started, so
                    // the splash can appear over it.
                    Show();
                }
                // bStart is an inherited flag; clearing it first ensures the resource check and
                // the service dialog it may open happen only on the first activation.
                if (bStart)
                {
                    bStart = false;
                    VerifyAllResources();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC710010_Activated: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Al solicitar salir del formulario
        /// </summary>
        private void xANC710010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (SinceTray)
                {
                    e.Cancel = true;
                    ShowWindow(MainHandle, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC710010_FormClosing: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region BarButtons

        /// <summary>
        /// Al darle click al botón de Nueva Solicitud
        /// </summary>
        private void NewRequestBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                // The dialog receives the current project and the central connection string; after
                // it closes, both grids are reloaded whether or not a request was created.
                using (var frm = new xANC720010())
                {
                    frm.ProjectId = ProjectId;
                    frm.ConnectionStringCentral = GLOBAL.CONFIG.SystemConnectionString;
                    frm.ShowDialog();
                }
                CallBack.RunMethod(new System.Threading.Thread(LoadData));
             
            }
            catch (Exception ex)
            {
                MessageBox.Show("NewRequestBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manual refresh: stops the countdown, starts a full LoadData with splash, then restarts
        /// the timer with Time at 0 so the next automatic reload is 60 ticks away.
        /// </summary>
        private void UpdateProgressBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                SetProgramMessage("Actualizando...");
                // The timer is stopped before the thread starts so an automatic reload doesn't
                // fire at the same moment; the finally block starts it again.
                UpdateProcessTimer.Stop();               
                CallBack.RunMethod(new System.Threading.Thread(LoadData));
 
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdateProgressBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                UpdateProcessTimer.Start();
                // Resetting Time restarts the countdown, so the next tick shows 59.
                Time = 0;
            }
        }

        /// <summary>
        /// Al darle click al botón de Detalles
        /// </summary>
        private void ShowDetailsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                // Turning the flag off blocks re-entry from a second click or the double-click
                // handlers while the dialog is open; the finally block turns it back on.
                bEnableEvents = false;
                DataRowView drv;

                if (tabbedControlGroup1.SelectedTabPage == ActivosLayoutControlGroup)
                {
                    // Exactly one checked row is required; zero or several both produce the same
                    // message.
                    if (CheckMarkActivas.SelectedCount != 1)
                    {
                        MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A checked row that isn't backed by a DataRowView is ignored without a
                    // message.
                    if (!(CheckMarkActivas.GetSelectedRow(0) is DataRowView))
                        return;

                    drv = (DataRowView)CheckMarkActivas.GetSelectedRow(0);
                }
                else
                {
                    if (CheckMarkHistoricos.SelectedCount != 1)
                    {
                        MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!(CheckMarkHistoricos.GetSelectedRow(0) is DataRowView))
                        return;

                    drv = (DataRowView)CheckMarkHistoricos.GetSelectedRow(0);
                }

                // Values are read through the active grid's column FieldNames even when the row
                // comes from the historical grid; this works because both grids bind the same
                // field names (IdInterno, NUM_DOC, EstatusSolicitud, FechaInicial, FechaFinal,
                // idProyecto).
                string idInterno = drv[IdInternoGridColumn.FieldName].ToString();
                string id = drv[IdGridColumn.FieldName].ToString();
                // Convert.ToInt16 and Convert.ToDateTime throw on non-numeric or unparseable
                // cells; the catch below turns that into a warning message.
                short estatus = Convert.ToInt16(drv[EstatusGridColumn.FieldName].ToString());
                var fechaInicial = Convert.ToDateTime(drv[FechaInicialGridColumn.FieldName].ToString());
                int IdProject = 0;
                var fechaFinal = Convert.ToDateTime(drv[FechaFinalGridColumn.FieldName].ToString());

                List<LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudInfo> Lstsolicitudes = new List<LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudInfo>();
                

                IdProject = Convert.ToInt32(drv[ProjectIdGridColumn.FieldName].ToString());
                // Each project has its own database connection; it is looked up from the row's
                // idProyecto and used to count that project's SAT requests.
                var dbConnection = SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL.getConneccion(IdProject);


               var solicitud = SolicitudesBAL.getSolicitudUsuarioInfobyId(idInterno);
                // Counts the SAT-level requests recorded for this user request's IdInterno in the
                // project database.
                Lstsolicitudes = new SATProcessCore.BusinessLayer.SATWSProcess.CLS_Solicitud_BAL(dbConnection).GetCantidadSolicitudes(idInterno);

                int contador = 0;
                // A null list and an empty list both leave contador at 0.
                if(Lstsolicitudes != null)
                {
                    if (Lstsolicitudes.Count > 0)
                        contador = Lstsolicitudes.Count;
                }
                // With at least one request the board opens; otherwise the message depends on
                // IsACheck: a review request says no missing CFDIs were found in the range, any
                // other says there are no SAT requests yet.
                if (contador > 0)
                {
                    using (var frm = new xANC700011())
                    {
                        frm.idGenerico = idInterno;
                        frm.fechaInicial = fechaInicial;
                        frm.fechaFinal = fechaFinal;
                        frm.idProject = IdProject;
                        frm.ShowDialog();
                    }
                }
                else
                    MessageBox.Show(solicitud.IsACheck ? "El repaso no encontró CFDIs faltantes en el rango de fechas especificadas" : "Sin solicitudes SAT por el momento.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ShowDetailsBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Clearing both selectors keeps a stale check from carrying over to the next
                // action.
                CheckMarkActivas.ClearSelection();
                CheckMarkHistoricos.ClearSelection();
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Opens the daily-balance view for the single checked row on the visible tab, passing its
        /// date range, project id and internal id. Unlike the details action, no request count is
        /// checked first.
        /// </summary>
        private void ShowMetadataBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                bEnableEvents = false;
                DataRowView drv;

                if (tabbedControlGroup1.SelectedTabPage == ActivosLayoutControlGroup)
                {
                    if (CheckMarkActivas.SelectedCount != 1)
                    {
                        MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!(CheckMarkActivas.GetSelectedRow(0) is DataRowView))
                        return;

                    drv = (DataRowView)CheckMarkActivas.GetSelectedRow(0);
                }
                else
                {
                    if (CheckMarkHistoricos.SelectedCount != 1)
                    {
                        MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!(CheckMarkHistoricos.GetSelectedRow(0) is DataRowView))
                        return;

                    drv = (DataRowView)CheckMarkHistoricos.GetSelectedRow(0);
                }

                var fechaInicial = Convert.ToDateTime(drv[FechaInicialGridColumn.FieldName].ToString());
                var fechaFinal = Convert.ToDateTime(drv[FechaFinalGridColumn.FieldName].ToString());
                string idGenerico = drv[IdInternoGridColumn.FieldName].ToString();
                int idProject = 0;

                // Convert.ToInt32 throws if idProyecto is empty or non-numeric; the catch reports
                // it as a warning.
                idProject = Convert.ToInt32(drv[ProjectIdGridColumn.FieldName].ToString());


                using (var frm = new xANC510011())
                {
                    frm.FechaInicial = fechaInicial;
                    frm.FechaFinal = fechaFinal;
                    frm.IdProject = idProject;
                    frm.IdSolicitudUsuario = idGenerico;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ShowMetadataBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                CheckMarkActivas.ClearSelection();
                CheckMarkHistoricos.ClearSelection();
                bEnableEvents = true;
            }
        }


        private void ConfigbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Opens the review dialog in the mode flagged as launched from this form, then reloads
        /// both grids when it closes. This handler doesn't check bEnableEvents.
        /// </summary>
        private void barButtomItemRepasoMetadatos_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new xANC750010())
            {
                frm.OpenSinceSolicitudUsuario = true;
                frm.ShowDialog();
            }

            CallBack.RunMethod(new System.Threading.Thread(LoadData));
 
        }
        #endregion

        #region GridViews

        /// <summary>
        /// Double-clicking a row checks that row and opens its request board through the details
        /// button. Selections are cleared afterwards, so the check exists only while the details
        /// handler runs.
        /// </summary>
        private void SolicitudesGridView_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            // The focused row's data source index is converted back to a grid row handle, which is
            // what SelectRow expects in a grouped view.
            int RowInternalHandle = gv.GetFocusedDataSourceRowIndex();
            int RowHandle = gv.GetRowHandle(RowInternalHandle);
            gv.SelectRow(RowHandle);

            // PerformClick goes through ShowDetailsBarButtonItem_ItemClick, so the
            // single-selection rule and the bEnableEvents guard apply here as well.
            ShowDetailsBarButtonItem.PerformClick();
            CheckMarkActivas.ClearSelection();
            CheckMarkHistoricos.ClearSelection();
        }

        /// <summary>
        /// Same as the active-grid double-click, but for the historical grid; the details handler
        /// picks its selector from the selected tab, which is the historical tab when this grid is
        /// visible.
        /// </summary>
        private void HistoricalGridView_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            int RowInternalHandle = gv.GetFocusedDataSourceRowIndex();
            int RowHandle = gv.GetRowHandle(RowInternalHandle);
            gv.SelectRow(RowHandle);

            ShowDetailsBarButtonItem.PerformClick();
            CheckMarkActivas.ClearSelection();
            CheckMarkHistoricos.ClearSelection();
        }
        #endregion

        #region Timer

        /// <summary>
        /// Refreshes the service state icon and tooltip. The timer is stopped during the check and
        /// restarted in finally, so the next check comes a full interval after this one ends.
        /// </summary>
        private void MonitorTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick runs at the default short interval; from then on checks run every
                // 5000 ms.
                if (MonitorTimer.Interval < 1000)
                {
                    MonitorTimer.Interval = 5000;
                }
                MonitorTimer.Stop();

                // Verificar la ejecucion del servicio
                VerificarAuditaNetService();
            }
            catch (Exception ex)
            {
                // Any exception from the service check is shown as icon 6 with a "not installed"
                // tooltip, the same icon VerificarAuditaNetService uses for a stopped service.
                Trace.WriteLine(ex.Message);
                barButtonItemService.ImageIndex = 6;
                DevExpress.Utils.SuperToolTip Stool = new DevExpress.Utils.SuperToolTip();
                Stool.Items.AddTitle("SATProcess Service");
                Stool.Items.Add("El servicio no esta instalado");
                Stool.Items.AddSeparator();
                Stool.Items.AddTitle("LORVAVEX TECNOLOGIA");
                barButtonItemService.SuperTip = Stool;
            }
            finally
            {
                MonitorTimer.Start();
            }
        }

        /// <summary>
        /// Ticks once per second. Every TimeReload ticks it reloads both grids without the splash
        /// on a thread-pool thread, and otherwise updates the countdown text.
        /// </summary>
        private async void UpdateProcessTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                
                // Example: after a reload Time is 0 and the label shows 60. Ticks then show 59, 58
                // and so on, and when Time reaches 60 the next reload starts.
                Time++;
                if (Time >= TimeReload)
                {
                    try
                    {
                        SetProgramMessage("Actualizando...");
                        // The timer stays stopped while the reload is awaited, so ticks don't pile
                        // up during a slow query; finally restarts it and resets the counter even
                        // if the reload throws.
                        UpdateProcessTimer.Stop();                       
                        // ReloadData runs LoadData(false), which fires no SHOW_LOADING, so
                        // automatic refreshes don't show the splash.
                        await Task.Run(() => { ReloadData(); });                        
                    }
                    finally
                    {
                        UpdateProcessTimer.Start();
                        Time = 0;
                    }

                }
                // Shows the remaining ticks; right after a reload this is TimeReload minus 0, or
                // 60.
                SetProgramMessage((TimeReload - Time).ToString());
            }
            catch (Exception ex)
            {
                // Only the first failure is shown; once ShowError is false, later failures return
                // silently.
                if (!ShowError)
                    return;

                ShowError = false;
                MessageBox.Show("UpdateProcessTimer_Tick: " + ex.Message, "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #endregion

        #region Métodos

        /// <summary>
        /// Handles every CLS_BackgroundResponse raised by the loaders and chooses the action from
        /// StepCustom; unknown step names are ignored.
        /// </summary>
        private void GralCallback(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {

                    // While the splash is visible, bEnableEvents is false, so the guarded buttons
                    // are ignored until HIDE_LOADING or ERROR turns it back on.
                    case "SHOW_LOADING":
                        bEnableEvents = false;
                        if (!Splash.Visible)
                            Splash.Visible = true;

                        // The splash shows the general message as its caption and the detail
                        // message, such as "Cargando historial...", as its description.
                        Splash.SetCaption(e.Response.MssgGral);
                        Splash.SetDescription(e.Response.MssgDet);
                        break;

                    case "HIDE_LOADING":
                        bEnableEvents = true;
                        if (Splash.Visible)
                            Splash.Visible = false;
                        break;

                    // ERROR re-enables events but shows only the first error message; hideError
                    // then stays true for the life of the form.
                    case "ERROR":
                        bEnableEvents = true;
                        if (!hideError)
                        {
                            MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            hideError = true;
                        }
                        break;

                    // The selected internal ids are saved before the DataSource is replaced and
                    // restored afterwards, so a refresh keeps the user's checked rows; groups are
                    // then expanded because the grid groups by project name.
                    case "LOAD_DATA":
                        List<string> ids = new List<string>();
                        SaveSelection(ids, "Solicitud");
                        SolicitudesGridControl.DataSource = e.Response.TableValue;
                        RestoreSelection(ids, "Solicitud");
                        SolicitudesGridView.ExpandAllGroups();
                        break;

                    // Same save, rebind, restore and expand sequence as LOAD_DATA, applied to the
                    // historical grid.
                    case "LOAD_DATA_HISTORICAL":
                        List<string> ids2 = new List<string>();
                        SaveSelection(ids2, "Historical");
                        HistoricalGridControl.DataSource = e.Response.TableValue;
                        RestoreSelection(ids2, "Historical");
                        HistoricalGridView.ExpandAllGroups();
                        break;
                       
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("GralCallback: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Retries one stopped request. Only the Activos tab is handled, and only a row whose
        /// EstatusSolicitud equals Detenido is passed to ReintentarSolicitud.
        /// </summary>
        private void ReintentosBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!bEnableEvents)
                    return;

                bEnableEvents = false;

                // On the historical tab nothing happens and no message is shown; the finally block
                // still clears selections and re-enables events.
                if (tabbedControlGroup1.SelectedTabPage == ActivosLayoutControlGroup)
                {
                    if (CheckMarkActivas.SelectedCount != 1)
                    {
                        MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!(CheckMarkActivas.GetSelectedRow(0) is DataRowView))
                        return;

                    DataRowView drv = (DataRowView)CheckMarkActivas.GetSelectedRow(0);
                    string IdAuditaNetEstatusSolicitud = "EstatusSolicitud";
                    string IdAuditaInterno = "IdInterno";

                    // The status cell is parsed as an integer and compared with the Detenido enum
                    // value; any other status stops here with a message.
                    if (Convert.ToInt32(drv[IdAuditaNetEstatusSolicitud].ToString()) != (int)LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info.Estatus_Solicitud.Detenido)
                    {
                        MessageBox.Show("Solo se pueden reintentar las solicitudes con estatus Detenido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    var projectId = Convert.ToInt32(drv[ProjectIdGridColumn.FieldName].ToString());
 


                    string idInterno = drv[IdAuditaInterno].ToString();
                    // The business layer returns a text result that is shown as is, and the grids
                    // are then reloaded to reflect the new status.
                    string rtnMssg = SolicitudesBAL.ReintentarSolicitud(idInterno, projectId);
                    MessageBox.Show(rtnMssg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    CallBack.RunMethod(new System.Threading.Thread(LoadData));
 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReintentosBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                CheckMarkActivas.ClearSelection();
                CheckMarkHistoricos.ClearSelection();
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Opens the service dialog modally. bEnableEvents is turned off while it is open and
        /// turned back on in finally, even if the dialog throws.
        /// </summary>
        private void barButtonItemService_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!bEnableEvents)
                return;

            bEnableEvents = false;

            try
            {
                using (var frm = new xSPP800010())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("barButtonItemService_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                bEnableEvents = true;
            }
        }
        
        /// <summary>
        /// Inicializar objetos de la clase
        /// </summary>
        private void InicializarObjetos()
        {
            // The designer opens on the Históricas tab; switching to Activos makes the active
            // requests the first view and the default target for the tab-dependent actions.
            tabbedControlGroup1.SelectedTabPage = ActivosLayoutControlGroup;
            SolicitudesBAL = new CLS_SolicitudUsuario_BAL();
            CallBack = new CLS_BackgroundCallBack();
            Splash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType._5_Points, DevExpress.Utils.HorzAlignment.Center);
            // Each selector is bound to its own grid view, and the tab-dependent handlers choose
            // between them by the selected tab.
            CheckMarkActivas = new GridCheckBoxRowSelector(SolicitudesGridView);
            CheckMarkHistoricos = new GridCheckBoxRowSelector(HistoricalGridView);

            permission = SATProcessCore.BusinessLayer.Permissions.CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();

            // FilterIDs is built only while empty, so a value already present is kept.
            if (string.IsNullOrWhiteSpace(FilterIDs))
            {
                List<int> idPermisos = new List<int>();
                // The user's projects are looked up by the initials of the logged-in user.
                var project = this.permission.GetByUserInitials(GLOBAL.gUsuario.Iniciales);
                // With ProjectId set, only that project is kept, and only if the user has it;
                // otherwise every project of the user is added. Example: projects 3 and 7 with
                // ProjectId 0 give "3, 7". A ProjectId the user lacks gives an empty string.
                if (ProjectId > 0)
                {
                    
                    var Prj = project.Projects.Find(x => x.Id == ProjectId);
                    if (Prj != null && Prj.Id > 0)
                        idPermisos.Add(Prj.Id);
                }else{
                    foreach (var item in project.Projects)
                    {
                        idPermisos.Add(item.Id);
                    }
                }
                FilterIDs = string.Join(", ", idPermisos);
            }
            
            
        }

        /// <summary>
        /// Verificar la ejecución del servicio AuditaNet
        /// </summary>
        private void VerificarAuditaNetService()
        {
            // Running service: icon 5 and a "running" tooltip. Otherwise: icon 6 and a "not
            // running" tooltip. Both paths rebuild the whole SuperToolTip.
            if (SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.IsServiceRunning())
            {
                barButtonItemService.ImageIndex = 5;
                DevExpress.Utils.SuperToolTip Stool = new DevExpress.Utils.SuperToolTip();
                Stool.Items.AddTitle("SATProcess Service");
                Stool.Items.Add("El servicio esta ejecutandose");
                Stool.Items.AddSeparator();
                Stool.Items.AddTitle("LORVAVEX TECNOLOGIA");
                barButtonItemService.SuperTip = Stool;
            }
            else
            {
                barButtonItemService.ImageIndex = 6;
                DevExpress.Utils.SuperToolTip Stool = new DevExpress.Utils.SuperToolTip();
                Stool.Items.AddTitle("SATProcess Service");
                Stool.Items.Add("El servicio no se esta ejecutando");
                Stool.Items.AddSeparator();
                Stool.Items.AddTitle("LORVAVEX TECNOLOGIA");
                barButtonItemService.SuperTip = Stool;
            }
        }

        /// <summary>
        /// Carga los datos de las solicitudes
        /// </summary>
        private void LoadData()
        {
            try
            {
                LoadData(true);
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = "LoadData: " + ex.Message
                });
            }
            finally
            {
                // HIDE_LOADING is sent at the end in every case, so bEnableEvents is turned back
                // on even if the load failed.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Repreguntar la BD de las solicitudes
        /// </summary>
        private void ReloadData()
        {
            try
            {
                LoadData(false);
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = "ReloadData: " + ex.Message
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "HIDE_LOADING"
                });
            }
        }

        /// <summary>
        /// Fetches the active and then the historical requests for FilterIDs and sends each table
        /// through the callback. IsForm only decides whether splash messages are sent; errors
        /// become an ERROR event prefixed "ReloadData:" on both paths.
        /// </summary>
        private void LoadData(bool IsForm = false)
        {
            try
            {
                if (IsForm)
                {
                    // The splash message is sent before the query so the user sees which table is
                    // loading.
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "SHOW_LOADING",
                        MssgGral = "Espere un momento",
                        MssgDet = "Cargando solicitudes..."
                    });
                }

                DataTable dt = null;

               
                dt = SolicitudesBAL.GetActiveUserRequestsOnCentralProject(FilterIDs);
 

                // The table goes to the UI through LOAD_DATA, and GralCallback binds it, so this
                // method never touches the grid.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "LOAD_DATA",
                    TableValue = dt
                });

                if (IsForm)
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo
                    {
                        StepCustom = "SHOW_LOADING",
                        MssgGral = "Espere un momento",
                        MssgDet = "Cargando historial..."
                    });
                }

                DataTable dthistorical = null;
 
                    // Runs only after the active table has been sent; an exception here leaves the
                    // active grid already refreshed.
                    dthistorical = SolicitudesBAL.GetHistoricalUserRequestsOnCentralProject(FilterIDs);
 

                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "LOAD_DATA_HISTORICAL",
                    TableValue = dthistorical
                });

            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgError = "ReloadData: " + ex.Message
                });
            }
            finally
            {
                // The finally block always sends HIDE_LOADING, so bEnableEvents is restored even
                // after an error.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }

        /// <summary>
        /// Adds the IdInterno of every selected data row of the chosen grid to ListIds. tipo must
        /// be "Solicitud" or "Historical"; any other value leaves rowHandles null and the loop
        /// throws, which is rethrown with a "SaveSelection:" prefix.
        /// </summary>
        private void SaveSelection(List<string> ListIds, string tipo)
        {
            try
            {
                int[] rowHandles = null;
                if (tipo == "Solicitud")
                    rowHandles = SolicitudesGridView.GetSelectedRows();

                if (tipo == "Historical")
                    rowHandles = HistoricalGridView.GetSelectedRows();

                foreach (var rowHandle in rowHandles)
                {
                    // Group rows in the grouped view have no DataRowView behind them, so they are
                    // skipped.
                    if (tipo == "Solicitud" && !SolicitudesGridView.IsGroupRow(rowHandle))
                    {
                        DataRowView drv = (DataRowView)SolicitudesGridView.GetRow(rowHandle);
                        ListIds.Add(drv.Row["IdInterno"].ToString());
                    }

                    if (tipo == "Historical" && !HistoricalGridView.IsGroupRow(rowHandle))
                    {
                        DataRowView drv = (DataRowView)HistoricalGridView.GetRow(rowHandle);
                        ListIds.Add(drv.Row["IdInterno"].ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception("SaveSelection: " + ex.Message);
            }
        }

        /// <summary>
        /// Re-selects, in the freshly bound grid, each row whose IdInterno is in ListIds; ids no
        /// longer present are skipped. Like SaveSelection, it expects tipo to be "Solicitud" or
        /// "Historical".
        /// </summary>
        private void RestoreSelection(List<string> ListIds, string tipo)
        {
            try
            {
                DataView dv = null;
                if (tipo == "Solicitud")
                    dv = (DataView)SolicitudesGridView.DataSource;

                if (tipo == "Historical")
                    dv = (DataView)HistoricalGridView.DataSource;

                // The view is copied to a table so its row index can be used as the data source
                // index for GetRowHandle.
                DataTable dt = dv.ToTable();
                foreach (string Id in ListIds)
                {
                    // Single quotes are doubled to escape the filter literal; for example, an id
                    // A'B becomes Idinterno='A''B'. DataTable column lookup ignores case, so
                    // Idinterno matches the IdInterno column.
                    DataRow[] dr = dt.Select("Idinterno='" + Id.Replace("'", "''") + "'");
                    if (dr != null && dr.Length > 0)
                    {
                        // Only the first match is selected; the table index is converted to a row
                        // handle because grouping and sorting change the display order.
                        var index = dt.Rows.IndexOf(dr[0]);
                        int rowHandle = 0;

                        if (tipo == "Solicitud")
                        {
                            rowHandle = SolicitudesGridView.GetRowHandle(index);
                            SolicitudesGridView.SelectRow(rowHandle);
                        }

                        if (tipo == "Historical")
                        {
                            rowHandle = HistoricalGridView.GetRowHandle(index);
                            HistoricalGridView.SelectRow(rowHandle);
                        }
                    }
 
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Called on first activation. If any resource check fails, events are re-enabled and the
        /// service button is clicked so its dialog opens immediately.
        /// </summary>
        public void VerifyAllResources()
        {
            var resource = new SATProcessCore.BusinessLayer.SystemResources.CLS_Resources_BAL();
            if (!resource.AllResourcesSuccess())
            {
                // The flag is forced on because barButtonItemService_ItemClick returns without
                // action while it is off.
                this.bEnableEvents = true;
                barButtonItemService.PerformClick();
                
            }
        }
        #endregion

        /// <summary>
        /// Paints rows with status Error in red. HighPriority lets this color win over other
        /// appearance settings. Group rows have negative handles and are skipped.
        /// </summary>
        private void GridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (e.RowHandle >= 0)
                {
                  
                    string estatusSolicitud = ((DataRowView)view.GetRow(e.RowHandle)).Row["EstatusSolicitud"].ToString();
                    // A non-numeric status throws; the catch writes the message to the console and
                    // leaves the row unstyled.
                    int estatus = Convert.ToInt32(estatusSolicitud);

                    if(estatus == (int)LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info.Estatus_Solicitud.Error)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        e.HighPriority = true;
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// In the Total column a negative count is replaced with an empty string in the row, so it
        /// shows blank; empty cells return early before Convert.ToInt32.
        /// </summary>
        private void SolicitudesGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if(e.Column.FieldName == "TotalComprobantes")
            {
                string TotalComprobantes = e.CellValue.ToString();
                if (string.IsNullOrWhiteSpace(TotalComprobantes))
                    return;

                if(Convert.ToInt32(TotalComprobantes) < 0)
                {
                    view.SetRowCellValue(e.RowHandle, e.Column, string.Empty);
                }
            }
        }

        /// <summary>
        /// Same blanking of negative TotalComprobantes values as in the active grid, applied to the
        /// historical grid.
        /// </summary>
        private void HistoricalGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.FieldName == "TotalComprobantes")
            {
                string TotalComprobantes = e.CellValue.ToString();
                if (string.IsNullOrWhiteSpace(TotalComprobantes))
                    return;

                if (Convert.ToInt32(TotalComprobantes) < 0)
                {
                    view.SetRowCellValue(e.RowHandle, e.Column, string.Empty);
                }
            }
        }

        /// <summary>
        /// Discards the selected active requests. After the user confirms, the service is stopped
        /// if it is running, the requests are purged by status, the grids are reloaded and the
        /// service is started again. serviceStopped records whether this handler stopped the
        /// service, so the finally block can restart it after an error.
        /// </summary>
        private void DiscardRequestBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool serviceStopped = false;
            try
            {
                if (!bEnableEvents)
                    return;

                bEnableEvents = false;

                // Only the Activos tab is handled; this action reads the grid's own selected rows
                // rather than CheckMarkActivas.
                if (tabbedControlGroup1.SelectedTabPage == ActivosLayoutControlGroup)
                {
                    var rowHandles = SolicitudesGridView.GetSelectedRows().ToList();
                    if (!rowHandles.Any())
                    {
                        MessageBox.Show("Seleccione uno o más registros", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The first confirmation comes before any change, so answering No leaves the
                    // service and the data untouched.
                    var warning = MessageBox.Show("Para realizar esta acción, se requiere detener e iniciar nuevamente el servicio.\n¿Desea continuar?", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (warning != DialogResult.Yes)
                        return;

                    if (SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.IsServiceRunning())
                    {
                        SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.StopService();
                        serviceStopped = true;
                    }

                    List<LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info> userRequests = new List<LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info>();
                    // Group rows are skipped, and each data row's IdInterno is turned into a full
                    // entity whose status and project drive the discard.
                    foreach (var rowHandle in rowHandles)
                    {
                        if (!SolicitudesGridView.IsGroupRow(rowHandle))
                        {
                            var drv = (DataRowView)SolicitudesGridView.GetRow(rowHandle);
                            var idInterno = drv["IdInterno"].ToString();

                            userRequests.Add(SolicitudesBAL.GetEntityObjectByIdInterno(idInterno));
                        }
                    }

                    var result = DialogResult.No;
                    if (userRequests.Any())
                        result = MessageBox.Show("¿Realmente desea descartar la(s) solitud(es)?\nEsta acción no se puede revertir.", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    var counter = 0;
                    // Requests are grouped by status. Procesando and Reagendar groups need a
                    // further confirmation each, Detenido is discarded directly, and any other
                    // status is skipped and not counted. Example: two Detenido and one Procesando
                    // with the second prompt declined gives a count of 2.
                    if (result == DialogResult.Yes)
                    {
                        foreach (var item in userRequests.GroupBy(x => x.EstatusSolicitud))
                        {
                            var dataList = item.AsEnumerable().ToList();
                            switch (item.Key)
                            {
                                case LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info.Estatus_Solicitud.Procesando:
                                case LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info.Estatus_Solicitud.Reagendar:
                                    var warning1 = MessageBox.Show($"¿Realmente desea descartar la(s) solitud(es) con estatus {item.Key}?\nEsta acción no se puede revertir.", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (warning1 == DialogResult.Yes)
                                    {
                                        DiscardRequests(dataList);
                                        counter = counter + dataList.Count;
                                    }
                                    break;
                                case LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info.Estatus_Solicitud.Detenido:
                                    DiscardRequests(dataList);
                                    counter = counter + dataList.Count;
                                    break;
                            }
                        }
                    }

                    // The summary is shown even when nothing was discarded, in which case it
                    // reports 0.
                    MessageBox.Show($"Se descartaron {counter} solicitudes.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    CallBack.RunMethod(new System.Threading.Thread(LoadData));

                    // The service is restarted only if it now reports stopped.
                    if (SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.IsServiceStopped())
                        SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.StartService();
       
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("DiscardRequestBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                CheckMarkActivas.ClearSelection();
                CheckMarkHistoricos.ClearSelection();
                bEnableEvents = true;
                try
                {
                    // Restarts the service after an exception, but only if this handler stopped it
                    // and it is still stopped; a failure to start is reported separately so it
                    // doesn't hide the first error.
                    if (serviceStopped && SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.IsServiceStopped())
                        SATProcessCore.BusinessLayer.Service.CLS_GeneralFunctions_BAL.StartService();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("DiscardRequestBarButton_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Purges each request, grouped by project. Requests whose project isn't returned by
        /// permission.GetProjectById are left untouched. Purge is called on the form's
        /// SolicitudesBAL and on a business object created for this call.
        /// </summary>
        private void DiscardRequests(List<LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess.CLS_SolicitudUsuario_Info> userRequests)
        {
            var groupedRequests = userRequests.GroupBy(x => x.IdProject);
            var satSolicitudUsuarioBAL = new LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess.CLS_SolicitudUsuario_BAL();
            foreach (var request in groupedRequests)
            {
                var projectPermission = permission.GetProjectById(request.Key);
                if (projectPermission != null)
                {
                    foreach (var item in request)
                    {
                        SolicitudesBAL.Purge(item.IdInterno);
                        satSolicitudUsuarioBAL.Purge(item.IdInterno);
                    }
                }
            }
        }

        #region Diseñador

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl HistoricalGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView HistoricalGridView;
        private DevExpress.XtraGrid.GridControl SolicitudesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SolicitudesGridView;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup ActivosLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup HistoricasLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem ShowDetailsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem NewRequestBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem UpdateProgressBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ShowMetadataBarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdInternoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaInicialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFinalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoSolicitudGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ModoEnvioGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProgresoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TipoComprobanteRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ModoEnvioRepositoryItemImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn IdHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdInternoHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaInicialHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFinalHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoSolicitudHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ModoEnvioHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MensajeGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox EstatusRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TipoComprobanteHRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ModoEnvioHRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox EstatusHRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar AvanceRepositoryItemProgressBar;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectNameHGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIdHGridColumn;
        private DevExpress.XtraBars.BarButtonItem ConfigbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemService;
        private System.Windows.Forms.Timer MonitorTimer;
        private DevExpress.XtraBars.BarButtonItem barButtomItemRepasoMetadatos;
        private DevExpress.XtraGrid.Columns.GridColumn MensajeHGridColumn;
        private System.Windows.Forms.Timer UpdateProcessTimer;
        private DevExpress.XtraGrid.Columns.GridColumn FechaSolicitudgridColumn;
        private DevExpress.XtraBars.BarStaticItem TimebarStaticItem;
        private DevExpress.XtraGrid.Columns.GridColumn FechaSolicitudgridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn TipoEjecuciongridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn TipoEjecuciongridColumn2;
        private DevExpress.XtraBars.BarButtonItem ReintentosBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem DiscardRequestsBarButton;
        private DevExpress.XtraBars.BarButtonItem DiscardRequestBarButton;

        /// <summary>
        /// Disposes the designer container, which owns both timers, before the base form's cleanup.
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
        /// Builds the ribbon, the two tabbed grids and the timers. Both grids group by project name
        /// and sort by it ascending. The designer opens on the Históricas tab, which
        /// InicializarObjetos switches to Activos. UpdateProcessTimer ticks every 1000 ms, and
        /// MonitorTimer keeps its default interval until its first tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANC710010));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.HistoricalGridControl = new DevExpress.XtraGrid.GridControl();
            this.HistoricalGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdInternoHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteHRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.FechaInicialHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFinalHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoSolicitudHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusHRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ProjectNameHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectIdHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MensajeHGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaSolicitudgridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoEjecuciongridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioHRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.SolicitudesGridControl = new DevExpress.XtraGrid.GridControl();
            this.SolicitudesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.IdInternoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.FechaSolicitudgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaInicialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFinalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoSolicitudGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProgresoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AvanceRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.EstatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MensajeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoEjecuciongridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.ActivosLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.HistoricasLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.NewRequestBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ReintentosBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DiscardRequestBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.UpdateProgressBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowDetailsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowMetadataBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ConfigbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtomItemRepasoMetadatos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemService = new DevExpress.XtraBars.BarButtonItem();
            this.MonitorTimer = new System.Windows.Forms.Timer(this.components);
            this.UpdateProcessTimer = new System.Windows.Forms.Timer(this.components);
            this.TimebarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.DiscardRequestsBarButton = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricalGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricalGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteHRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusHRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioHRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivosLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricasLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ShowDetailsBarButtonItem,
            this.NewRequestBarButtonItem,
            this.UpdateProgressBarButtonItem,
            this.ShowMetadataBarButtonItem,
            this.ConfigbarButtonItem,
            this.barButtonItemService,
            this.barButtomItemRepasoMetadatos,
            this.TimebarStaticItem,
            this.ReintentosBarButtonItem,
            this.DiscardRequestsBarButton,
            this.DiscardRequestBarButton});
            this.RibbonControl.MaxItemId = 20;
            this.RibbonControl.PageHeaderItemLinks.Add(this.barButtonItemService);
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(800, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(800, 387);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(5, "iconsetsigns3_16x16.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(6, "iconsetredtoblack4_16x16.png");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.HistoricalGridControl);
            this.layoutControl1.Controls.Add(this.SolicitudesGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(88, 440, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 387);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // HistoricalGridControl
            // 
            this.HistoricalGridControl.Location = new System.Drawing.Point(24, 46);
            this.HistoricalGridControl.MainView = this.HistoricalGridView;
            this.HistoricalGridControl.MenuManager = this.RibbonControl;
            this.HistoricalGridControl.Name = "HistoricalGridControl";
            this.HistoricalGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TipoComprobanteHRepositoryItemImageComboBox,
            this.ModoEnvioHRepositoryItemImageComboBox,
            this.EstatusHRepositoryItemImageComboBox});
            this.HistoricalGridControl.Size = new System.Drawing.Size(752, 317);
            this.HistoricalGridControl.TabIndex = 5;
            this.HistoricalGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.HistoricalGridView});
            // 
            // HistoricalGridView
            // 
            this.HistoricalGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdHGridColumn,
            this.IdInternoHGridColumn,
            this.TipoComprobanteHGridColumn,
            this.FechaInicialHGridColumn,
            this.FechaFinalHGridColumn,
            this.TotalHGridColumn,
            this.TipoSolicitudHGridColumn,
            this.ModoEnvioHGridColumn,
            this.EstatusHGridColumn,
            this.ProjectNameHGridColumn,
            this.ProjectIdHGridColumn,
            this.MensajeHGridColumn,
            this.FechaSolicitudgridColumn1,
            this.TipoEjecuciongridColumn2});
            this.HistoricalGridView.CustomizationFormBounds = new System.Drawing.Rectangle(592, 395, 260, 232);
            this.HistoricalGridView.GridControl = this.HistoricalGridControl;
            this.HistoricalGridView.GroupCount = 1;
            this.HistoricalGridView.Name = "HistoricalGridView";
            this.HistoricalGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalGridView.OptionsBehavior.Editable = false;
            this.HistoricalGridView.OptionsBehavior.ReadOnly = true;
            this.HistoricalGridView.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.HistoricalGridView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.HistoricalGridView.OptionsView.ShowViewCaption = true;
            this.HistoricalGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ProjectNameHGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.HistoricalGridView.ViewCaption = "Historial de descargas";
            this.HistoricalGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.HistoricalGridView_RowCellStyle);
            this.HistoricalGridView.DoubleClick += new System.EventHandler(this.HistoricalGridView_DoubleClick);
            // 
            // IdHGridColumn
            // 
            this.IdHGridColumn.Caption = "Id";
            this.IdHGridColumn.FieldName = "NUM_DOC";
            this.IdHGridColumn.Name = "IdHGridColumn";
            // 
            // IdInternoHGridColumn
            // 
            this.IdInternoHGridColumn.Caption = "ID";
            this.IdInternoHGridColumn.FieldName = "IdInterno";
            this.IdInternoHGridColumn.Name = "IdInternoHGridColumn";
            this.IdInternoHGridColumn.Visible = true;
            this.IdInternoHGridColumn.VisibleIndex = 0;
            this.IdInternoHGridColumn.Width = 88;
            // 
            // TipoComprobanteHGridColumn
            // 
            this.TipoComprobanteHGridColumn.Caption = "Tipo Comprobante";
            this.TipoComprobanteHGridColumn.ColumnEdit = this.TipoComprobanteHRepositoryItemImageComboBox;
            this.TipoComprobanteHGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteHGridColumn.Name = "TipoComprobanteHGridColumn";
            this.TipoComprobanteHGridColumn.Visible = true;
            this.TipoComprobanteHGridColumn.VisibleIndex = 2;
            this.TipoComprobanteHGridColumn.Width = 88;
            // 
            // TipoComprobanteHRepositoryItemImageComboBox
            // 
            this.TipoComprobanteHRepositoryItemImageComboBox.AutoHeight = false;
            this.TipoComprobanteHRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TipoComprobanteHRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Emitidos", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Recibidos", 1D, -1)});
            this.TipoComprobanteHRepositoryItemImageComboBox.Name = "TipoComprobanteHRepositoryItemImageComboBox";
            // 
            // FechaInicialHGridColumn
            // 
            this.FechaInicialHGridColumn.Caption = "Fecha Inicial";
            this.FechaInicialHGridColumn.FieldName = "FechaInicial";
            this.FechaInicialHGridColumn.Name = "FechaInicialHGridColumn";
            this.FechaInicialHGridColumn.Visible = true;
            this.FechaInicialHGridColumn.VisibleIndex = 6;
            this.FechaInicialHGridColumn.Width = 81;
            // 
            // FechaFinalHGridColumn
            // 
            this.FechaFinalHGridColumn.Caption = "Fecha Final";
            this.FechaFinalHGridColumn.FieldName = "FechaFinal";
            this.FechaFinalHGridColumn.Name = "FechaFinalHGridColumn";
            this.FechaFinalHGridColumn.Visible = true;
            this.FechaFinalHGridColumn.VisibleIndex = 7;
            this.FechaFinalHGridColumn.Width = 81;
            // 
            // TotalHGridColumn
            // 
            this.TotalHGridColumn.Caption = "Total";
            this.TotalHGridColumn.FieldName = "TotalComprobantes";
            this.TotalHGridColumn.Name = "TotalHGridColumn";
            this.TotalHGridColumn.Visible = true;
            this.TotalHGridColumn.VisibleIndex = 9;
            this.TotalHGridColumn.Width = 50;
            // 
            // TipoSolicitudHGridColumn
            // 
            this.TipoSolicitudHGridColumn.Caption = "Tipo Solicitud";
            this.TipoSolicitudHGridColumn.FieldName = "TipoSolicitud";
            this.TipoSolicitudHGridColumn.Name = "TipoSolicitudHGridColumn";
            this.TipoSolicitudHGridColumn.Visible = true;
            this.TipoSolicitudHGridColumn.VisibleIndex = 1;
            // 
            // ModoEnvioHGridColumn
            // 
            this.ModoEnvioHGridColumn.Caption = "Modo Envío";
            this.ModoEnvioHGridColumn.FieldName = "modoenvio";
            this.ModoEnvioHGridColumn.Name = "ModoEnvioHGridColumn";
            this.ModoEnvioHGridColumn.Visible = true;
            this.ModoEnvioHGridColumn.VisibleIndex = 3;
            // 
            // EstatusHGridColumn
            // 
            this.EstatusHGridColumn.Caption = "Estado";
            this.EstatusHGridColumn.ColumnEdit = this.EstatusHRepositoryItemImageComboBox;
            this.EstatusHGridColumn.FieldName = "EstatusSolicitud";
            this.EstatusHGridColumn.Name = "EstatusHGridColumn";
            this.EstatusHGridColumn.Visible = true;
            this.EstatusHGridColumn.VisibleIndex = 8;
            this.EstatusHGridColumn.Width = 81;
            // 
            // EstatusHRepositoryItemImageComboBox
            // 
            this.EstatusHRepositoryItemImageComboBox.AutoHeight = false;
            this.EstatusHRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstatusHRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Procesando", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Detenido", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completado", 2D, -1)});
            this.EstatusHRepositoryItemImageComboBox.Name = "EstatusHRepositoryItemImageComboBox";
            // 
            // ProjectNameHGridColumn
            // 
            this.ProjectNameHGridColumn.Caption = "Empresa";
            this.ProjectNameHGridColumn.FieldName = "NombreProyecto";
            this.ProjectNameHGridColumn.Name = "ProjectNameHGridColumn";
            this.ProjectNameHGridColumn.Visible = true;
            this.ProjectNameHGridColumn.VisibleIndex = 8;
            // 
            // ProjectIdHGridColumn
            // 
            this.ProjectIdHGridColumn.Caption = "ProyectoId";
            this.ProjectIdHGridColumn.FieldName = "idProyecto";
            this.ProjectIdHGridColumn.Name = "ProjectIdHGridColumn";
            // 
            // MensajeHGridColumn
            // 
            this.MensajeHGridColumn.Caption = "Mensaje";
            this.MensajeHGridColumn.FieldName = "Mensaje";
            this.MensajeHGridColumn.Name = "MensajeHGridColumn";
            this.MensajeHGridColumn.Visible = true;
            this.MensajeHGridColumn.VisibleIndex = 10;
            this.MensajeHGridColumn.Width = 128;
            // 
            // FechaSolicitudgridColumn1
            // 
            this.FechaSolicitudgridColumn1.Caption = "Fecha Solicitud";
            this.FechaSolicitudgridColumn1.FieldName = "Fecha";
            this.FechaSolicitudgridColumn1.Name = "FechaSolicitudgridColumn1";
            this.FechaSolicitudgridColumn1.Visible = true;
            this.FechaSolicitudgridColumn1.VisibleIndex = 5;
            this.FechaSolicitudgridColumn1.Width = 95;
            // 
            // TipoEjecuciongridColumn2
            // 
            this.TipoEjecuciongridColumn2.Caption = "Tipo Ejecución";
            this.TipoEjecuciongridColumn2.FieldName = "tipoejecucion";
            this.TipoEjecuciongridColumn2.Name = "TipoEjecuciongridColumn2";
            this.TipoEjecuciongridColumn2.Visible = true;
            this.TipoEjecuciongridColumn2.VisibleIndex = 4;
            // 
            // ModoEnvioHRepositoryItemImageComboBox
            // 
            this.ModoEnvioHRepositoryItemImageComboBox.AutoHeight = false;
            this.ModoEnvioHRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ModoEnvioHRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Usuario", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ServerZero", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("AuditanetService", 2D, -1)});
            this.ModoEnvioHRepositoryItemImageComboBox.Name = "ModoEnvioHRepositoryItemImageComboBox";
            // 
            // SolicitudesGridControl
            // 
            this.SolicitudesGridControl.Location = new System.Drawing.Point(24, 46);
            this.SolicitudesGridControl.MainView = this.SolicitudesGridView;
            this.SolicitudesGridControl.MenuManager = this.RibbonControl;
            this.SolicitudesGridControl.Name = "SolicitudesGridControl";
            this.SolicitudesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TipoComprobanteRepositoryItemImageComboBox,
            this.ModoEnvioRepositoryItemImageComboBox,
            this.EstatusRepositoryItemImageComboBox,
            this.AvanceRepositoryItemProgressBar});
            this.SolicitudesGridControl.Size = new System.Drawing.Size(752, 317);
            this.SolicitudesGridControl.TabIndex = 4;
            this.SolicitudesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SolicitudesGridView});
            // 
            // SolicitudesGridView
            // 
            this.SolicitudesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.IdInternoGridColumn,
            this.TipoComprobanteGridColumn,
            this.FechaSolicitudgridColumn,
            this.FechaInicialGridColumn,
            this.FechaFinalGridColumn,
            this.TotalGridColumn,
            this.TipoSolicitudGridColumn,
            this.ModoEnvioGridColumn,
            this.ProgresoGridColumn,
            this.EstatusGridColumn,
            this.MensajeGridColumn,
            this.ProjectIdGridColumn,
            this.ProjectNameGridColumn,
            this.TipoEjecuciongridColumn1});
            this.SolicitudesGridView.CustomizationFormBounds = new System.Drawing.Rectangle(592, 395, 260, 232);
            this.SolicitudesGridView.GridControl = this.SolicitudesGridControl;
            this.SolicitudesGridView.GroupCount = 1;
            this.SolicitudesGridView.Name = "SolicitudesGridView";
            this.SolicitudesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.SolicitudesGridView.OptionsBehavior.Editable = false;
            this.SolicitudesGridView.OptionsBehavior.ReadOnly = true;
            this.SolicitudesGridView.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.SolicitudesGridView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.SolicitudesGridView.OptionsView.ShowViewCaption = true;
            this.SolicitudesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ProjectNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.SolicitudesGridView.ViewCaption = "Descargas activas";
            this.SolicitudesGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.SolicitudesGridView_RowCellStyle);
            this.SolicitudesGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridView1_RowStyle);
            this.SolicitudesGridView.DoubleClick += new System.EventHandler(this.SolicitudesGridView_DoubleClick);
            // 
            // IdGridColumn
            // 
            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.ColumnEdit = this.EstatusRepositoryItemImageComboBox;
            this.IdGridColumn.FieldName = "NUM_DOC";
            this.IdGridColumn.Name = "IdGridColumn";
            // 
            // EstatusRepositoryItemImageComboBox
            // 
            this.EstatusRepositoryItemImageComboBox.AutoHeight = false;
            this.EstatusRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstatusRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Procesando", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Detenido", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completado", 2D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("En espera", 3D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("En espera de recursos disponibles", 4D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reagendada", 5D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Esperando metadatos", 6D, -1)});
            this.EstatusRepositoryItemImageComboBox.Name = "EstatusRepositoryItemImageComboBox";
            // 
            // IdInternoGridColumn
            // 
            this.IdInternoGridColumn.Caption = "ID";
            this.IdInternoGridColumn.FieldName = "IdInterno";
            this.IdInternoGridColumn.Name = "IdInternoGridColumn";
            this.IdInternoGridColumn.Visible = true;
            this.IdInternoGridColumn.VisibleIndex = 0;
            // 
            // TipoComprobanteGridColumn
            // 
            this.TipoComprobanteGridColumn.Caption = "Tipo Comprobante";
            this.TipoComprobanteGridColumn.ColumnEdit = this.TipoComprobanteRepositoryItemImageComboBox;
            this.TipoComprobanteGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteGridColumn.Name = "TipoComprobanteGridColumn";
            this.TipoComprobanteGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.TipoComprobanteGridColumn.Visible = true;
            this.TipoComprobanteGridColumn.VisibleIndex = 2;
            // 
            // TipoComprobanteRepositoryItemImageComboBox
            // 
            this.TipoComprobanteRepositoryItemImageComboBox.AutoHeight = false;
            this.TipoComprobanteRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Emitidos", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Recibidos", 1D, -1)});
            this.TipoComprobanteRepositoryItemImageComboBox.Name = "TipoComprobanteRepositoryItemImageComboBox";
            // 
            // FechaSolicitudgridColumn
            // 
            this.FechaSolicitudgridColumn.Caption = "Fecha Solicitud";
            this.FechaSolicitudgridColumn.FieldName = "Fecha";
            this.FechaSolicitudgridColumn.MinWidth = 25;
            this.FechaSolicitudgridColumn.Name = "FechaSolicitudgridColumn";
            this.FechaSolicitudgridColumn.Visible = true;
            this.FechaSolicitudgridColumn.VisibleIndex = 5;
            this.FechaSolicitudgridColumn.Width = 94;
            // 
            // FechaInicialGridColumn
            // 
            this.FechaInicialGridColumn.Caption = "Fecha Inicial";
            this.FechaInicialGridColumn.FieldName = "FechaInicial";
            this.FechaInicialGridColumn.FieldNameSortGroup = "FechaInicial";
            this.FechaInicialGridColumn.Name = "FechaInicialGridColumn";
            this.FechaInicialGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.FechaInicialGridColumn.Visible = true;
            this.FechaInicialGridColumn.VisibleIndex = 6;
            // 
            // FechaFinalGridColumn
            // 
            this.FechaFinalGridColumn.Caption = "Fecha Final";
            this.FechaFinalGridColumn.FieldName = "FechaFinal";
            this.FechaFinalGridColumn.FieldNameSortGroup = "FechaFinal";
            this.FechaFinalGridColumn.Name = "FechaFinalGridColumn";
            this.FechaFinalGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.FechaFinalGridColumn.Visible = true;
            this.FechaFinalGridColumn.VisibleIndex = 7;
            // 
            // TotalGridColumn
            // 
            this.TotalGridColumn.Caption = "Total";
            this.TotalGridColumn.FieldName = "TotalComprobantes";
            this.TotalGridColumn.Name = "TotalGridColumn";
            this.TotalGridColumn.Visible = true;
            this.TotalGridColumn.VisibleIndex = 8;
            // 
            // TipoSolicitudGridColumn
            // 
            this.TipoSolicitudGridColumn.Caption = "Tipo Solicitud";
            this.TipoSolicitudGridColumn.FieldName = "TipoSolicitud";
            this.TipoSolicitudGridColumn.Name = "TipoSolicitudGridColumn";
            this.TipoSolicitudGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.TipoSolicitudGridColumn.Visible = true;
            this.TipoSolicitudGridColumn.VisibleIndex = 1;
            // 
            // ModoEnvioGridColumn
            // 
            this.ModoEnvioGridColumn.Caption = "Modo Envío";
            this.ModoEnvioGridColumn.FieldName = "modoenvio";
            this.ModoEnvioGridColumn.Name = "ModoEnvioGridColumn";
            this.ModoEnvioGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.ModoEnvioGridColumn.Visible = true;
            this.ModoEnvioGridColumn.VisibleIndex = 3;
            // 
            // ProgresoGridColumn
            // 
            this.ProgresoGridColumn.Caption = "Progreso";
            this.ProgresoGridColumn.ColumnEdit = this.AvanceRepositoryItemProgressBar;
            this.ProgresoGridColumn.FieldName = "PorcentajeDescarga";
            this.ProgresoGridColumn.Name = "ProgresoGridColumn";
            this.ProgresoGridColumn.Visible = true;
            this.ProgresoGridColumn.VisibleIndex = 9;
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
            // EstatusGridColumn
            // 
            this.EstatusGridColumn.Caption = "Estado";
            this.EstatusGridColumn.ColumnEdit = this.EstatusRepositoryItemImageComboBox;
            this.EstatusGridColumn.FieldName = "EstatusSolicitud";
            this.EstatusGridColumn.Name = "EstatusGridColumn";
            this.EstatusGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.EstatusGridColumn.Visible = true;
            this.EstatusGridColumn.VisibleIndex = 10;
            // 
            // MensajeGridColumn
            // 
            this.MensajeGridColumn.Caption = "Mensaje";
            this.MensajeGridColumn.FieldName = "Mensaje";
            this.MensajeGridColumn.Name = "MensajeGridColumn";
            this.MensajeGridColumn.Visible = true;
            this.MensajeGridColumn.VisibleIndex = 11;
            // 
            // ProjectIdGridColumn
            // 
            this.ProjectIdGridColumn.Caption = "ProyectoId";
            this.ProjectIdGridColumn.FieldName = "idProyecto";
            this.ProjectIdGridColumn.Name = "ProjectIdGridColumn";
            // 
            // ProjectNameGridColumn
            // 
            this.ProjectNameGridColumn.Caption = "Empresa";
            this.ProjectNameGridColumn.FieldName = "NombreProyecto";
            this.ProjectNameGridColumn.Name = "ProjectNameGridColumn";
            this.ProjectNameGridColumn.Visible = true;
            this.ProjectNameGridColumn.VisibleIndex = 10;
            // 
            // TipoEjecuciongridColumn1
            // 
            this.TipoEjecuciongridColumn1.Caption = "Tipo Ejecución";
            this.TipoEjecuciongridColumn1.FieldName = "tipoejecucion";
            this.TipoEjecuciongridColumn1.Name = "TipoEjecuciongridColumn1";
            this.TipoEjecuciongridColumn1.Visible = true;
            this.TipoEjecuciongridColumn1.VisibleIndex = 4;
            // 
            // ModoEnvioRepositoryItemImageComboBox
            // 
            this.ModoEnvioRepositoryItemImageComboBox.AutoHeight = false;
            this.ModoEnvioRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ModoEnvioRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Usuario", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ServerZero", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("AuditaNetService", 2D, -1)});
            this.ModoEnvioRepositoryItemImageComboBox.Name = "ModoEnvioRepositoryItemImageComboBox";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 387);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.HistoricasLayoutControlGroup;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(780, 367);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ActivosLayoutControlGroup,
            this.HistoricasLayoutControlGroup});
            this.tabbedControlGroup1.Text = "Pestañas";
            // 
            // ActivosLayoutControlGroup
            // 
            this.ActivosLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.ActivosLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.ActivosLayoutControlGroup.Name = "ActivosLayoutControlGroup";
            this.ActivosLayoutControlGroup.Size = new System.Drawing.Size(756, 321);
            this.ActivosLayoutControlGroup.Text = "Activos";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.SolicitudesGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(756, 321);
            this.layoutControlItem1.Text = "GridDescargas";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // HistoricasLayoutControlGroup
            // 
            this.HistoricasLayoutControlGroup.CustomizationFormText = "Historicas";
            this.HistoricasLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.HistoricasLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.HistoricasLayoutControlGroup.Name = "HistoricasLayoutControlGroup";
            this.HistoricasLayoutControlGroup.Size = new System.Drawing.Size(756, 321);
            this.HistoricasLayoutControlGroup.Text = "Históricas";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.HistoricalGridControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(756, 321);
            this.layoutControlItem2.Text = "GridHistorial";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.NewRequestBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ReintentosBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.DiscardRequestBarButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.UpdateProgressBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowDetailsBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowMetadataBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ConfigbarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtomItemRepasoMetadatos);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Acciones";
            // 
            // NewRequestBarButtonItem
            // 
            this.NewRequestBarButtonItem.Caption = "Nueva Solicitud";
            this.NewRequestBarButtonItem.Id = 10;
            this.NewRequestBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("NewRequestBarButtonItem.ImageOptions.Image")));
            this.NewRequestBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("NewRequestBarButtonItem.ImageOptions.LargeImage")));
            this.NewRequestBarButtonItem.Name = "NewRequestBarButtonItem";
            toolTipTitleItem1.Text = "Nueva Solicitud";
            toolTipItem1.Text = "Permite visualizar formulario para solicitudes nuevas";
            toolTipTitleItem2.Text = "LORVAVEX TECNOLOGIA";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.NewRequestBarButtonItem.SuperTip = superToolTip1;
            this.NewRequestBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewRequestBarButtonItem_ItemClick);
            // 
            // ReintentosBarButtonItem
            // 
            this.ReintentosBarButtonItem.Caption = "Reintentar";
            this.ReintentosBarButtonItem.Id = 17;
            this.ReintentosBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ReintentosBarButtonItem.ImageOptions.Image")));
            this.ReintentosBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ReintentosBarButtonItem.ImageOptions.LargeImage")));
            this.ReintentosBarButtonItem.Name = "ReintentosBarButtonItem";
            this.ReintentosBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReintentosBarButtonItem_ItemClick);
            // 
            // DiscardRequestBarButton
            // 
            this.DiscardRequestBarButton.Caption = "Descartar Solicitudes";
            this.DiscardRequestBarButton.Id = 19;
            this.DiscardRequestBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DiscardRequestBarButton.ImageOptions.Image")));
            this.DiscardRequestBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DiscardRequestBarButton.ImageOptions.LargeImage")));
            this.DiscardRequestBarButton.Name = "DiscardRequestBarButton";
            this.DiscardRequestBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DiscardRequestBarButton_ItemClick);
            // 
            // UpdateProgressBarButtonItem
            // 
            this.UpdateProgressBarButtonItem.Caption = "Actualizar Progreso";
            this.UpdateProgressBarButtonItem.Id = 11;
            this.UpdateProgressBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("UpdateProgressBarButtonItem.ImageOptions.Image")));
            this.UpdateProgressBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("UpdateProgressBarButtonItem.ImageOptions.LargeImage")));
            this.UpdateProgressBarButtonItem.Name = "UpdateProgressBarButtonItem";
            toolTipTitleItem3.Text = "Actualizar Progreso";
            toolTipItem2.Text = "Actualiza las descargas activas";
            toolTipTitleItem4.Text = "LORVAVEX TECNOLOGIA";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.UpdateProgressBarButtonItem.SuperTip = superToolTip2;
            this.UpdateProgressBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateProgressBarButtonItem_ItemClick);
            // 
            // ShowDetailsBarButtonItem
            // 
            this.ShowDetailsBarButtonItem.Caption = "Tablero Solicitudes";
            this.ShowDetailsBarButtonItem.Id = 9;
            this.ShowDetailsBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowDetailsBarButtonItem.ImageOptions.Image")));
            this.ShowDetailsBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowDetailsBarButtonItem.ImageOptions.LargeImage")));
            this.ShowDetailsBarButtonItem.Name = "ShowDetailsBarButtonItem";
            toolTipTitleItem5.Text = "Ver Tablero Solicitudes";
            toolTipItem3.Text = "Permite visualizar el Tablero Solicitudes";
            toolTipTitleItem6.Text = "LORVAVEX TECNOLOGIA";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.ShowDetailsBarButtonItem.SuperTip = superToolTip3;
            this.ShowDetailsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowDetailsBarButtonItem_ItemClick);
            // 
            // ShowMetadataBarButtonItem
            // 
            this.ShowMetadataBarButtonItem.Caption = "Ver Cuadre Diario";
            this.ShowMetadataBarButtonItem.Id = 12;
            this.ShowMetadataBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowMetadataBarButtonItem.ImageOptions.Image")));
            this.ShowMetadataBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowMetadataBarButtonItem.ImageOptions.LargeImage")));
            this.ShowMetadataBarButtonItem.Name = "ShowMetadataBarButtonItem";
            toolTipTitleItem7.Text = "Ver Avance de Descargas";
            toolTipItem4.Text = "Permite visualizar un formulario. Indica las descargas por metadatos";
            toolTipTitleItem8.Text = "LORVAVEX TECNOLOGIA";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.ShowMetadataBarButtonItem.SuperTip = superToolTip4;
            this.ShowMetadataBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowMetadataBarButtonItem_ItemClick);
            // 
            // ConfigbarButtonItem
            // 
            this.ConfigbarButtonItem.Caption = "Configuracion de Servicio";
            this.ConfigbarButtonItem.Id = 13;
            this.ConfigbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ConfigbarButtonItem.ImageOptions.Image")));
            this.ConfigbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ConfigbarButtonItem.ImageOptions.LargeImage")));
            this.ConfigbarButtonItem.Name = "ConfigbarButtonItem";
            toolTipTitleItem9.Text = "Configuracion Servicio";
            toolTipItem5.Text = "Permite visualizar y modificar las configuraciones establecidas para el Servicio de AuditaNet";
            toolTipTitleItem10.Text = "LORVAVEX TECNOLOGIA";
            superToolTip5.Items.Add(toolTipTitleItem9);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipTitleItem10);
            this.ConfigbarButtonItem.SuperTip = superToolTip5;
            this.ConfigbarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ConfigbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfigbarButtonItem_ItemClick);
            // 
            // barButtomItemRepasoMetadatos
            // 
            this.barButtomItemRepasoMetadatos.Caption = "Repaso";
            this.barButtomItemRepasoMetadatos.Id = 15;
            this.barButtomItemRepasoMetadatos.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtomItemRepasoMetadatos.ImageOptions.Image")));
            this.barButtomItemRepasoMetadatos.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtomItemRepasoMetadatos.ImageOptions.LargeImage")));
            this.barButtomItemRepasoMetadatos.Name = "barButtomItemRepasoMetadatos";
            this.barButtomItemRepasoMetadatos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtomItemRepasoMetadatos_ItemClick);
            // 
            // barButtonItemService
            // 
            this.barButtonItemService.Caption = "barButtonItemAuditaNetService";
            this.barButtonItemService.Id = 14;
            this.barButtonItemService.ImageOptions.ImageIndex = 6;
            this.barButtonItemService.Name = "barButtonItemService";
            this.barButtonItemService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemService_ItemClick);
            // 
            // MonitorTimer
            // 
            this.MonitorTimer.Tick += new System.EventHandler(this.MonitorTimer_Tick);
            // 
            // UpdateProcessTimer
            // 
            this.UpdateProcessTimer.Interval = 1000;
            this.UpdateProcessTimer.Tick += new System.EventHandler(this.UpdateProcessTimer_Tick);
            // 
            // TimebarStaticItem
            // 
            this.TimebarStaticItem.Caption = "0";
            this.TimebarStaticItem.Id = 16;
            this.TimebarStaticItem.Name = "TimebarStaticItem";
            // 
            // DiscardRequestsBarButton
            // 
            this.DiscardRequestsBarButton.Caption = "Descartar Solicitudes";
            this.DiscardRequestsBarButton.Id = 18;
            this.DiscardRequestsBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DiscardRequestsBarButton.ImageOptions.Image")));
            this.DiscardRequestsBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DiscardRequestsBarButton.ImageOptions.LargeImage")));
            this.DiscardRequestsBarButton.Name = "DiscardRequestsBarButton";
            // 
            // xANC710010
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANC710010.IconOptions.Icon")));
            this.Name = "xANC710010";
            this.Text = "Solicitudes de descargas";
            this.Activated += new System.EventHandler(this.xANC710010_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xANC710010_FormClosing);
            this.Load += new System.EventHandler(this.xANC710010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HistoricalGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricalGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteHRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusHRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioHRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivosLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricasLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
