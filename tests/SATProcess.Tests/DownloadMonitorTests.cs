/*
 * Drives the download monitor and the dialogs it opens for companies, retrying, the log and SAT
 * requests, against five scheduling documents seeded by the constructor. Open brings the monitor
 * up, searches from yesterday and checks that documents 1 to 3 are listed. Each test then focuses
 * a document by NUM_DOC, presses a bar item and answers the message boxes that follow. A reload is
 * detected when the grid's DataSource becomes a different object. The last test calls the request
 * business layer directly, without a form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessWinForm.Forms.DownloadCenter;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>The download monitor (xSPP130010) and its dialogs: companies, retry, log and SAT request.</summary>
    [Collection("UI")]
    public class DownloadMonitorTests : IDisposable
    {
        /// <summary>
        /// Today: 1 CFDI document finished (Acme and Beta; Acme's user requests SU-1/SU-2 with SAT requests SAT-A1 finished
        /// and SAT-A2 stopped), 2 metadata in error (Acme, SU-3), 3 recurring CFDI still scheduled 90 minutes late (Beta);
        /// 4 metadata in error ten days ago; 5 scheduled for tomorrow.
        /// </summary>
        public DownloadMonitorTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(2, "Beta", "TST");
            // The rows below refer to the documents as 1 to 5 in insert order, so they rely on
            // that numbering after Reset. Documents 4 (ten days back) and 5 (tomorrow) have no
            // companies. Document 3 never started. SAT-A2 is the only request with a
            // ControlSolicitudes entry.
            TestDb.Execute(@"INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos');
                INSERT INTO ""ScheduledTasks"" (""SchedulingKey"", ""DocumentKey"", ""Date"", ""Time"", ""Periodicity"") VALUES ('K1', 'CD_CFDI', now(), now(), 1);
                INSERT INTO ""SchedulingDocuments"" (""DocumentKey"", ""SchedulingKey"", ""ExecutionDate"", ""ExecutionType"", ""Status"", ""StartDate"", ""EndDate"") VALUES
                    ('CD_CFDI', NULL, now() - interval '3 hours', 0, 2, now() - interval '3 hours', now() - interval '65 minutes'),
                    ('CD_METADATOS', NULL, now() - interval '2 hours', 0, 3, now() - interval '2 hours', now() - interval '1 hour'),
                    ('CD_CFDI', 'K1', now() - interval '90 minutes', 1, 0, NULL, NULL),
                    ('CD_METADATOS', NULL, now() - interval '10 days', 0, 3, NULL, NULL),
                    ('CD_CFDI', 'K1', now() + interval '1 day', 1, 0, NULL, NULL);
                INSERT INTO ""SchedulingCompanies"" (""SchedulingDocumentId"", ""CompanyId"", ""Company"", ""Rfc"", ""Status"") VALUES
                    (1, 1, 'Acme', 'AAA010101AAA', 2), (1, 2, 'Beta', 'BBB010101BBB', 2), (2, 1, 'Acme', 'AAA010101AAA', 3), (3, 2, 'Beta', 'BBB010101BBB', 0);
                INSERT INTO ""DownloadCenterTemplateFields"" (""IdDocumentoProgramado"", ""FechaInicial"", ""FechaFinal"") VALUES (1, '2026-11-01', '2026-11-30 23:59:59');
                INSERT INTO ""SolicitudesUsuario"" (""IdInterno"", ""IdProject"", ""TipoComprobante"", ""TipoSolicitud"", ""ScheduledDocumentId"", ""Estatus"") VALUES
                    ('SU-1', 1, 0, 'CFDI', 1, 2), ('SU-2', 1, 1, 'CFDI', 1, 3), ('SU-3', 1, 0, 'Metadata', 2, 4);
                INSERT INTO ""Solicitudes"" (""IdSolicitud"", ""IdInterno"", ""FechaInicial"", ""FechaFinal"", ""EstatusAuditaNET"", ""TipoComprobante"", ""TipoSolicitud"", ""Mensaje"") VALUES
                    ('SAT-A1', 'SU-1', '2026-11-01', '2026-11-30', 28, 0, 'CFDI', ''), ('SAT-A2', 'SU-2', '2026-11-01', '2026-11-30', 21, 1, 'CFDI', 'Detenido por el SAT');
                INSERT INTO ""ControlSolicitudes"" (""IdSolicitud"", ""Resultado"", ""Estatus"", ""Accion"", ""Intentos"", ""Mensaje"") VALUES ('SAT-A2', '5004', 'Detenido', 'Descarga', 1, 'El SAT la detuvo');
                INSERT INTO ""ScheduledDocumentLog"" (""SchedulingDocumentId"", ""RFC"", ""Request"", ""ErrorMessage"", ""DescriptionStep"", ""LogType"") VALUES
                    (1, 'AAA010101AAA', 'SAT-A1', '', 'Descarga terminada', 1), (1, 'AAA010101AAA', 'SAT-A2', 'El SAT la detuvo', 'Descarga', 3), (2, 'AAA010101AAA', 'X', 'Otro', 'Otro', 3)");
        }

        public void Dispose()
        {
            // Closes whatever dialogs a failed test left open, so they cannot be picked up by the
            // next test.
            Dialogs.CloseAll();
        }

        private static xSPP130010 Open(out GridView view)
        {
            xSPP130010 form = Ui.OpenFromMainWindow<xSPP130010>("Monitor de descargas");
            GridView documents = view = Ui.Field<GridView>(form, "DocumentsGridView");
            SimpleButton search = Ui.Field<SimpleButton>(form, "SearchSimpleButton");
            DevExpress.XtraGrid.GridControl grid = Ui.Field<DevExpress.XtraGrid.GridControl>(form, "DocumentsGridControl");
            // Waits for the monitor's own first load before the start date is changed.
            Ui.WaitUntil(() => search.Enabled && grid.DataSource != null);
            // From yesterday, so that the documents of the last hours are in the range at any time of the day.
            object loaded = Ui.Run(() =>
            {
                Ui.Field<DateEdit>(form, "StartDateEdit").EditValue = DateTime.Today.AddDays(-1);
                search.PerformClick();
                // The DataSource in place before the search is returned, so the wait below can
                // tell when the search has put in a new one.
                return grid.DataSource;
            });
            // A reference comparison: the search counts as done once the grid holds a different
            // DataSource object and the button is enabled again.
            Ui.WaitUntil(() => grid.DataSource != loaded && search.Enabled);
            // Yesterday to today holds documents 1, 2 and 3, since 4 is ten days back and 5 is
            // tomorrow.
            Assert.Equal(3, Ui.Run(() => documents.RowCount));
            return form;
        }

        private static int[] Column(GridView view, string field)
        {
            // Convert.ToInt32 turns each decimal NUM_DOC into an int.
            return Ui.Run(() => Enumerable.Range(0, view.RowCount).Select(i => Convert.ToInt32(view.GetRowCellValue(i, field))).ToArray());
        }

        private static void Focus(GridView view, int numDoc)
        {
            // NUM_DOC is held as a decimal, so the number is cast before LocateByValue compares
            // it.
            Ui.Run(() => view.FocusedRowHandle = view.LocateByValue("NUM_DOC", (decimal)numDoc));
        }

        [Fact]
        public void Monitor_lists_the_documents_of_the_range_with_status_and_duration()
        {
            xSPP130010 form = Open(out GridView view);
            // Durations traced from the seed. Document 1 ran from 3 hours ago to 65 minutes ago,
            // giving 01:55:00. Document 2 ran from 2 hours ago to 1 hour ago, giving 01:00:00.
            // Document 3 never started and shows none. The newest execution comes first.
            string[] shown = Ui.Run(() => Enumerable.Range(0, view.RowCount)
                .Select(i => $"{view.GetRowCellValue(i, "NUM_DOC")} {view.GetRowCellDisplayText(i, "Status")} {view.GetRowCellDisplayText(i, "ExecutionType")} {view.GetRowCellValue(i, "Duracion")}").ToArray());
            Ui.Run(() =>
            {
                // The range of the single day ten days back returns only document 4.
                Ui.Field<DateEdit>(form, "StartDateEdit").EditValue = DateTime.Today.AddDays(-10);
                Ui.Field<DateEdit>(form, "EndDateEdit").EditValue = DateTime.Today.AddDays(-10);
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            Ui.WaitUntil(() => view.RowCount == 1);
            int[] searched = Column(view, "NUM_DOC");
            Ui.Close(form);

            Assert.Equal(new[] { "3 Programado Recurrente ", "2 Error Única 01:00:00", "1 Finalizado Única 01:55:00" }, shown);
            Assert.Equal(new[] { 4 }, searched);
        }

        [Fact]
        public void Errors_toggle_shows_documents_in_error_of_any_date_and_those_not_executed()
        {
            xSPP130010 form = Open(out GridView view);
            // The toggle ignores the range. It shows documents 2 and 4, both in error (4 lies
            // outside the range), and document 3, scheduled 90 minutes ago and never executed.
            // Document 1 finished and 5 is not yet due. The rows are sorted before the assertion
            // because their order is not checked.
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowErrorsToggleSwitch").IsOn = true);
            Ui.WaitUntil(() => view.RowCount == 3 && Column(view, "NUM_DOC").Contains(4));
            int[] documents = Column(view, "NUM_DOC");
            Ui.Close(form);

            Assert.Equal(new[] { 2, 3, 4 }, documents.OrderBy(d => d));
        }

        [Fact]
        public void Details_toggle_lists_each_company_with_its_sat_requests()
        {
            xSPP130010 form = Open(out GridView view);
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowDetailsToggleSwitch").IsOn = true);
            Ui.WaitUntil(() => view.RowCount == 4);
            // With details there is one row per company of the documents in range: document 1 has
            // two, and 2 and 3 have one each, giving 4. The focused row is project 1's company on
            // document 1.
            Ui.Run(() => view.FocusedRowHandle = Enumerable.Range(0, 4).Single(i => view.GetRowCellValue(i, "Rfc").Equals("AAA010101AAA") && view.GetRowCellValue(i, "NUM_DOC").Equals(1m)));
            GridView detail = Ui.Field<GridView>(form, "DetailGridView");
            // Its SAT requests come through SU-1 and SU-2, the user requests pointing at document
            // 1. SAT-A2 shows Reintentar as its short status and Detenido as its long one.
            string[] requests = Ui.Run(() => Enumerable.Range(0, detail.RowCount)
                .Select(i => $"{detail.GetRowCellValue(i, "IdSolicitud")} {detail.GetRowCellValue(i, "TipoComprobante")} {detail.GetRowCellValue(i, "EstatusShort")} {detail.GetRowCellValue(i, "EstatusLong")}").ToArray());
            // A day whose only document has no company: the list is empty.
            DevExpress.XtraGrid.GridControl grid = Ui.Field<DevExpress.XtraGrid.GridControl>(form, "DocumentsGridControl");
            object shown = Ui.Run(() =>
            {
                Ui.Field<DateEdit>(form, "StartDateEdit").EditValue = DateTime.Today.AddDays(-10);
                Ui.Field<DateEdit>(form, "EndDateEdit").EditValue = DateTime.Today.AddDays(-10);
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
                return grid.DataSource;
            });
            Ui.WaitUntil(() => grid.DataSource != shown && Ui.Field<SimpleButton>(form, "SearchSimpleButton").Enabled);
            int companies = Ui.Run(() => view.RowCount);
            Ui.Close(form);

            Assert.Equal(new[] { "SAT-A1 Emitido Finalizado Finalizado", "SAT-A2 Recibido Reintentar Detenido" }, requests);
            // Document 4 has no companies, so the detail mode lists no row for that day.
            Assert.Equal(0, companies);
        }

        [Fact]
        public void Show_companies_opens_the_companies_of_the_document_with_their_sat_requests()
        {
            xSPP130010 form = Open(out GridView view);
            Focus(view, 1);
            // Document 1 has two companies, both finished. Focusing the first lists document 1's
            // SAT requests.
            xSPP140010 companies = Dialogs.Open<xSPP140010>(() => Ui.Field<BarButtonItem>(form, "ShowCompaniesBarButtonItem").PerformClick());
            GridView rows = Ui.Field<GridView>(companies, "DocumentsGridView");
            Ui.WaitUntil(() => rows.RowCount == 2);
            string[] shown = Ui.Run(() => Enumerable.Range(0, 2).Select(i => $"{rows.GetRowCellValue(i, "Company")} {rows.GetRowCellDisplayText(i, "Status")}").ToArray());
            Ui.Run(() => rows.FocusedRowHandle = 0);
            GridView detail = Ui.Field<GridView>(companies, "DetailGridView");
            string[] requests = Ui.Run(() => Enumerable.Range(0, detail.RowCount).Select(i => detail.GetRowCellValue(i, "IdSolicitud").ToString()).ToArray());
            Ui.Close(companies);
            Ui.Close(form);

            Assert.Equal(new[] { "Acme Finalizado", "Beta Finalizado" }, shown);
            Assert.Equal(new[] { "SAT-A1", "SAT-A2" }, requests);
        }

        [Fact]
        public void Retry_schedules_the_document_again_and_removes_the_failed_one()
        {
            xSPP130010 form = Open(out GridView view);
            Focus(view, 2);
            // Document 2 is the one in error.
            xSPP150010 retry = Dialogs.Open<xSPP150010>(() => Ui.Field<BarButtonItem>(form, "RetryDownloadBarButtonItem").PerformClick());
            Ui.Run(() =>
            {
                // The retry makes a copy with Status 0 for tomorrow, whose Result names document
                // 2. It moves SU-3 onto the copy with Estatus 0 and deletes document 2, which the
                // grid shows by dropping it.
                Ui.Field<DateEdit>(retry, "ExecutionDateEdit").EditValue = DateTime.Today.AddDays(1);
                Ui.Field<BarButtonItem>(retry, "RetryBarButtonItem").PerformClick();
            });
            Ui.WaitUntil(() => !Column(view, "NUM_DOC").Contains(2));
            Ui.Close(form);

            DataRow copy = TestDb.Query(@"SELECT ""NUM_DOC"", ""DocumentKey"", ""Status"", ""ExecutionDate"" FROM ""SchedulingDocuments"" WHERE ""Result"" = 'Reintento del documento 2'").Rows[0];
            Assert.Equal(new object[] { "CD_METADATOS", 0 }, copy.ItemArray.Skip(1).Take(2));
            Assert.Equal(DateTime.Today.AddDays(1), ((DateTime)copy["ExecutionDate"]).Date);
            Assert.Equal(copy["NUM_DOC"], TestDb.Query(@"SELECT ""ScheduledDocumentId"" FROM ""SolicitudesUsuario"" WHERE ""IdInterno"" = 'SU-3' AND ""Estatus"" = 0").Rows[0][0]);
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""SchedulingDocuments"" WHERE ""NUM_DOC"" = 2").Rows);
        }

        [Fact]
        public void Retry_is_refused_in_process_with_user_requests_and_out_of_the_service_day()
        {
            // Document 1 gets Status 1 and still has user requests, so its retry is refused.
            // Document 2 becomes a CD_ACUSE_SAT document with its own template range and is
            // refused with the shorter message.
            TestDb.Execute(@"UPDATE ""SchedulingDocuments"" SET ""Status"" = 1 WHERE ""NUM_DOC"" = 1;
                UPDATE ""SchedulingDocuments"" SET ""DocumentKey"" = 'CD_ACUSE_SAT' WHERE ""NUM_DOC"" = 2;
                INSERT INTO ""DownloadCenterTemplateFields"" (""IdDocumentoProgramado"", ""FechaInicial"", ""FechaFinal"") VALUES (2, '2026-10-01', '2026-10-31')");
            xSPP130010 form = Open(out GridView view);
            Focus(view, 1);
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "RetryDownloadBarButtonItem").PerformClick());
            string inProcess = Dialogs.Answer();
            Focus(view, 2);
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "RetryDownloadBarButtonItem").PerformClick());
            string serviceDay = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("No se puede reintentar la descarga de este documento ya que cuenta con solicitudes de descarga.", inProcess);
            Assert.Equal("No se puede reintentar la descarga de este documento", serviceDay);
        }

        [Fact]
        public void Log_shows_the_execution_log_of_the_document()
        {
            xSPP130010 form = Open(out GridView view);
            Focus(view, 1);
            // Only document 1's two log rows appear; the row of document 2 is left out.
            xSPP160010 log = Dialogs.Open<xSPP160010>(() => Ui.Field<BarButtonItem>(form, "LogBarButtonItem").PerformClick());
            GridView rows = Ui.Field<GridView>(log, "BitacoraGridView");
            Ui.WaitUntil(() => rows.RowCount == 2);
            string[] shown = Ui.Run(() => Enumerable.Range(0, 2).Select(i => $"{rows.GetRowCellValue(i, "Request")} {rows.GetRowCellValue(i, "DescriptionStep")} {rows.GetRowCellValue(i, "LogType")}").ToArray());
            Ui.Close(log);
            Ui.Close(form);

            Assert.Equal(new[] { "SAT-A1 Descarga terminada 1", "SAT-A2 Descarga 3" }, shown);
        }

        [Fact]
        public void Delete_removes_the_document_with_its_user_requests_and_a_sequence_with_its_schedule()
        {
            xSPP130010 form = Open(out GridView view);
            Focus(view, 1);
            // Document 1 is deleted together with its user requests SU-1 and SU-2, after a single
            // confirmation.
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "DocumentDeleteBarButtonItem").PerformClick());
            Dialogs.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => view.RowCount == 2);
            Focus(view, 3);
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "DocumentDeleteBarButtonItem").PerformClick());
            Dialogs.Answer(DialogResult.Yes);
            // Document 3 belongs to the sequence K1, so a second question asks about deleting the
            // sequence. Yes also removes document 5 of the same sequence and the scheduled task,
            // leaving documents 2 and 4.
            string sequence = Dialogs.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => view.RowCount == 1);
            Ui.Close(form);

            Assert.StartsWith("¿Desea eliminar la secuencia", sequence);
            Assert.Equal(new[] { 2, 4 }, TestDb.Query(@"SELECT ""NUM_DOC"" FROM ""SchedulingDocuments"" ORDER BY 1").Rows.Cast<DataRow>().Select(r => (int)r[0]));
            Assert.Equal(new[] { "SU-3" }, TestDb.Query(@"SELECT ""IdInterno"" FROM ""SolicitudesUsuario""").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""ScheduledTasks""").Rows);
        }

        [Fact]
        public void A_sat_request_opens_with_its_history_and_a_stopped_one_is_retried()
        {
            xSPP130010 form = Open(out GridView view);
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowDetailsToggleSwitch").IsOn = true);
            Ui.WaitUntil(() => view.RowCount == 4);
            Ui.Run(() => view.FocusedRowHandle = Enumerable.Range(0, 4).Single(i => view.GetRowCellValue(i, "Rfc").Equals("AAA010101AAA") && view.GetRowCellValue(i, "NUM_DOC").Equals(1m)));
            GridView detail = Ui.Field<GridView>(form, "DetailGridView");
            // Detail row 1 is SAT-A2, the stopped request. The private double-click handler is
            // invoked through reflection, as a double-click would do.
            Ui.Run(() => detail.FocusedRowHandle = 1);
            xANC730010 request = Dialogs.Open<xANC730010>(() => form.GetType().GetMethod("DetailGridView_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { detail, EventArgs.Empty }));
            string status = Ui.Run(() => Ui.Field<TextEdit>(request, "textEditEstatus").Text);
            int history = Ui.Run(() => ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(request, "ControlGridControl").DataSource).Rows.Count);
            Ui.Post(() => Ui.Field<BarButtonItem>(request, "ReintentButtonItem").PerformClick());
            // The retry sets EstatusAuditaNET to 0 and raises the highest Intentos from the seeded
            // 1 to 2.
            string answer = Dialogs.Answer();
            // The button is read again once the message box has closed and the request has been reloaded.
            Ui.WaitUntil(() => !Ui.Field<BarButtonItem>(request, "ReintentButtonItem").Enabled, 5);
            Ui.Close(request);
            Ui.Close(form);

            Assert.Equal("(Detenido)", status);
            Assert.Equal(1, history);
            Assert.Equal("SAT-A2: La solicitud se enviará de nuevo al SAT.", answer);
            Assert.Equal(0, TestDb.Query(@"SELECT ""EstatusAuditaNET"" FROM ""Solicitudes"" WHERE ""IdSolicitud"" = 'SAT-A2'").Rows[0][0]);
            Assert.Equal(2, TestDb.Query(@"SELECT max(""Intentos"") FROM ""ControlSolicitudes"" WHERE ""IdSolicitud"" = 'SAT-A2'").Rows[0][0]);
        }

        [Fact]
        public void A_sat_request_that_is_not_stopped_is_not_retried()
        {
            // SAT-A1 is finished, so the call returns the refusal and leaves both its status and
            // its empty control history as they were.
            string answer = new CLS_Solicitud_BAL(TestDb.ConnectionString).RetrySatRequest("SAT-A1", 1, true);

            Assert.Equal("La solicitud no se puede reintentar con el estatus Finalizado.", answer);
            Assert.Equal(28, TestDb.Query(@"SELECT ""EstatusAuditaNET"" FROM ""Solicitudes"" WHERE ""IdSolicitud"" = 'SAT-A1'").Rows[0][0]);
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""ControlSolicitudes"" WHERE ""IdSolicitud"" = 'SAT-A1'").Rows);
        }
    }
}
