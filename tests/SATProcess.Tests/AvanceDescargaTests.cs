/*
 * Drives the "Avance de Descarga" window through the console on a seeded database. The constructor
 * gives project 1 (Acme) one request, a running service, four metadata rows and two xml rows, so
 * 2025-03-05 is the one unbalanced day (U-1 and U-2 issued, only U-1 with xml) and 2025-03-06 is
 * balanced. Each test reaches the form through Open, which selects a request in the console and
 * clicks "Ver Cuadre Diario", and leaves through Close, which shuts both windows. Dialogs that the
 * form shows from its worker thread are read and answered on that thread through OnItsThread and
 * AnswerOnItsThread.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using SATProcessWinForm.Forms.CuadresGlobales;
using SATProcessWinForm.Forms.SATWSProcess;
using MiniExcelLibs;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Avance de Descarga" (xANC510011), opened with "Ver Cuadre Diario" from the console, and its dialog xANP200010.</summary>
    [Collection("UI")]
    public class AvanceDescargaTests : IDisposable
    {
        /// <summary>
        /// Set by Open and closed by Close, so a test that opens the form must leave through Close.
        /// </summary>
        private xANC710010 console;

        public AvanceDescargaTests()
        {
            // xUnit builds a new instance for each test, so the database and the service state are
            // rebuilt before every test.
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            Requests.Service("Running");
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"", ""RazonSocial"") VALUES ('ACM010101AAA', 'Acme SA')");
            // Request SU-1 for project 1 with status 0. Its range is all of March 2025, which is
            // why the days list has 31 rows once completed days are shown.
            Requests.Add("SU-1", 1, 0);
            // U-1, U-2 and U-4 are issued by Acme's Rfc and U-3 is received by it: 2 issued on
            // 03-05 and 1 on 03-06.
            TestDb.Execute(@"INSERT INTO ""MetadatosSAT"" (""UUID"", ""FechaEmision"", ""RfcEmisor"", ""RfcReceptor"") VALUES
                ('U-1', '2025-03-05 09:00', 'ACM010101AAA', 'XAXX010101000'), ('U-2', '2025-03-05 18:00', 'ACM010101AAA', 'XAXX010101000'),
                ('U-3', '2025-03-05 10:00', 'PRV010101AAA', 'ACM010101AAA'), ('U-4', '2025-03-06 10:00', 'ACM010101AAA', 'XAXX010101000')");
            // Only U-1 and U-4 have xml rows, so 03-05 counts 2 issued metadata against 1 xml,
            // while 03-06 counts 1 against 1.
            TestDb.Execute(@"INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""RFCEmisorSAT"", ""RFCReceptorSAT"", ""FechaFacturacionSAT"") VALUES
                ('U-1', 'ACM010101AAA', 'XAXX010101000', '2025-03-05 09:00'), ('U-4', 'ACM010101AAA', 'XAXX010101000', '2025-03-06 10:00')");
        }

        public void Dispose()
        {
            // Closes dialogs left open by a failed assertion so they do not carry into the next
            // test.
            Dialogs.CloseAll();
        }

        /// <summary>Selects the request in the console and opens "Ver Cuadre Diario"; returns once the days are shown.</summary>
        private xANC510011 Open(out GridView days, int requestCount = 1, int request = 0)
        {
            console = Ui.OpenFromMainWindow<xANC710010>("Solicitudes de descargas");
            GridView requests = Ui.Field<GridView>(console, "SolicitudesGridView");
            // requestCount and request let the second test wait for two requests and pick row 1.
            // Selection also waits until bEnableEvents is back on.
            Ui.WaitUntil(() => requests.RowCount == requestCount && console.bEnableEvents);
            // Clearing first leaves only the chosen request selected, whatever the grid selected
            // while loading.
            Ui.Run(() => { requests.ClearSelection(); requests.SelectRow(request); });
            xANC510011 form = Dialogs.Open<xANC510011>(() => Ui.Field<BarButtonItem>(console, "ShowMetadataBarButtonItem").PerformClick());
            days = Ui.Field<GridView>(form, "MasterGridView");
            // Waits on the export button and bEnableEvents rather than a row count, since the
            // number of days shown differs between tests.
            Ui.WaitUntil(() => Ui.Field<BarButtonItem>(form, "ExportacionLinealExcelBarButtonItem").Enabled && form.bEnableEvents);
            return form;
        }

        private void Close(Form form)
        {
            Ui.Close(form);
            Ui.Close(console);
        }

        /// <summary>Runs on the thread of the control: xANC510011 shows xANP200010 and the closed-month question from its worker thread.</summary>
        private static T OnItsThread<T>(Control control, Func<T> action)
        {
            // Control.Invoke runs the delegate on the thread that created the control and returns
            // its result as object, hence the cast.
            return (T)control.Invoke(action);
        }

        /// <summary>Answers the message box that a worker thread shows, on that thread; returns its text.</summary>
        private static string AnswerOnItsThread(DialogResult answer)
        {
            Form box = null;
            // The box is found by its type name and visibility, since no field of the form holds
            // it.
            Ui.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            return OnItsThread(box, () =>
            {
                // The text and the buttons' handlers are private members of the message box form,
                // reached by reflection. IgnoreCase lets the DialogResult name form the handler
                // name, e.g. DialogResult.No gives "NoClick".
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
                string text = (string)box.GetType().GetField("msgbox_text", flags).GetValue(box);
                // Invoking the handler answers the box as a click on that button would.
                box.GetType().GetMethod(answer + "Click", flags).Invoke(box, new object[] { box, EventArgs.Empty });
                return text;
            });
        }

        private static string Row(GridView view, int row)
        {
            // Formats a day as date, SAT, BD and Status, e.g. "2025-03-05 2 1 0" for the
            // unbalanced day.
            return Ui.Run(() => $"{view.GetRowCellValue(row, "Fecha"):yyyy-MM-dd} {view.GetRowCellValue(row, "SAT")} {view.GetRowCellValue(row, "BD")} {view.GetRowCellValue(row, "Status")}");
        }

        [Fact]
        public void The_days_of_the_request_compare_the_issued_metadata_with_the_xml_and_the_completed_ones_can_be_shown()
        {
            xANC510011 form = Open(out GridView days);
            // With completed days hidden, only 2025-03-05 is listed.
            string[] unbalanced = Enumerable.Range(0, Ui.Run(() => days.RowCount)).Select(i => Row(days, i)).ToArray();
            // The detail grid under row 0 (relation 0) is expected to hold one row.
            int details = Ui.Run(() => ((GridView)days.GetDetailView(0, 0)).RowCount);
            // After the toggle the test waits for all 31 days of March. Index 5 is 03-06,
            // balanced, with Status 1.
            Ui.Run(() => Ui.Field<BarButtonItem>(form, "MostrarOcultarCompletosBarButtonItem").PerformClick());
            Ui.WaitUntil(() => days.RowCount == 31 && form.bEnableEvents);
            string sixth = Row(days, 5);
            string caption = Ui.Run(() => Ui.Field<BarButtonItem>(form, "MostrarOcultarCompletosBarButtonItem").Caption);
            Close(form);

            Assert.Equal(new[] { "2025-03-05 2 1 0" }, unbalanced);
            Assert.Equal(1, details);
            Assert.Equal("2025-03-06 1 1 1", sixth);
            Assert.Equal("Ocultar Completados", caption);

            // The requests that the download screens send (behind the licence gate), with the project in a database of its own:
            // the console lists them from the central database and the form reads the issued one from the project's.
            TestDb.Execute(@"DELETE FROM ""SolicitudesUsuario""; UPDATE ""Projects"" SET ""EbookConnectionString"" = @p0", TestDb.ProjectConnectionString);
            // Copies the three seeded tables from the public schema into the project database, so
            // the form finds the same day there.
            SqlHelper.ExecuteNonQuery(TestDb.ProjectConnectionString, @"INSERT INTO ""Compania"" SELECT * FROM public.""Compania"";
                INSERT INTO ""MetadatosSAT"" SELECT * FROM public.""MetadatosSAT""; INSERT INTO ""gMaestraSAT"" SELECT * FROM public.""gMaestraSAT""");
            // Sends requests for project 1 over all of March 2025. The console is then expected to
            // list two requests, and Open selects the second.
            new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(""), new CLS_SchedulingCompanies_BAL(""), "").SendRequest(
                new List<Project> { CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetProjectById(1) }, null, new CLS_SchedulingDocument_Info { Id = 1 },
                new DateTime(2025, 3, 1), new DateTime(2025, 3, 31, 23, 59, 59), false, true);
            form = Open(out days, 2, 1);
            unbalanced = Enumerable.Range(0, Ui.Run(() => days.RowCount)).Select(i => Row(days, i)).ToArray();
            Close(form);

            // The same unbalanced row is expected when it is read through the project's own
            // database.
            Assert.Equal(new[] { "2025-03-05 2 1 0" }, unbalanced);
        }

        [Fact]
        public void Exportar_writes_the_unbalanced_days_with_their_detail_to_the_chosen_xlsx_file()
        {
            // The file is deleted first, so reading it afterwards can only see what this export
            // wrote.
            string file = Path.Combine(Path.GetTempPath(), "xANC510011-export.xlsx");
            File.Delete(file);
            xANC510011 form = Open(out _);
            // Posted rather than run, since the click opens the save dialog modally and would not
            // return until it closes.
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "ExportacionLinealExcelBarButtonItem").PerformClick());
            Form saveAs = null;
            // The save dialog is found by the full name of its form type. The combo box with empty
            // text is its file name box.
            Ui.WaitUntil(() => (saveAs = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && f.Visible)) != null);
            Ui.Run(() =>
            {
                saveAs.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = file;
                saveAs.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            // Two message boxes follow the save: the first is expected to say the file could not
            // be opened, the second that the export ended.
            string[] messages = { Dialogs.Answer(), Dialogs.Answer() };
            Close(form);
            var rows = MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();

            Assert.StartsWith("El archivo no se pudo abrir.", messages[0]);
            Assert.Equal("Exportación Terminada", messages[1]);
            // There is a single row, for 03-05: 2 issued metadata (U-1, U-2), 1 received (U-3), 1
            // issued xml (U-1), no received xml, and totals of 1 xml and 2 metadata. Numbers come
            // back from the sheet as doubles.
            Assert.Equal(new object[] { 2d, 1d, 1d, 0d, 1d, 2d }, new[] { "EmitidosMetadatos", "RecibidosMetadatos", "EmitidosXML", "RecibidosXML", "TotalXML", "TotalMetadatos" }.Select(c => rows.Single()[c]).ToArray());
        }

        [Fact]
        public void Ver_faltantes_lists_the_metadata_of_the_day_without_its_xml()
        {
            xANC510011 form = Open(out GridView days);
            xANP200010 missing = Dialogs.Open<xANP200010>(() => Ui.Field<BarButtonItem>(form, "ShowMissingInvoicesBarButton").PerformClick());
            GridView invoices = Ui.Field<GridView>(missing, "ComprobantesGridView");
            // Every read of the missing-invoices dialog goes through OnItsThread, since it lives
            // on the form's worker thread.
            Ui.WaitUntil(() => OnItsThread(missing, () => invoices.RowCount > 0));
            string[] uuids = OnItsThread(missing, () => Enumerable.Range(0, invoices.RowCount).Select(i => invoices.GetRowCellValue(i, "UUID").ToString()).ToArray());
            string message = OnItsThread(missing, () => Ui.Field<DevExpress.XtraEditors.LabelControl>(missing, "MensajeLabelControl").Text);
            OnItsThread(missing, () => { missing.Close(); return true; });
            Close(form);

            // U-1 has its xml row and U-3 was received rather than issued, so U-2 is the only one
            // expected.
            Assert.Equal(new[] { "U-2" }, uuids);
            Assert.Equal("1 comprobante(s) faltante(s).", message);
        }

        [Fact]
        public void Repaso_of_an_unbalanced_day_asks_to_reopen_a_closed_month_and_then_records_the_check_requests_of_the_day()
        {
            // Marks March 2025 closed for project 1, so the repaso first asks to reopen the month.
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (1, 2025, 3, true)");
            xANC510011 form = Open(out GridView days);
            // Posted, because the click leads to a message box shown from the form's worker
            // thread, which AnswerOnItsThread then answers.
            Action repaso = () => Ui.Post(() => Ui.Field<BarButtonItem>(form, "barButtomItemRepasoMetadatos").PerformClick());
            repaso();
            string question = AnswerOnItsThread(DialogResult.No);
            // Waits for the refused run to finish before counting, so afterNo cannot miss a late
            // insert.
            Ui.WaitUntil(() => form.bEnableEvents);
            int afterNo = TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario"" WHERE ""IsACheck""").Rows.Count;
            repaso();
            // Answering Yes reopens the month, and the generated requests are announced in a box
            // that Dialogs.Answer reads.
            AnswerOnItsThread(DialogResult.Yes);
            string generated = Dialogs.Answer();
            Ui.Run(() => Ui.Field<BarButtonItem>(form, "MostrarOcultarCompletosBarButtonItem").PerformClick());
            Ui.WaitUntil(() => days.RowCount == 31 && form.bEnableEvents);
            // Focuses index 5, the balanced 2025-03-06, so the third repaso is refused.
            Ui.Run(() => days.FocusedRowHandle = 5);
            repaso();
            string balanced = Dialogs.Answer();
            Close(form);
            string[] checks = TestDb.Query(@"SELECT * FROM ""SolicitudesUsuario"" WHERE ""IsACheck"" ORDER BY ""TipoComprobante""").Rows.Cast<DataRow>()
                .Select(r => $"{r["FechaInicial"]:yyyy-MM-dd HH:mm:ss} {r["FechaFinal"]:yyyy-MM-dd HH:mm:ss} {r["TipoComprobante"]} {r["ModoEnvio"]}").ToArray();

            Assert.Equal("El mes de Marzo en [Acme SA] esta cerrado.\n¿Desea abrirlo?", question);
            Assert.Equal(0, afterNo);
            Assert.Equal("Se generaron 2 solicitud(es) usuario", generated);
            Assert.Equal(false, TestDb.Query(@"SELECT ""IsClosed"" FROM ""GlobalClosings""").Rows[0][0]);
            // Two check requests cover all of 2025-03-05, one for each TipoComprobante 0 and 1,
            // both with ModoEnvio 3.
            Assert.Equal(new[] { "2025-03-05 00:00:00 2025-03-05 23:59:59 0 3", "2025-03-05 00:00:00 2025-03-05 23:59:59 1 3" }, checks);
            Assert.Equal("Esta acción sólo aplica para días descuadrados", balanced);
        }
    }
}
