using DevExpress.XtraGrid.Views.Grid;
using SATProcessWinForm.Forms.DownloadCenter;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>Download requests: "Solicitud de descarga" (xSPP120010) and "Metadatos Históricos" (xSPP180010), behind the module-licence gate.</summary>
    [Collection("UI")]
    public class DownloadRequestsTests
    {
        public DownloadRequestsTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"") VALUES ('ACM010101AB1')");
            TestDb.Execute(@"INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos')");
            TestDb.Execute(@"INSERT INTO ""RequiredModules"" VALUES ('CD_CFDI', 'AUDITANET'), ('CD_METADATOS', 'AUDITANET')");
        }

        /// <summary>The company's module: no serial key is a trial until the expiration date.</summary>
        internal static void Module(string serialKey, int expiresInDays)
        {
            TestDb.Execute(@"INSERT INTO ""Satellites"" VALUES ('AUDITANET', @p0, @p1, true)", serialKey, DateTime.Today.AddDays(expiresInDays));
        }

        private static xSPP180010 OpenHistorics(out GridView view)
        {
            xSPP180010 form = Ui.OpenFromMainWindow<xSPP180010>("Metadatos Históricos");
            GridView grid = view = Ui.Field<GridView>(form, "HistoricsGridView");
            Ui.WaitUntil(() => grid.RowCount == 1 && !grid.GetRowCellValue(0, "Information").Equals(DBNull.Value) && Ui.Field<DevExpress.XtraBars.BarButtonItem>(form, "DownloadBarButtonItem").Enabled);
            return form;
        }

        [Fact]
        public void Historics_load_the_missing_range_of_each_company_and_select_those_the_gate_allows()
        {
            Module("", 30);
            TestDb.Execute(@"INSERT INTO ""MetadatosSAT"" (""UUID"", ""FechaEmision"") VALUES ('U1', @p0)", new DateTime(DateTime.Today.Year - 1, 3, 10));
            xSPP180010 form = OpenHistorics(out GridView view);
            DataRow row = Ui.Run(() => view.GetDataRow(0));
            int[] selected = Ui.Run(() => view.GetSelectedRows());
            Ui.Close(form);

            Assert.Equal(new DateTime(DateTime.Today.Year - 5, 1, 1), row["StartDate"]);
            Assert.Equal(new DateTime(DateTime.Today.Year - 1, 3, 1).AddSeconds(-1), row["EndDate"]);
            Assert.Equal("", row["Information"]);
            Assert.Equal(new[] { 0 }, selected);
        }

        [Theory]
        [InlineData("SERIE-1", 30, "La licencia del módulo AUDITANET ha expirado")]
        [InlineData("", 0, "La licencia del módulo AUDITANET ha expirado")]
        [InlineData(null, 0, "se requiere alguno de los siguientes módulos vigentes: AUDITANET")]
        public void The_gate_refuses_a_serial_key_a_lapsed_trial_and_a_company_without_modules(string serialKey, int expiresInDays, string message)
        {
            if (serialKey != null)
                Module(serialKey, expiresInDays);
            xSPP180010 form = OpenHistorics(out GridView view);
            string information = Ui.Run(() => view.GetRowCellValue(0, "Information").ToString());
            int selected = Ui.Run(() => view.SelectedRowsCount);
            Ui.Close(form);

            Assert.Contains(message, information);
            Assert.Equal(0, selected);
        }

        [Fact]
        public void Historics_download_saves_the_document_and_one_request_per_month_across_the_year_end()
        {
            Module("", 30);
            xSPP180010 form = OpenHistorics(out GridView view);
            Ui.Run(() =>
            {
                DataRow row = view.GetDataRow(0);
                row["StartDate"] = new DateTime(2024, 11, 15);
                row["EndDate"] = new DateTime(2025, 1, 20, 23, 59, 59);
                row["DownloadMissingInvoices"] = true;
                Ui.Field<DevExpress.XtraBars.BarButtonItem>(form, "DownloadBarButtonItem").PerformClick();
            });
            string saved = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("Solicitud de descarga iniciada", saved);
            DataTable document = TestDb.Query(@"SELECT d.""DocumentKey"", d.""ProcessAs"", d.""ExecutionType"", c.""Rfc"", f.""FechaInicial"", f.""CriterioDescarga""
                FROM ""SchedulingDocuments"" d JOIN ""SchedulingCompanies"" c ON c.""SchedulingDocumentId"" = d.""NUM_DOC""
                JOIN ""DownloadCenterTemplateFields"" f ON f.""IdDocumentoProgramado"" = d.""NUM_DOC""");
            Assert.Equal(new object[] { "CD_METADATOS", 4, 0, "ACM010101AB1", new DateTime(2024, 11, 15), 0 }, document.Rows.Cast<DataRow>().Single().ItemArray);
            DataTable requests = TestDb.Query(@"SELECT ""FechaInicial"", ""FechaFinal"", ""TipoSolicitud"", ""ModoEnvio"", ""IsACheck""
                FROM ""SolicitudesUsuario"" WHERE ""TipoComprobante"" = 0 ORDER BY 1");
            Assert.Equal(new[] { "2024-11-15 2024-11-30 23:59:59", "2024-12-01 2024-12-31 23:59:59", "2025-01-01 2025-01-20 23:59:59" },
                requests.Rows.Cast<DataRow>().Select(r => $"{r[0]:yyyy-MM-dd} {r[1]:yyyy-MM-dd HH:mm:ss}"));
            Assert.All(requests.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { "Metadata", 2, true }, r.ItemArray.Skip(2)));
            Assert.Equal(6, TestDb.Query(@"SELECT 1 FROM ""SolicitudesUsuario""").Rows.Count);
        }
    }

    /// <summary>Modal dialogs and message boxes, driven from the test thread while the UI thread waits on them.</summary>
    internal static class Dialogs
    {
        /// <summary>Runs the action that shows a modal form (without waiting for it) and returns the form once shown.</summary>
        public static T Open<T>(Action show) where T : Form
        {
            Ui.Post(show);
            T form = null;
            Ui.WaitUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        /// <summary>Closes whatever a failed test left open besides the main window.</summary>
        public static void CloseAll()
        {
            Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f != Ui.MainForm).Reverse().ToList().ForEach(f => f.Close()));
        }

        /// <summary>Waits for a message box, presses the button of the answer and returns its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, int seconds = 30)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < limit)
            {
                string text = Ui.Run(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null)
                        return null;
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
                    string text = (string)box.GetType().GetField("msgbox_text", flags).GetValue(box);
                    box.GetType().GetMethod(answer + "Click", flags).Invoke(box, new object[] { box, EventArgs.Empty });
                    return text;
                });
                if (text != null)
                    return text;
                System.Threading.Thread.Sleep(50);
            }
            throw new TimeoutException("No message box was shown.");
        }
    }
}
