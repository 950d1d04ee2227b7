namespace SATProcessWinForm.Forms.SATWSProcess
{
    partial class xANC810010
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANC810010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.DownloadUUIDsinFileBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.SaveDocumentButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.CFDIsFaltantesGridControl = new DevExpress.XtraGrid.GridControl();
            this.CFDIsFaltantesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FechaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UUIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RFCEmisorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RFCReceptorGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UbicacionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CFDIsFaltantesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CFDIsFaltantesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.DownloadUUIDsinFileBarButtonItem,
            this.SaveDocumentButtonItem});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RibbonControl.MaxItemId = 13;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(810, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.dataLayoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClientPanel.Size = new System.Drawing.Size(810, 289);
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
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.DownloadUUIDsinFileBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.SaveDocumentButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // DownloadUUIDsinFileBarButtonItem
            // 
            this.DownloadUUIDsinFileBarButtonItem.Caption = "Exportar";
            this.DownloadUUIDsinFileBarButtonItem.Id = 11;
            this.DownloadUUIDsinFileBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DownloadUUIDsinFileBarButtonItem.ImageOptions.Image")));
            this.DownloadUUIDsinFileBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DownloadUUIDsinFileBarButtonItem.ImageOptions.LargeImage")));
            this.DownloadUUIDsinFileBarButtonItem.Name = "DownloadUUIDsinFileBarButtonItem";
            this.DownloadUUIDsinFileBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DownloadUUIDsinFileBarButtonItem_ItemClick);
            // 
            // SaveDocumentButtonItem
            // 
            this.SaveDocumentButtonItem.Caption = "Solicitud descarga";
            this.SaveDocumentButtonItem.Id = 12;
            this.SaveDocumentButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SaveDocumentButtonItem.ImageOptions.SvgImage")));
            this.SaveDocumentButtonItem.Name = "SaveDocumentButtonItem";
            this.SaveDocumentButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveDocumentButtonItem_ItemClick);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.CFDIsFaltantesGridControl);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(810, 289);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // CFDIsFaltantesGridControl
            // 
            this.CFDIsFaltantesGridControl.Location = new System.Drawing.Point(12, 12);
            this.CFDIsFaltantesGridControl.MainView = this.CFDIsFaltantesGridView;
            this.CFDIsFaltantesGridControl.MenuManager = this.RibbonControl;
            this.CFDIsFaltantesGridControl.Name = "CFDIsFaltantesGridControl";
            this.CFDIsFaltantesGridControl.Size = new System.Drawing.Size(786, 265);
            this.CFDIsFaltantesGridControl.TabIndex = 4;
            this.CFDIsFaltantesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CFDIsFaltantesGridView});
            // 
            // CFDIsFaltantesGridView
            // 
            this.CFDIsFaltantesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FechaGridColumn,
            this.UUIDGridColumn,
            this.RFCEmisorGridColumn,
            this.RFCReceptorGridColumn,
            this.UbicacionGridColumn,
            this.TipoComprobanteGridColumn});
            this.CFDIsFaltantesGridView.GridControl = this.CFDIsFaltantesGridControl;
            this.CFDIsFaltantesGridView.Name = "CFDIsFaltantesGridView";
            this.CFDIsFaltantesGridView.OptionsBehavior.Editable = false;
            this.CFDIsFaltantesGridView.OptionsBehavior.ReadOnly = true;
            this.CFDIsFaltantesGridView.OptionsView.ShowFooter = true;
            // 
            // FechaGridColumn
            // 
            this.FechaGridColumn.Caption = "Fecha";
            this.FechaGridColumn.FieldName = "Fecha";
            this.FechaGridColumn.Name = "FechaGridColumn";
            this.FechaGridColumn.Visible = true;
            this.FechaGridColumn.VisibleIndex = 0;
            this.FechaGridColumn.Width = 77;
            // 
            // UUIDGridColumn
            // 
            this.UUIDGridColumn.Caption = "UUID";
            this.UUIDGridColumn.FieldName = "UUID";
            this.UUIDGridColumn.Name = "UUIDGridColumn";
            this.UUIDGridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "UUID", "Total = {0}")});
            this.UUIDGridColumn.Visible = true;
            this.UUIDGridColumn.VisibleIndex = 1;
            this.UUIDGridColumn.Width = 287;
            // 
            // RFCEmisorGridColumn
            // 
            this.RFCEmisorGridColumn.Caption = "RFC Emisor";
            this.RFCEmisorGridColumn.FieldName = "RFCEmisor";
            this.RFCEmisorGridColumn.Name = "RFCEmisorGridColumn";
            this.RFCEmisorGridColumn.Visible = true;
            this.RFCEmisorGridColumn.VisibleIndex = 2;
            this.RFCEmisorGridColumn.Width = 104;
            // 
            // RFCReceptorGridColumn
            // 
            this.RFCReceptorGridColumn.Caption = "RFC Receptor";
            this.RFCReceptorGridColumn.FieldName = "RFCReceptor";
            this.RFCReceptorGridColumn.Name = "RFCReceptorGridColumn";
            this.RFCReceptorGridColumn.Visible = true;
            this.RFCReceptorGridColumn.VisibleIndex = 3;
            this.RFCReceptorGridColumn.Width = 112;
            // 
            // UbicacionGridColumn
            // 
            this.UbicacionGridColumn.Caption = "Falta";
            this.UbicacionGridColumn.FieldName = "Ubicacion";
            this.UbicacionGridColumn.Name = "UbicacionGridColumn";
            this.UbicacionGridColumn.Visible = true;
            this.UbicacionGridColumn.VisibleIndex = 5;
            // 
            // TipoComprobanteGridColumn
            // 
            this.TipoComprobanteGridColumn.Caption = "Tipo Comprobante";
            this.TipoComprobanteGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteGridColumn.MinWidth = 21;
            this.TipoComprobanteGridColumn.Name = "TipoComprobanteGridColumn";
            this.TipoComprobanteGridColumn.Visible = true;
            this.TipoComprobanteGridColumn.VisibleIndex = 4;
            this.TipoComprobanteGridColumn.Width = 107;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(810, 289);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.CFDIsFaltantesGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(790, 269);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xANC810010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 450);
            this.FechaCreacionFormulario = new System.DateTime(2024, 1, 4, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANC810010.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANC810010";
            this.ProgramadorAutor = "Programador Ejemplo";
            this.Text = "CFDIs Faltantes";
            this.Load += new System.EventHandler(this.xANC810010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CFDIsFaltantesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CFDIsFaltantesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraGrid.GridControl CFDIsFaltantesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CFDIsFaltantesGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn UUIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RFCEmisorGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RFCReceptorGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UbicacionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteGridColumn;
        private DevExpress.XtraBars.BarButtonItem DownloadUUIDsinFileBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem SaveDocumentButtonItem;
    }
}
