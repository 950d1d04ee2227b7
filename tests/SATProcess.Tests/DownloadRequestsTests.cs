/*
 * Drives the download-request screen and the historic-metadata screen through the running main
 * window. Each test starts from a reset database holding one project, one company, two document
 * types that both need the AUDITANET module, and a default schedule for each type. A test may add
 * a licence row with Module, then open a form and wait until its background load has filled the
 * controls. It reads values on the UI thread with Ui.Run and closes the form before asserting.
 * Clicks that raise a modal message box are sent with Ui.Post so the test thread stays free to
 * answer the box through Dialogs.Answer. Dispose then closes anything still open.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.EntityObjects.Permissions;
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
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset and seeding runs before each
        /// one. No "Satellites" row is added here, so the AUDITANET gate refuses both document
        /// types unless a test calls Module.
        /// </summary>
        public DownloadRequestsTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"") VALUES ('ACM010101AB1')");
            TestDb.Execute(@"INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos')");
            TestDb.Execute(@"INSERT INTO ""RequiredModules"" VALUES ('CD_CFDI', 'AUDITANET'), ('CD_METADATOS', 'AUDITANET')");
            // The three pipe-separated units in DefaultData become the three entries of the unit
            // combo. The metadata row's 03:00 time, interval 1 and 'Día(s)' unit are the defaults
            // the request test expects.
            TestDb.Execute(@"INSERT INTO ""DefaultDocumentTypeSchedules"" (""DocumentKey"", ""DefaultData"", ""DefaultExecutionTime"", ""DefaultInterval"", ""DefaultRule"", ""DefaultUnitOfTime"")
                VALUES ('CD_CFDI', 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 02:00', 1, 'Último(s)', 'Día(s)'), ('CD_METADATOS', 'Día(s)|Semana(s)|Mes(es)', '2000-01-01 03:00', 1, 'Último(s)', 'Día(s)')");
        }

        /// <summary>
        /// xUnit calls Dispose after failing tests too, so dialogs left open by a failed assertion
        /// are closed before the next test resets the database.
        /// </summary>
        public void Dispose()
        {
            Dialogs.CloseAll();
        }

        /// <summary>The company's module: no serial key is a trial until the expiration date.</summary>
        internal static void Module(string serialKey, int expiresInDays)
        {
            // The expiration date is relative to today: expiresInDays 0 stores today's date, which
            // the theory below expects the gate to treat as already lapsed.
            TestDb.Execute(@"INSERT INTO ""Satellites"" VALUES ('AUDITANET', @p0, @p1, true)", serialKey, DateTime.Today.AddDays(expiresInDays));
        }

        /// <summary>
        /// The wait is met only when the single seeded company has a row, its Information cell is
        /// no longer DBNull and the download button is enabled. Reading the grid any earlier would
        /// race the form's load.
        /// </summary>
        private static xSPP180010 OpenHistorics(out GridView view)
        {
            xSPP180010 form = Ui.OpenFromMainWindow<xSPP180010>("Metadatos Históricos");
            // A lambda cannot capture an out parameter, so the view is copied into the local grid,
            // which the WaitUntil lambda uses.
            GridView grid = view = Ui.Field<GridView>(form, "HistoricsGridView");
            Ui.WaitUntil(() => grid.RowCount == 1 && !grid.GetRowCellValue(0, "Information").Equals(DBNull.Value) && Ui.Field<DevExpress.XtraBars.BarButtonItem>(form, "DownloadBarButtonItem").Enabled);
            return form;
        }

        [Fact]
        public void Historics_load_the_missing_range_of_each_company_behind_the_gate()
        {
            // The only metadata is dated 10 March of last year, so the expected missing range runs
            // from 1 January five years back to one second before 1 March of last year. For
            // example, in 2025 that is 2020-01-01 00:00:00 to 2024-02-29 23:59:59.
            TestDb.Execute(@"INSERT INTO ""MetadatosSAT"" (""UUID"", ""FechaEmision"") VALUES ('U1', @p0)", new DateTime(DateTime.Today.Year - 1, 3, 10));
            xSPP180010 form = OpenHistorics(out GridView view);
            DataRow row = Ui.Run(() => view.GetDataRow(0));
            int selected = Ui.Run(() => view.SelectedRowsCount);
            Ui.Close(form);

            Assert.Equal(new DateTime(DateTime.Today.Year - 5, 1, 1), row["StartDate"]);
            Assert.Equal(new DateTime(DateTime.Today.Year - 1, 3, 1).AddSeconds(-1), row["EndDate"]);
            Assert.Contains("se requiere alguno de los siguientes módulos vigentes: AUDITANET", row["Information"].ToString());
            // No licence row exists, so the gate puts its message in Information and leaves the
            // company unselected.
            Assert.Equal(0, selected);
        }

        /// <summary>
        /// Both cases are refused with the same "expired" text: a serial key with 30 days left, and
        /// an empty key whose trial ends today.
        /// </summary>
        [Theory]
        [InlineData("SERIE-1", 30)]
        [InlineData("", 0)]
        public void The_gate_refuses_a_serial_key_and_a_lapsed_trial(string serialKey, int expiresInDays)
        {
            Module(serialKey, expiresInDays);
            xSPP180010 form = OpenHistorics(out GridView view);
            string information = Ui.Run(() => view.GetRowCellValue(0, "Information").ToString());
            int selected = Ui.Run(() => view.SelectedRowsCount);
            Ui.Close(form);

            Assert.Contains("La licencia del módulo AUDITANET ha expirado", information);
            Assert.Equal(0, selected);
        }

        [Fact]
        public void Historics_download_begins_behind_the_gate_and_saves_nothing_for_a_refused_company()
        {
            Module("SERIE-1", 30);
            xSPP180010 form = OpenHistorics(out GridView view);
            // The click is posted rather than run because it shows a modal box, and the test
            // thread must stay free to answer it.
            Ui.Post(() => Ui.Field<DevExpress.XtraBars.BarButtonItem>(form, "DownloadBarButtonItem").PerformClick());
            string message = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("Debe seleccionar por lo menos una empresa", message);
            // The warning comes from having no selected company, and no schedule row is written.
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""SchedulingDocuments""").Rows);
        }

        [Fact]
        public void Months_split_across_the_year_end_and_a_closed_month_is_found_until_reopened()
        {
            // The month split keeps the given start and end at the outer edges and closes each
            // inner month at 23:59:59 of its last day. For example, 15 Nov 2024 to 20 Jan 2025
            // gives three ranges, as asserted.
            CLS_StandardSchedulingDocument scheduling = new CLS_StandardSchedulingDocument(new CLS_SchedulingDocument_BAL(""), new CLS_SchedulingCompanies_BAL(""), "");
            Assert.Equal(new[] { "2024-11-15 2024-11-30 23:59:59", "2024-12-01 2024-12-31 23:59:59", "2025-01-01 2025-01-20 23:59:59" },
                scheduling.GenerateDateRangeByMonth(new DateTime(2024, 11, 15), new DateTime(2025, 1, 20, 23, 59, 59))
                    .Select(r => $"{r.StartDate:yyyy-MM-dd} {r.EndDate:yyyy-MM-dd HH:mm:ss}"));

            Project acme = new Project { Id = 1, Name = "Acme" };
            // With December 2024 closed, a range that touches it returns null. A January-only
            // range returns the project itself, and so does the full range once OpenMonth(12,
            // 2024, 1) has reopened December.
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (1, 2024, 12, true)");
            Assert.Null(scheduling.ValidaSolicitudProject(acme, new DateTime(2024, 11, 15), new DateTime(2025, 1, 20)));
            Assert.Same(acme, scheduling.ValidaSolicitudProject(acme, new DateTime(2025, 1, 1), new DateTime(2025, 1, 20)));
            Assert.True(new CLS_ImportIncidents_BAL(TestDb.ConnectionString).OpenMonth(12, 2024, 1));
            Assert.Same(acme, scheduling.ValidaSolicitudProject(acme, new DateTime(2024, 11, 15), new DateTime(2025, 1, 20)));
        }

        /// <summary>
        /// The form is used only after the wait sees two document types, the one company and an
        /// enabled save button. Any downloadType other than "Única" selects index 1.
        /// </summary>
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
            // The popup is opened first so that its list box exists before the item is checked.
            CheckedComboBoxEdit companies = Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit");
            Ui.Run(() => companies.ShowPopup());
            // The check is posted because the gate may answer it with a modal box. When refused is
            // false, no box is expected and nothing waits on one.
            Ui.Post(() => Ui.Field<CheckedListBoxControl>(form, "ListBoxControl").SetItemChecked(1, true));
            if (refused)
                Assert.Contains("La licencia del módulo AUDITANET ha expirado", Dialogs.Answer());
            Ui.Run(() => companies.ClosePopup());
        }

        private static void Save(xSPP120010 form)
        {
            // The save click can raise a message box, so callers follow Save with Dialogs.Answer.
            Ui.Post(() => Ui.Field<BarButtonItem>(form, "DSaveBarButtonItem").PerformClick());
        }

        [Fact]
        public void Request_lists_the_document_types_and_shows_the_controls_and_defaults_of_the_type()
        {
            // "Recurrente" reveals the periodicity group filled from the CD_METADATOS defaults.
            // Switching to index 0 ("Única") then shows the template fields item.
            xSPP120010 form = OpenRequest("Metadatos", "Recurrente");
            bool periodicity = Ui.Run(() => Ui.Field<LayoutControlGroup>(form, "AutomaticParametersLayoutControlGroup").Visibility == LayoutVisibility.Always);
            object[] defaults = Ui.Run(() => new object[] { Ui.Field<TimeEdit>(form, "TimetimeEdit").Time.Hour, Convert.ToInt32(Ui.Field<SpinEdit>(form, "IntervaloSpinEdit").EditValue),
                Ui.Field<ComboBoxEdit>(form, "UnidadTiempoComboBoxEdit").Text, Ui.Field<ComboBoxEdit>(form, "UnidadTiempoComboBoxEdit").Properties.Items.Count });
            Ui.Run(() => Ui.Field<ComboBoxEdit>(form, "DownloadTypeComboBoxEdit").SelectedIndex = 0);
            bool template = Ui.Run(() => Ui.Field<LayoutControlItem>(form, "ctrl_DownloadCenterTemplateFieldsLayoutCI").Visibility == LayoutVisibility.Always);
            string company = Ui.Run(() => Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit").Properties.Items[0].Description);
            Ui.Close(form);

            Assert.True(periodicity);
            // 3 is the hour of the 03:00 default, 1 is the interval, and the final 3 counts the
            // units listed in DefaultData.
            Assert.Equal(new object[] { 3, 1, "Día(s)", 3 }, defaults);
            Assert.True(template);
            Assert.Equal("Acme", company);
        }

        [Fact]
        public void Ticking_a_company_runs_the_licence_gate_and_saving_begins_behind_it()
        {
            Module("SERIE-1", 30);
            xSPP120010 form = OpenRequest("CFDI", "Única");
            // The gate unticks the refused company, so the combo text is empty and saving stops on
            // the missing-company warning. Neither table gets a row.
            TickCompany(form, refused: true);
            string companies = Ui.Run(() => Ui.Field<CheckedComboBoxEdit>(form, "CompanyComboBoxEdit").Text);
            Save(form);
            string message = Dialogs.Answer();
            Ui.Close(form);

            Assert.Equal("", companies);
            Assert.Contains("Seleccione la(s) empresa(s).", message);
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""SchedulingDocuments""").Rows);
            Assert.Empty(TestDb.Query(@"SELECT 1 FROM ""SolicitudesUsuario""").Rows);
        }

        [Fact]
        public void The_downloads_button_opens_the_monitor()
        {
            xSPP120010 form = OpenRequest("CFDI", "Única");
            // Open posts the click and returns the monitor once it is visible.
            xSPP130010 monitor = Dialogs.Open<xSPP130010>(() => Ui.Field<BarButtonItem>(form, "DownloadsBarButtonItem").PerformClick());
            // It loads its documents as it opens: it is closed once they are shown.
            Ui.WaitUntil(() => Ui.Field<DevExpress.XtraGrid.GridControl>(monitor, "DocumentsGridControl").DataSource != null && Ui.Field<SimpleButton>(monitor, "SearchSimpleButton").Enabled);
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
            // The action is posted because showing a modal form blocks the UI thread until the
            // form closes. The poll then assigns the first visible form of type T to form.
            Ui.Post(show);
            T form = null;
            Ui.WaitUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        /// <summary>Closes whatever a failed test left open besides the main window.</summary>
        public static void CloseAll()
        {
            // ToList copies the list first, because closing a form removes it from OpenForms while
            // the list is being walked. Reverse closes the later-opened forms before the earlier
            // ones.
            Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f != Ui.MainForm).Reverse().ToList().ForEach(f => f.Close()));
        }

        /// <summary>Waits for a message box, presses the button of the answer and returns its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, int seconds = 30)
        {
            // The loop polls every 50 ms until the limit. Each poll looks for a visible form whose
            // type is named MessageBoxForm and, on the UI thread, reads its non-public msgbox_text
            // field. It then invokes the handler named after the answer, so DialogResult.OK calls
            // "OKClick", matched case-insensitively.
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
                // A null text means no box was found yet, so the loop sleeps and tries again.
                if (text != null)
                    return text;
                System.Threading.Thread.Sleep(50);
            }
            throw new TimeoutException("No message box was shown.");
        }
    }
}
