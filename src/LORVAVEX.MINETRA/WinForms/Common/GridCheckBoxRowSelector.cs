/*
 * Wraps a DevExpress GridView so that rows are picked with check boxes. The constructor switches
 * the view into multi-select check-box mode, and the other members read or clear that selection,
 * either by position in the selected list or by row handle.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    /// <summary>
    /// Selección de filas con casilla en una vista de cuadrícula.
    /// </summary>
    public class GridCheckBoxRowSelector
    {
        #region Fields

        private readonly GridView view;

        #endregion

        #region Constructors

        public GridCheckBoxRowSelector(GridView view)
        {
            this.view = view;
            view.OptionsSelection.MultiSelect = true;
            view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        }

        #endregion

        #region Methods

        public int SelectedCount => view.SelectedRowsCount;

        public DataRowView GetSelectedRow(int index)
        {
            // index is a position in the array of selected row handles (0 to SelectedCount - 1),
            // not a row handle. The result is null when the bound row is not a DataRowView.
            return view.GetRow(view.GetSelectedRows()[index]) as DataRowView;
        }

        public bool IsRowSelected(int rowHandle)
        {
            return view.IsRowSelected(rowHandle);
        }

        public void ClearSelection()
        {
            view.ClearSelection();
        }

        #endregion
    }
}
