using DevExpress.XtraGrid.Views.Grid;

namespace LORVAVEX.MINETRA.WinForms
{
    /// <summary>
    /// Funciones comunes de las pantallas eBook.
    /// </summary>
    public static class eBook
    {
        public static class ModFunciones
        {
            /// <summary>Verdadero si el renglón enfocado de la vista es un renglón de datos (no un grupo ni ninguno).</summary>
            public static bool IsRow(GridView view)
            {
                return view != null && view.FocusedRowHandle >= 0 && view.GetDataRow(view.FocusedRowHandle) != null;
            }
        }
    }
}
