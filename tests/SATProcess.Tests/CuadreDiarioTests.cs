/*
 * Drives the daily reconciliation screen, and the dialogs it opens, against a test database that
 * the constructor empties and seeds before every test. Each test then checks what the grids,
 * message boxes and tables hold. Open brings the screen up from the main window and, given a
 * range, queries it and waits until the grid holds the expected number of days. Click focuses a
 * day and presses a bar item. The dialogs run on threads of their own, so Shown polls every open
 * form, On runs reads and clicks on the dialog's own thread, and Answer presses message-box
 * buttons through reflection. Tests in the "UI" collection run one after another, so they never
 * use the shared database and main window at the same time.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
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
    /// <summary>The daily reconciliation (xANC520010) and its dialogs: CFDIs Faltantes (xANC810010), Comprobar días (xANC820010), the monitor.</summary>
    [Collection("UI")]
    public class CuadreDiarioTests : IDisposable
    {
        /// <summary>The first day of the month two months ago: days D..D+3 are checked, out of the 72 open hours.</summary>
        private static readonly DateTime D = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);

        /// <summary>
        /// Acme (RFC AAA010101AAA); the service's checks: D balanced, D+1 unbalanced with its missing UUIDs, D+2 unchecked,
        /// D+3 unbalanced checked by totals; a CFDI download of Acme scheduled for tomorrow covers D+1.
        /// </summary>
        public CuadreDiarioTests()
        {
            // The rows below refer to the scheduled document by the number 1, so they rely on it
            // being the first document inserted after Reset.
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            // Traced against the first test: D has 2+1 metadata and 2+1 CFDIs and is balanced. D+1
            // has 3+1 metadata against 1+1 CFDIs. D+3 has one metadata, nothing else, and
            // ValidadoCon 1. D+2 gets no row at all. All four missing UUIDs belong to D+1: three
            // in the CFDI location and one in Metadatos. The template fields cover only D+1, and
            // the log row feeds the last-query label. @p0 is bound to D.
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"", ""RazonSocial"") VALUES ('AAA010101AAA', 'Acme SA');
                INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos');
                INSERT INTO ""CuadresDiarios"" (""Fecha"", ""EmitidasMeta"", ""EmitidasCFDI"", ""RecibidasMeta"", ""RecibidasCFDI"", ""Estatus"", ""ValidadoCon"") VALUES
                    (CAST(@p0 AS date), 2, 2, 1, 1, 1, 0), (CAST(@p0 AS date) + 1, 3, 1, 1, 1, 0, 0), (CAST(@p0 AS date) + 3, 1, 0, 0, 0, 0, 1);
                INSERT INTO ""CFDIsFaltantes"" (""Fecha"", ""UUID"", ""RFCEmisor"", ""RFCReceptor"", ""Ubicacion"", ""TipoComprobante"") VALUES
                    (CAST(@p0 AS date) + 1, 'U-1', 'AAA010101AAA', 'XXX', 'CFDI', 'EMITIDO'), (CAST(@p0 AS date) + 1, 'U-2', 'AAA010101AAA', 'XXX', 'CFDI', 'EMITIDO'),
                    (CAST(@p0 AS date) + 1, 'U-3', 'YYY', 'AAA010101AAA', 'CFDI', 'RECIBIDO'), (CAST(@p0 AS date) + 1, 'U-4', 'AAA010101AAA', 'XXX', 'Metadatos', 'EMITIDO');
                INSERT INTO ""SchedulingDocuments"" (""DocumentKey"", ""ExecutionDate"", ""Status"") VALUES ('CD_CFDI', now() + interval '1 day', 0);
                INSERT INTO ""SchedulingCompanies"" (""SchedulingDocumentId"", ""CompanyId"", ""Company"", ""Status"") VALUES (1, 1, 'Acme', 0);
                INSERT INTO ""DownloadCenterTemplateFields"" (""IdDocumentoProgramado"", ""FechaInicial"", ""FechaFinal"") VALUES (1, CAST(@p0 AS date) + 1, CAST(@p0 AS date) + 1);
                INSERT INTO ""BitacoraCuadresDiarios"" (""ProjectId"", ""FechaConsulta"", ""FechaInicial"", ""FechaFinal"", ""Usuario"") VALUES (1, '2026-01-05 10:30', '2026-01-01', '2026-01-04', 'TST')", D);
        }

        public void Dispose()
        {
            // Closes whatever dialogs a failed test left open, so the next test's Shown cannot
            // pick up a stale form.
            Dialogs.CloseAll();
        }

        /// <summary>Opens the screen from the main window and, with a range, queries it and waits for its days.</summary>
        private static xANC520010 Open(out GridView master, DateTime? from = null, DateTime? to = null, int days = 0)
        {
            // The master grid is handed back through the out parameter so tests can read its rows
            // and move its focus.
            xANC520010 form = Ui.OpenFromMainWindow<xANC520010>("Cuadre diario");
            GridView view = master = Ui.Field<GridView>(form, "MasterGridView");
            // Waits for the screen's own initial load (start date filled and bEnableEvents back
            // on) before any date is changed.
            Ui.WaitUntil(() => Ui.Field<DateEdit>(form, "dateEditfechaIni").EditValue != null && form.bEnableEvents);
            // Without a range the screen stays as it opened; the errors-toggle and Comprobar días
            // tests rely on this.
            if (from == null)
                return form;
            Ui.Run(() =>
            {
                Ui.Field<DateEdit>(form, "dateEditfechaIni").DateTime = from.Value;
                Ui.Field<DateEdit>(form, "dateEditfechaFin").DateTime = to.Value;
                Ui.Field<SimpleButton>(form, "ConsultarSimpleButton").PerformClick();
            });
            // days must match the rows the range yields, one per day including unchecked ones: D
            // to D+3 gives 4.
            Ui.WaitUntil(() => view.RowCount == days && form.bEnableEvents);
            return form;
        }

        private static void Click(Form form, string item, GridView master = null, DateTime? day = null)
        {
            Ui.Run(() =>
            {
                // With a day, the master row whose Fecha equals it is focused first, because the
                // bar items act on the focused day; master must then be passed. Without a day the
                // current focus is kept.
                if (day != null)
                    master.FocusedRowHandle = master.LocateByValue("Fecha", day.Value);
                Ui.Field<BarButtonItem>(form, item).PerformClick();
            });
        }

        /// <summary>A form shown by any thread (this screen opens its dialogs on threads of their own).</summary>
        private static Form Shown(Func<Form, bool> match)
        {
            Form form = null;
            // Application.OpenForms lists the open forms of every thread in the process, so
            // dialogs on their own threads are found too. Hidden forms are skipped. The assignment
            // inside the condition keeps the match once it is found.
            Ui.WaitUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => match(f) && f.Visible)) != null);
            return form;
        }

        private static T Shown<T>() where T : Form
        {
            // The cast cannot fail, since only forms of type T match.
            return (T)Shown(f => f is T);
        }

        private static T On<T>(Form form, Func<T> action)
        {
            // Control.Invoke runs the action on the thread that created the form and blocks until
            // it returns. The dialogs need this because their controls belong to their own
            // threads. The boxed result is cast back to T.
            return (T)form.Invoke(action);
        }

        /// <summary>Answers the message box shown by any thread, on that thread, and returns its text.</summary>
        private static string Answer(DialogResult answer = DialogResult.OK)
        {
            // Message boxes are found by type name. The private field msgbox_text holds the text,
            // and the handler is named after the answer plus "Click": DialogResult.Yes gives
            // YesClick. IgnoreCase lets both names match whatever casing they are declared with.
            // The text is read before the button is pressed.
            Form box = Shown(f => f.GetType().Name == "MessageBoxForm");
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
            return On(box, () =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", flags).GetValue(box);
                box.GetType().GetMethod(answer + "Click", flags).Invoke(box, new object[] { box, EventArgs.Empty });
                return text;
            });
        }

        private static string[] Rows(GridView view, params string[] fields)
        {
            // Each row becomes its fields' values joined by single spaces. Convert.ToString turns
            // a null cell into an empty string, so a missing value leaves a gap instead of
            // failing. Estatus 1, totals 3, 3, 0 and Informacionid 0 give "1 3 3 0 0".
            return Ui.Run(() => Enumerable.Range(0, view.RowCount)
                .Select(i => string.Join(" ", fields.Select(f => Convert.ToString(view.GetRowCellValue(i, f))))).ToArray());
        }

        [Fact]
        public void Consultar_shows_each_day_with_its_check_its_scheduled_download_detail_and_the_share_balanced()
        {
            // Rows per day, traced from the seed. D: 1, 3 metadata, 3 CFDIs, difference 0. D+1: 0,
            // 4, 2, difference 2, and Informacionid 1 for the download that covers it. D+2 has no
            // row and shows -1 with zeros. D+3: 0, 1, 0, 1.
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            string[] days = Rows(master, "Estatus", "TotalMetadatos", "TotalCFDI", "TotalDiferencia", "Informacionid");
            string information = Ui.Run(() => master.GetRowCellValue(1, "Informacion").ToString());
            // The Estatus footer counts one balanced day out of four: 25.00%.
            object footer = Ui.Run(() => master.Columns["Estatus"].Summary[0].SummaryValue);
            // Focusing D+1 fills the detail grid with that day's split: 3 issued metadata against
            // 1 issued CFDI, a difference of 2 issued and 0 received.
            Ui.Run(() => master.FocusedRowHandle = 1);
            string[] detail = Rows(Ui.Field<GridView>(form, "DetailGridView"), "EmitidasMeta", "EmitidasCFDI", "DiferenciaEmitidasMetaVsCFDI", "DiferenciaRecibidasMetaVsCFDI");
            string lastQuery = Ui.Run(() => Ui.Field<DevExpress.XtraLayout.SimpleLabelItem>(form, "UltConsultaSimpleLabelItem").Text);
            Ui.Close(form);

            Assert.Equal(new[] { "1 3 3 0 0", "0 4 2 2 1", "-1 0 0 0 0", "0 1 0 1 0" }, days);
            Assert.StartsWith("La descarga de los comprobantes se agendó para el día", information);
            Assert.Equal("25.00%", footer);
            Assert.Equal(new[] { "3 1 2 0" }, detail);
            Assert.Equal("Última consulta: 05/01/2026 10:30 (01/01/2026 al 04/01/2026, TST)", lastQuery);
        }

        [Fact]
        public void Group_footers_give_the_share_of_balanced_days_of_each_month()
        {
            // D-1 falls in the month before D and is balanced, so the range D-1..D+1 spans two
            // months. The first month has 1 of 1 balanced, giving 100.00%. In the second, D is
            // balanced and D+1 is not, giving 50.00%.
            TestDb.Execute(@"INSERT INTO ""CuadresDiarios"" (""Fecha"", ""Estatus"") VALUES (CAST(@p0 AS date) - 1, 1)", D);
            xANC520010 form = Open(out GridView master, D.AddDays(-1), D.AddDays(1), 3);
            // The children of the handle int.MinValue are read as the top-level group rows, one
            // per month here, each with a single group summary.
            string[] months = Ui.Run(() => Enumerable.Range(0, master.GetChildRowCount(int.MinValue))
                .Select(i => master.GetGroupSummaryValues(master.GetChildRowHandle(int.MinValue, i)).Values.Cast<object>().Single().ToString()).ToArray());
            Ui.Close(form);

            Assert.Equal(new[] { "100.00%", "50.00%" }, months);
        }

        [Fact]
        public void The_errors_toggle_lists_the_unbalanced_days_of_five_years_by_year_and_month()
        {
            // Only the day four years back falls within five years; the one six years back is left
            // out. D+1 and D+3 are already unbalanced in the seed, D has Estatus 1 and D+2 has no
            // row. That makes three rows in two year groups.
            TestDb.Execute(@"INSERT INTO ""CuadresDiarios"" (""Fecha"", ""Estatus"") VALUES (@p0, 0), (@p1, 0)", new DateTime(DateTime.Today.Year - 4, 3, 2), new DateTime(DateTime.Today.Year - 6, 3, 2));
            xANC520010 form = Open(out GridView master);
            // Switching the toggle reloads the grid by itself, with no Consultar click.
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowErrorsToggleSwitch").IsOn = true);
            Ui.WaitUntil(() => master.RowCount == 3 && form.bEnableEvents);
            DateTime[] days = Ui.Run(() => Enumerable.Range(0, 3).Select(i => (DateTime)master.GetRowCellValue(i, "Fecha")).ToArray());
            int years = Ui.Run(() => master.GetChildRowCount(int.MinValue));
            Ui.Close(form);

            Assert.Equal(new[] { new DateTime(DateTime.Today.Year - 4, 3, 2), D.AddDays(1), D.AddDays(3) }, days);
            Assert.Equal(2, years);
        }

        [Fact]
        public void CFDIs_Faltantes_lists_the_missing_uuids_and_Solicitud_descarga_saves_a_document_per_group()
        {
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            // D+1 is the day with missing UUIDs. The dialog opens on its own thread, hence Shown
            // and On below.
            Click(form, "ShowCFDIsFaltantesFormBarButtonItem", master, D.AddDays(1));
            xANC810010 missing = Shown<xANC810010>();
            GridView view = Ui.Field<GridView>(missing, "CFDIsFaltantesGridView");
            string[] uuids = On(missing, () => Enumerable.Range(0, view.RowCount).Select(i => $"{view.GetRowCellValue(i, "UUID")} {view.GetRowCellValue(i, "Ubicacion")} {view.GetRowCellValue(i, "TipoComprobante")}").ToArray());
            // BeginInvoke queues the click on the dialog's thread without waiting. The click shows
            // a confirmation box that stays open until Answer presses Yes, so a blocking call
            // would hang here.
            missing.BeginInvoke(new Action(() => Ui.Field<BarButtonItem>(missing, "SaveDocumentButtonItem").PerformClick()));
            Answer(DialogResult.Yes);
            // The second box reports the outcome of the save.
            string result = Answer();
            On(missing, () => { missing.Close(); return 0; });
            Ui.Close(form);

            Assert.Equal(new[] { "U-1 CFDI EMITIDO", "U-2 CFDI EMITIDO", "U-3 CFDI RECIBIDO", "U-4 Metadatos EMITIDO" }, uuids);
            Assert.Equal("Solicitudes generadas correctamente", result);
            // One document is saved per location and voucher type. The two issued CFDIs share one,
            // the received CFDI gets another with voucher type 1, and the issued Metadatos UUID
            // goes into a CD_METADATOS document.
            Assert.Equal(new[] { "CD_CFDI 2 0 U-1,U-2 Acme AAA010101AAA", "CD_CFDI 2 1 U-3 Acme AAA010101AAA", "CD_METADATOS 2 0 U-4 Acme AAA010101AAA" }, SavedDocuments());
        }

        /// <summary>The documents "Solicitud descarga" saved: key, execution type, voucher type, UUIDs, company and RFC.</summary>
        private static string[] SavedDocuments()
        {
            // Only template fields with CriterioDescarga 1 and at least one UUIDToDownload row
            // pass the inner joins, so the seeded document 1, which has no UUIDToDownload rows, is
            // left out. UUIDs are sorted inside string_agg so the string does not depend on insert
            // order.
            return TestDb.Query(@"SELECT d.""DocumentKey"" || ' ' || d.""ExecutionType"" || ' ' || t.""TipoComprobante"" || ' ' || string_agg(u.""UUID"", ',' ORDER BY u.""UUID"")
                    || ' ' || c.""Company"" || ' ' || c.""Rfc""
                FROM ""SchedulingDocuments"" d JOIN ""DownloadCenterTemplateFields"" t ON t.""IdDocumentoProgramado"" = d.""NUM_DOC"" AND t.""CriterioDescarga"" = 1
                JOIN ""UUIDToDownload"" u ON u.""IdTemplateFields"" = t.""Id"" JOIN ""SchedulingCompanies"" c ON c.""SchedulingDocumentId"" = d.""NUM_DOC""
                GROUP BY d.""NUM_DOC"", t.""TipoComprobante"", c.""Company"", c.""Rfc"" ORDER BY d.""NUM_DOC""").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void The_daily_quota_leaves_out_the_cfdi_groups_that_do_not_fit_and_saves_the_rest()
        {
            // A limit of 3 CFDIs with 1 already downloaded leaves 2. The two issued CFDIs use
            // them, so the received one asks for 1 with 0 left and is refused. The Metadatos
            // request is saved all the same.
            TestDb.Execute(@"INSERT INTO ""AutomaticDownloadParams"" (""LimiteCfdi"") VALUES (3);
                INSERT INTO ""ScrapingControl"" (""CompanyId"", ""TotalDownloaded"") VALUES (1, 1)");
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            Click(form, "ShowCFDIsFaltantesFormBarButtonItem", master, D.AddDays(1));
            xANC810010 missing = Shown<xANC810010>();
            missing.BeginInvoke(new Action(() => Ui.Field<BarButtonItem>(missing, "SaveDocumentButtonItem").PerformClick()));
            Answer(DialogResult.Yes);
            string result = Answer();
            On(missing, () => { missing.Close(); return 0; });
            Ui.Close(form);

            Assert.Equal("Solicitudes: \n\n La solicitud de EMITIDO CFDI se generó correctamente\n\n"
                + "La solicitud de RECIBIDO CFDI no se pudo generar: Has alcanzado tu límite diario o la solicitud supera las descargas disponibles. Solicitados: 1. Disponibles: 0.\n\n"
                + "La solicitud de EMITIDO Metadatos se generó correctamente", result);
            Assert.Equal(new[] { "CD_CFDI 2 0 U-1,U-2 Acme AAA010101AAA", "CD_METADATOS 2 0 U-4 Acme AAA010101AAA" }, SavedDocuments());
        }

        [Fact]
        public void Solicitud_descarga_reports_why_it_could_not_save()
        {
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            Click(form, "ShowCFDIsFaltantesFormBarButtonItem", master, D.AddDays(1));
            xANC810010 missing = Shown<xANC810010>();
            // Projects is emptied after the dialog has opened. The screen therefore loads
            // normally, and only the save fails when it looks up company 1. The message chains the
            // method names down to the failing step.
            TestDb.Execute(@"DELETE FROM ""Projects""");
            missing.BeginInvoke(new Action(() => Ui.Field<BarButtonItem>(missing, "SaveDocumentButtonItem").PerformClick()));
            Answer(DialogResult.Yes);
            string error = Answer();
            On(missing, () => { missing.Close(); return 0; });
            Ui.Close(form);

            Assert.Equal("ProcessSaveDocument: SaveDocument: GetSchedulingDocument: No se pudo recuperar la empresa 1", error);
        }

        [Fact]
        public void A_day_checked_by_totals_or_without_a_scheduled_document_answers_with_a_message()
        {
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            // D+3 was checked by totals (ValidadoCon 1), so a message box answers in place of the
            // missing-UUID dialog.
            Click(form, "ShowCFDIsFaltantesFormBarButtonItem", master, D.AddDays(3));
            string byTotals = Dialogs.Answer();
            // D lies outside the download's template range, which covers only D+1.
            Click(form, "ShowDocProgramadoBarButtonItem", master, D);
            string withoutDocument = Dialogs.Answer();
            Ui.Close(form);

            Assert.StartsWith("Actualmente, no hay registros de CFDIs faltantes.", byTotals);
            Assert.Equal($"El dia [{D:dd-MM-yyyy}] no cuenta con documento programado.", withoutDocument);
        }

        [Fact]
        public void Monitor_de_descargas_opens_the_monitor_on_the_document_scheduled_for_the_day()
        {
            xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
            // D+1 is covered by document 1's template fields, so the monitor opens on that
            // document.
            Click(form, "ShowDocProgramadoBarButtonItem", master, D.AddDays(1));
            xSPP130010 monitor = Shown<xSPP130010>();
            GridView documents = Ui.Field<GridView>(monitor, "DocumentsGridView");
            Ui.WaitUntil(() => documents.RowCount == 1);
            object document = On(monitor, () => documents.GetRowCellValue(0, "NUM_DOC"));
            On(monitor, () => { monitor.Close(); return 0; });
            Ui.Close(form);

            // NUM_DOC comes back as a decimal, hence 1m.
            Assert.Equal(1m, document);
        }

        [Fact]
        public void Comprobar_dias_checks_each_day_uuid_by_uuid_and_the_screen_shows_the_new_last_query()
        {
            DateTime today = DateTime.Today;
            // U-A (issued) and U-B (received) are in the metadata; the CFDIs hold u-a, in
            // lowercase, and U-C. Traced: on today-5, U-A matches u-a despite the case and the day
            // is balanced. On today-4, U-B exists only in the metadata. On today-1, U-C exists
            // only as a CFDI. Today-3, today-2 and today have nothing.
            TestDb.Execute(@"INSERT INTO ""MetadatosSAT"" (""UUID"", ""FechaEmision"", ""RfcEmisor"", ""RfcReceptor"") VALUES
                    ('U-A', @p0, 'AAA010101AAA', 'XXX'), ('U-B', @p1, 'YYY', 'AAA010101AAA');
                INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""FechaFacturacionSAT"", ""RFCEmisorSAT"", ""RFCReceptorSAT"") VALUES
                    ('u-a', @p0, 'AAA010101AAA', 'XXX'), ('U-C', @p2, 'AAA010101AAA', 'XXX')",
                today.AddDays(-5).AddHours(9), today.AddDays(-4).AddHours(9), today.AddDays(-1).AddHours(9));
            xANC520010 form = Open(out GridView master);
            Ui.Run(() =>
            {
                Ui.Field<DateEdit>(form, "dateEditfechaIni").DateTime = today.AddDays(-5);
                Ui.Field<DateEdit>(form, "dateEditfechaFin").DateTime = today;
            });
            // Comprobar días works on the range in the screen's date fields, which are set just
            // above without a query.
            Click(form, "showImportarCuadresDiariosFormBarButtonItem");
            xANC820010 check = Shown<xANC820010>();
            On(check, () => { Ui.Field<BarButtonItem>(check, "ComprobarBarButtonItem").PerformClick(); return 0; });
            string shown = On(check, () => Ui.Field<LabelControl>(check, "ResultadoLabelControl").Text);
            On(check, () => { check.Close(); return 0; });
            DevExpress.XtraLayout.SimpleLabelItem lastQuery = Ui.Field<DevExpress.XtraLayout.SimpleLabelItem>(form, "UltConsultaSimpleLabelItem");
            Ui.WaitUntil(() => lastQuery.Text.Contains($"({today.AddDays(-5):dd/MM/yyyy} al {today:dd/MM/yyyy}, TST)"));
            Ui.Close(form);

            // Six days from today-5 to today. The four counted as balanced are those with Estatus
            // 1 or -3; today-4 (Estatus 0) and today-1 (Estatus -5) are unbalanced. ValidadoCon
            // stays 0 on every day, since each was checked UUID by UUID.
            Assert.Equal("Se comprobaron 6 día(s): 4 cuadrado(s), 2 sin cuadrar.", shown);
            Assert.Equal(new[] { "1 1 1 0 0 0", "0 0 0 1 0 0", "-3 0 0 0 0 0", "-3 0 0 0 0 0", "-5 0 1 0 0 0", "-3 0 0 0 0 0" },
                TestDb.Query(@"SELECT concat_ws(' ', ""Estatus"", ""EmitidasMeta"", ""EmitidasCFDI"", ""RecibidasMeta"", ""RecibidasCFDI"", ""ValidadoCon"") FROM ""CuadresDiarios""
                    WHERE ""Fecha"" >= @p0 ORDER BY ""Fecha""", today.AddDays(-5)).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // Each unmatched UUID is recorded under the location where it is missing: U-B has no
            // CFDI, and U-C has no metadata.
            Assert.Equal(new[] { "U-B CFDI RECIBIDO", "U-C Metadatos EMITIDO" },
                TestDb.Query(@"SELECT concat_ws(' ', ""UUID"", ""Ubicacion"", ""TipoComprobante"") FROM ""CFDIsFaltantes"" WHERE ""Fecha"" >= @p0 ORDER BY ""Fecha""", today.AddDays(-5))
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void Exportar_writes_the_missing_uuids_to_the_chosen_file()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cfdis-faltantes-" + Guid.NewGuid() + ".xlsx");
            // AskFileName is swapped for a delegate returning a temp path, so the export writes to
            // a known file. The finally block restores the original delegate and deletes the file
            // even when an assertion fails.
            Func<string> ask = CLS_Excel.AskFileName;
            CLS_Excel.AskFileName = () => file;
            try
            {
                xANC520010 form = Open(out GridView master, D, D.AddDays(3), 4);
                Click(form, "ShowCFDIsFaltantesFormBarButtonItem", master, D.AddDays(1));
                xANC810010 missing = Shown<xANC810010>();
                On(missing, () => { Ui.Field<BarButtonItem>(missing, "DownloadUUIDsinFileBarButtonItem").PerformClick(); missing.Close(); return 0; });
                Ui.Close(form);

                // MiniExcel reads the first row as headers, so each row is looked up by its UUID
                // column.
                Assert.Equal(new[] { "U-1", "U-2", "U-3", "U-4" }, MiniExcelLibs.MiniExcel.Query(file, true).Cast<System.Collections.Generic.IDictionary<string, object>>().Select(r => r["UUID"]));
            }
            finally
            {
                CLS_Excel.AskFileName = ask;
                System.IO.File.Delete(file);
            }
        }
    }
}
