/*
 * Shows whether the SATProcess service is installed and running, lets the user start or stop it,
 * and lists the resources it needs. Every action ends in LoadStatus, which reads the service state
 * again, enables only the button that fits that state and rebinds the resources grid. Each handler
 * catches its own exception and shows it prefixed with the handler's name.
 */
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.WinForms;
using SATProcessCore.BusinessLayer.Service;
using SATProcessCore.BusinessLayer.SystemResources;
using System;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Estado del servicio SATProcess Service y de los recursos que necesita; permite iniciarlo y detenerlo.
    /// Lo abre el icono del servicio de xANC710010 (y la verificación de recursos al abrirla).
    /// </summary>
    public class xSPP800010 : eBookGeneralRibbonForm
    {
        #region Constructor

        public xSPP800010()
        {
            InitializeComponent();
            // Name is set in InitializeComponent, so the caption is copied after it.
            FormNameBarStaticItem.Caption = Name;
        }

        #endregion

        #region Eventos

        private void xSPP800010_Load(object sender, EventArgs e)
        {
            try
            {
                LoadStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xSPP800010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void StartBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The status is reloaded only if StartService returns without throwing. On failure
                // the screen keeps the previous state until Actualizar is clicked.
                CLS_GeneralFunctions_BAL.StartService();
                LoadStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("StartBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void StopBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CLS_GeneralFunctions_BAL.StopService();
                LoadStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("StopBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RefreshBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                LoadStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("RefreshBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Métodos

        /// <summary>Muestra el estado del servicio, habilita la acción que corresponde y lista los recursos.</summary>
        private void LoadStatus()
        {
            bool installed = CLS_GeneralFunctions_BAL.IsServiceInstalled();
            // IsServiceRunning is queried only for an installed service, so an uninstalled one
            // reads as not running.
            bool running = installed && CLS_GeneralFunctions_BAL.IsServiceRunning();

            StatusLabelControl.Text = CLS_GeneralFunctions_BAL.ServiceName + ": " + (!installed ? "No instalado" : running ? "En ejecución" : "Detenido");
            // Three states: not installed disables both buttons, stopped enables only Start,
            // running enables only Stop.
            StartBarButtonItem.Enabled = installed && !running;
            StopBarButtonItem.Enabled = running;
            // The resources table is rebuilt on every refresh, and its columns must be named
            // Recurso, Disponible and Detalle to fill the grid.
            ResourcesGridControl.DataSource = new CLS_Resources_BAL().GetResources();
        }

        #endregion

        #region Diseñador

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem StartBarButtonItem;
        private BarButtonItem StopBarButtonItem;
        private BarButtonItem RefreshBarButtonItem;
        private DevExpress.XtraEditors.LabelControl StatusLabelControl;
        private DevExpress.XtraGrid.GridControl ResourcesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ResourcesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn RecursoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DisponibleGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DetalleGridColumn;

        /// <summary>
        /// The Fill grid is added to ClientPanel before the Top label, so the label is docked
        /// first, takes its strip at the top, and the grid fills the rest. Swapping the two Add
        /// calls would let the grid take the whole panel under the label.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            StartBarButtonItem = new BarButtonItem();
            StopBarButtonItem = new BarButtonItem();
            RefreshBarButtonItem = new BarButtonItem();
            StatusLabelControl = new DevExpress.XtraEditors.LabelControl();
            ResourcesGridControl = new DevExpress.XtraGrid.GridControl();
            ResourcesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            RecursoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DisponibleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            DetalleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(ResourcesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ResourcesGridView)).BeginInit();
            SuspendLayout();

            RibbonControl.Items.AddRange(new BarItem[] { StartBarButtonItem, StopBarButtonItem, RefreshBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Opciones";
            ribbonPageGroup1.ItemLinks.Add(StartBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(StopBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(RefreshBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Servicio";
            StartBarButtonItem.Caption = "Iniciar servicio";
            StartBarButtonItem.Name = "StartBarButtonItem";
            StartBarButtonItem.ItemClick += StartBarButtonItem_ItemClick;
            StopBarButtonItem.Caption = "Detener servicio";
            StopBarButtonItem.Name = "StopBarButtonItem";
            StopBarButtonItem.ItemClick += StopBarButtonItem_ItemClick;
            RefreshBarButtonItem.Caption = "Actualizar";
            RefreshBarButtonItem.Name = "RefreshBarButtonItem";
            RefreshBarButtonItem.ItemClick += RefreshBarButtonItem_ItemClick;

            StatusLabelControl.Dock = DockStyle.Top;
            StatusLabelControl.Name = "StatusLabelControl";
            StatusLabelControl.Padding = new Padding(8);
            StatusLabelControl.AutoSize = false;
            StatusLabelControl.Height = 32;

            ResourcesGridControl.Dock = DockStyle.Fill;
            ResourcesGridControl.MainView = ResourcesGridView;
            ResourcesGridControl.Name = "ResourcesGridControl";
            ResourcesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { ResourcesGridView });
            ResourcesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { RecursoGridColumn, DisponibleGridColumn, DetalleGridColumn });
            ResourcesGridView.GridControl = ResourcesGridControl;
            ResourcesGridView.Name = "ResourcesGridView";
            ResourcesGridView.OptionsBehavior.Editable = false;
            ResourcesGridView.OptionsView.ShowGroupPanel = false;
            RecursoGridColumn.Caption = "Recurso";
            RecursoGridColumn.FieldName = "Recurso";
            RecursoGridColumn.Visible = true;
            RecursoGridColumn.VisibleIndex = 0;
            DisponibleGridColumn.Caption = "Disponible";
            DisponibleGridColumn.FieldName = "Disponible";
            DisponibleGridColumn.Visible = true;
            DisponibleGridColumn.VisibleIndex = 1;
            DetalleGridColumn.Caption = "Detalle";
            DetalleGridColumn.FieldName = "Detalle";
            DetalleGridColumn.Visible = true;
            DetalleGridColumn.VisibleIndex = 2;

            ClientPanel.Controls.Add(ResourcesGridControl);
            ClientPanel.Controls.Add(StatusLabelControl);

            ClientSize = new System.Drawing.Size(600, 360);
            Name = "xSPP800010";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Estado del servicio";
            Load += xSPP800010_Load;
            ((System.ComponentModel.ISupportInitialize)(ResourcesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ResourcesGridView)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
