/*
 * Tests for the document viewer form, which lists CFDI rows from the database and copies their XML
 * into a folder that serves as the blob container. Each test starts from a reset database with one
 * project, an empty container folder and three documents, then opens the form from the main window
 * and drives its grid and buttons through Ui helpers on the UI thread. The helpers find a grid row
 * by UUIDSAT, select rows, click the export button and poll until the InClound column is true for
 * each sent document. The tests cover the date search, copying to the container, the not-in-cloud
 * toggle, cloud verification after a file is deleted, and which source the XML viewer reads.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NASA.PROCNASA.DataAccess;
using SATProcessWinForm.Forms.Blobs;
using SATProcessWinForm.Forms.Historics;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Visor de documentos" (xSPP190010): the projects' CFDIs and their copy in the blob container (a folder).</summary>
    [Collection("UI")]
    public class xSPP190010Tests
    {
        /// <summary>
        /// A and B are inserted with today's date and Old three days earlier, so the default load
        /// shows two rows and a search starting three days back shows three.
        /// </summary>
        private const string A = "11111111-AAAA-BBBB-CCCC-00000000000A";
        private const string B = "11111111-AAAA-BBBB-CCCC-00000000000B";
        private const string Old = "11111111-AAAA-BBBB-CCCC-0000000000CC";
        /// <summary>
        /// The tests read and write files in this folder directly, as the form's container.
        /// </summary>
        private static readonly string Container = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "blobs");

        public xSPP190010Tests()
        {
            // xUnit builds a new instance for each test, so this reset and the folder deletion
            // give every test the same starting state.
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            if (Directory.Exists(Container))
                Directory.Delete(Container, true);
            // The second tuple item is a day offset from today. Each XML is "<cfdi " plus the UUID
            // plus "/>", so later assertions can tell exactly which document's XML was written.
            foreach (var doc in new[] { (A, 0), (B, 0), (Old, -3) })
                TestDb.Execute(@"INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""FechaFacturacionSAT"", ""XML"") VALUES (@p0, @p1, @p2)",
                    doc.Item1, DateTime.Today.AddDays(doc.Item2).AddHours(10), "<cfdi " + doc.Item1 + "/>");
        }

        /// <summary>
        /// The wait needs both the expected row count and an enabled start date editor, so the test
        /// only goes on once loading has finished; two rows is the default for today's documents.
        /// </summary>
        private static xSPP190010 Open(int rows = 2)
        {
            xSPP190010 form = Ui.OpenFromMainWindow<xSPP190010>("Visor de documentos");
            Ui.WaitUntil(() => View(form).RowCount == rows && Ui.Field<DateEdit>(form, "StartDateEdit").Enabled);
            return form;
        }

        private static GridView View(xSPP190010 form)
        {
            return Ui.Field<GridView>(form, "DocumentsGridView");
        }

        /// <summary>
        /// Row indexes change when the grid is filtered, so the index is looked up again on every
        /// call. Single throws if the UUID is missing or appears twice, which fails the test at
        /// once.
        /// </summary>
        private static int Handle(xSPP190010 form, string uuid)
        {
            GridView view = View(form);
            return Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetRowCellValue(i, "UUIDSAT") == uuid);
        }

        private static bool InCloud(xSPP190010 form, string uuid)
        {
            return Ui.Run(() => Convert.ToBoolean(View(form).GetRowCellValue(Handle(form, uuid), "InClound")));
        }

        private static void Select(xSPP190010 form, params string[] uuids)
        {
            Ui.Run(() => Array.ForEach(uuids, uuid => View(form).SelectRow(Handle(form, uuid))));
        }

        private static void Send(xSPP190010 form, params string[] uuids)
        {
            Select(form, uuids);
            Ui.Run(() => Ui.Field<BarButtonItem>(form, "ExportButton").PerformClick());
            // The export result is polled for rather than read at once, and the method only
            // returns after every sent UUID is flagged in the cloud.
            Ui.WaitUntil(() => uuids.All(uuid => InCloud(form, uuid)));
        }

        [Fact]
        public void Shown_lists_todays_documents_and_Buscar_the_chosen_dates()
        {
            xSPP190010 form = Open();
            Ui.Run(() =>
            {
                Ui.Field<DateEdit>(form, "StartDateEdit").EditValue = DateTime.Today.AddDays(-3);
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            // A third row appears only because the search range now includes Old.
            Ui.WaitUntil(() => View(form).RowCount == 3);
            string project = Ui.Run(() => (string)View(form).GetRowCellValue(Handle(form, Old), "ProjectName"));
            Ui.Close(form);

            Assert.Equal("Acme", project);
        }

        [Fact]
        public void Enviar_a_blobs_copies_each_selected_xml_to_the_container_once()
        {
            Directory.CreateDirectory(Container);
            // A already has a file with different content before export; the assertions expect it
            // left untouched while B gets its database XML.
            File.WriteAllText(Path.Combine(Container, A + ".xml"), "<ya en la nube/>");
            xSPP190010 form = Open();

            Send(form, A, B);
            string message = Ui.Run(() => (string)View(form).GetRowCellValue(Handle(form, B), "Message"));
            Ui.Close(form);

            Assert.Equal("<ya en la nube/>", File.ReadAllText(Path.Combine(Container, A + ".xml")));
            Assert.Equal("<cfdi " + B + "/>", File.ReadAllText(Path.Combine(Container, B + ".xml")));
            Assert.StartsWith("Enviado el ", message);
            // The count is compared as a long because that is the type the scalar comes back as;
            // two rows means both documents were recorded.
            Assert.Equal(2L, SqlHelper.ExecuteScalar(TestDb.ConnectionString, @"SELECT COUNT(*) FROM ""DocumentsToImportInBlobStorage"""));
        }

        [Fact]
        public void The_toggle_shows_only_the_documents_not_yet_in_the_cloud()
        {
            xSPP190010 form = Open();
            Send(form, A);

            // With the toggle on, only B should remain after A was sent; switching it off must
            // bring both rows back.
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowDocumentsToggleSwitch").IsOn = true);
            string[] notExported = Ui.Run(() => Enumerable.Range(0, View(form).RowCount).Select(i => (string)View(form).GetRowCellValue(i, "UUIDSAT")).ToArray());
            Ui.Run(() => Ui.Field<ToggleSwitch>(form, "ShowDocumentsToggleSwitch").IsOn = false);
            int all = Ui.Run(() => View(form).RowCount);
            Ui.Close(form);

            Assert.Equal(new[] { B }, notExported);
            Assert.Equal(2, all);
        }

        [Fact]
        public void Verificar_en_la_nube_marks_the_documents_missing_from_the_container()
        {
            xSPP190010 form = Open();
            Send(form, A, B);
            // Removing B's file after export means verification should clear B's flag while A's
            // stays set.
            File.Delete(Path.Combine(Container, B + ".xml"));

            Select(form, A, B);
            Ui.Run(() => Ui.Field<BarButtonItem>(form, "VerifyInCloundButton").PerformClick());
            // Waiting for B to flip first ensures verification has run before A's flag is read.
            Ui.WaitUntil(() => !InCloud(form, B));
            bool a = InCloud(form, A);
            Ui.Close(form);

            Assert.True(a);
        }

        [Fact]
        public void Ver_XML_shows_the_blob_of_a_document_in_the_cloud_and_the_database_xml_of_one_that_is_not()
        {
            xSPP190010 form = Open();
            Send(form, A);
            // Overwriting A's file after export makes the container content differ from the
            // database XML, so the assertion shows which source the viewer used.
            File.WriteAllText(Path.Combine(Container, A + ".xml"), "<desde el contenedor/>");

            Func<string, string> show = uuid =>
            {
                Ui.Run(() => View(form).FocusedRowHandle = Handle(form, uuid));
                // The click is posted with BeginInvoke rather than run and waited on, so this
                // thread stays free to find the viewer form while the click handler is still
                // running.
                Ui.MainForm.BeginInvoke((Action)(() => Ui.Field<BarButtonItem>(form, "ShowXmlButton").PerformClick()));
                xSPP100010 viewer = (xSPP100010)HistoricsTests.WaitForForm(f => f is xSPP100010);
                string xml = Ui.Run(() => viewer.Xml);
                Ui.Close(viewer);
                // Waiting until the viewer leaves OpenForms keeps the next WaitForForm call from
                // finding this closed viewer.
                Ui.WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(viewer));
                return xml;
            };
            string fromContainer = show(A);
            string fromDatabase = show(B);
            Ui.Close(form);

            Assert.Equal("<desde el contenedor/>", fromContainer);
            Assert.Equal("<cfdi " + B + "/>", fromDatabase);
        }
    }
}
