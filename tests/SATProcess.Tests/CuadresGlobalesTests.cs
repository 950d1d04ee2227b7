/*
 * Drives the global reconciliation screen and its light version for 2025. The database is seeded
 * with three projects, two of them belonging to the user TST, and with one issued invoice that
 * exists both as metadata and as a CFDI. Search opens either screen from the main window, picks
 * the year and a project, and waits until the search has ended. FocusAcmeMarch sets the current
 * cell as a user's click would, and the bar-item tests then act on that cell. Results are read
 * from the private table dtEmpresasPorcentaje and from the database.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPivotGrid;
using SATProcessCore.EntityObjects.SATProcess;
using SATProcessWinForm.Forms.CuadresGlobales;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Cuadres Globales" (xANR200011) and its light mode (xANR200012), opened from the main window; March 2025 of Acme.</summary>
    [Collection("UI")]
    public class CuadresGlobalesTests : IDisposable
    {
        public CuadresGlobalesTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(2, "Beta", "TST");
            TestDb.AddProject(3, "Ajena", "OTR"); // another user's: never listed nor checked
            // Both projects use the test database: its company issued A, B (metadata) and A (CFDI) in March 2025.
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"") VALUES ('AAA010101AAA')");
            // A (10) and B (5) are issued in March. The only CFDI is 'a', in lowercase, and the
            // tests count it as matching A.
            TestDb.Execute(@"INSERT INTO ""MetadatosSAT"" (""UUID"", ""FechaEmision"", ""RfcEmisor"", ""RfcReceptor"", ""Total"") VALUES
                             ('A', '2025-03-05', 'AAA010101AAA', 'XXX', 10), ('B', '2025-03-20', 'AAA010101AAA', 'XXX', 5)");
            TestDb.Execute(@"INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""FechaFacturacionSAT"", ""RFCEmisorSAT"", ""RFCReceptorSAT"", ""TotalSAT"", ""EstatusSAT"") VALUES
                             ('a', '2025-03-05', 'AAA010101AAA', 'XXX', 10, 1)");
        }

        public void Dispose()
        {
            Dialogs.CloseAll();
        }

        /// <summary>
        /// Index 0 of the lookup is the "Todas Las Empresas" entry; index 1 is project 1.
        /// </summary>
        private static T Search<T>(string entry, int projectIndex = 0) where T : Form
        {
            T form = Ui.OpenFromMainWindow<T>(entry);
            Ui.Run(() =>
            {
                Ui.Field<SpinEdit>(form, "AnioSpinEdit").Value = 2025;
                Ui.Field<LookUpEdit>(form, "ProjectsLookUpEdit").ItemIndex = projectIndex;
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            // firstExecution turns false, and the button comes back enabled, once the search has
            // ended.
            Ui.WaitUntil(() => !Ui.Field<bool>(form, "firstExecution") && Ui.Field<SimpleButton>(form, "SearchSimpleButton").Enabled);
            return form;
        }

        /// <summary>Focuses the cell of Acme (first row), March (CFDI %), as a click on it would.</summary>
        private static void FocusAcmeMarch(Form form)
        {
            Ui.Run(() =>
            {
                DataGridView grid = Ui.Field<DataGridView>(Ui.Field<PivotGridControl>(form, "PorcentajeDescargasPivotGridControl"), "grid");
                // Column 1 + 2 * 2 = 5 skips the first column and the two columns each of January
                // and February, landing on March's first column. Row 0 is project 1.
                grid.CurrentCell = grid.Rows[0].Cells[1 + 2 * 2];
            });
        }

        private static DataRow AcmeMarch(Form form)
        {
            // Single fails the test when the month is missing or appears twice.
            return Ui.Run(() => Ui.Field<DataTable>(form, "dtEmpresasPorcentaje").Select("PROJECTID = 1 AND NUMEROMES = 3").Single());
        }

        [Fact]
        public void Buscar_shows_each_company_by_month_with_its_percentages_and_closed_months_and_one_company_alone()
        {
            // March has 4 metadata, 2 CFDIs and 2 matching, so PORCENTAJE is 2 / 4 = 0.5. April
            // has no invoices and every flag true, so it shows 1.
            TestDb.Execute(@"INSERT INTO ""CuadresGlobales"" (""ProjectID"", ""Anio"", ""Mes"", ""TotalMetadatos"", ""TotalCFDI"", ""Coincidentes"", ""CuadraCantidad"", ""CuadraTotal"", ""CuadraVigentes"", ""CuadraCancelados"")
                             VALUES (1, 2025, 3, 4, 2, 2, false, false, false, false), (1, 2025, 4, 0, 0, 0, true, true, true, true)");
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"") VALUES (1, 2025, 3)");
            xANR200011 form = Search<xANR200011>("Cuadres Globales");
            string first = Ui.Run(() => ((DataTable)Ui.Field<LookUpEdit>(form, "ProjectsLookUpEdit").Properties.DataSource).Rows[0]["PROJECTNAME"].ToString());
            int rows = Ui.Run(() => Ui.Field<DataGridView>(Ui.Field<PivotGridControl>(form, "PorcentajeDescargasPivotGridControl"), "grid").Rows.Count);
            DataRow march = AcmeMarch(form);
            DataRow april = Ui.Run(() => Ui.Field<DataTable>(form, "dtEmpresasPorcentaje").Select("PROJECTID = 1 AND NUMEROMES = 4").Single());
            List<CLS_GlobalClosings_Info> closed = Ui.Field<List<CLS_GlobalClosings_Info>>(form, "ClosedMonths");
            Ui.Close(form);

            Assert.Equal("Todas Las Empresas", first);
            // Two rows: only the TST projects are listed.
            Assert.Equal(2, rows);
            Assert.Equal(new object[] { 0.5f, 1f, false, true }, new[] { march["PORCENTAJE"], march["PORCENTAJEMETADATOS"], march["CERRADO"], march["METADATOSCOMPLETOS"] });
            Assert.Equal(new object[] { 1f, 1f, true }, new[] { april["PORCENTAJE"], april["PORCENTAJEMETADATOS"], april["CERRADO"] });
            Assert.Equal("1-2025-3", closed.Select(c => c.ProjectID + "-" + c.ClosedYear + "-" + c.ClosedMonth).Single());

            // In the light version, index 1 selects project 1 alone, and the table holds 12 rows
            // for the year.
            xANR200012 light = Search<xANR200012>("Cuadres Globales (Versión Ligera)", 1);
            int lightRows = Ui.Run(() => Ui.Field<DataTable>(light, "dtEmpresasPorcentaje").Rows.Count);
            object chosen = Ui.Run(() => Ui.Field<LookUpEdit>(light, "ProjectsLookUpEdit").EditValue);
            Ui.Close(light);
            Assert.Equal(12, lightRows);
            Assert.Equal(1, Convert.ToInt32(chosen));
        }

        [Fact]
        public void Comprobar_Mes_reconciles_the_focused_month_and_Comprobar_Todo_every_month_of_the_year()
        {
            xANR200011 form = Search<xANR200011>("Cuadres Globales");
            FocusAcmeMarch(form);
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "CustomProgressProcessBarButton").PerformClick());
            // Yes confirms reconciling the focused month. Traced: metadata A and B give 2, CFDI a
            // gives 1, and with 1 of 2 matching the shown percentage stays 0.5.
            Dialogs.Answer(DialogResult.Yes);
            Ui.WaitUntil(() => Convert.ToSingle(AcmeMarch(form)["PORCENTAJE"]) == 0.5f);
            DataTable saved = TestDb.Query(@"SELECT * FROM ""CuadresGlobales""");
            // Booleans are compared as they are, and numbers through Convert.ToInt32 whatever
            // integer type the column has.
            Assert.Equal(new object[] { 1, 2, 1, false, false, false, true }, new[] { "ProjectID", "TotalMetadatos", "TotalCFDI", "CuadraCantidad", "CuadraTotal", "CuadraVigentes", "CuadraCancelados" }
                .Select(c => saved.Rows.Cast<DataRow>().Single()[c]).Select(v => v is bool ? v : (object)Convert.ToInt32(v)).ToArray());

            DataTable shown = Ui.Run(() => Ui.Field<DataTable>(form, "dtEmpresasPorcentaje"));
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "barButtonItemConciliar").PerformClick());
            Dialogs.Answer(DialogResult.Yes);
            // 24 rows: twelve months for each of the two TST projects, while project 3 of the
            // other user is not checked.
            Ui.WaitUntil(() => TestDb.Query(@"SELECT 1 FROM ""CuadresGlobales""").Rows.Count == 24);
            // After the check the year is searched again: the form is closed once that search has ended.
            Ui.WaitUntil(() => Ui.Field<DataTable>(form, "dtEmpresasPorcentaje") != shown && Ui.Field<SimpleButton>(form, "SearchSimpleButton").Enabled);
            Ui.Close(form);
        }

        [Fact]
        public void Ver_Faltantes_lists_the_missing_invoices_of_the_focused_month()
        {
            // In the seeded March, B is the metadata UUID without a CFDI, so it is listed under
            // the CFDI location.
            TestDb.Execute(@"INSERT INTO ""CuadresGlobales"" (""ProjectID"", ""Anio"", ""Mes"", ""TotalMetadatos"", ""TotalCFDI"", ""Coincidentes"") VALUES (1, 2025, 3, 2, 1, 1)");
            xANR200011 form = Search<xANR200011>("Cuadres Globales");
            FocusAcmeMarch(form);
            xANP200010 missing = Dialogs.Open<xANP200010>(() => Ui.Field<BarButtonItem>(form, "VerFaltantesBarButtonItem").PerformClick());
            string[] uuids = Ui.Run(() => missing.dtComprobantes.Rows.Cast<DataRow>().Select(r => r["UUID"] + " " + r["Ubicacion"]).ToArray());
            bool complete = missing.Complete;
            Ui.Close(missing);
            Ui.Close(form);

            Assert.Equal(new[] { "B CFDI" }, uuids);
            Assert.True(complete);
        }

        [Fact]
        public void Ver_Cuadre_Diario_opens_the_daily_reconciliation_of_the_focused_month_and_company()
        {
            xANR200011 form = Search<xANR200011>("Cuadres Globales");
            FocusAcmeMarch(form);
            xANC520010 daily = Dialogs.Open<xANC520010>(() => Ui.Field<BarButtonItem>(form, "ShowAdvanceBarButton").PerformClick());
            // It queries the month as it opens: it is closed once the query has ended.
            Ui.WaitUntil(() => Ui.Field<GridControl>(daily, "ResumenGridControl").DataSource != null && daily.bEnableEvents);
            // The daily screen opens on the first and last days of March for project 1.
            string opened = daily.FechaInicial.ToString("yyyy-MM-dd") + " " + daily.FechaFinal.ToString("yyyy-MM-dd") + " " + daily.IdProjectOrigin;
            Ui.Close(daily);
            Ui.Close(form);

            Assert.Equal("2025-03-01 2025-03-31 1", opened);
        }
    }
}
