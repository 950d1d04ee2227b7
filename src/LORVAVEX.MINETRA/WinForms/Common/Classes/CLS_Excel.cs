using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.Common.Classes
{
    /// <summary>
    /// Exporta una cuadrícula (con su detalle, si se da) a un archivo xlsx que el usuario elige y lo abre.
    /// </summary>
    public static class CLS_Excel
    {
        #region Methods

        /// <summary>
        /// Exports the grid as the control shows it. Nothing is written or opened if the user
        /// cancels the dialog.
        /// </summary>
        public static void ExportAndOpenExcelFile(GridControl gridControl)
        {
            string fileName = AskFileName();
            if (fileName == null)
                return;

            gridControl.ExportToXlsx(fileName);
            OpenFile(fileName);
        }

        public static void ExportAndOpenExcelFile(GridControl gridControl, GridView masterView, GridView detailView)
        {
            string fileName = AskFileName();
            if (fileName == null)
                return;

            // Una fila por cada fila de detalle, tras los datos de su fila maestra; una maestra sin detalle, en una sola fila.
            List<GridColumn> masterColumns = ShownColumns(masterView), detailColumns = ShownColumns(detailView);
            DataTable table = new DataTable();
            foreach (GridColumn column in masterColumns)
                table.Columns.Add(column.Caption);
            foreach (GridColumn column in detailColumns)
                table.Columns.Add(table.Columns.Contains(column.Caption) ? detailView.ViewCaption + " " + column.Caption : column.Caption);

            for (int row = 0; row < masterView.DataRowCount; row++)
            {
                object[] master = masterColumns.Select(c => (object)masterView.GetRowCellDisplayText(row, c)).ToArray();
                // Only detail level 0 is read. A row with no detail view, or with a detail that is
                // not a GridView, counts as having zero detail rows.
                GridView detail = masterView.GetDetailView(row, 0) as GridView;
                int details = detail?.RowCount ?? 0;
                // Math.Max keeps at least one row per master. With 3 detail rows the master values
                // repeat on 3 rows; with none, one row is written with empty detail cells.
                for (int i = 0; i < Math.Max(1, details); i++)
                    table.Rows.Add(master.Concat(detailColumns.Select(c => i < details ? detail.GetRowCellDisplayText(i, c) : null)).ToArray());
            }
            masterView.GetDetailView(masterView.FocusedRowHandle, 0);

            // Cells hold display texts, so the sheet gets formatted strings rather than typed
            // numbers or dates.
            MiniExcel.SaveAs(fileName, table, overwriteFile: true);
            OpenFile(fileName);
        }

        public static void ExportAndOpenExcelFile(PivotGridControl pivotGridControl)
        {
            string fileName = AskFileName();
            if (fileName == null)
                return;

            pivotGridControl.ExportToXlsx(fileName);
            OpenFile(fileName);
        }

        private static List<GridColumn> ShownColumns(GridView view)
        {
            return view.Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        /// <summary>Nombre del archivo de destino; null si el usuario cancela.</summary>
        public static Func<string> AskFileName = () =>
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "Exportacion.xlsx" })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        };

        private static void OpenFile(string fileName)
        {
            try
            {
                // UseShellExecute makes the shell open the file with the program associated with
                // .xlsx, instead of trying to run it as an executable.
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch (Exception)
            {
                // Sin un programa asociado a xlsx el archivo queda donde el usuario lo guardó.
            }
        }

        #endregion
    }
}
