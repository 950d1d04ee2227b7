// Stand-in for DevExpress: a grid that shows its MainView (a GridView over DataSource) in a DataGridView. With a level
// tree, the master view sits on top and the detail view (the level's template) below it, showing the child rows of
// the focused master row. Mouse and key events of the inner grids are raised as the GridControl's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private readonly GridView defaultView;
        private GridView shownMain;
        private GridView shownDetail;
        private SplitContainer split;
        private bool splitPlaced;
        private int initCount;
        private bool dataPending;
        private readonly HashSet<Control> hooked = new HashSet<Control>();

        public GridControl()
        {
            ViewCollection = new GridControlViewCollection(this);
            LevelTree = new GridLevelTree(this);
            Size = new Size(400, 200);
            defaultView = new GridView();
            MainView = defaultView;
        }

        /// <summary>A DataTable, DataView, DataSet (with DataMember) or any list.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                BindData();
            }
        }

        public string DataMember
        {
            get => dataMember;
            set
            {
                dataMember = value ?? "";
                BindData();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (value == null || value == mainView) return;
                BaseView old = mainView;
                mainView = value;
                RegisterView(value);
                if (old == defaultView && old != null) ViewCollection.Remove(old);
                UpdateDisplay();
                BindData();
            }
        }

        public BaseView DefaultView => mainView;

        /// <summary>The detail view when its grid has the focus, else the main view.</summary>
        public BaseView FocusedView => shownDetail != null && shownDetail.DisplayGrid.ContainsFocus ? shownDetail : mainView;

        public GridControlViewCollection ViewCollection { get; }
        public GridLevelTree LevelTree { get; }
        public GridRepositoryItemCollection RepositoryItems { get; } = new GridRepositoryItemCollection();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>Assigned a RibbonControl (the bar manager for context menus); kept only.</summary>
        public object MenuManager { get; set; }

        public event ViewOperationEventHandler ViewRegistered;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount > 0) return;
            UpdateDisplay();
            if (dataPending) BindData();
        }

        internal void RegisterView(BaseView view)
        {
            if (!ViewCollection.Contains(view)) ViewCollection.Add(view);
            view.SetGridControl(this);
        }

        /// <summary>Re-reads the data source (a list may have gained or lost items).</summary>
        public void RefreshDataSource()
        {
            (mainView as GridView)?.RefreshData();
            UpdateDetail();
        }

        public override void Refresh()
        {
            (mainView as GridView)?.RefreshData();
            base.Refresh();
        }

        private object ResolveData()
        {
            object data = dataSource;
            if (data is DataSet dataSet)
            {
                data = dataMember.Length > 0 ? dataSet.Tables[dataMember] : dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
            }
            else if (data is IListSource listSource && !(data is DataTable))
            {
                data = listSource.GetList();
            }
            if (data == null || data is DataTable || data is DataView || data is IList) return data;
            return data is IEnumerable items ? items.Cast<object>().ToList() : new List<object> { data };
        }

        private void BindData()
        {
            dataPending = initCount > 0;
            if (dataPending) return;
            (mainView as GridView)?.SetData(ResolveData());
            UpdateDetail();
        }

        // ---- layout: master view, and the detail view below it when there is a level ----

        private void UpdateDisplay()
        {
            if (initCount > 0) return;
            var main = mainView as GridView;
            // Only the first level node gets a pane here, while DevExpress can show a detail view
            // for each relation of a master row.
            GridView detail = LevelTree.Nodes.Count > 0 ? LevelTree.Nodes[0].LevelTemplate as GridView : null;
            if (detail == main) detail = null;
            if (main == shownMain && detail == shownDetail) return;
            SuspendLayout();
            Controls.Clear();
            if (split != null)
            {
                split.Panel1.Controls.Clear();
                split.Panel2.Controls.Clear();
                split.Dispose();
                split = null;
            }
            shownMain = main;
            shownDetail = detail;
            if (main != null && detail != null)
            {
                split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
                split.Panel1.Controls.Add(main.DisplayPanel);
                split.Panel2.Controls.Add(detail.DisplayPanel);
                Controls.Add(split);
                splitPlaced = false;
                PlaceSplitter();
                Hook(detail.DisplayGrid);
            }
            else if (main != null)
            {
                Controls.Add(main.DisplayPanel);
            }
            if (main != null) Hook(main.DisplayGrid);
            ResumeLayout(true);
        }

        private void PlaceSplitter()
        {
            if (split == null || splitPlaced || split.Height < 120) return;
            split.SplitterDistance = split.Height * 3 / 5;
            splitPlaced = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            PlaceSplitter();
        }

        internal void OnLevelsChanged()
        {
            UpdateDisplay();
            UpdateDetail();
        }

        internal void OnViewFocusedRowChanged(GridView view)
        {
            if (view == mainView) UpdateDetail();
        }

        private void UpdateDetail()
        {
            var main = mainView as GridView;
            if (main != null && shownDetail != null && initCount == 0) GetDetailView(main, main.FocusedRowHandle, 0);
        }

        /// <summary>Binds the level's template view to the child rows of the master row and returns it.</summary>
        internal BaseView GetDetailView(GridView master, int rowHandle, int relationIndex)
        {
            if (relationIndex < 0 || relationIndex >= LevelTree.Nodes.Count) return null;
            GridLevelNode node = LevelTree.Nodes[relationIndex];
            if (!(node.LevelTemplate is GridView detail) || detail == master) return null;
            object masterRow = master.GetMasterKey(rowHandle);
            if (masterRow == null || !Equals(detail.DetailMasterRow, masterRow))
            {
                detail.DetailMasterRow = masterRow;
                detail.SetData(masterRow == null ? null : master.GetChildRows(rowHandle, node.RelationName, relationIndex));
                // This raises the event with the level template itself whenever the template gets
                // a new master row, while DevExpress raises ViewRegistered with a new clone of the
                // template when a detail opens.
                if (masterRow != null) ViewRegistered?.Invoke(this, new ViewOperationEventArgs(detail));
            }
            return detail;
        }

        // ---- inner grid events raised as the control's own (points in this control's coordinates) ----

        private void Hook(Control inner)
        {
            if (!hooked.Add(inner)) return;
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseClick += (s, e) =>
            {
                DXMouseEventArgs args = Translate(inner, e);
                OnClick(args);
                OnMouseClick(args);
            };
            inner.MouseDoubleClick += (s, e) =>
            {
                DXMouseEventArgs args = Translate(inner, e);
                OnDoubleClick(args);
                OnMouseDoubleClick(args);
            };
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
        }

        private DXMouseEventArgs Translate(Control inner, MouseEventArgs e)
        {
            Point point = IsHandleCreated && inner.IsHandleCreated ? PointToClient(inner.PointToScreen(e.Location)) : e.Location;
            return new DXMouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta);
        }

        // ---- export of the main view ----

        public void ExportToXlsx(string filePath)
        {
            (mainView as GridView)?.ExportToXlsx(filePath);
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            (mainView as GridView)?.ExportToXlsx(filePath, options);
        }

        public void ExportToXls(string filePath)
        {
            (mainView as GridView)?.ExportToXls(filePath);
        }

        public void ExportToPdf(string filePath)
        {
            (mainView as GridView)?.ExportToPdf(filePath);
        }
    }
}
