using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.Common.Classes
{
    /// <summary>
    /// Exporta una cuadrícula a un archivo xlsx que el usuario elige y lo abre.
    /// </summary>
    public static class CLS_Excel
    {
        #region Methods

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

            masterView.ExportToXlsx(fileName);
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
