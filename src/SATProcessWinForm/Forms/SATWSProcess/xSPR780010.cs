/*
 * Shows a grid of request records for the projects the current user may access and can export that
 * grid to Excel. On load, the project lookup is filled with the user's projects plus a leading
 * "all projects" row whose connection string is empty. Search reads the selected connection string
 * and runs GetDataSource on a background thread through CallBack. That method reports back by
 * firing CallBack events tagged with step names. CallBack_GralCallBack turns those events into
 * splash updates, grid binding or error messages.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.Controls;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    public class xSPR780010 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Link between the worker thread and the form: GetDataSource raises events with FireEvent,
        /// and the constructor wires them to CallBack_GralCallBack.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash loadingSplash;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl RequestsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView RequestsGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn CompanyGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RequestIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CreateDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RequestSatGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InitialDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FinalDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TypeInvoiceGidColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TypeRequestRepositoryItemImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TypeExecuteGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TypeExecuteRepositoryItemImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn TypeRequestGridColumn;
        private DevExpress.XtraBars.BarButtonItem ExportExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn InitialDateSUGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FinalDateSUGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SendModeGridColumn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        public xSPR780010()
        {
            // CallBack and the splash are created before InitializeComponent, so both exist before
            // any designer-wired handler such as Search can run.
            CallBack = new CLS_BackgroundCallBack();
            CallBack.GralCallBack += CallBack_GralCallBack;
            loadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.ecGarnier, HorzAlignment.Center);
            InitializeComponent();
        }

        /// <summary>
        /// Each case string must match a StepCustom value that GetDataSource fires; any other value
        /// falls through the switch and nothing happens.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            switch (e.Response.StepCustom)
            {
                case "SHOW_LOADING":
                    loadingSplash.SetCaption(e.Response.MssgGral);
                    loadingSplash.SetDescription(e.Response.MssgDet);
                    loadingSplash.Show();
                    break;

                case "HIDE_LOADING":
                    loadingSplash.Hide();
                    break;

                case "LOAD_DATA":
                    RequestsGridControl.DataSource = e.Response.TableValue;
                    LoadProjects();
                    break;

                case "ERROR":
                    MessageBox.Show(e.Response.MssgError, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case "FINISH": break;
            }
        }

        private void xSPR780010_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure while loading projects is reported as a warning, and the form stays
                // open with an empty lookup.
                FormNameBarStaticItem.Caption = Name;
                LoadProjects();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Inserts a synthetic row at index 0 with PROJECTID 0 and an empty ConnectionString.
        /// Because ValueMember is ConnectionString, EditValue is the selected project's connection
        /// string, and GetDataSource reads the empty value as "query every project".
        /// </summary>
        private void LoadProjects()
        {
            CLS_ProjectPermissionFactory_BAL oProjectPermissionFactory = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();

            DataTable _Projects = oProjectPermissionFactory.GetTableProjects(gUsuario.Iniciales, "");

            DataRow newRow = _Projects.NewRow();
            newRow["PROJECTID"] = 0;
            newRow["PROJECTNAME"] = "Todos los Proyectos";
            newRow["ConnectionString"] = "";
            _Projects.Rows.InsertAt(newRow, 0);

            ProjectsLookUpEdit.Properties.DataSource = _Projects;
            ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
            ProjectsLookUpEdit.Properties.ValueMember = "ConnectionString";
            ProjectsLookUpEdit.ItemIndex = 0;
        }

        private void SearchSimpleButton_Click(object sender, EventArgs e)
        {
            string connectionString = "";

            try
            {
                // The value is read into a local on the UI thread, and the thread lambda captures
                // only that string, not the control. A non-string EditValue makes the cast throw,
                // and the catch below reports it.
                connectionString = (string)ProjectsLookUpEdit.EditValue;

                CallBack.RunMethod(new Thread(() =>
                {
                    GetDataSource(connectionString);
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void GetDataSource(string connectionString)
        {
            // Starts empty, and Merge adds each project's result into it, so one table holds
            // requests from every project queried.
            DataTable _Table = new DataTable();

            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOW_LOADING", MssgGral = "Espere un momento", MssgDet = $"Cargando solicitudes..." });

                CLS_SolicitudUsuario_BAL oSolicitudUsuario_BAL = new CLS_SolicitudUsuario_BAL("");

                if (string.IsNullOrWhiteSpace(connectionString))
                {
                    CLS_ProjectPermissionFactory_BAL oProjectPermissionFactory = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance();

                    // The list is fetched again here, without the synthetic row, so each permitted
                    // project's connection string is queried once. Example: with two permitted
                    // projects, GetRequests runs twice and both results are merged.
                    DataTable _Projects = oProjectPermissionFactory.GetTableProjects(gUsuario.Iniciales, "");

                    foreach (DataRow vRow in _Projects.Rows)
                    {                        
                        connectionString = vRow["ConnectionString"].ToString();
                        _Table.Merge(oSolicitudUsuario_BAL.GetRequests(connectionString));
                    }
                }
                else
                {
                    // A single selected project is queried once with its own connection string.
                    _Table.Merge(oSolicitudUsuario_BAL.GetRequests(connectionString));                   
                }

                // LOAD_DATA is fired only when every query succeeded. An exception from any
                // project skips to the catch, and the grid keeps its previous data source.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "LOAD_DATA", TableValue = _Table });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "ERROR", MssgError = ex.Message });
            }
            finally
            {
                // Runs after both LOAD_DATA and ERROR, so the splash shown at the start is always
                // hidden when the load ends.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "HIDE_LOADING" });
            }
        }
   
        private void ExportExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Exports whatever the grid currently shows; before the first search that is an
                // empty grid.
                CLS_Excel.ExportAndOpenExcelFile(RequestsGridControl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ExportExcel: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of lookup, Search button and grid. It also sets the grid to group by
        /// its first two sort columns, company and then internal request id, both ascending.
        /// TipoComprobante is shown through an image combo that maps 0 to "Emitidos".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPR780010));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            RequestsGridControl = new DevExpress.XtraGrid.GridControl();
            RequestsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            CompanyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RequestIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            CreateDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            RequestSatGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            InitialDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            FinalDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TypeInvoiceGidColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TypeRequestRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            TypeRequestGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TypeExecuteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            InitialDateSUGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            FinalDateSUGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            SendModeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            TypeExecuteRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ExportExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).BeginInit();
            ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ProjectsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RequestsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RequestsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TypeRequestRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TypeExecuteRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            SuspendLayout();
            // 
            // RibbonControl
            // 
            RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            RibbonControl.ExpandCollapseItem.Id = 0;
            RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ExportExcelBarButtonItem});
            RibbonControl.MaxItemId = 11;
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage1});
            RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            RibbonControl.SearchEditItem.EditWidth = 150;
            RibbonControl.SearchEditItem.Id = -5000;
            RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            RibbonControl.Size = new System.Drawing.Size(806, 130);
            RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            ClientPanel.Controls.Add(layoutControl1);
            ClientPanel.Location = new System.Drawing.Point(0, 130);
            ClientPanel.Size = new System.Drawing.Size(806, 364);
            // 
            // GeneralSmallImageCollection
            // 
            GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(ProjectsLookUpEdit);
            layoutControl1.Controls.Add(RequestsGridControl);
            layoutControl1.Controls.Add(SearchSimpleButton);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1068, 127, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(806, 364);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // ProjectsLookUpEdit
            // 
            ProjectsLookUpEdit.Location = new System.Drawing.Point(58, 12);
            ProjectsLookUpEdit.MenuManager = RibbonControl;
            ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            ProjectsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ProjectsLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTID", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTNAME", "Proyecto")});
            ProjectsLookUpEdit.Size = new System.Drawing.Size(300, 20);
            ProjectsLookUpEdit.StyleController = layoutControl1;
            ProjectsLookUpEdit.TabIndex = 6;
            // 
            // RequestsGridControl
            // 
            RequestsGridControl.Location = new System.Drawing.Point(12, 38);
            RequestsGridControl.MainView = RequestsGridView;
            RequestsGridControl.MenuManager = RibbonControl;
            RequestsGridControl.Name = "RequestsGridControl";
            RequestsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            TypeRequestRepositoryItemImageComboBox,
            TypeExecuteRepositoryItemImageComboBox});
            RequestsGridControl.Size = new System.Drawing.Size(782, 314);
            RequestsGridControl.TabIndex = 4;
            RequestsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            RequestsGridView});
            // 
            // RequestsGridView
            // 
            RequestsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            CompanyGridColumn,
            RequestIdGridColumn,
            CreateDateGridColumn,
            RequestSatGridColumn,
            InitialDateGridColumn,
            FinalDateGridColumn,
            TypeInvoiceGidColumn,
            TypeRequestGridColumn,
            StatusGridColumn,
            TypeExecuteGridColumn,
            InitialDateSUGridColumn,
            FinalDateSUGridColumn,
            SendModeGridColumn});
            RequestsGridView.GridControl = RequestsGridControl;
            RequestsGridView.GroupCount = 2;
            RequestsGridView.Name = "RequestsGridView";
            RequestsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(CompanyGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(RequestIdGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // CompanyGridColumn
            // 
            CompanyGridColumn.Caption = "Empresa";
            CompanyGridColumn.FieldName = "NombreProyecto";
            CompanyGridColumn.Name = "CompanyGridColumn";
            CompanyGridColumn.Visible = true;
            CompanyGridColumn.VisibleIndex = 0;
            // 
            // RequestIdGridColumn
            // 
            RequestIdGridColumn.Caption = "Solicitud Usuario";
            RequestIdGridColumn.FieldName = "IdInterno";
            RequestIdGridColumn.Name = "RequestIdGridColumn";
            RequestIdGridColumn.Visible = true;
            RequestIdGridColumn.VisibleIndex = 0;
            // 
            // CreateDateGridColumn
            // 
            CreateDateGridColumn.Caption = "Fecha Solicitud";
            CreateDateGridColumn.FieldName = "Fecha";
            CreateDateGridColumn.Name = "CreateDateGridColumn";
            CreateDateGridColumn.Visible = true;
            CreateDateGridColumn.VisibleIndex = 0;
            // 
            // RequestSatGridColumn
            // 
            RequestSatGridColumn.Caption = "Solicitud SAT";
            RequestSatGridColumn.FieldName = "IdSolicitud";
            RequestSatGridColumn.Name = "RequestSatGridColumn";
            RequestSatGridColumn.Visible = true;
            RequestSatGridColumn.VisibleIndex = 3;
            // 
            // InitialDateGridColumn
            // 
            InitialDateGridColumn.Caption = "Fecha Inicial SAT";
            InitialDateGridColumn.FieldName = "FechaInicialSAT";
            InitialDateGridColumn.Name = "InitialDateGridColumn";
            InitialDateGridColumn.Visible = true;
            InitialDateGridColumn.VisibleIndex = 4;
            // 
            // FinalDateGridColumn
            // 
            FinalDateGridColumn.Caption = "Fecha Final SAT";
            FinalDateGridColumn.FieldName = "FechaFinalSAT";
            FinalDateGridColumn.Name = "FinalDateGridColumn";
            FinalDateGridColumn.Visible = true;
            FinalDateGridColumn.VisibleIndex = 5;
            // 
            // TypeInvoiceGidColumn
            // 
            TypeInvoiceGidColumn.Caption = "Tipo Comprobantes";
            TypeInvoiceGidColumn.ColumnEdit = TypeRequestRepositoryItemImageComboBox;
            TypeInvoiceGidColumn.FieldName = "TipoComprobante";
            TypeInvoiceGidColumn.Name = "TypeInvoiceGidColumn";
            TypeInvoiceGidColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            TypeInvoiceGidColumn.Visible = true;
            TypeInvoiceGidColumn.VisibleIndex = 6;
            // 
            // TypeRequestRepositoryItemImageComboBox
            // 
            TypeRequestRepositoryItemImageComboBox.AutoHeight = false;
            TypeRequestRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            TypeRequestRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Emitidos", ((object)(0D)), -1)});
            TypeRequestRepositoryItemImageComboBox.Name = "TypeRequestRepositoryItemImageComboBox";
            // 
            // TypeRequestGridColumn
            // 
            TypeRequestGridColumn.Caption = "Tipo Solicitud";
            TypeRequestGridColumn.FieldName = "TipoSolicitud";
            TypeRequestGridColumn.Name = "TypeRequestGridColumn";
            TypeRequestGridColumn.Visible = true;
            TypeRequestGridColumn.VisibleIndex = 7;
            // 
            // StatusGridColumn
            // 
            StatusGridColumn.Caption = "Estatus";
            StatusGridColumn.FieldName = "Estatus";
            StatusGridColumn.Name = "StatusGridColumn";
            StatusGridColumn.Visible = true;
            StatusGridColumn.VisibleIndex = 10;
            // 
            // TypeExecuteGridColumn
            // 
            TypeExecuteGridColumn.Caption = "Ejecución";
            TypeExecuteGridColumn.FieldName = "TipoEjecucion";
            TypeExecuteGridColumn.Name = "TypeExecuteGridColumn";
            TypeExecuteGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            TypeExecuteGridColumn.Visible = true;
            TypeExecuteGridColumn.VisibleIndex = 9;
            // 
            // InitialDateSUGridColumn
            // 
            InitialDateSUGridColumn.Caption = "Fecha Inicial";
            InitialDateSUGridColumn.FieldName = "FechaInicialSU";
            InitialDateSUGridColumn.Name = "InitialDateSUGridColumn";
            InitialDateSUGridColumn.Visible = true;
            InitialDateSUGridColumn.VisibleIndex = 1;
            // 
            // FinalDateSUGridColumn
            // 
            FinalDateSUGridColumn.Caption = "Fecha Final";
            FinalDateSUGridColumn.FieldName = "FechaFinalSU";
            FinalDateSUGridColumn.Name = "FinalDateSUGridColumn";
            FinalDateSUGridColumn.Visible = true;
            FinalDateSUGridColumn.VisibleIndex = 2;
            // 
            // SendModeGridColumn
            // 
            SendModeGridColumn.Caption = "Modo Envio";
            SendModeGridColumn.FieldName = "ModoEnvio";
            SendModeGridColumn.Name = "SendModeGridColumn";
            SendModeGridColumn.Visible = true;
            SendModeGridColumn.VisibleIndex = 8;
            // 
            // TypeExecuteRepositoryItemImageComboBox
            // 
            TypeExecuteRepositoryItemImageComboBox.AutoHeight = false;
            TypeExecuteRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            TypeExecuteRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Diaria", ((object)(0D)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Semanal", ((object)(1D)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Mensual", ((object)(2D)), -1)});
            TypeExecuteRepositoryItemImageComboBox.Name = "TypeExecuteRepositoryItemImageComboBox";
            // 
            // SearchSimpleButton
            // 
            SearchSimpleButton.Location = new System.Drawing.Point(362, 12);
            SearchSimpleButton.Name = "SearchSimpleButton";
            SearchSimpleButton.Size = new System.Drawing.Size(82, 22);
            SearchSimpleButton.StyleController = layoutControl1;
            SearchSimpleButton.TabIndex = 5;
            SearchSimpleButton.Text = "Buscar";
            SearchSimpleButton.Click += new System.EventHandler(SearchSimpleButton_Click);
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem3,
            emptySpaceItem1});
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(806, 364);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = RequestsGridControl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(786, 318);
            layoutControlItem1.Text = "Data";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = SearchSimpleButton;
            layoutControlItem2.Location = new System.Drawing.Point(350, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(86, 26);
            layoutControlItem2.MinSize = new System.Drawing.Size(86, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(86, 26);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Buscar";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = ProjectsLookUpEdit;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(350, 26);
            layoutControlItem3.MinSize = new System.Drawing.Size(350, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(350, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Proyecto";
            layoutControlItem3.TextSize = new System.Drawing.Size(43, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(436, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(350, 26);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup1});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(ExportExcelBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Herramientas";
            // 
            // ExportExcelBarButtonItem
            // 
            ExportExcelBarButtonItem.Caption = "Exportar Excel";
            ExportExcelBarButtonItem.Id = 10;
            ExportExcelBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ExportExcelBarButtonItem.ImageOptions.Image")));
            ExportExcelBarButtonItem.Name = "ExportExcelBarButtonItem";
            ExportExcelBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            ExportExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ExportExcelBarButtonItem_ItemClick);
            // 
            // xSPR780010
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(806, 525);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPR780010.IconOptions.Icon")));
            Name = "xSPR780010";
            Text = "Historico de Solicitudes";
            Load += new System.EventHandler(xSPR780010_Load);
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).EndInit();
            ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ProjectsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RequestsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RequestsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TypeRequestRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TypeExecuteRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
