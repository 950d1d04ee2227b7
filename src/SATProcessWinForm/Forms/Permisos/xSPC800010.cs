/*
 * Lets the user pick projects to add from those registered in the system, leaving out any whose Id
 * already appears in the caller's list. Load binds the remaining projects to a grid where rows are
 * picked through check boxes. Add copies the selected rows and the three resource check states
 * into the properties, which only this form can set, and closes with OK. With nothing selected it
 * only informs the user. Cancel leaves SelectedProjects as the empty list it starts with.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.Permisos
{
    /// <summary>
    /// Agregar proyectos: los proyectos dados de alta en el sistema que aún no están en la lista de quien lo abre
    /// (ProjectsGrid); se marcan los que se agregan y si cuentan con FIEL, CIEC y directorios de descarga. Al agregar
    /// quedan en SelectedProjects (vacía si se cancela).
    /// </summary>
    public class xSPC800010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        /// <summary>
        /// A null value is treated as an empty list, so then every system project is offered.
        /// </summary>
        public List<Project> ProjectsGrid { get; set; }
        /// <summary>
        /// Starts empty so a caller never reads null after Cancel.
        /// </summary>
        public List<CLS_ProjectInfo> SelectedProjects { get; private set; } = new List<CLS_ProjectInfo>();
        /// <summary>
        /// These three flags are set only by Add and stay false after Cancel.
        /// </summary>
        public bool fiel { get; private set; }
        public bool ciec { get; private set; }
        public bool path { get; private set; }

        #endregion

        #region Controles

        private BarButtonItem AddBarButtonItem;
        private BarButtonItem CancelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private GridControl ProjectsGridControl;
        private GridView ProjectsGridView;
        private GridColumn ProjectIdGridColumn;
        private GridColumn ProjectNameGridColumn;
        private CheckEdit FielCheckEdit;
        private CheckEdit CiecCheckEdit;
        private CheckEdit PathCheckEdit;

        #endregion

        public xSPC800010()
        {
            InitializeComponent();
        }

        #region Eventos

        private void xSPC800010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                List<Project> configured = ProjectsGrid ?? new List<Project>();
                // Projects are excluded by Id alone. On an exception the message is shown and the
                // grid stays unbound.
                ProjectsGridControl.DataSource = new CLS_Project().GetProjectsFromSys().Where(x => !configured.Any(p => p.Id == x.Id)).ToList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPC800010_Load: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // GetSelectedRows returns row handles. Each row object is cast to CLS_ProjectInfo, so
            // the items bound in Load must be of that type for the cast to succeed.
            List<CLS_ProjectInfo> selected = ProjectsGridView.GetSelectedRows().Select(x => (CLS_ProjectInfo)ProjectsGridView.GetRow(x)).ToList();
            if (selected.Count == 0)
            {
                MessageBox.Show("Seleccione los proyectos que desea agregar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Replaces the list as a whole rather than adding to the earlier selection.
            SelectedProjects = selected;
            fiel = FielCheckEdit.Checked;
            ciec = CiecCheckEdit.Checked;
            path = PathCheckEdit.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Diseñador

        /// <summary>
        /// The grid is added before the bottom panel. WinForms docks later-added controls first, so
        /// the panel takes the bottom strip and the grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            AddBarButtonItem = new BarButtonItem { Caption = "Agregar", Name = "AddBarButtonItem" };
            CancelBarButtonItem = new BarButtonItem { Caption = "Cancelar", Name = "CancelBarButtonItem" };
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage { Name = "ribbonPage1", Text = "Inicio" };
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup { Name = "ribbonPageGroup1", Text = "Opciones" };
            ProjectsGridControl = new GridControl { Name = "ProjectsGridControl", Dock = DockStyle.Fill };
            ProjectsGridView = new GridView { Name = "ProjectsGridView" };
            ProjectIdGridColumn = new GridColumn { Caption = "Clave", FieldName = "Id", Name = "ProjectIdGridColumn", Visible = true, VisibleIndex = 0, Width = 60 };
            ProjectNameGridColumn = new GridColumn { Caption = "Proyecto", FieldName = "ConfigurationName", Name = "ProjectNameGridColumn", Visible = true, VisibleIndex = 1 };
            FielCheckEdit = new CheckEdit { Name = "FielCheckEdit", Text = "FIEL", Location = new Point(12, 8), Size = new Size(80, 20) };
            CiecCheckEdit = new CheckEdit { Name = "CiecCheckEdit", Text = "CIEC", Location = new Point(100, 8), Size = new Size(80, 20) };
            PathCheckEdit = new CheckEdit { Name = "PathCheckEdit", Text = "Directorios de descarga", Location = new Point(188, 8), Size = new Size(200, 20) };
            Panel resourcesPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };

            SuspendLayout();
            RibbonControl.Items.AddRange(new BarItem[] { AddBarButtonItem, CancelBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPageGroup1.ItemLinks.Add(AddBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(CancelBarButtonItem);
            AddBarButtonItem.ItemClick += AddBarButtonItem_ItemClick;
            CancelBarButtonItem.ItemClick += CancelBarButtonItem_ItemClick;
            ProjectsGridControl.MainView = ProjectsGridView;
            ProjectsGridView.GridControl = ProjectsGridControl;
            ProjectsGridView.Columns.AddRange(new[] { ProjectIdGridColumn, ProjectNameGridColumn });
            ProjectsGridView.OptionsBehavior.Editable = false;
            ProjectsGridView.OptionsView.ShowGroupPanel = false;
            ProjectsGridView.OptionsSelection.MultiSelect = true;
            ProjectsGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            resourcesPanel.Controls.AddRange(new Control[] { FielCheckEdit, CiecCheckEdit, PathCheckEdit });
            ClientPanel.Controls.Add(ProjectsGridControl);
            ClientPanel.Controls.Add(resourcesPanel);
            ClientSize = new Size(520, 420);
            Name = "xSPC800010";
            Text = "Agregar proyectos";
            StartPosition = FormStartPosition.CenterParent;
            Load += xSPC800010_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
