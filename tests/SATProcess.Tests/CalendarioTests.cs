using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SATProcessWinForm.Controls;
using SATProcessWinForm.Forms;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Calendario" (xSPR100010) with its CalendarCtrl/ProcessCtrl, and the requests of a day (xSPR790010).</summary>
    [Collection("UI")]
    public class CalendarioTests : IDisposable
    {
        /// <summary>
        /// Taken from today, since Search searches the current month.
        /// </summary>
        private static readonly DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public CalendarioTests()
        {
            // xUnit builds a new instance for each test, so every test starts from a database that
            // holds only project 1.
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
        }

        public void Dispose()
        {
            Dialogs.CloseAll();
        }

        /// <summary>Opens the calendar from the main window and searches the current month.</summary>
        private static xSPR100010 Search(bool groupControls = false)
        {
            xSPR100010 form = Ui.OpenFromMainWindow<xSPR100010>("Calendario");
            Ui.Run(() =>
            {
                // Set before the click, since the search draws the boxes. With true, each day gets
                // summary boxes instead of one box per request.
                form.GroupControls = groupControls;
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            return form;
        }

        /// <summary>The boxes of a day of the month: their text and status.</summary>
        private static ProcessCtrl[] Day(xSPR100010 form, int day)
        {
            // One CalendarCtrl is expected in the panel. The day cell is found through nested
            // controls by the name "Day" plus the number.
            return Ui.Run(() => Ui.Field<FlowLayoutPanel>(form, "ContentFlowLayoutPanel").Controls.OfType<CalendarCtrl>().Single()
                .Controls.Find("Day" + day, true).Single().Controls.OfType<ProcessCtrl>().ToArray());
        }

        private static string[] Shown(ProcessCtrl[] boxes)
        {
            // Keeps the first line of each box's text followed by its status, e.g. "DE (Emitidos)
            // OK".
            return Ui.Run(() => boxes.Select(b => b.Text.Split('\n')[0] + " " + b.Status).ToArray());
        }

        /// <summary>Clicks the first box of the day and returns the requests dialog it opens.</summary>
        private static xSPR790010 OpenDay(xSPR100010 form, int day, out GridView view, int rows)
        {
            ProcessCtrl box = Day(form, day)[0];
            // OnClick is protected on Control, so it is invoked by reflection to click the box.
            xSPR790010 dialog = Dialogs.Open<xSPR790010>(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty }));
            // Copied to a local because an out parameter cannot be used inside the lambda that
            // waits on it.
            GridView shown = view = Ui.Field<GridView>(dialog, "SolicitudesGridView");
            Ui.WaitUntil(() => shown.RowCount == rows);
            return dialog;
        }

        [Fact]
        public void Buscar_draws_a_box_per_request_of_each_day_and_records_the_status_of_their_repasos()
        {
            // A Repasos row spanning the last week of the previous month. The test expects Buscar
            // to set its EstatusSolicitud to 1.
            TestDb.Execute(@"INSERT INTO ""Repasos"" (""IdProject"", ""TipoRepaso"", ""FechaInicial"", ""FechaFinal"") VALUES (1, 0, @p0, @p1)", month.AddDays(-7), month.AddSeconds(-1));
            Requests.Add("SU-1", 1, 2, month.AddDays(2).AddHours(10));
            Requests.Add("SU-2", 1, 1, month.AddDays(2).AddHours(11), voucher: 1, repaso: 1);
            Requests.Add("SU-3", 1, 0, month.AddDays(4), mode: 2);
            // SU-4 falls in the previous month, so it draws no box in this one.
            Requests.Add("SU-4", 1, 2, month.AddMonths(-1).AddDays(3));
            xSPR100010 form = Search();
            string[] third = Shown(Day(form, 3)), fourth = Shown(Day(form, 4)), fifth = Shown(Day(form, 5));
            Ui.Close(form);

            // Day 3 holds SU-1 (status 2, voucher 0) and SU-2 (status 1, voucher 1). Day 4 has no
            // request, and day 5 shows SU-3 with mode 2.
            Assert.Equal(new[] { "DE (Emitidos) OK", "RS (Recibidos) Stopped" }, third);
            Assert.Equal(new[] { "Sin Solicitud(es). None" }, fourth);
            Assert.Equal(new[] { "DD (Emitidos) Processing" }, fifth);
            Assert.Equal(1, TestDb.Query(@"SELECT ""EstatusSolicitud"" FROM ""Repasos""").Rows[0][0]);
        }

        [Fact]
        public void The_day_summaries_count_completed_in_process_and_stopped_requests_leaving_out_the_failed()
        {
            // Day 3 has two requests of status 2 and one of 0, expected as "1 de 3" in process. On
            // day 4 the status 7 request is left out of both counts. On day 6 one of two has
            // status 1, giving errors. Day 7 has none.
            Requests.Add("SU-1", 1, 2, month.AddDays(2));
            Requests.Add("SU-2", 1, 2, month.AddDays(2));
            Requests.Add("SU-3", 1, 0, month.AddDays(2));
            Requests.Add("SU-4", 1, 2, month.AddDays(3));
            Requests.Add("SU-5", 1, 2, month.AddDays(3));
            Requests.Add("SU-6", 1, 7, month.AddDays(3));
            Requests.Add("SU-7", 1, 1, month.AddDays(5));
            Requests.Add("SU-8", 1, 2, month.AddDays(5));
            xSPR100010 form = Search(true);
            // The whole text is compared here, not only the first line as Shown does.
            string[][] days = new[] { 3, 4, 6, 7 }.Select(d => Ui.Run(() => Day(form, d).Select(b => b.Text + " " + b.Status).ToArray())).ToArray();
            Ui.Close(form);

            Assert.Equal(new[] { "1 de 3 Solicitud(es) En Proceso. Processing" }, days[0]);
            Assert.Equal(new[] { "2 de 2 Solicitud(es) Completadas. OK" }, days[1]);
            Assert.Equal(new[] { "1 de 2 Solicitud(es) Con Error(es). Stopped" }, days[2]);
            Assert.Equal(new[] { "Sin Solicitud(es). None" }, days[3]);
        }

        [Fact]
        public void A_box_of_a_day_opens_the_requests_made_that_day()
        {
            Requests.Add("SU-1", 1, 2, month.AddDays(2));
            // SU-2, at the last second of day 3, is in. SU-3, at the first second of day 4, and
            // SU-4, at the last second of day 2, are out.
            Requests.Add("SU-2", 1, 0, month.AddDays(3).AddSeconds(-1));
            Requests.Add("SU-3", 1, 2, month.AddDays(3));
            Requests.Add("SU-4", 1, 2, month.AddDays(2).AddSeconds(-1));
            xSPR100010 form = Search();
            xSPR790010 dialog = OpenDay(form, 3, out GridView view, 2);
            // Sorted, so that only the set of ids is checked.
            string[] ids = Ui.Run(() => Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "IdInterno").ToString()).OrderBy(i => i).ToArray());
            DateTime date = Ui.Run(() => dialog.DateToFilter);
            Ui.Close(dialog);
            Ui.Close(form);

            // The dialog filters on the date of the box clicked: midnight of day 3.
            Assert.Equal(month.AddDays(2), date);
            Assert.Equal(new[] { "SU-1", "SU-2" }, ids);
        }

        [Fact]
        public void Tablero_de_solicitudes_of_a_days_request_shows_its_sat_requests_or_says_there_are_none()
        {
            Requests.Add("SU-1", 1, 2, month.AddDays(2).AddHours(1));
            Requests.Add("SU-2", 1, 0, month.AddDays(2).AddHours(2));
            // Only SU-1 gets a SAT request (SAT-1), so its board shows one row while SU-2 has
            // none.
            TestDb.Execute(@"INSERT INTO ""Solicitudes"" (""IdSolicitud"", ""IdInterno"", ""FechaInicial"", ""FechaFinal"") VALUES ('SAT-1', 'SU-1', '2025-03-01', '2025-03-31')");
            xSPR100010 form = Search();
            xSPR790010 dialog = OpenDay(form, 3, out GridView view, 2);
            // Rows are found by IdInterno, since the test does not fix the grid's order.
            Func<string, int> row = id => Ui.Run(() => Enumerable.Range(0, view.RowCount).Single(i => view.GetRowCellValue(i, "IdInterno").ToString() == id));
            Ui.Run(() => { view.ClearSelection(); view.SelectRow(row("SU-1")); });
            xANC700011 board = Dialogs.Open<xANC700011>(() => Ui.Field<BarButtonItem>(dialog, "ShowRequestBoardBarButton").PerformClick());
            GridView satRequests = Ui.Field<GridView>(board, "SolicitudesGridView");
            string satRequest = Ui.Run(() => satRequests.RowCount + " " + satRequests.GetRowCellValue(0, "IdSolicitud"));
            Ui.Close(board);
            Ui.WaitUntil(() => !board.Visible);
            Ui.Run(() => { view.ClearSelection(); view.SelectRow(row("SU-2")); });
            // Posted, since with no SAT requests the click shows a message box, which
            // Dialogs.Answer reads.
            Ui.Post(() => Ui.Field<BarButtonItem>(dialog, "ShowRequestBoardBarButton").PerformClick());
            string none = Dialogs.Answer();
            Ui.Close(dialog);
            Ui.Close(form);

            Assert.Equal("1 SAT-1", satRequest);
            Assert.Equal("Sin solicitudes SAT por el momento.", none);
        }
    }

    /// <summary>User requests in the test database and the state of the SATProcess Service (the stand-in's state file).</summary>
    internal static class Requests
    {
        /// <summary>
        /// Index 0 is unused, so a project number indexes its name directly: 1 Acme, 2 Beta, 3
        /// Ajena.
        /// </summary>
        private static readonly string[] projects = { "", "Acme", "Beta", "Ajena" };

        public static void Add(string id, int project, int status, DateTime? date = null, int voucher = 0, int mode = 0, int repaso = 0, bool check = false)
        {
            TestDb.Execute(@"INSERT INTO ""SolicitudesUsuario"" (""IdInterno"", ""IdProject"", ""NombreProyecto"", ""Fecha"", ""FechaInicial"", ""FechaFinal"", ""TipoComprobante"",
                                 ""TipoSolicitud"", ""Estatus"", ""ModoEnvio"", ""IdRepaso"", ""IsACheck"")
                             VALUES (@p0, @p1, @p2, @p3, '2025-03-01', '2025-03-31 23:59:59', @p4, 'CFDI', @p5, @p6, @p7, @p8)",
                id, project, projects[project], date ?? DateTime.Now, voucher, status, mode, repaso, check);
        }

        /// <summary>Sets the service's state ("Running", "Stopped"; null: not installed).</summary>
        public static void Service(string state)
        {
            // Uses a folder for each test process, so runs in other processes do not share the
            // service's state.
            ServiceControl.ServiceController.StateFolder = Path.Combine(Path.GetTempPath(), "satprocess-tests-services-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(ServiceControl.ServiceController.StateFolder);
            // The name is the service name plus ".state", as ServiceController builds it. The text
            // must parse as a ServiceControllerStatus, or reading Status throws.
            string file = Path.Combine(ServiceControl.ServiceController.StateFolder, "SATProcess Service.state");
            if (state == null)
                File.Delete(file);
            else
                File.WriteAllText(file, state);
        }

        public static string Service()
        {
            // Reads back the state the console left, trimmed as the controller trims it.
            return File.ReadAllText(Path.Combine(ServiceControl.ServiceController.StateFolder, "SATProcess Service.state")).Trim();
        }
    }
}
