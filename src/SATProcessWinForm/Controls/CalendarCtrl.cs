/*
 * Builds a month grid with a title row, a weekday-name row and one row per week running Monday to
 * Sunday. Each day gets a scrolling cell with its number and the ProcessCtrl boxes passed in for
 * that day. Empty weeks are not added. A dated box opens that day's requests, so the constructor
 * stamps a missing date only onto boxes that have a status. All layout happens in the constructor,
 * so the caller must build the box lists before creating the control.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// El calendario de un mes (xSPR100010): una casilla por día, de lunes a domingo, con los recuadros (ProcessCtrl)
    /// del día; la lista i es la del día i + 1. Los recuadros de un día que no traen fecha reciben la de su día, para
    /// que abran las solicitudes de ese día; los que no tienen estatus (días sin solicitudes) no.
    /// </summary>
    public class CalendarCtrl : XtraUserControl
    {
        #region Fields

        private static readonly string[] DayNames = { "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado", "Domingo" };
        private static readonly CultureInfo Spanish = new CultureInfo("es-MX");
        private static readonly Font TitleFont = new Font(DefaultFont.FontFamily, 11, FontStyle.Bold);
        private static readonly Font DayFont = new Font(DefaultFont, FontStyle.Bold);

        #endregion

        #region Constructor

        public CalendarCtrl(int year, int month, List<List<ProcessCtrl>> controlsList)
        {
            DateTime first = new DateTime(year, month, 1);
            // DayOfWeek counts Sunday as 0, and adding 6 mod 7 makes Monday 0 and Sunday 6. A
            // month that starts on a Sunday therefore gets offset 6.
            int offset = ((int)first.DayOfWeek + 6) % 7;
            int days = DateTime.DaysInMonth(year, month);
            // Ceiling of (offset + days) / 7. For example, offset 6 with 31 days gives (6 + 31 +
            // 6) / 7 = 43 / 7 = 6 weeks.
            int weeks = (offset + days + 6) / 7;

            // The two extra rows are for the title and the weekday names, so week rows start at
            // index 2.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 7, RowCount = weeks + 2, CellBorderStyle = TableLayoutPanelCellBorderStyle.Single };
            for (int column = 0; column < 7; column++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 7));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
            // After the fixed 28 and 22 pixel header rows, the weeks split the remaining height
            // equally.
            for (int week = 0; week < weeks; week++)
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / weeks));

            // es-MX writes the month name in lower case, and ToTitleCase capitalizes it for the
            // heading.
            Label title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = TitleFont, Text = Spanish.TextInfo.ToTitleCase(first.ToString("MMMM yyyy", Spanish)) };
            table.Controls.Add(title, 0, 0);
            table.SetColumnSpan(title, 7);
            for (int column = 0; column < 7; column++)
                table.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = DayNames[column] }, column, 1);

            for (int day = 1; day <= days; day++)
            {
                DateTime date = new DateTime(year, month, day);
                FlowLayoutPanel cell = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Name = "Day" + day };
                cell.Controls.Add(new Label { Text = day.ToString(), AutoSize = true, Font = DayFont });

                // A null outer list, a list shorter than the month, or a null entry all leave that
                // day with only its number.
                if (controlsList != null && day <= controlsList.Count && controlsList[day - 1] != null)
                {
                    foreach (ProcessCtrl control in controlsList[day - 1])
                    {
                        if (control == null)
                            continue;
                        // A box with no date and a status other than None is given this day's
                        // date. A None box keeps MinValue and stays inert when clicked.
                        if (control.Date == DateTime.MinValue && control.Status != ProcessCtrl.StatusProcessType.None)
                            control.Date = date;
                        cell.Controls.Add(control);
                    }
                }

                // Example with offset 6: day 1 falls at position 6, which is column 6 (Sunday) on
                // row 2. Day 2 falls at position 7, which is column 0 on row 3.
                int position = offset + day - 1;
                table.Controls.Add(cell, position % 7, position / 7 + 2);
            }

            Controls.Add(table);
        }

        #endregion
    }
}
