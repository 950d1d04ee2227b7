/*
 * These tests drive the service configuration wizard through its UI against a freshly reset test
 * database. Afterwards they check what it leaves behind: the XML configuration and permissions
 * files, the service state file, scheduled-task rows, and the project registry read through
 * SATProcessWSClient. Each constructor seeds project 1 (Acme, user TST) with a company, download
 * folders and two default document schedules, and points the static web-service data folder and
 * service state folder into a new temporary folder. The step helpers must be called in wizard
 * order, because each one asserts or waits for the page it expects. Steps that raise a message box
 * are started with Ui.Post rather than Ui.Run and then read with Dialogs.Answer, which returns the
 * message text.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using SATProcessCore.SATProcessWS;
using ServiceControl;
using SATProcessWinForm.Controls;
using SATProcessWinForm.Forms.Asistente;
using SATProcessWinForm.Forms.DownloadCenter;
using SATProcessWinForm.Forms.Permisos;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>
    /// The service configuration wizard (xSPC500012) from the main window: basic configuration (with xSPC100010), projects
    /// (AddProyects, xSPC800010), scheduled documents (DocumentDownload, xSPP170010) and the service's configuration.
    /// </summary>
    [Collection("UI")]
    public class ServiceWizardTests : IDisposable
    {
        /// <summary>
        /// The wizard writes SATProcessService.xml and Permisos.cfg here as well as in the
        /// installation path, so tests read from both places.
        /// </summary>
        private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder. Dispose deletes the folder recursively.
        /// </summary>
        private readonly string installationPath = Path.Combine(Path.GetTempPath(), "satprocess-wizard-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor overwrites this static, so that Dispose can put the
        /// original folder back.
        /// </summary>
        private readonly string serviceStateFolder = ServiceController.StateFolder;

        /// <summary>Acme (user TST): its company (no module in force: the licence gate refuses it) and its download folders; CFDI and metadata daily at 2:00 and 3:00.</summary>
        public ServiceWizardTests()
        {
            // The reset comes first so that the inserts below start from empty tables.
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            // Both document types require the AUDITANET module and no module is granted, so the
            // wizard schedules nothing. The defaults put CFDI at 02:00 in days and metadata at
            // 03:00 in months.
            TestDb.Execute(@"INSERT INTO ""Compania"" (""Rfc"") VALUES ('ACM010101AB1');
                INSERT INTO ""GeneralConfig"" (""FolderFacturasEmitidas"", ""FolderFacturasRecibidas"", ""DownloadZipPath"") VALUES ('/e', '/r', '/z');
                INSERT INTO ""DocumentTypes"" VALUES ('CD_CFDI', 'CFDI'), ('CD_METADATOS', 'Metadatos');
                INSERT INTO ""RequiredModules"" VALUES ('CD_CFDI', 'AUDITANET'), ('CD_METADATOS', 'AUDITANET');
                INSERT INTO ""DefaultDocumentTypeSchedules"" (""DocumentKey"", ""DefaultPeriodicity"", ""DefaultData"", ""DefaultExecutionTime"", ""DefaultInterval"", ""DefaultRule"", ""DefaultUnitOfTime"")
                    VALUES ('CD_CFDI', 1, 'Día(s)|Mes(es)', '2000-01-01 02:00', 1, 'Último(s)', 'Día(s)'), ('CD_METADATOS', 1, 'Día(s)|Mes(es)', '2000-01-01 03:00', 1, 'Último(s)', 'Mes(es)')");
            // Files left by an earlier run would otherwise be read by the wizard or satisfy the
            // assertions on their own.
            DeleteProgramFiles();
            // Both folders are static, so they are set again on every construction. Only the
            // installation root is created here; subfolders are created by whatever writes into
            // them.
            SATProcessWSClient.DataFolder = Path.Combine(installationPath, "ws");
            ServiceController.StateFolder = Path.Combine(installationPath, "services");
            Directory.CreateDirectory(installationPath);
        }

        public void Dispose()
        {
            // Dialogs left open by a failed test are closed before the files they might still
            // write are deleted.
            Dialogs.CloseAll();
            DeleteProgramFiles();
            ServiceController.StateFolder = serviceStateFolder;
            Directory.Delete(installationPath, true);
        }

        /// <summary>The service configuration and permissions files the wizard writes beside the program.</summary>
        private static void DeleteProgramFiles()
        {
            // File.Delete does nothing when the file is absent, so cleanup works however far the
            // wizard got.
            File.Delete(Path.Combine(ProgramFolder, "SATProcessService.xml"));
            File.Delete(Path.Combine(ProgramFolder, "Permisos.cfg"));
        }

        #region Steps

        private static xSPC500012 Open()
        {
            // The wizard is opened from the main window by its caption text.
            return Ui.OpenFromMainWindow<xSPC500012>("Asistente de configuración del servicio");
        }

        private static BaseWizardPage Page(xSPC500012 form)
        {
            // SelectedPage is read on the UI thread through Ui.Run.
            return Ui.Run(() => Ui.Field<WizardControl>(form, "InstallationWizardControl").SelectedPage);
        }

        private static void Next(xSPC500012 form, string page)
        {
            // If the wizard's validation refuses the step, the page does not change and the
            // assertion below fails. Tests that expect a refusal message post the step instead.
            Ui.Run(() => Ui.Field<WizardControl>(form, "InstallationWizardControl").SelectNextPage());
            Assert.Equal(page, Page(form).Name);
        }

        /// <summary>Next from the basic configuration, installing in the test's folder.</summary>
        private void ToProjects(xSPC500012 form)
        {
            // The path must be set before moving on, so that the configuration files land in this
            // test's folder.
            Ui.Run(() => Ui.Field<TextEdit>(form, "InstallationPathTextEdit").Text = installationPath);
            Next(form, "WizardPageProjects");
            GridControl projects = Ui.Field<GridControl>(Ui.Field<AddProyects>(form, "AddProyectsControl"), "ProjectsGridControl");
            // Callers read grid rows only after the grid has been bound.
            Ui.WaitUntil(() => projects.DataSource != null);
        }

        /// <summary>Next from the projects; the documents page shows its types.</summary>
        private static DocumentDownload ToDocuments(xSPC500012 form)
        {
            Next(form, "WizardPageDocumentsType");
            DocumentDownload documents = Ui.Field<DocumentDownload>(form, "DocumentDownloadControl");
            // The grid must be bound before Edit focuses a row or a test reads the DataSource.
            Ui.WaitUntil(() => Ui.Field<GridControl>(documents, "DocumentsTypesGridControl").DataSource != null);
            return documents;
        }

        /// <summary>The state file of the SATProcess Service in this test's folder (the service-control stand-in's).</summary>
        private static string ServiceFile => Path.Combine(ServiceController.StateFolder, "SATProcess Service.state");

        private static string Service()
        {
            // Trim drops trailing whitespace or a newline, so the result compares exactly with
            // "Stopped".
            return File.ReadAllText(ServiceFile).Trim();
        }

        private static DataTable Schedules()
        {
            // One row per scheduled task, joined to its scheduling document and its default
            // schedule; inner joins leave out a task missing either. Kept is true when the default
            // schedule still points at that task's key. Companies joins "Company:Rfc" pairs with
            // commas. Rows are ordered by DocumentKey.
            return TestDb.Query(@"SELECT t.""DocumentKey"", t.""Periodicity"", t.""DaysOfWeek"", d.""NUM_DOC"", d.""ExecutionType"", s.""SchedulingKey"" = t.""SchedulingKey"" AS ""Kept"",
                    (SELECT string_agg(c.""Company"" || ':' || c.""Rfc"", ',') FROM ""SchedulingCompanies"" c WHERE c.""SchedulingDocumentId"" = d.""NUM_DOC"") AS ""Companies""
                FROM ""ScheduledTasks"" t JOIN ""SchedulingDocuments"" d ON d.""SchedulingKey"" = t.""SchedulingKey""
                JOIN ""DefaultDocumentTypeSchedules"" s ON s.""DocumentKey"" = t.""DocumentKey"" ORDER BY 1");
        }

        #endregion

        [Fact]
        public void The_wizard_saves_configuration_projects_and_schedules_then_installs_and_configures_the_service()
        {
            xSPC500012 form = Open();
            Ui.Run(() =>
            {
                // Sets a daily review at 06:30 and a monthly closing check on day 5, which the
                // configuration XML must then contain.
                Ui.Field<CheckEdit>(form, "RepasoDiarioCheckEdit").Checked = true;
                Ui.Field<TimeEdit>(form, "RepasoDiarioDateEdit").EditValue = new DateTime(2000, 1, 1, 6, 30, 0);
                Ui.Field<CheckEdit>(form, "MonthlyClosingsCheckEdit").Checked = true;
                Ui.Field<SpinEdit>(form, "DayVerificationOfMonthlyClosingsSpinEdit").EditValue = 5;
            });
            ToProjects(form);
            ToDocuments(form);
            Next(form, "WizardPageCompletion");
            Ui.Close(form);

            XElement configuration = XElement.Load(Path.Combine(installationPath, "SATProcessService.xml"));
            Assert.Equal("TST", configuration.Element("MinetraUserInitials").Value);
            // Each task is formatted as name, HH:mm time, then its DaysOfMonth values run
            // together. The daily review has no days, which leaves a trailing space ("Repaso
            // diario 06:30 "). The monthly closing has time 00:00 and day 5.
            Assert.Equal(new[] { "Repaso diario 06:30 ", "Cierres Mensuales 00:00 5" }, configuration.Descendants("CLS_Task_Info")
                .Select(t => $"{t.Element("Name").Value} {DateTime.Parse(t.Element("Time").Value):HH:mm} {string.Concat(t.Element("DaysOfMonth").Elements().Select(d => d.Value))}"));
            // Only project 1 (Acme) is granted in the permissions file.
            Assert.Equal(new[] { "1" }, XElement.Load(Path.Combine(installationPath, "Permisos.cfg")).Elements("Project").Select(p => p.Attribute("Id").Value));
            // After installation the service's state file reads Stopped.
            Assert.Equal("Stopped", Service());

            // Behind the module-licence gate (no module in force for Acme) no document type is scheduled.
            Assert.Empty(Schedules().Rows);

            SATProcessWSClient registry = new SATProcessWSClient();
            // Project 0 is registered as the central one, and project 1 as monitored.
            Assert.True(registry.GetProject(0).IsCentral);
            Assert.Equal(new[] { "1 True" }, registry.GetProjects(0, false).Select(p => $"{p.ProjectId} {p.Monitored}"));
            // With no settings.xml prepared, the first AutomaticDownloadParams row holds 2000, 24
            // and 4 after the wizard has run.
            Assert.Equal(new object[] { 2000, 24, 4 }, TestDb.Query(@"SELECT ""LimiteCfdi"", ""LimiteSolicitud"", ""TotalDivisiones"" FROM ""AutomaticDownloadParams""").Rows[0].ItemArray);
        }

        [Fact]
        public void Projects_added_in_xSPC800010_and_removed_are_saved_in_the_permissions_and_the_registry()
        {
            // Beta has no user initials. The assertion on names shows that only Beta is offered,
            // because Acme is already listed.
            TestDb.AddProject(2, "Beta");
            xSPC500012 form = Open();
            ToProjects(form);
            xSPC800010 picker = Dialogs.Open<xSPC800010>(() => Ui.Field<SimpleButton>(form, "AddProjectSimpleButton").PerformClick());
            GridView offered = Ui.Field<GridView>(picker, "ProjectsGridView");
            // The offered names are read before any selection changes the grid.
            string[] names = Ui.Run(() => Enumerable.Range(0, offered.RowCount).Select(i => offered.GetRowCellValue(i, "ConfigurationName").ToString()).ToArray());
            GridView chosen = Ui.Field<GridView>(Ui.Field<AddProyects>(form, "AddProyectsControl"), "ProjectsGridView");
            Ui.Run(() =>
            {
                // Row 0 is selected and the three check boxes are ticked before Add is clicked.
                offered.SelectRow(0);
                foreach (string check in new[] { "FielCheckEdit", "CiecCheckEdit", "PathCheckEdit" })
                    Ui.Field<CheckEdit>(picker, check).Checked = true;
                Ui.Field<BarButtonItem>(picker, "AddBarButtonItem").PerformClick();
            });
            // The picker's project is listed once the picker has closed; then the first project is removed.
            Ui.WaitUntil(() => chosen.RowCount == 2);
            Ui.Run(() =>
            {
                // Row 0 is project 1. Afterwards the permissions keep only project 2, while the
                // registry keeps project 1 with Monitored set to False.
                chosen.FocusedRowHandle = 0;
                Ui.Field<SimpleButton>(form, "RemoveProjectSimpleButton").PerformClick();
            });
            ToDocuments(form);
            Ui.Close(form);

            Assert.Equal(new[] { "Beta" }, names);
            // Single fails if TST holds more than one permission row, which proves the removal
            // reached the database.
            Assert.Equal(new object[] { 2, TestDb.ConnectionString }, TestDb.Query(@"SELECT p.""Id"", p.""EbookConnectionString"" FROM ""ProjectPermissions"" pp
                JOIN ""Projects"" p ON p.""Id"" = pp.""ProjectId"" WHERE pp.""UserInitials"" = 'TST'").Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new[] { "1 False", "2 True" }, new SATProcessWSClient().GetProjects(0, false).Select(p => $"{p.ProjectId} {p.Monitored}").OrderBy(p => p));
        }

        [Fact]
        public void A_company_without_download_folders_keeps_the_wizard_on_the_projects_page()
        {
            // Without GeneralConfig the company has no download folders, so the projects page
            // refuses to go on.
            TestDb.Execute(@"DELETE FROM ""GeneralConfig""");
            xSPC500012 form = Open();
            ToProjects(form);
            // The step is posted because it shows a modal message, which Dialogs.Answer reads and
            // closes.
            Ui.Post(() => Ui.Field<WizardControl>(form, "InstallationWizardControl").SelectNextPage());
            string message = Dialogs.Answer();
            string page = Page(form).Name;
            Ui.Close(form);

            Assert.Equal("No todas las empresas cuentan con FIEL, CIEC y directorios de descarga configurados.", message);
            Assert.Equal("WizardPageProjects", page);
            // The wizard never got past the projects page, so no project was registered.
            Assert.Empty(new SATProcessWSClient().GetProjects(0, false));
        }

        [Fact]
        public void A_project_whose_book_cannot_be_checked_stops_the_configuration_and_the_program_keeps_its_database()
        {
            TestDb.AddProject(2, "Remota", "TST");
            // The fiel, ciec and path flags let project 2 pass the projects page. Its connection
            // string names a database that does not exist, so the failure appears only when
            // leaving the documents page.
            TestDb.Execute(@"UPDATE ""Projects"" SET ""EbookConnectionString"" = 'Server=localhost;Port=5432;Database=satprocess_missing_f;User Id=postgres;Password=postgres',
                ""fiel"" = true, ""ciec"" = true, ""path"" = true WHERE ""Id"" = 2");
            xSPC500012 form = Open();
            ToProjects(form);
            ToDocuments(form);
            Ui.Post(() => Ui.Field<WizardControl>(form, "InstallationWizardControl").SelectNextPage());
            string message = Dialogs.Answer();
            string page = Page(form).Name;
            Ui.Close(form);

            Assert.StartsWith("No se pudo configurar el servicio: RunCHKPerConfiguredProject:\r\n\r\nError en Projecto Remota con ID 2", message);
            Assert.Contains("satprocess_missing_f", message);
            Assert.Equal("WizardPageDocumentsType", page);
            // After the failure the program's system connection string is still the test database.
            Assert.Equal(TestDb.ConnectionString, NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString);
        }

        [Fact]
        public void Advanced_settings_show_the_download_parameters_and_their_changes_are_saved_with_the_configuration()
        {
            // The dialog shows the values in settings.xml (1500, 12, 3) when the database has no
            // parameters row yet.
            Directory.CreateDirectory(SATProcessWSClient.DataFolder);
            File.WriteAllText(Path.Combine(SATProcessWSClient.DataFolder, "settings.xml"),
                "<CLS_DownloadParameters_Info><LimiteCfdi>1500</LimiteCfdi><LimiteSolicitud>12</LimiteSolicitud><TotalDivisiones>3</TotalDivisiones></CLS_DownloadParameters_Info>");
            xSPC500012 form = Open();
            // Each call clicks the button again and returns a new xSPC100010.
            Func<xSPC100010> advanced = () => Dialogs.Open<xSPC100010>(() => Ui.Field<SimpleButton>(form, "AdvancedConfigurationSimpleButton").PerformClick());
            Func<xSPC100010, decimal[]> parameters = dialog => Ui.Run(() => new[] { "LimiteCfdiSpinEdit", "LimiteSolicitudesSpinEdit", "TotalDivisionesSpinEdit" }
                .Select(e => Ui.Field<SpinEdit>(dialog, e).Value).ToArray());
            xSPC100010 fromService = advanced();
            decimal[] served = parameters(fromService);
            Ui.Run(() =>
            {
                SpinEdit downloads = Ui.Field<SpinEdit>(fromService, "DownloadsSpinEdit");
                // The editor is focused, changed, and then left by focusing another editor, so the
                // edit value is committed before Save is clicked.
                downloads.Focus();
                downloads.EditValue = 7;
                Ui.Field<SpinEdit>(fromService, "ExtractionsSpinEdit").Focus();
            });
            Ui.Post(() => Ui.Field<BarButtonItem>(fromService, "SaveBarButtonItem").PerformClick());
            string saved = Dialogs.Answer();
            // The dialog closes with DialogResult.OK after the success message is answered.
            Ui.WaitUntil(() => !fromService.Visible);
            // Once this row exists, the next opening shows 900, 6 and 2 instead of the
            // settings.xml values.
            TestDb.Execute(@"INSERT INTO ""AutomaticDownloadParams"" (""LimiteCfdi"", ""LimiteSolicitud"", ""TotalDivisiones"") VALUES (900, 6, 2)");
            xSPC100010 fromInstallation = advanced();
            decimal[] installed = parameters(fromInstallation);
            Ui.Close(fromInstallation);
            // The wizard is advanced before it is closed. The assertion then finds
            // ParallelDownloads set to 7 in the program folder's SATProcessService.xml.
            ToProjects(form);
            Ui.Close(form);

            Assert.Equal(new[] { 1500m, 12m, 3m }, served);
            Assert.Equal("Configuración avanzada guardada correctamente", saved);
            Assert.Equal(DialogResult.OK, fromService.DialogResult);
            Assert.Equal(new[] { 900m, 6m, 2m }, installed);
            Assert.Equal("7", XElement.Load(Path.Combine(ProgramFolder, "SATProcessService.xml")).Element("ParallelDownloads").Value);
        }

        /// <summary>Opens the default schedule of the focused document type in xSPP170010 (its edit button).</summary>
        private static xSPP170010 Edit(DocumentDownload documents, int documentType)
        {
            GridView types = Ui.Field<GridView>(documents, "DocumentsTypesGridView");
            // The focused row decides which document type's default schedule the edit button
            // opens.
            Ui.Run(() => types.FocusedRowHandle = documentType);
            RepositoryItemButtonEdit edit = Ui.Field<RepositoryItemButtonEdit>(documents, "DocumentEditRepositoryItemButtonEdit");
            // Clicking the first button of the grid's repository editor opens the dialog.
            xSPP170010 dialog = Dialogs.Open<xSPP170010>(() => edit.RaiseButtonClick(edit, edit.Buttons[0]));
            // The dialog can be changed only after its company list has been filled.
            Ui.WaitUntil(() => Ui.Field<CheckedComboBoxEdit>(dialog, "CompanyComboBoxEdit").Properties.Items.Count > 0);
            return dialog;
        }

        [Fact]
        public void Saving_the_document_types_stops_the_service_and_behind_the_licence_gate_renews_no_schedule()
        {
            // Existing tasks K-CFDI and K-META are set as the default schedules' keys, with
            // document rows dated one day ahead.
            TestDb.Execute(@"INSERT INTO ""ScheduledTasks"" (""SchedulingKey"", ""DocumentKey"", ""Date"", ""Time"", ""Periodicity"") VALUES ('K-CFDI', 'CD_CFDI', now(), '2000-01-01 02:00', 1), ('K-META', 'CD_METADATOS', now(), '2000-01-01 03:00', 1);
                INSERT INTO ""SchedulingDocuments"" (""DocumentKey"", ""SchedulingKey"", ""ExecutionDate"", ""ExecutionType"") VALUES ('CD_CFDI', 'K-CFDI', now() + interval '1 day', 1), ('CD_METADATOS', 'K-META', now() + interval '1 day', 1);
                UPDATE ""DefaultDocumentTypeSchedules"" SET ""SchedulingKey"" = CASE ""DocumentKey"" WHEN 'CD_CFDI' THEN 'K-CFDI' ELSE 'K-META' END");
            Directory.CreateDirectory(ServiceController.StateFolder);
            // A Running state makes the wizard warn that it will stop the service before it saves.
            File.WriteAllText(ServiceFile, "Running");
            xSPC500012 form = Open();
            ToProjects(form);
            DocumentDownload documents = ToDocuments(form);
            GridControl types = Ui.Field<GridControl>(documents, "DocumentsTypesGridControl");
            // The current DataSource is kept so that a reload can be detected as a new object.
            object listed = Ui.Run(() => types.DataSource);
            xSPP170010 dialog = Edit(documents, 0);
            Ui.Run(() =>
            {
                Ui.Field<RadioGroup>(dialog, "radioGroup1").SelectedIndex = 1;
                Ui.Field<CheckedComboBoxEdit>(dialog, "WeekDayscheckedComboBoxEdit").Properties.Items[1].CheckState = CheckState.Checked;
            });
            // Posted because the save shows a confirmation message.
            Ui.Post(() => Ui.Field<BarButtonItem>(dialog, "SaveBarButtonItem").PerformClick());
            Assert.Equal("Registro guardado correctamente.", Dialogs.Answer());
            // The saved schedule reloads the document types: the wizard goes on once they are listed again.
            Ui.WaitUntil(() => types.DataSource != listed);
            Ui.Post(() => Ui.Field<WizardControl>(form, "InstallationWizardControl").SelectNextPage());
            string stop = Dialogs.Answer();
            // The stop message was answered, so the test waits for the completion page instead of
            // calling Next.
            Ui.WaitUntil(() => Page(form).Name == "WizardPageCompletion");
            Ui.Close(form);

            Assert.Equal("El servicio se detendrá para poder continuar con el proceso de configuración.", stop);
            Assert.Equal("Stopped", Service());
            // "CD_CFDI 1  1" is periodicity 1, empty DaysOfWeek (hence the double space) and
            // document 1. Both rows are unchanged, so the weekday chosen in the dialog was not
            // written behind the licence gate.
            Assert.Equal(new[] { "CD_CFDI 1  1", "CD_METADATOS 1  2" }, Schedules().Rows.Cast<DataRow>().Select(r => $"{r["DocumentKey"]} {r["Periodicity"]} {r["DaysOfWeek"]} {r["NUM_DOC"]}"));
        }
    }
}
