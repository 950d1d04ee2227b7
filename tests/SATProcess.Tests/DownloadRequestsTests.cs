using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using SATProcessWinForm.Controls;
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
    public class DownloadRequestsTests : IDisposable
    {
        public DownloadRequestsTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"") VALUES ('ACM010101AB1')");
            TestDb.Execute(@"INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos')");
            TestDb.Execute(@"INSERT INTO ""RequiredModules"" VALUES ('CD_CFDI', 'AUDITANET'), ('CD_METADATOS', 'AUDITANET')");
            TestDb.Execute(@"INSERT INTO ""DefaultDocumentTypeSchedules"" (""DocumentKey"", ""DefaultData"", ""DefaultExecutionTime"", ""DefaultInterval"", ""DefaultRule"", ""DefaultUnitOfTime"")
                VALUES ('CD_CFDI', 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 02:00', 1, 'Último(s)', 'Día(s)'), ('CD_METADATOS', 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 03:00', 1, 'Último(s)', 'Día(s)')");
        }

        public void Dispose()
        {
            Dialogs.CloseAll();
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
        private static xSPP120010 OpenRequest(string document, string downloadType)
        {
            xSPP120010 form = Ui.OpenFromMainWindow<xSPP120010>("Solicitud de descarga");
            ComboBoxEdit documents = Ui.Field<ComboBoxEdit>(form, "DocumentComboBoxEdit");
            Ui.WaitUntil(() => documents.Properties.Items.Count == 2 && Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit").Properties.Items.Count == 1
                && Ui.Field<BarButtonItem>(form, "DSaveBarButtonItem").Enabled);
            Ui.Run(() =>
            {
                documents.SelectedIndex = documents.Properties.Items.IndexOf(document);
                Ui.Field<ComboBoxEdit>(form, "DownloadTypeComboBoxEdit").SelectedIndex = downloadType == "Única" ? 0 : 1;
            });
            return form;
        }

        /// <summary>Ticks the company in the drop-down as a user does, which runs the licence gate.</summary>
        private static void TickCompany(xSPP120010 form, bool refused = false)
        {
            CheckedComboBoxEdit companies = Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit");
            Ui.Run(() => companies.ShowPopup());
            Ui.Post(() => Ui.Field<CheckedListBoxControl>(form, "ListBoxControl").SetItemChecked(1, true));
            if (refused)
                Assert.Contains("La licencia del módulo AUDITANET ha expirado", Dialogs.Answer());
            Ui.Run(() => companies.ClosePopup());
        }

        private static void Save(xSPP120010 form)
        {
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "DSaveBarButtonItem").PerformClick());
        }

        [Fact]
        public void Request_lists_the_document_types_and_shows_the_controls_and_defaults_of_the_type()
        {
            xSPP120010 form = OpenRequest("Metadatos", "Recurrente");
            bool periodicity = Ui.Run(() => Ui.Field<LayoutControlGroup>(form, "AutomaticParametersLayoutControlGroup").Visibility == LayoutVisibility.Always);
            object[] defaults = Ui.Run(() => new object[] { Ui.Field<TimeEdit>(form, "TimetimeEdit").Time.Hour, Convert.ToInt32(Ui.Field<SpinEdit>(form, "IntervaloSpinEdit").EditValue),
                Ui.Field<ComboBoxEdit>(form, "UnidadTiempoComboBoxEdit").Text, Ui.Field<ComboBoxEdit>(form, "UnidadTiempoComboBoxEdit").Properties.Items.Count });
            Ui.Run(() => Ui.Field<ComboBoxEdit>(form, "DownloadTypeComboBoxEdit").SelectedIndex = 0);
            bool template = Ui.Run(() => Ui.Field<LayoutControlItem>(form, "ctrl_DownloadCenterTemplateFieldsLayoutCI").Visibility == LayoutVisibility.Always);
            string company = Ui.Run(() => Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit").Properties.Items[0].Description);
            Ui.Close(form);

            Assert.True(periodicity);
            Assert.Equal(new object[] { 3, 1, "Día(s)", 3 }, defaults);
            Assert.True(template);
            Assert.Equal("Acme", company);
        }

        [Fact]
        public void Ticking_a_company_runs_the_licence_gate()
        {
            Module("SERIE-1", 30);
            xSPP120010 form = OpenRequest("CFDI", "Única");
            TickCompany(form, refused: true);
            string companies = Ui.Run(() => Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit").Text);
            Ui.Close(form);

            Assert.Equal("", companies);
        }

        [Theory]
        [InlineData(DialogResult.Yes, new[] { "2025-10-15", "2025-11-01" })]
        [InlineData(DialogResult.No, new[] { "2025-11-01" })]
        public void Saving_a_one_off_request_records_a_request_per_month_and_reopens_closed_months_if_asked(DialogResult reopen, string[] months)
        {
            Module("", 30);
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (1, 2025, 10, true)");
            xSPP120010 form = OpenRequest("CFDI", "Única");
            TickCompany(form);
            Ui.Run(() =>
            {
                Ctrl_DownloadCenterTemplateFields fields = Ui.Field<Ctrl_DownloadCenterTemplateFields>(form, "ctrl_DownloadCenterTemplateFields1");
                Ui.Field<DateEdit>(fields, "FechaInicialDateEdit").EditValue = new DateTime(2025, 10, 15);
                Ui.Field<DateEdit>(fields, "FechaFinalDateEdit").EditValue = new DateTime(2025, 11, 20);
            });
            Save(form);
            Assert.StartsWith("Una o varias empresas tienen cerrado el mes", Dialogs.Answer(reopen));
            string saved = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("Solicitud de descarga iniciada", saved);
            DataRow document = TestDb.Query(@"SELECT d.""DocumentKey"", d.""Status"", c.""Rfc"", f.""FechaInicial"", f.""FechaFinal"" FROM ""SchedulingDocuments"" d
                JOIN ""SchedulingCompanies"" c ON c.""SchedulingDocumentId"" = d.""NUM_DOC"" JOIN ""DownloadCenterTemplateFields"" f ON f.""IdDocumentoProgramado"" = d.""NUM_DOC""").Rows[0];
            Assert.Equal(new object[] { "CD_CFDI", 2, "ACM010101AB1", new DateTime(2025, 10, 15), new DateTime(2025, 11, 20, 23, 59, 59) }, document.ItemArray);
            Assert.Equal(months, TestDb.Query(@"SELECT DISTINCT ""FechaInicial"" FROM ""SolicitudesUsuario"" ORDER BY 1").Rows.Cast<DataRow>().Select(r => $"{r[0]:yyyy-MM-dd}"));
            Assert.Equal(months.Length * 2, TestDb.Query(@"SELECT 1 FROM ""SolicitudesUsuario"" WHERE ""TipoSolicitud"" = 'CFDI' AND ""ScheduledDocumentId"" = 1").Rows.Count);
            Assert.Equal(reopen == DialogResult.No, TestDb.Query(@"SELECT ""IsClosed"" FROM ""GlobalClosings""").Rows[0][0]);
        }

        [Fact]
        public void Saving_a_request_by_uuids_saves_the_list_and_sends_no_request()
        {
            Module("", 30);
            xSPP120010 form = OpenRequest("CFDI", "Única");
            TickCompany(form);
            Ui.Run(() =>
            {
                Ctrl_DownloadCenterTemplateFields fields = Ui.Field<Ctrl_DownloadCenterTemplateFields>(form, "ctrl_DownloadCenterTemplateFields1");
                Ui.Field<RadioGroup>(fields, "CriterioDescargaRadioGroup").SelectedIndex = 1;
                Ui.Field<MemoEdit>(fields, "UUIDsMemoEdit").Text = "6f1b2c3d-0000-4a5b-8c9d-0123456789ab\n\n6F1B2C3D-0000-4A5B-8C9D-0123456789AC";
            });
            Save(form);
            string saved = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("Solicitud de descarga iniciada", saved);
            Assert.Equal(1, TestDb.Query(@"SELECT ""CriterioDescarga"" FROM ""DownloadCenterTemplateFields""").Rows[0][0]);
            Assert.Equal(new[] { "6F1B2C3D-0000-4A5B-8C9D-0123456789AB", "6F1B2C3D-0000-4A5B-8C9D-0123456789AC" },
                TestDb.Query(@"SELECT ""UUID"" FROM ""UUIDToDownload"" ORDER BY 1").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""SolicitudesUsuario""").Rows);
        }

        [Fact]
        public void Saving_a_recurring_request_saves_its_schedule_and_first_execution()
        {
            Module("", 30);
            xSPP120010 form = OpenRequest("CFDI", "Recurrente");
            TickCompany(form);
            Ui.Run(() =>
            {
                Ui.Field<RadioGroup>(form, "radioGroup1").SelectedIndex = 1;
                CheckedComboBoxEdit days = Ui.Field<CheckedComboBoxEdit>(form, "WeekDayscheckedComboBoxEdit");
                days.Properties.Items[1].CheckState = CheckState.Checked;
                days.Properties.Items[3].CheckState = CheckState.Checked;
            });
            Save(form);
            string saved = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("Solicitud de descarga agendada", saved);
            DataRow task = TestDb.Query(@"SELECT t.""Periodicity"", t.""DaysOfWeek"", d.""ExecutionType"", d.""ExecutionDate"" FROM ""ScheduledTasks"" t
                JOIN ""SchedulingDocuments"" d ON d.""SchedulingKey"" = t.""SchedulingKey""").Rows[0];
            Assert.Equal(new object[] { 2, "1,3", 1 }, task.ItemArray.Take(3));
            DateTime first = (DateTime)task["ExecutionDate"];
            Assert.Contains(first.DayOfWeek, new[] { DayOfWeek.Monday, DayOfWeek.Wednesday });
            Assert.Equal(2, first.Hour);
            Assert.InRange(first, DateTime.Now, DateTime.Now.AddDays(7));
        }

        [Fact]
        public void The_downloads_button_opens_the_monitor()
        {
            xSPP120010 form = OpenRequest("CFDI", "Única");
            xSPP130010 monitor = Dialogs.Open<xSPP130010>(() => Ui.Field<BarButtonItem>(form, "DownloadsBarButtonItem").PerformClick());
            Ui.Close(monitor);
            Ui.Close(form);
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
