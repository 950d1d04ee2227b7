// Stand-in for DevExpress: how a GridView is shown. Each view owns a DataGridView (plus a footer label) bound to its
// rows, with one DataGridView column per visible GridColumn in VisibleIndex order; cell formatting raises the view's
// style events, and clicks, focus and selection in the DataGridView drive the view's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        private DataGridView grid;
        private Panel panel;
        private Label footer;
        private DataGridViewCheckBoxColumn selectorColumn;
        private bool columnsDirty;
        private bool rebinding;
        private bool syncingSelection;

        /// <summary>The panel (grid + footer) the GridControl places.</summary>
        internal Control DisplayPanel
        {
            get
            {
                EnsureDisplay();
                return panel;
            }
        }

        internal DataGridView DisplayGrid
        {
            get
            {
                EnsureDisplay();
                return grid;
            }
        }

        private bool GridShowsRows => grid != null && !rebinding && RowCount > 0 && grid.Rows.Count == RowCount;

        private void EnsureDisplay()
        {
            if (grid != null) return;
            grid = new DevExpress.Utils.DXDataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            footer = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.Add(grid);
            panel.Controls.Add(footer);
            grid.CellFormatting += OnCellFormatting;
            grid.CurrentCellChanged += (s, e) => CheckFocusChanged();
            grid.SelectionChanged += OnGridSelectionChanged;
            grid.CellClick += OnCellClick;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.MouseDoubleClick += OnGridMouseDoubleClick;
            grid.DataBindingComplete += (s, e) =>
            {
                ShowAllSelection();
                CheckFocusChanged();
            };
            grid.DataError += (s, e) => e.ThrowException = false;
            RebuildColumns();
            BindDisplay();
        }

        internal void OnColumnChanged()
        {
            if (populating) return;
            if (IsInitializing || grid == null)
            {
                columnsDirty = true;
                return;
            }
            RebuildColumns();
            BindDisplay();
        }

        protected override void OnEndInit()
        {
            if (grid != null && columnsDirty)
            {
                RebuildColumns();
                BindDisplay();
            }
            ApplySortAndFilter();
        }

        private bool IsEditable(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        private void RebuildColumns()
        {
            columnsDirty = false;
            List<GridColumn> visible = VisibleColumns();
            PropertyDescriptorCollection properties = ItemProperties();
            rebinding = true;
            try
            {
                // Unbound first: Mono's DataGridView keeps the cells of bound rows when their columns are cleared.
                grid.DataSource = null;
                grid.Columns.Clear();
                grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.ReadOnly = !visible.Any(IsEditable);
                grid.MultiSelect = OptionsSelection.MultiSelect && !CheckBoxSelection;
                selectorColumn = null;
                if (CheckBoxSelection)
                {
                    selectorColumn = new DataGridViewCheckBoxColumn
                    {
                        Name = "CheckBoxSelector",
                        HeaderText = "",
                        Width = 30,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.NotSortable
                    };
                    grid.Columns.Add(selectorColumn);
                }
                foreach (GridColumn column in visible)
                {
                    DataGridViewColumn shown = CreateDisplayColumn(column, properties.Find(column.FieldName, true)?.PropertyType);
                    shown.Name = column.Name ?? column.FieldName;
                    shown.HeaderText = column.Caption;
                    shown.DataPropertyName = column.FieldName;
                    shown.Tag = column;
                    shown.Width = Math.Max(5, column.Width);
                    shown.FillWeight = shown.Width;
                    shown.MinimumWidth = Math.Max(2, Math.Min(column.MinWidth, shown.Width));
                    shown.SortMode = rows != null ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                    shown.ReadOnly = !IsEditable(column);
                    grid.Columns.Add(shown);
                }
            }
            finally
            {
                rebinding = false;
            }
            UpdateFooter();
        }

        /// <summary>A button column for a ButtonEdit editor, a check box column for bool fields, else a text column.</summary>
        private static DataGridViewColumn CreateDisplayColumn(GridColumn column, Type fieldType)
        {
            string editor = column.ColumnEdit?.GetType().Name ?? "";
            if (editor.EndsWith("ButtonEdit", StringComparison.Ordinal)) return new DataGridViewButtonColumn();
            Type type = fieldType == null ? null : Nullable.GetUnderlyingType(fieldType) ?? fieldType;
            if (type == typeof(bool) && (editor.Length == 0 || editor.Contains("CheckEdit"))) return new DataGridViewCheckBoxColumn();
            // Any other in-place editor, such as a combo box or date editor, becomes a plain text
            // column in this stub, while DevExpress shows and edits the cell with that editor.
            return new DataGridViewTextBoxColumn();
        }

        /// <summary>Binds the DataGridView to the view's rows, keeping the focused row.</summary>
        private void BindDisplay()
        {
            if (grid == null) return;
            int focus = pendingFocus;
            rebinding = true;
            try
            {
                grid.DataSource = null;
                // A fresh context: the one cached for the same list keeps its old position, past the end of a shorter list.
                grid.BindingContext = new BindingContext();
                grid.DataSource = rows ?? DisplayList();
                if (focus >= 0 && focus < grid.Rows.Count && grid.Columns.Count > 0) MoveCurrentCell(focus, -1);
            }
            finally
            {
                rebinding = false;
            }
            pendingFocus = focus;
            ShowAllSelection();
            CheckFocusChanged();
            UpdateFooter();
        }

        /// <summary>The list to bind: an untyped list (object[]) is copied into a list typed by its items.</summary>
        private object DisplayList()
        {
            if (list == null || list.Count == 0 || list[0] == null || ListBindingHelper.GetListItemType(list) != typeof(object)) return list;
            Type type = list[0].GetType();
            var typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            foreach (object item in list)
            {
                if (!type.IsInstanceOfType(item)) return list;
                typed.Add(item);
            }
            return typed;
        }

        private void MoveCurrentCell(int rowIndex, int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= grid.Columns.Count || grid.Columns[columnIndex] == selectorColumn)
            {
                columnIndex = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c != selectorColumn)
                    .Select(c => c.Index).DefaultIfEmpty(grid.Columns.Count > 0 ? 0 : -1).First();
            }
            if (columnIndex >= 0) grid.CurrentCell = grid.Rows[rowIndex].Cells[columnIndex];
        }

        private void CheckFocusChanged()
        {
            if (rebinding) return;
            int focused = FocusedRowHandle;
            if (GridShowsRows) pendingFocus = focused;
            if (focused != lastFocused) OnFocusedRowChanged(lastFocused, focused);
        }

        // ---- cell styles ----

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (rebinding || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn shown = grid.Columns[e.ColumnIndex];
            if (shown == selectorColumn)
            {
                e.Value = IsRowSelected(e.RowIndex);
                e.FormattingApplied = true;
                return;
            }
            if (!(shown.Tag is GridColumn column)) return;
            int rowHandle = e.RowIndex;
            object value = GetRowCellValue(rowHandle, column);
            string text = GetDisplayText(column, value);
            if (RowStyle != null)
            {
                // RowStyle is raised for each formatted cell, so a handler runs many times per
                // row, while DevExpress raises it once as the row is drawn.
                var rowArgs = new RowStyleEventArgs(rowHandle);
                RowStyle(this, rowArgs);
                ApplyAppearance(rowArgs.Appearance, e.CellStyle);
            }
            if (RowCellStyle != null)
            {
                var cellArgs = new RowCellStyleEventArgs(rowHandle, column, value);
                RowCellStyle(this, cellArgs);
                ApplyAppearance(cellArgs.Appearance, e.CellStyle);
            }
            if (CustomDrawCell != null)
            {
                var drawArgs = new RowCellCustomDrawEventArgs(rowHandle, column, value, text);
                CustomDrawCell(this, drawArgs);
                ApplyAppearance(drawArgs.Appearance, e.CellStyle);
                text = drawArgs.DisplayText ?? "";
            }
            if (shown is DataGridViewCheckBoxColumn) return;
            // A button column shows the cell text as its button caption, or "..." when that text
            // is empty, while DevExpress shows an edit box with the editor's buttons beside it.
            e.Value = shown is DataGridViewButtonColumn && text.Length == 0 ? "..." : text;
            e.FormattingApplied = true;
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (!appearance.BackColor.IsEmpty) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) style.Font = appearance.Font;
        }

        internal void UpdateFooter()
        {
            if (footer == null) return;
            var parts = new List<string>();
            foreach (GridColumn column in VisibleColumns())
            {
                foreach (GridSummaryItem item in column.Summary)
                {
                    string text = item.GetDisplayText(item.SummaryValue);
                    if (string.IsNullOrEmpty(item.DisplayFormat)) text = column.Caption + ": " + text;
                    parts.Add(text);
                }
            }
            // All summaries share one footer line here, while DevExpress shows each summary
            // beneath its own column.
            footer.Text = string.Join("        ", parts);
            footer.Visible = OptionsView.ShowFooter;
        }

        // ---- selection shown in the grid ----

        private void ShowRowSelection(int rowHandle)
        {
            if (!GridShowsRows || rowHandle < 0 || rowHandle >= grid.Rows.Count) return;
            syncingSelection = true;
            try
            {
                ShowRowSelectionCore(grid.Rows[rowHandle]);
            }
            finally
            {
                syncingSelection = false;
            }
        }

        private void ShowAllSelection()
        {
            if (!GridShowsRows || !OptionsSelection.MultiSelect) return;
            syncingSelection = true;
            try
            {
                foreach (DataGridViewRow row in grid.Rows) ShowRowSelectionCore(row);
            }
            finally
            {
                syncingSelection = false;
            }
        }

        /// <summary>Checks the row's selector cell (CheckBoxRowSelect) or selects the grid row (RowSelect).</summary>
        private void ShowRowSelectionCore(DataGridViewRow row)
        {
            bool isSelected = selected.Contains(RowKey(row.Index));
            if (selectorColumn != null) row.Cells[selectorColumn.Index].Value = isSelected;
            else row.Selected = isSelected;
        }

        /// <summary>Rows selected with the mouse (RowSelect mode) become the view's selection.</summary>
        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (rebinding || syncingSelection || !OptionsSelection.MultiSelect || CheckBoxSelection || !GridShowsRows) return;
            var now = new HashSet<object>(grid.SelectedRows.Cast<DataGridViewRow>().Select(r => RowKey(r.Index)).Where(k => k != null));
            List<object> added = now.Where(k => !selected.Contains(k)).ToList();
            List<object> removed = selected.Where(k => !now.Contains(k)).ToList();
            if (added.Count + removed.Count == 0) return;
            selected.Clear();
            selected.UnionWith(now);
            if (added.Count == 1 && removed.Count == 0) RaiseSelectionChanged(CollectionChangeAction.Add, HandleOf(added[0]));
            else if (removed.Count == 1 && added.Count == 0) RaiseSelectionChanged(CollectionChangeAction.Remove, HandleOf(removed[0]));
            else RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
        }

        private int HandleOf(object key)
        {
            for (int i = 0; i < RowCount; i++)
            {
                if (Equals(RowKey(i), key)) return i;
            }
            return InvalidRowHandle;
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn shown = grid.Columns[e.ColumnIndex];
            if (shown == selectorColumn)
            {
                if (IsRowSelected(e.RowIndex)) UnselectRow(e.RowIndex);
                else SelectRow(e.RowIndex);
            }
            else if (shown is DataGridViewButtonColumn && shown.Tag is GridColumn column && column.ColumnEdit != null)
            {
                RaiseEditorEvent(column.ColumnEdit, "Click", EventArgs.Empty);
                // ButtonClick is given the editor's first button or null, not the button actually
                // pressed as in DevExpress.
                RaiseEditorEvent(column.ColumnEdit, "ButtonClick", null);
            }
        }

        /// <summary>The check box selector's header selects every row, or clears the selection when all are selected.</summary>
        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || grid.Columns[e.ColumnIndex] != selectorColumn) return;
            bool all = RowCount > 0 && GetSelectedRows().Length == RowCount;
            BeginSelection();
            if (all) ClearSelection();
            else for (int i = 0; i < RowCount; i++) SelectRow(i);
            EndSelection();
            grid.Invalidate();
        }

        /// <summary>Raises an event of an in-place editor (RepositoryItemButtonEdit.Click/ButtonClick) through its delegate field.</summary>
        private static void RaiseEditorEvent(object editor, string eventName, EventArgs args)
        {
            for (Type type = editor.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field == null || !typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;
                if (!(field.GetValue(editor) is Delegate handler)) return;
                Type argsType = field.FieldType.GetMethod("Invoke").GetParameters()[1].ParameterType;
                object e = args != null && argsType.IsInstanceOfType(args) ? args : CreateEventArgs(argsType, editor);
                handler.DynamicInvoke(editor, e);
                return;
            }
        }

        private static object CreateEventArgs(Type argsType, object editor)
        {
            foreach (ConstructorInfo constructor in argsType.GetConstructors().OrderBy(c => c.GetParameters().Length))
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length == 0) return constructor.Invoke(null);
                if (parameters.Length == 1)
                {
                    object buttons = editor.GetType().GetProperty("Buttons")?.GetValue(editor);
                    object first = (buttons as IEnumerable)?.Cast<object>().FirstOrDefault();
                    return constructor.Invoke(new[] { parameters[0].ParameterType.IsInstanceOfType(first) ? first : null });
                }
            }
            return null;
        }

        // ---- mouse ----

        private void OnGridMouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point point = ToGridControlPoint(e.Location);
            DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta));
        }

        private Point ToGridControlPoint(Point point)
        {
            return GridControl != null && GridControl.IsHandleCreated && grid.IsHandleCreated
                ? GridControl.PointToClient(grid.PointToScreen(point)) : point;
        }

        /// <summary>What lies under a point given in GridControl coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            if (grid == null) return new GridHitInfo(GridHitTest.None, InvalidRowHandle, null);
            Point local = GridControl != null && GridControl.IsHandleCreated && grid.IsHandleCreated
                ? grid.PointToClient(GridControl.PointToScreen(point)) : point;
            DataGridView.HitTestInfo hit = grid.HitTest(local.X, local.Y);
            GridColumn column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            // Only cells, row headers, column headers and empty space are told apart here; other
            // areas DevExpress reports, such as the footer or group panel, come back as EmptyRow
            // or None.
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    return new GridHitInfo(column != null ? GridHitTest.RowCell : GridHitTest.RowIndicator, hit.RowIndex, column);
                case DataGridViewHitTestType.RowHeader:
                    return new GridHitInfo(GridHitTest.RowIndicator, hit.RowIndex, null);
                case DataGridViewHitTestType.ColumnHeader:
                    return new GridHitInfo(GridHitTest.Column, InvalidRowHandle, column);
                default:
                    return new GridHitInfo(grid.ClientRectangle.Contains(local) ? GridHitTest.EmptyRow : GridHitTest.None, InvalidRowHandle, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) panel?.Dispose();
            base.Dispose(disposing);
        }
    }
}
