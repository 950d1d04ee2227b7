/*
 * Tests for the request history form. The constructor resets the database and adds two projects
 * sharing one code plus a third with another code. It also adds one user request for the first
 * project, linked to two SAT requests. The tests check the project list, the grid after a search
 * with its status text, and an Excel export whose file name prompt is replaced by a fixed temp
 * path.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using MiniExcelLibs;
using SATProcessWinForm.Forms.SATWSProcess;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Historico de Solicitudes" (xSPR780010), opened from the main window.</summary>
    [Collection("UI")]
    public class xSPR780010Tests
    {
        public xSPR780010Tests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(2, "Beta", "TST");
            // This project's code differs from the other two, and the load test expects it to be
            // missing from the list.
            TestDb.AddProject(3, "Ajena", "OTRO");
            // The search test expects this request's Estatus value to be shown as "Completada".
            TestDb.Execute(@"INSERT INTO ""SolicitudesUsuario"" (""IdInterno"", ""IdProject"", ""NombreProyecto"", ""FechaInicial"", ""FechaFinal"", ""Estatus"")
                             VALUES ('SU-1', 1, 'Acme', '2026-01-01', '2026-01-31', 2)");
            // Both SAT requests point to SU-1 through IdInterno, and the search test expects one
            // grid row for each.
            TestDb.Execute(@"INSERT INTO ""Solicitudes"" (""IdSolicitud"", ""IdInterno"", ""FechaInicial"", ""FechaFinal"")
                             VALUES ('SAT-A', 'SU-1', '2026-01-01', '2026-01-15'), ('SAT-B', 'SU-1', '2026-01-16', '2026-01-31')");
        }

        private static xSPR780010 Open()
        {
            return Ui.OpenFromMainWindow<xSPR780010>("Historico de Solicitudes");
        }

        [Fact]
        public void Load_lists_the_users_projects_after_all_projects()
        {
            xSPR780010 form = Open();
            string[] names = Ui.Run(() => ((DataTable)Ui.Field<LookUpEdit>(form, "ProjectsLookUpEdit").Properties.DataSource)
                .Rows.Cast<DataRow>().Select(r => r["PROJECTNAME"].ToString()).ToArray());
            Ui.Close(form);

            // The all-projects entry comes first, followed by the two projects that share a code.
            Assert.Equal(new[] { "Todos los Proyectos", "Acme", "Beta" }, names);
        }

        [Fact]
        public void Search_shows_the_requests_of_the_project_with_their_sat_requests()
        {
            xSPR780010 form = Open();
            GridView view = Ui.Field<GridView>(form, "RequestsGridView");
            Ui.Run(() =>
            {
                LookUpEdit projects = Ui.Field<LookUpEdit>(form, "ProjectsLookUpEdit");
                // Index 1 picks Acme, since index 0 holds the all-projects entry.
                projects.ItemIndex = 1;
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            Ui.WaitUntil(() => view.RowCount == 2);
            // The IDs are sorted so that the assertion does not depend on the grid's row order.
            string[] satRequests = Ui.Run(() => Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "IdSolicitud").ToString()).OrderBy(s => s).ToArray());
            string status = Ui.Run(() => view.GetRowCellValue(0, "Estatus").ToString());
            Ui.Close(form);

            Assert.Equal(new[] { "SAT-A", "SAT-B" }, satRequests);
            Assert.Equal("Completada", status);
        }

        [Fact]
        public void Export_writes_the_grid_to_an_xlsx_file()
        {
            string file = Path.Combine(Path.GetTempPath(), "xSPR780010-export.xlsx");
            // A file left by an earlier run is removed, so the query below can only read this
            // export.
            File.Delete(file);
            // Replacing the prompt makes the export write to the temp path without showing a
            // dialog.
            CLS_Excel.AskFileName = () => file;
            xSPR780010 form = Open();
            GridView view = Ui.Field<GridView>(form, "RequestsGridView");
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(form, "ProjectsLookUpEdit").ItemIndex = 1;
                Ui.Field<SimpleButton>(form, "SearchSimpleButton").PerformClick();
            });
            Ui.WaitUntil(() => view.RowCount == 2);
            Ui.Run(() => Ui.Field<DevExpress.XtraBars.BarButtonItem>(form, "ExportExcelBarButtonItem").PerformClick());
            Ui.Close(form);

            // With useHeaderRow, each row becomes a dictionary keyed by column header, so the
            // "Empresa" column is expected to hold the project name.
            var rows = MiniExcel.Query(file, useHeaderRow: true).Cast<System.Collections.Generic.IDictionary<string, object>>().ToList();
            Assert.Equal(2, rows.Count);
            Assert.Equal("Acme", rows[0]["Empresa"]);
        }
    }
}
