namespace SATProcessWinForm.Forms.Historics
{
    partial class xSPP900010
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP900010));
            this.IncidentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProjectIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.YearGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MonthGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NumDocGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UUIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BillingDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CertificationDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CancellationDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InvoiceOriginGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InvoiceStatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InvoiceStatusRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.IncorporatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IncorporatedRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ImportationMessageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.XmlGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdentificationDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnalysisDetailIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IncidentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.IncidentsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.OpenXmlBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportToExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceStatusRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncorporatedRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.IncidentsBarButtonItem,
            this.OpenXmlBarButtonItem,
            this.ExportToExcelBarButtonItem});
            this.RibbonControl.MaxItemId = 13;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(800, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(800, 331);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // IncidentsGridView
            // 
            this.IncidentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProjectIDGridColumn,
            this.ProjectNameGridColumn,
            this.YearGridColumn,
            this.MonthGridColumn,
            this.NumDocGridColumn,
            this.UUIDGridColumn,
            this.BillingDateGridColumn,
            this.CertificationDateGridColumn,
            this.CancellationDateGridColumn,
            this.InvoiceOriginGridColumn,
            this.TotalGridColumn,
            this.InvoiceStatusGridColumn,
            this.IncorporatedGridColumn,
            this.ImportationMessageGridColumn,
            this.XmlGridColumn,
            this.IdentificationDateGridColumn,
            this.AnalysisDetailIDGridColumn});
            this.IncidentsGridView.GridControl = this.IncidentsGridControl;
            this.IncidentsGridView.GroupCount = 3;
            this.IncidentsGridView.Name = "IncidentsGridView";
            this.IncidentsGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.IncidentsGridView.OptionsBehavior.Editable = false;
            this.IncidentsGridView.OptionsCustomization.AllowGroup = false;
            this.IncidentsGridView.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.IncidentsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.IncidentsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.IncidentsGridView.OptionsView.ShowFooter = true;
            this.IncidentsGridView.OptionsView.ShowGroupPanel = false;
            this.IncidentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ProjectNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.YearGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.MonthGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // ProjectIDGridColumn
            // 
            this.ProjectIDGridColumn.Caption = "ProjectID";
            this.ProjectIDGridColumn.FieldName = "ProjectID";
            this.ProjectIDGridColumn.Name = "ProjectIDGridColumn";
            // 
            // ProjectNameGridColumn
            // 
            this.ProjectNameGridColumn.Caption = "Empresa";
            this.ProjectNameGridColumn.FieldName = "ProjectName";
            this.ProjectNameGridColumn.Name = "ProjectNameGridColumn";
            this.ProjectNameGridColumn.OptionsColumn.AllowMove = false;
            this.ProjectNameGridColumn.Visible = true;
            this.ProjectNameGridColumn.VisibleIndex = 0;
            // 
            // YearGridColumn
            // 
            this.YearGridColumn.Caption = "Año";
            this.YearGridColumn.FieldName = "Year";
            this.YearGridColumn.Name = "YearGridColumn";
            this.YearGridColumn.OptionsColumn.AllowMove = false;
            this.YearGridColumn.Visible = true;
            this.YearGridColumn.VisibleIndex = 7;
            // 
            // MonthGridColumn
            // 
            this.MonthGridColumn.Caption = "Mes";
            this.MonthGridColumn.FieldName = "Month";
            this.MonthGridColumn.Name = "MonthGridColumn";
            this.MonthGridColumn.OptionsColumn.AllowMove = false;
            // 
            // NumDocGridColumn
            // 
            this.NumDocGridColumn.Caption = "Id incidencia";
            this.NumDocGridColumn.FieldName = "NUM_DOC";
            this.NumDocGridColumn.MaxWidth = 75;
            this.NumDocGridColumn.Name = "NumDocGridColumn";
            this.NumDocGridColumn.Visible = true;
            this.NumDocGridColumn.VisibleIndex = 0;
            this.NumDocGridColumn.Width = 83;
            // 
            // UUIDGridColumn
            // 
            this.UUIDGridColumn.Caption = "UUID";
            this.UUIDGridColumn.FieldName = "UUID";
            this.UUIDGridColumn.Name = "UUIDGridColumn";
            this.UUIDGridColumn.Visible = true;
            this.UUIDGridColumn.VisibleIndex = 1;
            // 
            // BillingDateGridColumn
            // 
            this.BillingDateGridColumn.Caption = "Fecha facturación ";
            this.BillingDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.BillingDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BillingDateGridColumn.FieldName = "BillingDate";
            this.BillingDateGridColumn.Name = "BillingDateGridColumn";
            this.BillingDateGridColumn.Visible = true;
            this.BillingDateGridColumn.VisibleIndex = 2;
            // 
            // CertificationDateGridColumn
            // 
            this.CertificationDateGridColumn.Caption = "Fecha Timbrado";
            this.CertificationDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.CertificationDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.CertificationDateGridColumn.FieldName = "CertificationDate";
            this.CertificationDateGridColumn.Name = "CertificationDateGridColumn";
            this.CertificationDateGridColumn.Visible = true;
            this.CertificationDateGridColumn.VisibleIndex = 3;
            // 
            // CancellationDateGridColumn
            // 
            this.CancellationDateGridColumn.Caption = "Fecha Cancelación";
            this.CancellationDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.CancellationDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.CancellationDateGridColumn.FieldName = "CancellationDate";
            this.CancellationDateGridColumn.Name = "CancellationDateGridColumn";
            this.CancellationDateGridColumn.Visible = true;
            this.CancellationDateGridColumn.VisibleIndex = 4;
            // 
            // InvoiceOriginGridColumn
            // 
            this.InvoiceOriginGridColumn.Caption = "Origen comprobante";
            this.InvoiceOriginGridColumn.FieldName = "InvoiceOrigin";
            this.InvoiceOriginGridColumn.Name = "InvoiceOriginGridColumn";
            this.InvoiceOriginGridColumn.Visible = true;
            this.InvoiceOriginGridColumn.VisibleIndex = 5;
            // 
            // TotalGridColumn
            // 
            this.TotalGridColumn.Caption = "Total";
            this.TotalGridColumn.DisplayFormat.FormatString = "c2";
            this.TotalGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TotalGridColumn.FieldName = "Total";
            this.TotalGridColumn.Name = "TotalGridColumn";
            this.TotalGridColumn.Visible = true;
            this.TotalGridColumn.VisibleIndex = 7;
            // 
            // InvoiceStatusGridColumn
            // 
            this.InvoiceStatusGridColumn.Caption = "Estatus comprobante";
            this.InvoiceStatusGridColumn.ColumnEdit = this.InvoiceStatusRepositoryItemLookUpEdit;
            this.InvoiceStatusGridColumn.FieldName = "InvoiceStatus";
            this.InvoiceStatusGridColumn.Name = "InvoiceStatusGridColumn";
            this.InvoiceStatusGridColumn.Visible = true;
            this.InvoiceStatusGridColumn.VisibleIndex = 6;
            // 
            // InvoiceStatusRepositoryItemLookUpEdit
            // 
            this.InvoiceStatusRepositoryItemLookUpEdit.AutoHeight = false;
            this.InvoiceStatusRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.InvoiceStatusRepositoryItemLookUpEdit.Name = "InvoiceStatusRepositoryItemLookUpEdit";
            // 
            // IncorporatedGridColumn
            // 
            this.IncorporatedGridColumn.Caption = "Incorporado ";
            this.IncorporatedGridColumn.ColumnEdit = this.IncorporatedRepositoryItemCheckEdit;
            this.IncorporatedGridColumn.FieldName = "Incorporated";
            this.IncorporatedGridColumn.Name = "IncorporatedGridColumn";
            this.IncorporatedGridColumn.Visible = true;
            this.IncorporatedGridColumn.VisibleIndex = 8;
            // 
            // IncorporatedRepositoryItemCheckEdit
            // 
            this.IncorporatedRepositoryItemCheckEdit.AutoHeight = false;
            this.IncorporatedRepositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageChecked")));
            this.IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageGrayed")));
            this.IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("IncorporatedRepositoryItemCheckEdit.ImageOptions.ImageUnchecked")));
            this.IncorporatedRepositoryItemCheckEdit.Name = "IncorporatedRepositoryItemCheckEdit";
            // 
            // ImportationMessageGridColumn
            // 
            this.ImportationMessageGridColumn.Caption = "Mensaje de importación ";
            this.ImportationMessageGridColumn.FieldName = "ImportationMessage";
            this.ImportationMessageGridColumn.Name = "ImportationMessageGridColumn";
            this.ImportationMessageGridColumn.Visible = true;
            this.ImportationMessageGridColumn.VisibleIndex = 9;
            // 
            // XmlGridColumn
            // 
            this.XmlGridColumn.Caption = "Xml";
            this.XmlGridColumn.FieldName = "Xml";
            this.XmlGridColumn.Name = "XmlGridColumn";
            // 
            // IdentificationDateGridColumn
            // 
            this.IdentificationDateGridColumn.Caption = "Fecha identificación";
            this.IdentificationDateGridColumn.FieldName = "IdentificationDate";
            this.IdentificationDateGridColumn.Name = "IdentificationDateGridColumn";
            // 
            // AnalysisDetailIDGridColumn
            // 
            this.AnalysisDetailIDGridColumn.Caption = "Id detalle";
            this.AnalysisDetailIDGridColumn.FieldName = "AnalysisDetailID";
            this.AnalysisDetailIDGridColumn.Name = "AnalysisDetailIDGridColumn";
            // 
            // IncidentsGridControl
            // 
            this.IncidentsGridControl.Location = new System.Drawing.Point(12, 12);
            this.IncidentsGridControl.MainView = this.IncidentsGridView;
            this.IncidentsGridControl.MenuManager = this.RibbonControl;
            this.IncidentsGridControl.Name = "IncidentsGridControl";
            this.IncidentsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.IncorporatedRepositoryItemCheckEdit,
            this.InvoiceStatusRepositoryItemLookUpEdit});
            this.IncidentsGridControl.Size = new System.Drawing.Size(776, 307);
            this.IncidentsGridControl.TabIndex = 4;
            this.IncidentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.IncidentsGridView});
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.IncidentsBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.OpenXmlBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "General";
            // 
            // IncidentsBarButtonItem
            // 
            this.IncidentsBarButtonItem.Caption = "Resolver incidencias";
            this.IncidentsBarButtonItem.Id = 10;
            this.IncidentsBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("IncidentsBarButtonItem.ImageOptions.Image")));
            this.IncidentsBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("IncidentsBarButtonItem.ImageOptions.LargeImage")));
            this.IncidentsBarButtonItem.Name = "IncidentsBarButtonItem";
            this.IncidentsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IncidentsBarButtonItem_ItemClick);
            // 
            // OpenXmlBarButtonItem
            // 
            this.OpenXmlBarButtonItem.Caption = "Visualizar XML";
            this.OpenXmlBarButtonItem.Id = 11;
            this.OpenXmlBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("OpenXmlBarButtonItem.ImageOptions.Image")));
            this.OpenXmlBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("OpenXmlBarButtonItem.ImageOptions.LargeImage")));
            this.OpenXmlBarButtonItem.Name = "OpenXmlBarButtonItem";
            this.OpenXmlBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenXmlBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.IncidentsGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(716, 169, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 331);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 331);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.IncidentsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 311);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.ExportToExcelBarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Exportar";
            // 
            // ExportToExcelBarButtonItem
            // 
            this.ExportToExcelBarButtonItem.Caption = "Exportar a Excel";
            this.ExportToExcelBarButtonItem.Id = 12;
            this.ExportToExcelBarButtonItem.ImageOptions.Image = global::SATProcessWinForm.Properties.Resources.Excel_32;
            this.ExportToExcelBarButtonItem.Name = "ExportToExcelBarButtonItem";
            this.ExportToExcelBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.ExportToExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcelBarButtonItem_ItemClick);
            // 
            // xSPP900010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 492);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP900010.IconOptions.Icon")));
            this.Name = "xSPP900010";
            this.Text = "Incidencias";
            this.Load += new System.EventHandler(this.xSPP900010_Load);
            this.Shown += new System.EventHandler(this.xSPP900010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceStatusRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncorporatedRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IncidentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem IncidentsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem OpenXmlBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl IncidentsGridControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.Grid.GridView IncidentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn NumDocGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UUIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InvoiceOriginGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn XmlGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ImportationMessageGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdentificationDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn BillingDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IncorporatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AnalysisDetailIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit IncorporatedRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MonthGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn YearGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InvoiceStatusGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit InvoiceStatusRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn CertificationDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CancellationDateGridColumn;
        private DevExpress.XtraBars.BarButtonItem ExportToExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
    }
}
