/*
 * Drives the download-request console xANC710010 through the main window on the shared UI thread
 * and checks its grids, dialogs, message texts and database rows. Each test starts from the
 * constructor's state: empty tables, projects 1 and 2 granted to user TST, project 3 granted only
 * to OTRO, and the service recorded as Running. Tests open the console with Open and check rows by
 * IdInterno with Select, which first waits for bEnableEvents. Reloaded waits for the
 * finished-requests table to be replaced, so the reference it compares against must be taken
 * before the action that reloads. Clicks that show a modal box are posted so the test thread stays
 * free to answer it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>The SAT user-request console "Solicitudes de descargas" (xANC710010) and its dialogs.</summary>
    [Collection("UI")]
    public class SolicitudesUsuarioTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets this reset. TestDb.Reset
        /// also sets the current user's initials to TST, so only projects 1 and 2 are the user's.
        /// </summary>
        public SolicitudesUsuarioTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(2, "Beta", "TST");
            TestDb.AddProject(3, "Ajena", "OTRO");
            Requests.Service("Running");
        }

        /// <summary>
        /// Closes any dialog a test left open, so the next test in the UI collection does not find
        /// it on the shared UI thread.
        /// </summary>
        public void Dispose()
        {
            Dialogs.CloseAll();
        }

        /// <summary>
        /// Waits until the active grid has a data source and bEnableEvents is set. When activeRows
        /// is zero or more, the active grid must also show exactly that many rows; the default -1
        /// skips the count. The local shown is needed because an out parameter cannot be captured
        /// by a lambda.
        /// </summary>
        private static xANC710010 Open(out GridView active, out GridView historical, int activeRows = -1)
        {
            xANC710010 form = Ui.OpenFromMainWindow<xANC710010>("Solicitudes de descargas");
            GridView shown = active = Ui.Field<GridView>(form, "SolicitudesGridView");
            historical = Ui.Field<GridView>(form, "HistoricalGridView");
            Ui.WaitUntil(() => shown.DataSource != null && (activeRows < 0 || shown.RowCount == activeRows) && form.bEnableEvents);
            return form;
        }

        /// <summary>The console's finished requests: the last table that its load replaces.</summary>
        private static object Historical(xANC710010 form)
        {
            // The value is read on the UI thread. Capture it before the action that reloads;
            // otherwise Reloaded waits for a change that has already happened and times out.
            return Ui.Run(() => Ui.Field<GridControl>(form, "HistoricalGridControl").DataSource);
        }

        /// <summary>Waits until the console has loaded its requests again (its finished ones replaced) and is idle.</summary>
        private static void Reloaded(xANC710010 form, object historical)
        {
            // Compares by reference, so a new table passes even if it holds the same rows. Passed
            // null, it only waits for the first load and for bEnableEvents.
            Ui.WaitUntil(() => Ui.Field<GridControl>(form, "HistoricalGridControl").DataSource != historical && form.bEnableEvents);
        }

        private static string[] Ids(GridView view)
        {
            // The ids are sorted so that assertions do not depend on the grid's row order.
            return Ui.Run(() => Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "IdInterno").ToString()).OrderBy(i => i).ToArray());
        }

        /// <summary>Checks only the rows of those requests, once the console has finished what it was doing.</summary>
        private static void Select(xANC710010 form, GridView view, params string[] ids)
        {
            // ClearSelection drops every row already selected, including the focused one. Single
            // throws when no row, or more than one row, has the id, so a missing or duplicated
            // request fails the test.
            Ui.WaitUntil(() => form.bEnableEvents);
            Ui.Run(() =>
            {
                view.ClearSelection();
                foreach (string id in ids)
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(i => view.GetRowCellValue(i, "IdInterno").ToString() == id));
            });
        }

        private static void Click(Form form, string item)
        {
            // Posted rather than invoked: the click shows a modal box, and Ui.Run would block
            // until that box closed, so the test could never answer it.
            Ui.Post(() => Ui.Field<BarButtonItem>(form, item).PerformClick());
        }

        /// <summary>
        /// Expected split: SU-1 and SU-2 (added with 0 and 1) are active; SU-3 and SU-4 (2 and 7)
        /// are finished; SU-5 is in neither grid because project 3 is not TST's. The ids are read
        /// before SU-6 is added. UpdateProgressBarButtonItem must then raise the active count from
        /// 2 to 3.
        /// </summary>
        [Fact]
        public void The_console_lists_the_active_and_the_finished_requests_of_the_users_projects_and_reloads_them()
        {
            Requests.Add("SU-1", 1, 0);
            Requests.Add("SU-2", 2, 1);
            Requests.Add("SU-3", 1, 2);
            Requests.Add("SU-4", 2, 7);
            Requests.Add("SU-5", 3, 0);
            xANC710010 form = Open(out GridView active, out GridView historical, 2);
            Ui.WaitUntil(() => historical.RowCount == 2);
            string[] activeIds = Ids(active), historicalIds = Ids(historical);
            Requests.Add("SU-6", 1, 3);
            object finished = Historical(form);
            // Invoked rather than posted, because this click shows no dialog.
            Ui.Run(() => Ui.Field<BarButtonItem>(form, "UpdateProgressBarButtonItem").PerformClick());
            Ui.WaitUntil(() => active.RowCount == 3);
            Reloaded(form, finished);
            Ui.Close(form);

            Assert.Equal(new[] { "SU-1", "SU-2" }, activeIds);
            Assert.Equal(new[] { "SU-3", "SU-4" }, historicalIds);
        }

        /// <summary>
        /// ImageIndex 5 is expected while the service is Running and 6 once it is Stopped. The
        /// console must notice the change within 15 seconds without any user action.
        /// </summary>
        [Fact]
        public void The_service_icon_follows_the_state_of_the_service()
        {
            xANC710010 form = Open(out _, out _);
            BarButtonItem icon = Ui.Field<BarButtonItem>(form, "barButtonItemService");
            Ui.WaitUntil(() => icon.ImageIndex == 5);
            Requests.Service("Stopped");
            Ui.WaitUntil(() => icon.ImageIndex == 6, 15);
            Ui.Close(form);
        }

        /// <summary>
        /// Project 2 (Beta), 1 to 31 March 2025, ModoEnvio index 2, and both voucher boxes left as
        /// the dialog opens. This yields two rows, TipoComprobante 0 and 1. FechaFinal is stored as
        /// 23:59:59 of the last day, and each row starts with Estatus 0 and TipoSolicitud CFDI.
        /// </summary>
        [Fact]
        public void Nueva_solicitud_records_one_request_per_voucher_type_for_the_project_and_the_console_shows_them()
        {
            xANC710010 form = Open(out GridView active, out _);
            object finished = Historical(form);
            xANC720010 dialog = Dialogs.Open<xANC720010>(() => Ui.Field<BarButtonItem>(form, "NewRequestBarButtonItem").PerformClick());
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(dialog, "ProjectsLookUpEdit").EditValue = 2;
                Ui.Field<DateEdit>(dialog, "FechaInicialDateEdit").DateTime = new DateTime(2025, 3, 1);
                Ui.Field<DateEdit>(dialog, "FechaFinalDateEdit").DateTime = new DateTime(2025, 3, 31);
                Ui.Field<ComboBoxEdit>(dialog, "ModoEnvioComboBoxEdit").SelectedIndex = 2;
            });
            Click(dialog, "SaveBarButtonItem");
            // Holds the text of the message box that the save shows.
            string saved = Dialogs.Answer();
            Ui.WaitUntil(() => active.RowCount == 2);
            Reloaded(form, finished);
            Ui.Close(form);
            DataTable rows = TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario"" ORDER BY ""TipoComprobante""");

            Assert.Equal("Se generaron 2 solicitud(es) de usuario.", saved);
            Assert.Equal(new object[] { 2, "Beta", new DateTime(2025, 3, 1), new DateTime(2025, 3, 31, 23, 59, 59), 0, 0, 2, "CFDI" },
                new[] { "IdProject", "NombreProyecto", "FechaInicial", "FechaFinal", "TipoComprobante", "Estatus", "ModoEnvio", "TipoSolicitud" }.Select(c => rows.Rows[0][c]).ToArray());
            Assert.Equal(1, rows.Rows[1]["TipoComprobante"]);
        }

        /// <summary>
        /// One dialog is saved four times. Each call to save keeps the values the earlier calls
        /// set, so every case adds one change to the last. Without a project, the project error
        /// comes first. With project 1, 2 March to 1 March is reversed. An end date of tomorrow is
        /// after today. The range 2 to 3 March is valid but has no voucher type checked. None of
        /// these saves may write a row.
        /// </summary>
        [Fact]
        public void Nueva_solicitud_refuses_a_missing_project_a_reversed_or_future_range_and_no_voucher_type()
        {
            xANC710010 form = Open(out _, out _);
            object finished = Historical(form);
            xANC720010 dialog = Dialogs.Open<xANC720010>(() => Ui.Field<BarButtonItem>(form, "NewRequestBarButtonItem").PerformClick());
            // Sets fields on the UI thread, then posts the click because the save shows a message
            // box.
            Func<Action<xANC720010>, string> save = set =>
            {
                Ui.Run(() => set(dialog));
                Click(dialog, "SaveBarButtonItem");
                return Dialogs.Answer();
            };
            string noProject = save(d => { });
            string reversed = save(d =>
            {
                Ui.Field<LookUpEdit>(d, "ProjectsLookUpEdit").EditValue = 1;
                Ui.Field<DateEdit>(d, "FechaInicialDateEdit").DateTime = new DateTime(2025, 3, 2);
                Ui.Field<DateEdit>(d, "FechaFinalDateEdit").DateTime = new DateTime(2025, 3, 1);
            });
            string future = save(d => Ui.Field<DateEdit>(d, "FechaFinalDateEdit").DateTime = DateTime.Today.AddDays(1));
            string noVouchers = save(d =>
            {
                Ui.Field<DateEdit>(d, "FechaFinalDateEdit").DateTime = new DateTime(2025, 3, 3);
                Ui.Field<CheckEdit>(d, "EmitidosCheckEdit").Checked = false;
                Ui.Field<CheckEdit>(d, "RecibidosCheckEdit").Checked = false;
            });
            Ui.Close(dialog);
            Reloaded(form, finished);
            Ui.Close(form);

            Assert.Equal("Seleccione el proyecto", noProject);
            Assert.Equal("La fecha inicial no puede ser mayor a la fecha final", reversed);
            Assert.Equal("La fecha final no puede ser mayor a la fecha actual", future);
            Assert.Equal("Seleccione los comprobantes a descargar: emitidos y/o recibidos", noVouchers);
            Assert.Equal(0, TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario""").Rows.Count);
        }

        /// <summary>
        /// SU-1 has SAT-1 and SAT-2, with EstatusAuditaNET 28 and 21, which the board must show as
        /// Finalizado and Detenido. SAT-3 belongs to SU-2 and must not appear. SU-3 is added with
        /// check: true and has no SAT requests, so Show Details answers with a message instead of
        /// opening the board.
        /// </summary>
        [Fact]
        public void Tablero_solicitudes_shows_the_sat_requests_of_the_request_or_says_there_are_none()
        {
            Requests.Add("SU-1", 1, 0);
            Requests.Add("SU-2", 1, 0);
            Requests.Add("SU-3", 1, 0, check: true);
            TestDb.Execute(@"INSERT INTO ""Solicitudes"" (""IdSolicitud"", ""IdInterno"", ""FechaInicial"", ""FechaFinal"", ""EstatusAuditaNET"") VALUES
                ('SAT-1', 'SU-1', '2025-03-01', '2025-03-15', 28), ('SAT-2', 'SU-1', '2025-03-16', '2025-03-31', 21), ('SAT-3', 'SU-2', '2025-03-01', '2025-03-31', 0)");
            xANC710010 form = Open(out GridView active, out _, 3);
            Select(form, active, "SU-1");
            xANC700011 board = Dialogs.Open<xANC700011>(() => Ui.Field<BarButtonItem>(form, "ShowDetailsBarButtonItem").PerformClick());
            GridView satRequests = Ui.Field<GridView>(board, "SolicitudesGridView");
            string[] shown = Ui.Run(() => Enumerable.Range(0, satRequests.RowCount).Select(i => satRequests.GetRowCellValue(i, "IdSolicitud") + " " + satRequests.GetRowCellValue(i, "Estatus")).ToArray());
            Ui.Close(board);
            // The board is closed first, so that the second click acts on the console.
            Select(form, active, "SU-3");
            Click(form, "ShowDetailsBarButtonItem");
            string none = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal(new[] { "SAT-1 Finalizado", "SAT-2 Detenido" }, shown);
            Assert.Equal("El repaso no encontró CFDIs faltantes en el rango de fechas especificadas", none);
        }

        /// <summary>
        /// SU-1 (added with 0) is refused; SU-2 (added with 1) is retried. The retried row goes
        /// back to Estatus 0, with a Mensaje naming TST, the initials set by TestDb.Reset.
        /// </summary>
        [Fact]
        public void Reintentar_sends_a_stopped_request_again_and_refuses_any_other()
        {
            Requests.Add("SU-1", 1, 0);
            Requests.Add("SU-2", 1, 1);
            xANC710010 form = Open(out GridView active, out _, 2);
            Select(form, active, "SU-1");
            Click(form, "ReintentosBarButtonItem");
            string refused = Dialogs.Answer();
            Select(form, active, "SU-2");
            // Taken just before the accepted retry, so Reloaded waits for the reload that follows
            // it.
            object finished = Historical(form);
            Click(form, "ReintentosBarButtonItem");
            string retried = Dialogs.Answer();
            Reloaded(form, finished);
            Ui.Close(form);
            DataRow row = TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario"" WHERE ""IdInterno"" = 'SU-2'").Rows[0];

            Assert.Equal("Solo se pueden reintentar las solicitudes con estatus Detenido", refused);
            Assert.Equal("La solicitud SU-2 se procesará de nuevo.", retried);
            Assert.Equal(0, row["Estatus"]);
            Assert.Equal("Reintento solicitado por TST", row["Mensaje"]);
        }

        /// <summary>
        /// SU-1 and SU-2 are discarded along with their SAT requests, while SU-3 of project 2 and
        /// its SAT-3 stay. The click brings four boxes in turn: the first is answered Yes without
        /// being read, then the confirmation, then the Procesando question, and last the count. The
        /// service must be Running again at the end.
        /// </summary>
        [Fact]
        public void Descartar_stops_the_service_purges_the_requests_with_their_sat_requests_and_starts_it_again()
        {
            Requests.Add("SU-1", 1, 0);
            Requests.Add("SU-2", 1, 1);
            Requests.Add("SU-3", 2, 0);
            TestDb.Execute(@"INSERT INTO ""Solicitudes"" (""IdSolicitud"", ""IdInterno"") VALUES ('SAT-1', 'SU-1'), ('SAT-3', 'SU-3')");
            xANC710010 form = Open(out GridView active, out _, 3);
            Select(form, active, "SU-1", "SU-2");
            object finished = Historical(form);
            Click(form, "DiscardRequestBarButton");
            Dialogs.Answer(DialogResult.Yes);
            string confirm = Dialogs.Answer(DialogResult.Yes);
            // Read while the Procesando question is still waiting, so the service must already be
            // stopped by then.
            string serviceWhileDiscarding = Requests.Service();
            string processing = Dialogs.Answer(DialogResult.Yes);
            string result = Dialogs.Answer();
            Ui.WaitUntil(() => active.RowCount == 1);
            Reloaded(form, finished);
            Ui.Close(form);

            Assert.StartsWith("¿Realmente desea descartar", confirm);
            Assert.Equal("Stopped", serviceWhileDiscarding);
            Assert.StartsWith("¿Realmente desea descartar la(s) solitud(es) con estatus Procesando?", processing);
            Assert.Equal("Se descartaron 2 solicitudes.", result);
            Assert.Equal("Running", Requests.Service());
            Assert.Equal(new object[] { "SU-3" }, TestDb.Query(@"SELECT ""IdInterno"" FROM ""SolicitudesUsuario""").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            Assert.Equal(new object[] { "SAT-3" }, TestDb.Query(@"SELECT ""IdSolicitud"" FROM ""Solicitudes""").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        /// <summary>
        /// Project 1, TipoRepaso index 2, and 20 January to 10 February 2025. The range is split at
        /// the month boundary into 20 to 31 January and 1 to 10 February, each ending at 23:59:59.
        /// Each month gets one request per voucher type 0 and 1, so 2 × 2 = 4 rows, all with
        /// IsACheck true, the new Repasos ID and ModoEnvio 2.
        /// </summary>
        [Fact]
        public void Repaso_records_the_review_with_a_check_request_per_month_and_voucher_type()
        {
            xANC710010 form = Open(out GridView active, out _);
            object finished = Historical(form);
            xANC750010 dialog = Dialogs.Open<xANC750010>(() => Ui.Field<BarButtonItem>(form, "barButtomItemRepasoMetadatos").PerformClick());
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(dialog, "ProjectsLookUpEdit").EditValue = 1;
                Ui.Field<ComboBoxEdit>(dialog, "TipoRepasoComboBoxEdit").SelectedIndex = 2;
                Ui.Field<DateEdit>(dialog, "FechaInicialDateEdit").DateTime = new DateTime(2025, 1, 20);
                Ui.Field<DateEdit>(dialog, "FechaFinalDateEdit").DateTime = new DateTime(2025, 2, 10);
            });
            Click(dialog, "GenerateBarButtonItem");
            string generated = Dialogs.Answer();
            // The dialog closes by itself after its message is answered. Both conditions are
            // awaited together.
            Ui.WaitUntil(() => !dialog.Visible && active.RowCount == 4);
            Reloaded(form, finished);
            Ui.Close(form);
            DataRow repaso = TestDb.Query(@"SELECT * FROM ""Repasos""").Rows.Cast<DataRow>().Single();
            string[] requests = TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario"" ORDER BY ""FechaInicial"", ""TipoComprobante""").Rows.Cast<DataRow>()
                .Select(r => $"{r["FechaInicial"]:yyyy-MM-dd} {r["FechaFinal"]:yyyy-MM-dd HH:mm:ss} {r["TipoComprobante"]} {r["IsACheck"]} {r["IdRepaso"]} {r["ModoEnvio"]}").ToArray();

            Assert.Equal($"Se generó el repaso {repaso["ID"]} con sus solicitudes de usuario.", generated);
            Assert.Equal(2, repaso["TipoRepaso"]);
            Assert.Equal(new[]
            {
                $"2025-01-20 2025-01-31 23:59:59 0 True {repaso["ID"]} 2", $"2025-01-20 2025-01-31 23:59:59 1 True {repaso["ID"]} 2",
                $"2025-02-01 2025-02-10 23:59:59 0 True {repaso["ID"]} 2", $"2025-02-01 2025-02-10 23:59:59 1 True {repaso["ID"]} 2"
            }, requests);
        }

        /// <summary>
        /// Stop and Start are invoked rather than posted. When each returns, the label and
        /// Requests.Service must already show the new state, Detenido with Stopped and En ejecución
        /// with Running.
        /// </summary>
        [Fact]
        public void The_service_dialog_stops_and_starts_the_service()
        {
            xANC710010 form = Open(out _, out _);
            xSPP800010 dialog = Dialogs.Open<xSPP800010>(() => Ui.Field<BarButtonItem>(form, "barButtonItemService").PerformClick());
            LabelControl status = Ui.Field<LabelControl>(dialog, "StatusLabelControl");
            string before = Ui.Run(() => status.Text);
            Ui.Run(() => Ui.Field<BarButtonItem>(dialog, "StopBarButtonItem").PerformClick());
            string stopped = Ui.Run(() => status.Text) + " " + Requests.Service();
            Ui.Run(() => Ui.Field<BarButtonItem>(dialog, "StartBarButtonItem").PerformClick());
            string started = Ui.Run(() => status.Text) + " " + Requests.Service();
            Ui.Close(dialog);
            Ui.Close(form);

            Assert.Equal("SATProcess Service: En ejecución", before);
            Assert.Equal("SATProcess Service: Detenido Stopped", stopped);
            Assert.Equal("SATProcess Service: En ejecución Running", started);
        }

        [Fact]
        public void Without_the_service_installed_the_console_opens_the_service_dialog_when_it_is_first_activated()
        {
            Requests.Service(null);
            xANC710010 form = Ui.OpenFromMainWindow<xANC710010>("Solicitudes de descargas");
            // OnActivated is protected, so it is called by reflection. It is posted because, with
            // no service installed, it opens the modal xSPP800010.
            Ui.Post(() => form.GetType().GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty }));
            xSPP800010 dialog = null;
            Ui.WaitUntil(() => (dialog = Application.OpenForms.OfType<xSPP800010>().FirstOrDefault(f => f.Visible)) != null);
            GridView resources = Ui.Field<GridView>(dialog, "ResourcesGridView");
            string status = Ui.Run(() => Ui.Field<LabelControl>(dialog, "StatusLabelControl").Text);
            object[] service = Ui.Run(() => new[] { resources.GetRowCellValue(0, "Disponible"), resources.GetRowCellValue(0, "Detalle") });
            Ui.Close(dialog);
            // Open was not used here, so null makes Reloaded wait only for the console's first
            // load before closing it.
            Reloaded(form, null);
            Ui.Close(form);

            Assert.Equal("SATProcess Service: No instalado", status);
            Assert.Equal(new object[] { false, "No está instalado en este equipo" }, service);
        }
    }
}
