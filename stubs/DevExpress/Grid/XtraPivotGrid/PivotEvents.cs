// Stand-in for DevExpress: pivot cell event arguments, hit information and the option groups of a PivotGridControl.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotGridHitTest { None, HeadersArea, Cell, Value }

    public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);

    /// <summary>A data cell: its column and row index among the data cells, value and data field.</summary>
    public class PivotCellEventArgs : EventArgs
    {
        private readonly PivotGridControl pivot;

        internal PivotCellEventArgs(PivotGridControl pivot, int columnIndex, int rowIndex)
        {
            this.pivot = pivot;
            ColumnIndex = columnIndex;
            RowIndex = rowIndex;
            Value = pivot.GetCellValue(columnIndex, rowIndex);
            DataField = pivot.GetDataField(columnIndex);
        }

        public int ColumnIndex { get; }
        public int RowIndex { get; }
        public object Value { get; }
        public PivotGridField DataField { get; }

        /// <summary>The value of a row or column field for this cell.</summary>
        public object GetFieldValue(PivotGridField field)
        {
            return field != null && field.Area == PivotArea.RowArea
                ? pivot.GetFieldValue(field, RowIndex)
                : pivot.GetFieldValue(field, ColumnIndex);
        }
    }

    public delegate void PivotCustomAppearanceEventHandler(object sender, PivotCustomAppearanceEventArgs e);

    public class PivotCustomAppearanceEventArgs : PivotCellEventArgs
    {
        internal PivotCustomAppearanceEventArgs(PivotGridControl pivot, int columnIndex, int rowIndex)
            : base(pivot, columnIndex, rowIndex) { }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void PivotCustomDrawCellEventHandler(object sender, PivotCustomDrawCellEventArgs e);

    /// <summary>Raised as a data cell paints; DefaultDraw paints it (with Appearance.ForeColor) before custom drawing.</summary>
    public class PivotCustomDrawCellEventArgs : PivotCellEventArgs
    {
        private readonly DataGridViewCellPaintingEventArgs painting;
        private readonly DataGridView grid;

        internal PivotCustomDrawCellEventArgs(PivotGridControl pivot, int columnIndex, int rowIndex, DataGridViewCellPaintingEventArgs painting, DataGridView grid)
            : base(pivot, columnIndex, rowIndex)
        {
            this.painting = painting;
            this.grid = grid;
            ThreadSafeArgs = new PivotCustomDrawCellThreadSafeArgs(painting.Graphics, painting.CellBounds);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PivotCustomDrawCellThreadSafeArgs ThreadSafeArgs { get; }
        public bool Handled { get; set; }
        internal bool Drawn { get; private set; }

        public void DefaultDraw()
        {
            if (Drawn) return;
            Drawn = true;
            // The table may have been filled again while a handler ran (a message box pumps messages): the cell is gone.
            if (painting.RowIndex >= grid.Rows.Count || painting.ColumnIndex >= grid.Columns.Count) return;
            if (!Appearance.ForeColor.IsEmpty) painting.CellStyle.ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) painting.CellStyle.BackColor = Appearance.BackColor;
            painting.Paint(painting.ClipBounds, DataGridViewPaintParts.All);
        }
    }

    public class PivotCustomDrawCellThreadSafeArgs
    {
        internal PivotCustomDrawCellThreadSafeArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public class PivotGridHitInfo
    {
        internal PivotGridHitInfo(PivotGridHitTest hitTest, PivotCellEventArgs cellInfo)
        {
            HitTest = hitTest;
            CellInfo = cellInfo;
        }

        /// <summary>Value over a data cell (whose CellInfo is set), HeadersArea over the column headers, else None.</summary>
        public PivotGridHitTest HitTest { get; }
        public PivotCellEventArgs CellInfo { get; }
    }

    public class PivotGridCells
    {
        private readonly PivotGridControl pivot;

        internal PivotGridCells(PivotGridControl pivot)
        {
            this.pivot = pivot;
        }

        /// <summary>X = column index and Y = row index of the focused data cell.</summary>
        public Point FocusedCell => pivot.GetFocusedCell();
    }

    public class PivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
    }

    public class PivotGridOptionsView
    {
        public bool ShowColumnGrandTotalHeader { get; set; } = true;
        public bool ShowColumnGrandTotals { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowColumnTotals { get; set; } = true;
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowFilterSeparatorBar { get; set; } = true;
        public bool ShowRowGrandTotalHeader { get; set; } = true;
        public bool ShowRowGrandTotals { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowRowTotals { get; set; } = true;
    }
}
