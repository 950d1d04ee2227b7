/*
 * Drives the historic-analysis screen, the incidents screen and its XML viewer, and calls
 * CLS_ImportIncidents_BAL directly. Each test starts from a database seeded with one project and
 * company, an active configuration, a finished execution log, one analysis for execution 1 and one
 * November 2025 detail at step 1. Incidents attach to details through AddIncident, with XML built
 * by Cfdi. Forms open from the main window and are used only once their grid has the expected row
 * count and a button is enabled again. Outcomes are checked with Scalar queries, or in workbooks
 * read back with MiniExcel.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using MiniExcelLibs;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.EntityObjects.Enums;
using SATProcessCore.EntityObjects.Historics;
using SATProcessWinForm.Forms.Historics;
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
    /// <summary>"Análisis de históricos" (xSPP110010) and "Incidencias" (xSPP900010) with its XML viewer (xSPP100010).</summary>
    [Collection("UI")]
    public class HistoricsTests
    {
        /// <summary>
        /// These fixed UUIDs are reused in incident rows, CFDI XML, file names and the queries that
        /// check the imports.
        /// </summary>
        private const string Emitted = "AAAAAAAA-1111-2222-3333-444444444444";
        private const string Cancelled = "CCCCCCCC-1111-2222-3333-444444444444";

        /// <summary>
        /// The execution log starts with Status and SendedEmail true, which the retry test expects
        /// to be cleared. The November detail at step 1 is the month every analysis test lists.
        /// </summary>
        public HistoricsTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"", ""RazonSocial"") VALUES ('ACM010101AB1', 'ACME SA DE CV');
                INSERT INTO ""HistoricsConfiguration"" (""Active"") VALUES (true); INSERT INTO ""HistoricProjects"" VALUES (1, 'Acme', true);
                INSERT INTO ""HistoricalExecutionLog"" (""WhoExecuted"", ""Status"", ""SendedEmail"") VALUES ('TST', true, true);
                INSERT INTO ""Analysis"" (""ProjectID"", ""ProjectName"", ""ExecutionID"") VALUES (1, 'ACME SA DE CV', 1);
                INSERT INTO ""AnalysisDetail"" (""AnalysisID"", ""Year"", ""MonthNumber"", ""Step"") VALUES (1, 2025, 11, 1)");
        }

        #region Helpers

        /// <summary>
        /// Fecha is written both as the issue date and as the stamping date. The defaults match
        /// AddIncident's billing date of 2025-11-10 and total of 1160, which is why the resolve
        /// test finds "1160.00" and "2025-11-10 10:00:00" in gMaestraSAT.
        /// </summary>
        public static string Cfdi(string uuid, string fecha = "2025-11-10T10:00:00", string total = "1160.00")
        {
            return $@"<?xml version=""1.0"" encoding=""utf-8""?><cfdi:Comprobante xmlns:cfdi=""http://www.sat.gob.mx/cfd/4"" Version=""4.0"" Fecha=""{fecha}"" Total=""{total}"">"
                + $@"<cfdi:Emisor Rfc=""AAA010101AAA""/><cfdi:Receptor Rfc=""XAXX010101000""/><cfdi:Complemento><tfd:TimbreFiscalDigital "
                + $@"xmlns:tfd=""http://www.sat.gob.mx/TimbreFiscalDigital"" UUID=""{uuid}"" FechaTimbrado=""{fecha}""/></cfdi:Complemento></cfdi:Comprobante>";
        }

        /// <summary>
        /// detail defaults to 1, the seeded November detail. A null xml makes an incident with no
        /// file to import.
        /// </summary>
        private static void AddIncident(string uuid, string xml, int invoiceType = 0, int invoiceStatus = 0, int detail = 1)
        {
            TestDb.Execute(@"INSERT INTO ""Incidents"" (""AnalysisDetailID"", ""UUID"", ""BillingDate"", ""InvoiceType"", ""InvoiceStatus"", ""Total"", ""Xml"")
                VALUES (@p0, @p1, '2025-11-10', @p2, @p3, 1160, @p4)", detail, uuid, invoiceType, invoiceStatus, xml);
        }

        private static object Scalar(string sql)
        {
            // Values come back typed by the provider: COUNT(*) arrives as a long, which is why the
            // asserts compare it with 2L.
            return SqlHelper.ExecuteScalar(TestDb.ConnectionString, sql);
        }

        private static void Click(Form form, string item)
        {
            // Ui.Run waits for the click handler to return, so this is used only where the click
            // shows no modal box.
            Ui.Run(() => Ui.Field<BarButtonItem>(form, item).PerformClick());
        }

        /// <summary>Clicks without waiting, answers the message box the click shows and returns its text.</summary>
        public static string Answer(Form form, string item)
        {
            // BeginInvoke queues the click without waiting, so the test thread can find the box.
            // Closing the box does not press a particular button.
            Ui.MainForm.BeginInvoke((Action)(() => Ui.Field<BarButtonItem>(form, item).PerformClick()));
            Form box = WaitForForm(f => f.GetType().Name == "MessageBoxForm");
            string text = Ui.Run(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
            Ui.Close(box);
            return text;
        }

        public static Form WaitForForm(Func<Form, bool> match)
        {
            Form found = null;
            // The first open form that satisfies match is returned, whether or not it is visible.
            Ui.WaitUntil(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(match)) != null);
            return found;
        }

        private static xSPP110010 OpenAnalysis(int rows = 1)
        {
            xSPP110010 form = Ui.OpenFromMainWindow<xSPP110010>("Análisis de históricos");
            GridView view = Ui.Field<GridView>(form, "AnalysisGridView");
            // The wait needs the expected row count, bEnableEvents set and Actualizar enabled
            // before the load counts as finished.
            Ui.WaitUntil(() => view.RowCount == rows && form.bEnableEvents && Ui.Field<BarButtonItem>(form, "UpdateBarButtonItem").Enabled);
            return form;
        }

        private static xSPP900010 OpenIncidents(int rows)
        {
            xSPP900010 form = Ui.OpenFromMainWindow<xSPP900010>("Incidencias");
            GridView view = Ui.Field<GridView>(form, "IncidentsGridView");
            Ui.WaitUntil(() => view.RowCount == rows && Ui.Field<BarButtonItem>(form, "IncidentsBarButtonItem").Enabled);
            return form;
        }

        private static void Resolve(xSPP900010 form)
        {
            // The click returns before the work ends, so completion is taken from form.Update plus
            // the button being enabled again.
            Click(form, "IncidentsBarButtonItem");
            Ui.WaitUntil(() => form.Update && Ui.Field<BarButtonItem>(form, "IncidentsBarButtonItem").Enabled);
        }

        private static List<IDictionary<string, object>> Export(Form form, string item)
        {
            string file = Path.Combine(Path.GetTempPath(), form.Name + "-export.xlsx");
            // Any earlier workbook is deleted so a stale file cannot pass the check. AskFileName
            // is replaced so the export writes to this path without asking.
            File.Delete(file);
            CLS_Excel.AskFileName = () => file;
            Click(form, item);
            return MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
        }

        #endregion

        #region Análisis de históricos

        [Fact]
        public void Analysis_screen_lists_each_projects_analyses_with_their_months_and_Actualizar_reloads()
        {
            xSPP110010 form = OpenAnalysis();
            GridView view = Ui.Field<GridView>(form, "AnalysisGridView");
            // The object is read before the reload and is still used for the asserts after it.
            CLS_Analysis_Info analysis = Ui.Run(() => (CLS_Analysis_Info)view.GetRow(0));

            // The second analysis only appears once Actualizar reloads, which raises the row count
            // to 2.
            TestDb.Execute(@"INSERT INTO ""Analysis"" (""ProjectID"", ""ProjectName"", ""ExecutionID"") VALUES (1, 'ACME SA DE CV', 2)");
            Click(form, "UpdateBarButtonItem");
            Ui.WaitUntil(() => view.RowCount == 2);
            Ui.Close(form);

            Assert.Equal("ACME SA DE CV", analysis.ProjectName);
            Assert.Equal("Noviembre", analysis.Details.Single().Month);
            // The single detail, at step 1, is enough for AllProcessed to be true.
            Assert.True(analysis.AllProcessed);
        }

        [Fact]
        public void A_new_historic_run_is_created_only_when_the_last_one_is_closed_and_solved()
        {
            // Marking the last analysis solved lets the first manual run be created. That run adds
            // execution 2 with its own unsolved analysis, so the second click is refused.
            TestDb.Execute(@"UPDATE ""Analysis"" SET ""Solved"" = true");
            xSPP110010 form = OpenAnalysis();

            string created = Answer(form, "ManualHistoricalExecutionBarButton");
            Ui.WaitUntil(() => Ui.Field<GridView>(form, "AnalysisGridView").RowCount == 2);
            // The grid's DataSource reference is kept so the reload that follows the refusal shows
            // up as a change of reference.
            object shown = Ui.Run(() => Ui.Field<GridView>(form, "AnalysisGridView").DataSource);
            string refused = Answer(form, "ManualHistoricalExecutionBarButton");
            // The refusal reloads the analyses too: the form is closed once that load has ended.
            Ui.WaitUntil(() => Ui.Field<GridView>(form, "AnalysisGridView").DataSource != shown && Ui.Field<BarButtonItem>(form, "UpdateBarButtonItem").Enabled);
            Ui.Close(form);

            Assert.Equal("Proceso histórico creado correctamente.", created);
            Assert.Equal("Existe un proceso de históricos en ejecución", refused);
            Assert.Equal(2L, Scalar(@"SELECT COUNT(*) FROM ""HistoricalExecutionLog"""));
            Assert.Equal("ACME SA DE CV", Scalar(@"SELECT ""ProjectName"" FROM ""Analysis"" WHERE ""ExecutionID"" = 2 AND ""ProjectID"" = 1"));
        }

        [Fact]
        public void Ver_incidencias_opens_the_analysis_incidents_which_close_once_solved_and_the_analysis_reloads()
        {
            AddIncident(Emitted, Cfdi(Emitted));
            // Analysis 2 gets a December detail whose incident has no XML. Only analysis 1's
            // incident, which has valid XML, is opened and solved.
            TestDb.Execute(@"INSERT INTO ""Analysis"" (""ProjectID"", ""ExecutionID"") VALUES (1, 1);
                INSERT INTO ""AnalysisDetail"" (""AnalysisID"", ""Year"", ""MonthNumber"", ""Step"") VALUES (2, 2025, 12, 1)");
            AddIncident("DDDDDDDD-1111-2222-3333-444444444444", null, detail: 2);
            xSPP110010 form = OpenAnalysis(2);
            GridView view = Ui.Field<GridView>(form, "AnalysisGridView");

            // The rows are re-read on each call because a reload replaces the row objects.
            // Focusing by ID avoids depending on the grid's row order.
            Func<CLS_Analysis_Info> first = () => Enumerable.Range(0, view.RowCount).Select(i => (CLS_Analysis_Info)view.GetRow(i)).First(a => a.ID == 1);
            Ui.Run(() => view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => ((CLS_Analysis_Info)view.GetRow(i)).ID == 1));

            Ui.MainForm.BeginInvoke((Action)(() => Ui.Field<BarButtonItem>(form, "IncidentsBarButtonItem").PerformClick()));
            xSPP900010 incidents = (xSPP900010)WaitForForm(f => f is xSPP900010);
            Ui.WaitUntil(() => Ui.Field<GridView>(incidents, "IncidentsGridView").RowCount == 1);
            Ui.WaitUntil(() => Ui.Field<BarButtonItem>(incidents, "IncidentsBarButtonItem").Enabled);
            Click(incidents, "IncidentsBarButtonItem");
            // Once its incidents are solved the incidents form closes itself, and the analysis
            // grid reloads with analysis 1 marked Solved.
            Ui.WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(incidents));
            Ui.WaitUntil(() => view.RowCount == 2 && first().Solved);
            Ui.Close(form);
        }

        [Fact]
        public void Incidents_are_not_shown_while_a_month_is_still_in_process()
        {
            // A December detail still at step 0 leaves a month in process, so the incidents button
            // refuses with a message.
            TestDb.Execute(@"INSERT INTO ""AnalysisDetail"" (""AnalysisID"", ""Year"", ""MonthNumber"", ""Step"") VALUES (1, 2025, 12, 0)");
            xSPP110010 form = OpenAnalysis();

            string message = Answer(form, "IncidentsBarButtonItem");
            Ui.Close(form);

            Assert.StartsWith("No se pueden visualizar las incidencias", message);
        }

        [Fact]
        public void Reintentar_returns_stopped_months_to_pending_and_reopens_the_analysis_and_its_run()
        {
            // The detail is put at step 3 with Downloaded set and an error result, with the
            // analysis solved. Retrying returns it to step 0 with an empty result and Downloaded
            // false, reopens the analysis and clears both flags of the execution log.
            TestDb.Execute(@"UPDATE ""AnalysisDetail"" SET ""Step"" = 3, ""Downloaded"" = true, ""Result"" = 'Error de descarga';
                UPDATE ""Analysis"" SET ""Solved"" = true");
            xSPP110010 form = OpenAnalysis();

            string message = Answer(form, "RetryAnalysisBarButton");
            Ui.Close(form);

            Assert.Equal("Se reestableció un detalle.", message);
            Assert.Equal("0||False", Scalar(@"SELECT ""Step"" || '|' || ""Result"" || '|' || (CASE WHEN ""Downloaded"" THEN 'True' ELSE 'False' END) FROM ""AnalysisDetail"""));
            Assert.Equal(false, Scalar(@"SELECT ""Solved"" FROM ""Analysis"""));
            // "Status" OR "SendedEmail" is false only when both flags are false.
            Assert.Equal(false, Scalar(@"SELECT ""Status"" OR ""SendedEmail"" FROM ""HistoricalExecutionLog"""));
        }

        [Fact]
        public void Analysis_export_writes_the_analyses_with_their_months_to_xlsx()
        {
            xSPP110010 form = OpenAnalysis();
            var rows = Export(form, "ExportToExcelBarButtonItem");
            Ui.Close(form);

            // The workbook has one row per analysis month, under the headers Empresa and Mes.
            Assert.Equal(new object[] { "ACME SA DE CV", "Noviembre" }, new[] { rows.Single()["Empresa"], rows.Single()["Mes"] });
        }

        #endregion

        #region Incidencias

        [Fact]
        public void Incidents_screen_lists_the_incidents_of_the_unsolved_analyses()
        {
            AddIncident(Emitted, Cfdi(Emitted));
            // Analysis 2 is solved, so its October incident is left out and only the November
            // incident shows. InvoiceType 0 is shown as "Emitidos".
            TestDb.Execute(@"INSERT INTO ""Analysis"" (""ProjectID"", ""ExecutionID"", ""Solved"") VALUES (1, 1, true);
                INSERT INTO ""AnalysisDetail"" (""AnalysisID"", ""Year"", ""MonthNumber"", ""Step"") VALUES (2, 2025, 10, 2)");
            AddIncident(Cancelled, null, 1, 1, detail: 2);

            xSPP900010 form = OpenIncidents(1);
            DataRow row = Ui.Run(() => Ui.Field<GridView>(form, "IncidentsGridView").GetDataRow(0));
            Ui.Close(form);

            Assert.Equal(Emitted, row["UUID"]);
            Assert.Equal("Noviembre", row["Month"]);
            Assert.Equal("Emitidos", row["InvoiceOrigin"]);
            Assert.Equal("ACME SA DE CV", row["ProjectName"]);
        }

        [Fact]
        public void Resolver_imports_each_cfdi_within_its_reopened_month_and_moves_the_solved_month_to_the_daily_tables()
        {
            AddIncident(Emitted, Cfdi(Emitted));
            AddIncident(Cancelled, null, 1, 1);
            // November 2025 is closed. The Cancelled incident has no XML but a matching
            // gMetadataHistoric row with status 1, while a second November row belongs to no
            // incident.
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (1, 2025, 11, true);
                INSERT INTO ""gMetadataHistoric"" (""UUID"", ""RFCEmisor"", ""RFCReceptor"", ""FechaEmision"", ""Total"", ""Estatus"", ""TipoComprobante"")
                VALUES (@p0, 'BBB010101BBB', 'AAA010101AAA', '2025-11-20', 300, 1, 1), ('DDDDDDDD-1111-2222-3333-444444444444', 'AAA010101AAA', 'X', '2025-11-10', 5, 0, 0)", Cancelled);
            xSPP900010 form = OpenIncidents(2);

            Resolve(form);
            // Row 0's Table gives every row of the bound table, not only the rows the view shows.
            bool[] incorporated = Ui.Run(() => Ui.Field<GridView>(form, "IncidentsGridView").GetDataRow(0).Table.Rows.Cast<DataRow>().Select(r => (bool)r["Incorporated"]).ToArray());
            Ui.Close(form);

            Assert.Equal(new[] { true, true }, incorporated);
            // The emitted CFDI is imported from its XML. The cancelled one takes the emitter and
            // status from the historic metadata instead.
            Assert.Equal("AAA010101AAA|XAXX010101000|1160.00|2025-11-10 10:00:00", Scalar(@"SELECT ""RFCEmisorSAT"" || '|' || ""RFCReceptorSAT"" || '|' || ""Total"" || '|' || ""FechaFacturacionSAT"" FROM ""gMaestraSAT"" WHERE ""XML"" LIKE '%" + Emitted + "%'"));
            Assert.Equal("BBB010101BBB|1", Scalar(@"SELECT ""RFCEmisorSAT"" || '|' || ""EstatusSAT"" FROM ""gMaestraSAT"" WHERE ""UUIDSAT"" = '" + Cancelled + "'"));
            // Resolving reopens the closed month, recording ReopeningDate, and closes it again
            // afterwards.
            Assert.Equal(true, Scalar(@"SELECT ""IsClosed"" AND ""ReopeningDate"" IS NOT NULL FROM ""GlobalClosings"""));
            Assert.Equal("2|True|Ok", Scalar(@"SELECT d.""Step"" || '|' || (CASE WHEN d.""Solved"" AND a.""Solved"" THEN 'True' ELSE 'False' END) || '|' || a.""Result"" FROM ""AnalysisDetail"" d JOIN ""Analysis"" a ON a.""ID"" = d.""AnalysisID"""));
            // gMetadata ends with two rows, the same number as the November rows seeded in
            // gMetadataHistoric.
            Assert.Equal(2L, Scalar(@"SELECT COUNT(*) FROM ""gMetadata"""));
            // The daily balance for 2025-11-10 counts one emitted metadata row and one emitted
            // CFDI.
            Assert.Equal("1|1", Scalar(@"SELECT ""EmitidasMeta"" || '|' || ""EmitidasCFDI"" FROM ""CuadresDiarios"" WHERE ""Fecha"" = '2025-11-10'"));
        }

        [Fact]
        public void An_invalid_or_missing_xml_is_reported_on_its_incident_and_leaves_the_month_unsolved()
        {
            AddIncident(Emitted, "<cfdi:Comprobante roto");
            AddIncident("BBBBBBBB-1111-2222-3333-444444444444", null);
            xSPP900010 form = OpenIncidents(2);

            Resolve(form);
            // The rows are ordered by NUM_DOC so the broken-XML incident comes before the one
            // without a file.
            string[] messages = Ui.Run(() => Ui.Field<GridView>(form, "IncidentsGridView").GetDataRow(0).Table.Rows.Cast<DataRow>()
                .OrderBy(r => r["NUM_DOC"]).Select(r => (bool)r["Incorporated"] + "|" + r["ImportationMessage"]).ToArray());
            Ui.Close(form);

            Assert.StartsWith("False|El XML no es válido", messages[0]);
            Assert.Equal("False|La incidencia no contiene un archivo Xml.", messages[1]);
            // Both failures leave the detail's result as 2 of 2 unresolved and the analysis
            // unsolved.
            Assert.Equal("No se resolvieron 2/2 incidencias|false", Scalar(@"SELECT d.""Result"" || '|' || a.""Solved"" FROM ""AnalysisDetail"" d JOIN ""Analysis"" a ON a.""ID"" = d.""AnalysisID"""));
        }

        [Fact]
        public void A_cfdi_is_not_imported_into_a_closed_month_nor_under_another_uuid()
        {
            string folder = Path.Combine(Path.GetTempPath(), "xSPP900010-import");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Emitted + ".xml"), Cfdi(Emitted));
            // The Cancelled file holds XML stamped with the Emitted UUID and dated 1 December,
            // outside the closed month. Its import therefore fails on the UUID and not on the
            // closure.
            File.WriteAllText(Path.Combine(folder, Cancelled + ".xml"), Cfdi(Emitted, "2025-12-01T00:00:00"));
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (1, 2025, 11, true)");
            CLS_ImportIncidents_BAL import = new CLS_ImportIncidents_BAL(TestDb.ConnectionString);

            var closed = import.ImportacionCFDI(folder, new CLS_Incidents_Info { UUID = Emitted }, 1);
            var otherUuid = import.ImportacionCFDI(folder, new CLS_Incidents_Info { UUID = Cancelled }, 1);
            import.OpenMonth(11, 2025, 1);
            // After OpenMonth(11, 2025, 1) the same Emitted file imports, so gMaestraSAT holds
            // exactly one row.
            var reopened = import.ImportacionCFDI(folder, new CLS_Incidents_Info { UUID = Emitted }, 1);

            Assert.Equal(eTypeResult.Error, closed.Result);
            Assert.Equal("El mes 11/2025 del proyecto está cerrado.", closed.Message);
            Assert.Equal(eTypeResult.Error, otherUuid.Result);
            Assert.Equal(eTypeResult.Success, reopened.Result);
            Assert.Equal(1L, Scalar(@"SELECT COUNT(*) FROM ""gMaestraSAT"""));
        }

        [Fact]
        public void Visualizar_XML_shows_the_incident_xml_in_the_viewer()
        {
            AddIncident(Emitted, Cfdi(Emitted));
            xSPP900010 form = OpenIncidents(1);

            // The click is queued with BeginInvoke because the viewer is a separate form the test
            // must find while it is open.
            Ui.MainForm.BeginInvoke((Action)(() => Ui.Field<BarButtonItem>(form, "OpenXmlBarButtonItem").PerformClick()));
            xSPP100010 viewer = (xSPP100010)WaitForForm(f => f is xSPP100010);
            string xml = Ui.Run(() => viewer.Xml);
            Ui.Close(viewer);
            Ui.Close(form);

            // The viewer's Xml must match the stored incident text character for character.
            Assert.Equal(Cfdi(Emitted), xml);
        }

        [Fact]
        public void Incidents_export_writes_the_incidents_to_xlsx()
        {
            AddIncident(Emitted, Cfdi(Emitted));
            xSPP900010 form = OpenIncidents(1);
            // One incident gives one workbook row, whose UUID column holds the incident's UUID.
            var rows = Export(form, "ExportToExcelBarButtonItem");
            Ui.Close(form);

            Assert.Equal(Emitted, rows.Single()["UUID"]);
        }

        #endregion
    }
}
