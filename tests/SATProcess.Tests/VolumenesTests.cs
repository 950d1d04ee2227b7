/*
 * Drives the billing-volume screen xSPC900010 and its dialog xSPC920010 through the main window.
 * The tests check the companies list, the configured volumes saved from the dialog, and the daily
 * averages stored in Customers by the two calculate buttons. The constructor resets the database
 * and adds projects 1 and 2 for TST, each with one customer. Clicks that show a message box or the
 * modal dialog are posted with BeginInvoke. Answer then finds the visible MessageBoxForm, reads
 * its text from the private msgbox_text field and clicks the named button. All dates are measured
 * from windowEnd, so the closed-month rules follow the calendar.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NASA.PROCNASA.DataAccess;
using SATProcessWinForm.Forms.Volumenes;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SATProcess.Tests
{
    /// <summary>"Configuración de Volumen de Facturación" (xSPC900010) and its dialog xSPC920010.</summary>
    [Collection("UI")]
    public class VolumenesTests
    {
        /// <summary>
        /// windowEnd is the first day of the current month and windowStart is three months earlier,
        /// so the window covers the three whole months before the current one. The calculation test
        /// shows windowStart counted and windowEnd excluded.
        /// </summary>
        private static readonly DateTime windowEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private static readonly DateTime windowStart = windowEnd.AddMonths(-3);

        public VolumenesTests()
        {
            TestDb.Reset();
            TestDb.AddProject(1, "Acme", "TST");
            TestDb.AddProject(2, "Beta", "TST");
            TestDb.Execute(@"INSERT INTO ""Customers"" (""ProjectId"", ""Rfc"", ""Nombre"") VALUES (1, 'ACM010101AAA', 'Acme SA'), (2, 'BET020202BBB', 'Beta SC')");
        }

        #region Helpers

        private static xSPC900010 Open()
        {
            return Ui.OpenFromMainWindow<xSPC900010>("Configuración de Volumen de Facturación");
        }

        /// <summary>Records the month so many months before the current one as closed (or reopened) for the project.</summary>
        private static void Closing(int projectId, int monthsBack, bool closed = true)
        {
            // monthsBack 1 is the previous month and 3 is the first month of the window. One row
            // is inserted per call, so reopening adds a row rather than changing the existing one.
            DateTime month = windowEnd.AddMonths(-monthsBack);
            TestDb.Execute(@"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"") VALUES (@p0, @p1, @p2, @p3)",
                projectId, month.Year, month.Month, closed);
        }

        private static void AddInvoices(int count, string issuer, string receiver, Func<int, DateTime> date)
        {
            // Each invoice gets a new GUID as its UUIDSAT. date(i) sets each invoice's
            // FechaFacturacionSAT, which lets callers decide how many fall inside the window.
            for (int i = 0; i < count; i++)
                TestDb.Execute(@"INSERT INTO ""gMaestraSAT"" (""UUIDSAT"", ""RFCEmisorSAT"", ""RFCReceptorSAT"", ""FechaFacturacionSAT"") VALUES (@p0, @p1, @p2, @p3)",
                    Guid.NewGuid().ToString(), issuer, receiver, date(i));
        }

        private static DataRow Customer(string rfc)
        {
            // Read from the database rather than the grid, so assertions see what was stored.
            return SqlHelper.ExecuteDataTable(TestDb.ConnectionString, @"SELECT * FROM ""Customers"" WHERE ""Rfc"" = @p0", SqlHelper.Parameter("p0", rfc)).Rows[0];
        }

        /// <summary>Starts the action on the UI thread without waiting, answers the message box it shows and returns its text.</summary>
        private static string Answer(Action action, string button = "OK")
        {
            // The click blocks on the modal box; an Invoke would never return, and the box could
            // not be answered.
            Ui.MainForm.BeginInvoke(action);
            Form box = null;
            Ui.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            return Ui.Run(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                // Single fails the test if no shown button has that text.
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                return text;
            });
        }

        /// <summary>Selects only these rows of the list (the focused first row starts selected).</summary>
        private static void Select(xSPC900010 form, params int[] rows)
        {
            // Callers run this on the UI thread. Row indexes follow the grid's order, which the
            // list test shows as Acme at 0 and Beta at 1.
            GridView view = Ui.Field<GridView>(form, "ListaEmpresasGridView");
            view.ClearSelection();
            foreach (int row in rows) view.SelectRow(row);
        }

        /// <summary>Selects the companies in the list and opens xSPC920010 with "Establecer Volumen" (a modal dialog).</summary>
        private static xSPC920010 OpenDialog(xSPC900010 form, params int[] rows)
        {
            Ui.Run(() => Select(form, rows));
            // Posted for the same reason as in Answer: the click opens a modal dialog.
            Ui.MainForm.BeginInvoke((Action)(() => Ui.Field<BarButtonItem>(form, "setVolume").PerformClick()));
            xSPC920010 dialog = null;
            Ui.WaitUntil(() => (dialog = Application.OpenForms.OfType<xSPC920010>().FirstOrDefault(f => f.Visible)) != null);
            return dialog;
        }

        private static void SetVolumes(xSPC920010 dialog, bool configured, decimal issued, decimal received)
        {
            Ui.Run(() =>
            {
                Ui.Field<RadioButton>(dialog, configured ? "configuredAverageRadioButton" : "calculatedAverageRadioButton").PerformClick();
                Ui.Field<SpinEdit>(dialog, "volumenDiarioEmitidosSpinEdit").Value = issued;
                Ui.Field<SpinEdit>(dialog, "volumenDiarioRecibidosSpinEdit").Value = received;
            });
        }

        private static string Save(xSPC920010 dialog)
        {
            return Answer(() => Ui.Field<BarButtonItem>(dialog, "saveVolume").PerformClick());
        }

        #endregion

        /// <summary>
        /// Acme keeps the defaults, 0 and TipoPromedio 1. Beta's values, 40 and 2, come from the
        /// update above.
        /// </summary>
        [Fact]
        public void The_list_shows_the_companies_with_their_averages()
        {
            TestDb.Execute(@"UPDATE ""Customers"" SET ""PromedioConfiguradoEmitido"" = 40, ""TipoPromedio"" = 2 WHERE ""Rfc"" = 'BET020202BBB'");
            xSPC900010 form = Open();
            GridView view = Ui.Field<GridView>(form, "ListaEmpresasGridView");
            string[] rows = Ui.Run(() => Enumerable.Range(0, view.RowCount)
                .Select(i => view.GetRowCellValue(i, "Rfc") + " " + view.GetRowCellValue(i, "PromedioConfiguradoEmitido") + " " + view.GetRowCellValue(i, "TipoPromedio")).ToArray());
            Ui.Close(form);

            Assert.Equal(new[] { "ACM010101AAA 0 1", "BET020202BBB 40 2" }, rows);
        }

        /// <summary>
        /// Only row 1, Beta, is selected, so Acme's configured volume stays 0. Beta's values come
        /// back as the doubles 150 and 80 with TipoPromedio 2, the configured choice.
        /// </summary>
        [Fact]
        public void Establecer_volumen_saves_the_configured_volume_of_the_selected_companies_and_refreshes_the_list()
        {
            xSPC900010 form = Open();
            xSPC920010 dialog = OpenDialog(form, 1);
            SetVolumes(dialog, true, 150, 80);
            string message = Save(dialog);
            Ui.WaitUntil(() => !dialog.Visible);
            GridView view = Ui.Field<GridView>(form, "ListaEmpresasGridView");
            object[] beta = Ui.Run(() => new[] { view.GetRowCellValue(1, "PromedioConfiguradoEmitido"), view.GetRowCellValue(1, "PromedioConfiguradoRecibido"), view.GetRowCellValue(1, "TipoPromedio") });
            Ui.Close(form);

            Assert.Equal("Sus datos fueron guardados satisfactoriamente", message);
            Assert.Equal(new object[] { 150d, 80d, 2 }, beta);
            Assert.Equal(0d, Customer("ACM010101AAA")["PromedioConfiguradoEmitido"]);
        }

        /// <summary>
        /// Checked in order on one open dialog: the calculated choice, a zero issued volume, a zero
        /// received volume and 1,000,001 received are each refused. Then 1,000,000 for both is
        /// accepted and stored, so the upper bound is inclusive.
        /// </summary>
        [Fact]
        public void Guardar_refuses_the_calculated_choice_and_volumes_out_of_bounds_and_accepts_one_million()
        {
            xSPC900010 form = Open();
            xSPC920010 dialog = OpenDialog(form, 0);
            SetVolumes(dialog, false, 10, 10);
            string calculated = Save(dialog);
            SetVolumes(dialog, true, 0, 10);
            string issuedZero = Save(dialog);
            SetVolumes(dialog, true, 10, 0);
            string receivedZero = Save(dialog);
            SetVolumes(dialog, true, 10, 1000001);
            string receivedOver = Save(dialog);
            // Read after the refusals to prove that none of them wrote the received volume.
            double untouched = (double)Customer("ACM010101AAA")["PromedioConfiguradoRecibido"];
            SetVolumes(dialog, true, 1000000, 1000000);
            string saved = Save(dialog);
            Ui.Close(form);

            Assert.Equal("Debe agregar un volumen configurable", calculated);
            Assert.Equal("No se permiten números negativos o valores en ceros", issuedZero);
            Assert.Equal("No se permiten números negativos o valores en ceros", receivedZero);
            Assert.Equal("El valor no puede superar 1 millón.", receivedOver);
            Assert.Equal(0d, untouched);
            Assert.Equal("Sus datos fueron guardados satisfactoriamente", saved);
            Assert.Equal(1000000d, Customer("ACM010101AAA")["PromedioConfiguradoRecibido"]);
        }

        /// <summary>
        /// Answering No keeps the dialog open, and Yes closes it. TipoPromedio stays 1 because the
        /// entered 5 and 5 were never saved.
        /// </summary>
        [Fact]
        public void Cancelar_closes_the_dialog_only_when_confirmed_and_saves_nothing()
        {
            xSPC900010 form = Open();
            xSPC920010 dialog = OpenDialog(form, 0);
            SetVolumes(dialog, true, 5, 5);
            Answer(() => Ui.Field<BarButtonItem>(dialog, "cancelSave").PerformClick(), "No");
            bool openAfterNo = Ui.Run(() => dialog.Visible);
            Answer(() => Ui.Field<BarButtonItem>(dialog, "cancelSave").PerformClick(), "Yes");
            Ui.WaitUntil(() => !dialog.Visible);
            Ui.Close(form);

            Assert.True(openAfterNo);
            Assert.Equal(1, Customer("ACM010101AAA")["TipoPromedio"]);
        }

        [Fact]
        public void Calcular_stores_the_daily_average_of_the_invoices_of_the_three_closed_months()
        {
            Closing(1, 1);
            Closing(1, 2);
            Closing(1, 3);
            // Acme issues two invoices a day at noon (i / 2 repeats each day) and receives one a
            // day. For a 90-day window, 180 issued invoices give 180 / 90 = 2 and 90 received give
            // 1. The three Acme-to-Acme invoices fall one second before windowStart, at windowEnd
            // and five days later; the averages come out exact only if all three are left out.
            // Beta's 20 invoices are inside the window, but Beta is not selected, so its average
            // stays 0.
            int days = (int)(windowEnd - windowStart).TotalDays;
            AddInvoices(2 * days, "ACM010101AAA", "XAXX010101000", i => windowStart.AddDays(i / 2).AddHours(12));
            AddInvoices(days, "PRV030303CCC", "ACM010101AAA", i => windowStart.AddDays(i));
            AddInvoices(3, "ACM010101AAA", "ACM010101AAA", i => new[] { windowStart.AddSeconds(-1), windowEnd, windowEnd.AddDays(5) }[i]);
            AddInvoices(20, "BET020202BBB", "PRV030303CCC", i => windowStart.AddDays(i));
            xSPC900010 form = Open();
            Ui.Run(() => Select(form, 0));
            string issued = Answer(() => Ui.Field<BarButtonItem>(form, "btnVolumenEmitido").PerformClick());
            string received = Answer(() => Ui.Field<BarButtonItem>(form, "btnVolumenRecibido").PerformClick());
            Ui.Close(form);
            DataRow acme = Customer("ACM010101AAA");

            Assert.Equal("El cálculo finalizó satisfactoriamente", issued);
            Assert.Equal("El cálculo finalizó satisfactoriamente", received);
            Assert.Equal(2d, acme["PromedioCalculadoEmitido"]);
            Assert.Equal(1d, acme["PromedioCalculadoRecibido"]);
            Assert.Equal(0d, Customer("BET020202BBB")["PromedioCalculadoEmitido"]);
        }

        /// <summary>
        /// Acme's second month back is recorded open, and Beta has no record for its third month,
        /// so each has only 2 closed months. Both companies are selected, and the single message
        /// joins the two refusals with no separator. Acme's 10 invoices inside the window are not
        /// averaged, so the stored value stays 0.
        /// </summary>
        [Fact]
        public void Calcular_is_refused_while_one_of_the_last_three_months_is_open_or_missing()
        {
            Closing(1, 1);
            Closing(1, 2, false);
            Closing(1, 3);
            Closing(2, 1);
            Closing(2, 2);
            AddInvoices(10, "ACM010101AAA", "XAXX010101000", i => windowStart.AddDays(40));
            xSPC900010 form = Open();
            Ui.Run(() => Select(form, 0, 1));
            string message = Answer(() => Ui.Field<BarButtonItem>(form, "btnVolumenEmitido").PerformClick());
            Ui.Close(form);

            Assert.Equal("No se pudo realizar el cálculo en [ACM010101AAA - Acme SA], ya que tiene 2 meses cerrados"
                + "No se pudo realizar el cálculo en [BET020202BBB - Beta SC], ya que tiene 2 meses cerrados", message);
            Assert.Equal(0d, Customer("ACM010101AAA")["PromedioCalculadoEmitido"]);
        }
    }
}
