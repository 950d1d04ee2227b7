/*
 * Builds a monthly calendar of download requests and their reviews for a chosen year, month and
 * company. On load the form fills the month, year and company selectors; the search button reads
 * them, clears the content panel and adds one CalendarCtrl fed with one list of ProcessCtrl per
 * day of the month. Depending on GroupControls, each day gets either one summary control with
 * status counts (FillList) or one control per request (LlenarLista). In the per-request path,
 * requests linked to a review also save that review's status through SaveRepaso. SaveRepaso leaves
 * the saved review's id in the IDRepaso field, which the caller reads straight after.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraSplashScreen;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessCore.EntityObjects.SATWSProcess;
using SATProcessWinForm.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms
{
    public partial class xSPR100010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Year and Month are set from the selectors on each search before the calendar is built.
        /// </summary>
        int Year;
        int Month;
        /// <summary>
        /// Month names in calendar order, so index 0 is January; used both to fill the month
        /// selector and to label monthly reviews.
        /// </summary>
        string[] MonthOptions = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };
        /// <summary>
        /// Written by SaveRepaso and read by LlenarLista right after each call to reload the saved
        /// review.
        /// </summary>
        int IDRepaso;
        /// <summary>
        /// Company id from the last search: 0 means all companies and -1 means none configured,
        /// both taken from the rows LoadProjects adds.
        /// </summary>
        int ProjectID;

        CLS_SolicitudUsuario_BAL SolicitudUsuarioCentralBAL;
        CLS_Repaso_BAL RepasoCentralBAL;
        CLS_Repaso_Info RepasoCentralInfo;

        /// <summary>
        /// When true each day shows one summary control (FillList); when false, the default, each
        /// request gets its own control (LlenarLista).
        /// </summary>
        public bool GroupControls { get; set; }

        public xSPR100010()
        {
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// Binds the company lookup to the user's project table, with an extra first row that is
        /// selected by default.
        /// </summary>
        void LoadProjects()
        {
            try
            {
                DataTable ProjectsTable = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetTableProjects(gUsuario.Iniciales, "");
                DataRow ProjectRow;

                // With at least one project, row 0 becomes "all companies" with id 0, which the
                // list builders treat as no project filter.
                if (ProjectsTable.Rows.Count > 0)
                {
                    ProjectRow = ProjectsTable.NewRow();
                    ProjectRow["PROJECTID"] = 0;
                    ProjectRow["PROJECTNAME"] = "Todas Las Empresas";
                    ProjectsTable.Rows.InsertAt(ProjectRow, 0);

                    ProjectsLookUpEdit.Properties.DataSource = ProjectsTable;
                    ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                    ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                    ProjectsLookUpEdit.ItemIndex = 0;

                }
                else
                {
                    // With no projects, the only row gets id -1, so a search still parses a valid
                    // integer from the lookup.
                    ProjectRow = ProjectsTable.NewRow();
                    ProjectRow["PROJECTID"] = -1;
                    ProjectRow["PROJECTNAME"] = "Sin Empresas Configuradas";
                    ProjectsTable.Rows.InsertAt(ProjectRow, 0);

                    ProjectsLookUpEdit.Properties.DataSource = ProjectsTable;
                    ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                    ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                    ProjectsLookUpEdit.ItemIndex = 0;
                }


            }
            catch (Exception ex)
            {
                // The new exception keeps the original message with the method name in front, but
                // not the original exception object.
                throw new Exception("LoadProjects: " + ex.Message);
            }
        }
        /// <summary>
        /// Builds the per-day lists for the given month and adds one calendar control sized to the
        /// panel; the caller is expected to clear the panel first.
        /// </summary>
        void CreateCalendarCtrl(FlowLayoutPanel flow, int Year, int Month, int ProjectID)
        {
            try
            {
                List<List<ProcessCtrl>> ControlsList;
                if (GroupControls)
                {
                    ControlsList = FillList(Year, Month, ProjectID);
                }
                else
                {
                    ControlsList = LlenarLista(Year, Month, ProjectID);
                }

                CalendarCtrl calendar = new CalendarCtrl(Year, Month, ControlsList);
                // The calendar takes the panel's current size, so it does not follow later resizes
                // by itself.
                calendar.Size = new Size(flow.Size.Width, flow.Size.Height);
                flow.Controls.Add(calendar);


            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one list per day of the month, index 0 being day 1, with a control per request
        /// or per linked review on that day.
        /// </summary>
        List<List<ProcessCtrl>> LlenarLista(int Year, int Month, int ProjectId)
        {
            try
            {
                List<List<ProcessCtrl>> ListaTareas = new List<List<ProcessCtrl>>();

                CLS_SolicitudUsuario_BAL SolicitudUsuario_BAL = new CLS_SolicitudUsuario_BAL(string.Empty);

                // DateFrom.Day is always 1 and DateTo.Day is the month length, so the loop below
                // runs 28 to 31 times, for example 29 for February 2024.
                DateTime DateFrom = new DateTime(Year, Month, 1);
                DateTime DateTo = new DateTime(Year, Month, DateTime.DaysInMonth(Year, Month));

                List<CLS_SolicitudUsuario_Info> MotherList, List;

                CLS_Repaso_Info RepasoInfo = null;
                CLS_Repaso_BAL RepasoBAL = new CLS_Repaso_BAL(CONFIG.SystemConnectionString);

                // All requests are fetched once and then filtered in memory for each day.
                MotherList = SolicitudUsuario_BAL.GetSolicitudesUsuario();
                // An id of 0 ("all companies") skips the project filter.
                if (ProjectId != 0)
                {
                    MotherList = MotherList?.FindAll(x => x.IdProject == ProjectID);
                }

                for (int Row = DateFrom.Day; Row <= DateTo.Day; Row++)
                {
                    List<ProcessCtrl> Lista = new List<ProcessCtrl>();
                    // Dates are compared as yyyy-MM-dd strings, so the time of day on Fecha does
                    // not matter.
                    List = MotherList.FindAll(x => x.Fecha.ToString("yyyy-MM-dd") == new DateTime(Year, Month, Row).ToString("yyyy-MM-dd"));

                    if (List != null && List.Count > 0)
                    {
                        foreach (CLS_SolicitudUsuario_Info solici in List)
                        {
                            // Any comprobante type other than Emitidos is labelled Recibidos.
                            string TipoSolicitud = solici.TipoComprobante == CLS_SolicitudUsuario_Info.Tipo_Comprobante.Emitidos ? "Emitidos" : "Recibidos";

                            switch (solici.EstatusSolicitud)
                            {
                                case CLS_SolicitudUsuario_Info.Estatus_Solicitud.Completada:
                                    // IdRepaso 0 means the request has no review, so it is drawn
                                    // on its own; a positive id means the linked review is updated
                                    // and drawn instead.
                                    if (solici.IdRepaso == 0)
                                    {
                                        Lista.Add(GetControl(solici, TipoSolicitud));
                                    }
                                    else if (solici.IdRepaso > 0)
                                    {
                                        // SaveRepaso must run first because it sets IDRepaso,
                                        // which the next line uses to reload the review.
                                        SaveRepaso(RepasoBAL, RepasoInfo, solici, CLS_Repaso_Info.Estatus_Solicitud.Completada);
                                        RepasoInfo = RepasoBAL.GetEntityObject(IDRepaso);
                                        Lista.Add(GetControl(RepasoInfo, ProcessCtrl.StatusProcessType.OK, TipoSolicitud));
                                    }
                                    break;
                                case CLS_SolicitudUsuario_Info.Estatus_Solicitud.Pendiente:
                                    if (solici.IdRepaso == 0)
                                    {
                                        Lista.Add(GetControl(solici, TipoSolicitud));
                                    }
                                    else if (solici.IdRepaso > 0)
                                    {
                                        SaveRepaso(RepasoBAL, RepasoInfo, solici, CLS_Repaso_Info.Estatus_Solicitud.Pendiente);
                                        RepasoInfo = RepasoBAL.GetEntityObject(IDRepaso);
                                        Lista.Add(GetControl(RepasoInfo, ProcessCtrl.StatusProcessType.Processing, TipoSolicitud));
                                    }
                                    break;
                                case CLS_SolicitudUsuario_Info.Estatus_Solicitud.Detenida:
                                    if (solici.IdRepaso == 0)
                                    {
                                        Lista.Add(GetControl(solici, TipoSolicitud));
                                    }
                                    else if (solici.IdRepaso > 0)
                                    {
                                        SaveRepaso(RepasoBAL, RepasoInfo, solici, CLS_Repaso_Info.Estatus_Solicitud.Detenida);
                                        RepasoInfo = RepasoBAL.GetEntityObject(IDRepaso);
                                        Lista.Add(GetControl(RepasoInfo, ProcessCtrl.StatusProcessType.Stopped, TipoSolicitud));
                                    }
                                    break;
                                // Requests in any other status, such as Fallida, add no control
                                // for that day.
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A day with no matching requests gets one placeholder control, so every
                        // day's list has at least one entry.
                        Lista.Add(new ProcessCtrl(ProcessCtrl.DailyProcessType.None, ProcessCtrl.StatusProcessType.None, "Sin Solicitud(es)."));
                    }


                    ListaTareas.Add(Lista);
                }

                return ListaTareas;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns one single-item list per day of the month, summarising that day's requests by
        /// status.
        /// </summary>
        List<List<ProcessCtrl>> FillList(int Year, int Month, int ProjectId)
        {
            try
            {
                CLS_SolicitudUsuario_BAL SolicitudUsuario_BAL = new CLS_SolicitudUsuario_BAL(string.Empty);
                // The connection call is made only for a specific company; with 0 it is skipped
                // and the requests are not filtered by project.
                if (ProjectId != 0)
                {
                    CLS_Solicitud_BAL.getConneccion(ProjectId);
                }

                DateTime DateFrom = new DateTime(Year, Month, 1);
                DateTime DateTo = new DateTime(Year, Month, DateTime.DaysInMonth(Year, Month));

                List<CLS_SolicitudUsuario_Info> SolicitudesList = SolicitudUsuario_BAL.GetSolicitudesUsuario();
                List<List<ProcessCtrl>> MotherList = new List<List<ProcessCtrl>>();

                for (int Row = DateFrom.Day; Row <= DateTo.Day; Row++)
                {
                    DateTime AuxiliarDate = new DateTime(Year, Month, Row);

                    List<ProcessCtrl> Lista = new List<ProcessCtrl>();
                    // Matches requests to the day by their yyyy-MM-dd date text, ignoring the
                    // time.
                    List<CLS_SolicitudUsuario_Info> FilteredList = SolicitudesList.Where(x => x.Fecha.ToString("yyyy-MM-dd") == AuxiliarDate.ToString("yyyy-MM-dd")).ToList();
                    // Failed requests are left out of the total, so the "x de y" text counts only
                    // the other statuses.
                    int Total = FilteredList.Count(x => x.EstatusSolicitud != CLS_SolicitudUsuario_Info.Estatus_Solicitud.Fallida);
                    int Completadas = FilteredList.Count(x => x.EstatusSolicitud == CLS_SolicitudUsuario_Info.Estatus_Solicitud.Completada);
                    int Pendientes = FilteredList.Count(x => x.EstatusSolicitud == CLS_SolicitudUsuario_Info.Estatus_Solicitud.Pendiente);
                    int Detenidas = FilteredList.Count(x => x.EstatusSolicitud == CLS_SolicitudUsuario_Info.Estatus_Solicitud.Detenida);

                    string Mensaje = string.Empty;
                    if (Total > 0)
                    {
                        // The branches are tried in order: all completed gives OK, any pending
                        // with none stopped gives Processing, and any stopped gives Stopped. For
                        // example 2 completed and 1 pending out of 3 shows "1 de 3 Solicitud(es)
                        // En Proceso." If the total is positive but no branch matches, the day's
                        // list stays empty.
                        if (Completadas == Total && Pendientes == 0 && Detenidas == 0)
                        {
                            Mensaje = string.Format("{0} de {1} Solicitud(es) Completadas.", Completadas, Total);
                            Lista.Add(new ProcessCtrl( ProcessCtrl.DailyProcessType.None, ProcessCtrl.StatusProcessType.OK, Mensaje) { Date = AuxiliarDate, ProjectID = ProjectId, });
                        }
                        else if (Pendientes > 0 && Detenidas == 0)
                        {
                            Mensaje = string.Format("{0} de {1} Solicitud(es) En Proceso.", Pendientes, Total);
                            Lista.Add(new ProcessCtrl(ProcessCtrl.DailyProcessType.None, ProcessCtrl.StatusProcessType.Processing, Mensaje) { Date = AuxiliarDate, ProjectID = ProjectId, });
                        }
                        else if (Detenidas > 0)
                        {
                            Mensaje = string.Format("{0} de {1} Solicitud(es) Con Error(es).", Detenidas, Total);
                            Lista.Add(new ProcessCtrl(ProcessCtrl.DailyProcessType.None, ProcessCtrl.StatusProcessType.Stopped, Mensaje) { Date = AuxiliarDate, ProjectID = ProjectId, });
                        }
                    }
                    else
                    {
                        Mensaje = "Sin Solicitud(es).";
                        // Days without requests get MinValue as date and -1 as project, unlike the
                        // summary controls, which carry the real day and project.
                        Lista.Add(new ProcessCtrl(ProcessCtrl.DailyProcessType.None, ProcessCtrl.StatusProcessType.None, Mensaje) { Date = DateTime.MinValue, ProjectID = -1, });
                    }


                    MotherList.Add(Lista);
                }
                return MotherList;

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the control for a review, with its type code and a text like "RS (Emitidos)"
        /// followed by a line describing the period.
        /// </summary>
        ProcessCtrl GetControl(CLS_Repaso_Info RepasoInfo, ProcessCtrl.StatusProcessType EstatusSolicitud, string strTipoComprobante)
        {
            ProcessCtrl controlProceso;
            string Descripcion1;
            switch (RepasoInfo.TipoRepaso)
            {
                case CLS_Repaso_Info.Tipo_Repaso.Semanal:
                    Descripcion1 = "7 dias.";
                    controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.RS, EstatusSolicitud, "RS (" + strTipoComprobante + ")\n" + Descripcion1);
                    break;
                case CLS_Repaso_Info.Tipo_Repaso.Mensual:
                    // A monthly review is labelled with its start month's name; a start in March
                    // gives index 2, "Marzo".
                    Descripcion1 = MonthOptions[RepasoInfo.FechaInicial.Month - 1];
                    controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.RM, EstatusSolicitud, "RM (" + strTipoComprobante + ")\n" + Descripcion1);
                    break;
                case CLS_Repaso_Info.Tipo_Repaso.Por_rango_de_fechas:
                    Descripcion1 = RepasoInfo.FechaInicial.ToShortDateString() + " - " + RepasoInfo.FechaFinal.ToShortDateString();
                    controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.RE, EstatusSolicitud, "RE (" + strTipoComprobante + ")\n" + Descripcion1);
                    break;
                // Any other review type is drawn the same way as a date-range review.
                default:
                    Descripcion1 = RepasoInfo.FechaInicial.ToShortDateString() + " - " + RepasoInfo.FechaFinal.ToShortDateString();
                    controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.RE, EstatusSolicitud, "RE (" + strTipoComprobante + ")\n" + Descripcion1);
                    break;
            }
            return controlProceso;
        }
        /// <summary>
        /// Builds the control for a request without a review, labelled with its send mode code and
        /// its date range.
        /// </summary>
        ProcessCtrl GetControl(CLS_SolicitudUsuario_Info SolicitudUsuarioInfo, string strTipoComprobante)
        {
            ProcessCtrl controlProceso = null;
            string Descripcion1 = SolicitudUsuarioInfo.FechaInicial.ToShortDateString() + " - " + SolicitudUsuarioInfo.FechaFinal.ToShortDateString();
            // Pendiente maps to Processing and Detenida to Stopped; every other status, including
            // Completada, maps to OK.
            ProcessCtrl.StatusProcessType Estatus = SolicitudUsuarioInfo.EstatusSolicitud == CLS_SolicitudUsuario_Info.Estatus_Solicitud.Pendiente ? ProcessCtrl.StatusProcessType.Processing : SolicitudUsuarioInfo.EstatusSolicitud == CLS_SolicitudUsuario_Info.Estatus_Solicitud.Detenida ? ProcessCtrl.StatusProcessType.Stopped : ProcessCtrl.StatusProcessType.OK;
            // Both verify modes share the DD code and DescargarXML uses DE; any other mode gets no
            // code, only the comprobante type in brackets.
            if (SolicitudUsuarioInfo.ModoEnvio == CLS_SolicitudUsuario_Info.Modo_Envio.SolicitarVerificar || SolicitudUsuarioInfo.ModoEnvio == CLS_SolicitudUsuario_Info.Modo_Envio.Verificar)
            {
                controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.DD, Estatus, "DD (" + strTipoComprobante + ")\n" + Descripcion1);
            }
            else if (SolicitudUsuarioInfo.ModoEnvio == CLS_SolicitudUsuario_Info.Modo_Envio.DescargarXML)
            {
                controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.DE, Estatus, "DE (" + strTipoComprobante + ")\n" + Descripcion1);
            }
            else
            {
                controlProceso = new ProcessCtrl(ProcessCtrl.DailyProcessType.None, Estatus, "(" + strTipoComprobante + ")\n" + Descripcion1);
            }

            return controlProceso;
        }
        /// <summary>
        /// Loads the review linked to the request, sets its status to the given one, saves it and
        /// returns the review id, also storing it in IDRepaso.
        /// </summary>
        int SaveRepaso(CLS_Repaso_BAL RepasoBAL, CLS_Repaso_Info RepasoInfo, CLS_SolicitudUsuario_Info SolicitudUsuarioInfo, CLS_Repaso_Info.Estatus_Solicitud estatus_Solicitud)
        {
            try
            {
                SolicitudUsuarioCentralBAL = new CLS_SolicitudUsuario_BAL(CONFIG.SystemConnectionString);
                RepasoCentralInfo = new CLS_Repaso_Info();

                // The RepasoInfo argument is replaced here by the loaded review, so the caller's
                // variable does not change.
                RepasoInfo = RepasoBAL.GetEntityObject(SolicitudUsuarioInfo.IdRepaso);
                RepasoInfo.EstatusSolicitud = estatus_Solicitud;
                // The value returned by Save is kept only when the loaded review has no positive
                // ID; otherwise the next step replaces it with the existing ID.
                IDRepaso = RepasoBAL.Save(RepasoInfo);
                if (RepasoInfo.ID > 0)
                {
                    IDRepaso = RepasoInfo.ID;
                }
                return IDRepaso;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Sets up the colour legend buttons, fills the month and year selectors, selects the
        /// current month and year, and then loads the companies.
        /// </summary>
        private void xSPR100010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                ContentFlowLayoutPanel.Dock = DockStyle.Fill;
                GreenSimpleButton.Appearance.BackColor = Color.LightGreen;
                RedSimpleButton.Appearance.BackColor = Color.LightCoral;
                WhiteSimpleButton.Appearance.BackColor = Color.White;

                // On the form's first load both selectors start empty, so the else branches are
                // the ones that fill them.
                if (MonthComboBoxEdit.Properties.Items.Count > 0)
                {
                    MonthComboBoxEdit.Properties.Items.Clear();
                }
                else
                {
                    foreach (var item in MonthOptions)
                    {
                        MonthComboBoxEdit.Properties.Items.Add(item);
                    }
                }

                if (YearComboBoxEdit.Properties.Items.Count > 0)
                {
                    YearComboBoxEdit.Properties.Items.Clear();
                }
                else
                {
                    // Years run from 2010 to the current year, so a year's index in the list is
                    // the year minus 2010.
                    for (int i = 2010; i <= DateTime.Today.Year; i++)
                    {
                        YearComboBoxEdit.Properties.Items.Add(i);
                    }
                }

                MonthComboBoxEdit.SelectedIndex = DateTime.Today.Month - 1;
                // Today's year minus 2010 is the last index, the current year; the search handler
                // adds 2010 back.
                YearComboBoxEdit.SelectedIndex = DateTime.Today.Year - 2010;

                // Companies are loaded last, after the date selectors are ready.
                LoadProjects();


            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the selectors, shows a wait form, replaces the calendar in the panel and then
        /// closes the wait form.
        /// </summary>
        private void SearchSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Month indexes 0 to 11 become months 1 to 12.
                Month = MonthComboBoxEdit.SelectedIndex + 1;
                // Turns the year index back into a year; index 3, for example, gives 2013.
                Year = YearComboBoxEdit.SelectedIndex + 2010;

                var props = new SplashFormProperties { UseFadeInEffect = true, UseFadeOutEffect = true };
                var manager = new SplashScreenManager(typeof(WaitForm1), props);
                manager.ShowWaitForm();
                manager.SetWaitFormCaption("Cargando calendario.");
                manager.SetWaitFormDescription("Verificando solicitudes...");

                // The old calendar is removed so only the new one stays in the panel.
                if (ContentFlowLayoutPanel.Controls.Count > 0)
                {
                    ContentFlowLayoutPanel.Controls.Clear();
                }

                // EditValue holds the selected row's PROJECTID, which can be 0 or -1 from the rows
                // LoadProjects adds.
                ProjectID = int.Parse(ProjectsLookUpEdit.EditValue.ToString());
                CreateCalendarCtrl(ContentFlowLayoutPanel, Year, Month, ProjectID);

                manager.CloseWaitForm();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
