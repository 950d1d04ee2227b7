namespace SATProcessWinForm.Forms.DownloadCenter
{
    partial class xSPP130010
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP130010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FechaSolicitudGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoSolicitudGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaInicialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFinalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusLongGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusShortGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MensajeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadMethodGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ImportationPercentagegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InvoicesVsMetadataValidationgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadedInvoicesgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadedMetadatagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdSolicitud = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CompanyIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentsGridControl = new DevExpress.XtraGrid.GridControl();
            this.DocumentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExecutionTypeImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DownloadStatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VerificationStatusImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AvanceRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ShowCompaniesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RetryDownloadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.LogBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DocumentDeleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ShowDetailsToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.ShowErrorsToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutionTypeImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadStatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerificationStatusImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowDetailsToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowErrorsToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ShowCompaniesBarButtonItem,
            this.barEditItem1,
            this.barButtonItem1,
            this.RetryDownloadBarButtonItem,
            this.LogBarButtonItem,
            this.DocumentDeleteBarButtonItem});
            this.RibbonControl.MaxItemId = 17;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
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
            this.ClientPanel.Size = new System.Drawing.Size(800, 374);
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
            // DetailGridView
            // 
            this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FechaSolicitudGridColumn,
            this.TipoComprobanteGridColumn,
            this.TipoSolicitudGridColumn,
            this.FechaInicialGridColumn,
            this.FechaFinalGridColumn,
            this.EstatusLongGridColumn,
            this.EstatusShortGridColumn,
            this.MensajeGridColumn,
            this.DownloadMethodGridColumn,
            this.DownloadTypeGridColumn,
            this.ImportationPercentagegridColumn,
            this.InvoicesVsMetadataValidationgridColumn,
            this.DownloadedInvoicesgridColumn,
            this.DownloadedMetadatagridColumn,
            this.IdSolicitud,
            this.CompanyIdGridColumn});
            this.DetailGridView.CustomizationFormBounds = new System.Drawing.Rectangle(592, 382, 260, 232);
            this.DetailGridView.GridControl = this.DocumentsGridControl;
            this.DetailGridView.Name = "DetailGridView";
            this.DetailGridView.OptionsView.ShowGroupPanel = false;
            this.DetailGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.FechaInicialGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.TipoComprobanteGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.TipoSolicitudGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.DetailGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.DetailGridView_RowCellStyle);
            this.DetailGridView.DoubleClick += new System.EventHandler(this.DetailGridView_DoubleClick);
            // 
            // FechaSolicitudGridColumn
            // 
            this.FechaSolicitudGridColumn.Caption = "Fecha de solicitud";
            this.FechaSolicitudGridColumn.FieldName = "FechaSolicitud";
            this.FechaSolicitudGridColumn.Name = "FechaSolicitudGridColumn";
            this.FechaSolicitudGridColumn.OptionsColumn.AllowEdit = false;
            this.FechaSolicitudGridColumn.Visible = true;
            this.FechaSolicitudGridColumn.VisibleIndex = 2;
            this.FechaSolicitudGridColumn.Width = 85;
            // 
            // TipoComprobanteGridColumn
            // 
            this.TipoComprobanteGridColumn.Caption = "Tipo";
            this.TipoComprobanteGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteGridColumn.Name = "TipoComprobanteGridColumn";
            this.TipoComprobanteGridColumn.OptionsColumn.AllowEdit = false;
            this.TipoComprobanteGridColumn.Visible = true;
            this.TipoComprobanteGridColumn.VisibleIndex = 0;
            this.TipoComprobanteGridColumn.Width = 111;
            // 
            // TipoSolicitudGridColumn
            // 
            this.TipoSolicitudGridColumn.Caption = "Tipo de solicitud";
            this.TipoSolicitudGridColumn.FieldName = "TipoSolicitud";
            this.TipoSolicitudGridColumn.Name = "TipoSolicitudGridColumn";
            this.TipoSolicitudGridColumn.OptionsColumn.AllowEdit = false;
            this.TipoSolicitudGridColumn.Visible = true;
            this.TipoSolicitudGridColumn.VisibleIndex = 1;
            this.TipoSolicitudGridColumn.Width = 78;
            // 
            // FechaInicialGridColumn
            // 
            this.FechaInicialGridColumn.Caption = "Período inicial";
            this.FechaInicialGridColumn.FieldName = "FechaInicial";
            this.FechaInicialGridColumn.Name = "FechaInicialGridColumn";
            this.FechaInicialGridColumn.OptionsColumn.AllowEdit = false;
            this.FechaInicialGridColumn.Visible = true;
            this.FechaInicialGridColumn.VisibleIndex = 3;
            this.FechaInicialGridColumn.Width = 78;
            // 
            // FechaFinalGridColumn
            // 
            this.FechaFinalGridColumn.Caption = "Período final";
            this.FechaFinalGridColumn.FieldName = "FechaFinal";
            this.FechaFinalGridColumn.Name = "FechaFinalGridColumn";
            this.FechaFinalGridColumn.OptionsColumn.AllowEdit = false;
            this.FechaFinalGridColumn.Visible = true;
            this.FechaFinalGridColumn.VisibleIndex = 4;
            this.FechaFinalGridColumn.Width = 77;
            // 
            // EstatusLongGridColumn
            // 
            this.EstatusLongGridColumn.Caption = "Estatus de proceso";
            this.EstatusLongGridColumn.FieldName = "EstatusLong";
            this.EstatusLongGridColumn.Name = "EstatusLongGridColumn";
            this.EstatusLongGridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusLongGridColumn.Width = 56;
            // 
            // EstatusShortGridColumn
            // 
            this.EstatusShortGridColumn.Caption = "Estatus";
            this.EstatusShortGridColumn.FieldName = "EstatusShort";
            this.EstatusShortGridColumn.Name = "EstatusShortGridColumn";
            this.EstatusShortGridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusShortGridColumn.Visible = true;
            this.EstatusShortGridColumn.VisibleIndex = 5;
            this.EstatusShortGridColumn.Width = 56;
            // 
            // MensajeGridColumn
            // 
            this.MensajeGridColumn.Caption = "Mensaje";
            this.MensajeGridColumn.FieldName = "Mensaje";
            this.MensajeGridColumn.Name = "MensajeGridColumn";
            this.MensajeGridColumn.OptionsColumn.AllowEdit = false;
            this.MensajeGridColumn.Visible = true;
            this.MensajeGridColumn.VisibleIndex = 6;
            this.MensajeGridColumn.Width = 273;
            // 
            // DownloadMethodGridColumn
            // 
            this.DownloadMethodGridColumn.Caption = "Método Descarga";
            this.DownloadMethodGridColumn.FieldName = "DownloadMethod";
            this.DownloadMethodGridColumn.Name = "DownloadMethodGridColumn";
            this.DownloadMethodGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadTypeGridColumn
            // 
            this.DownloadTypeGridColumn.Caption = "Tipo de Descarga";
            this.DownloadTypeGridColumn.FieldName = "DownloadType";
            this.DownloadTypeGridColumn.Name = "DownloadTypeGridColumn";
            this.DownloadTypeGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // ImportationPercentagegridColumn
            // 
            this.ImportationPercentagegridColumn.Caption = "% Importación";
            this.ImportationPercentagegridColumn.FieldName = "ImportationPercentage";
            this.ImportationPercentagegridColumn.Name = "ImportationPercentagegridColumn";
            this.ImportationPercentagegridColumn.OptionsColumn.AllowEdit = false;
            // 
            // InvoicesVsMetadataValidationgridColumn
            // 
            this.InvoicesVsMetadataValidationgridColumn.Caption = "Facturas Vs Metadata";
            this.InvoicesVsMetadataValidationgridColumn.FieldName = "InvoicesVsMetadataValidation";
            this.InvoicesVsMetadataValidationgridColumn.Name = "InvoicesVsMetadataValidationgridColumn";
            this.InvoicesVsMetadataValidationgridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadedInvoicesgridColumn
            // 
            this.DownloadedInvoicesgridColumn.Caption = "Facturas descargadas";
            this.DownloadedInvoicesgridColumn.FieldName = "DownloadedInvoices";
            this.DownloadedInvoicesgridColumn.Name = "DownloadedInvoicesgridColumn";
            this.DownloadedInvoicesgridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DownloadedMetadatagridColumn
            // 
            this.DownloadedMetadatagridColumn.Caption = "Metadatos descargados";
            this.DownloadedMetadatagridColumn.FieldName = "DownloadedMetadata";
            this.DownloadedMetadatagridColumn.Name = "DownloadedMetadatagridColumn";
            this.DownloadedMetadatagridColumn.OptionsColumn.AllowEdit = false;
            // 
            // IdSolicitud
            // 
            this.IdSolicitud.Caption = "ID";
            this.IdSolicitud.FieldName = "IdSolicitud";
            this.IdSolicitud.Name = "IdSolicitud";
            this.IdSolicitud.OptionsColumn.AllowEdit = false;
            // 
            // CompanyIdGridColumn
            // 
            this.CompanyIdGridColumn.Caption = "IdProyecto";
            this.CompanyIdGridColumn.FieldName = "CompanyId";
            this.CompanyIdGridColumn.Name = "CompanyIdGridColumn";
            this.CompanyIdGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // DocumentsGridControl
            // 
            gridLevelNode1.LevelTemplate = this.DetailGridView;
            gridLevelNode1.RelationName = "Solicitudes SAT";
            this.DocumentsGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.DocumentsGridControl.Location = new System.Drawing.Point(12, 40);
            this.DocumentsGridControl.MainView = this.DocumentsGridView;
            this.DocumentsGridControl.MenuManager = this.RibbonControl;
            this.DocumentsGridControl.Name = "DocumentsGridControl";
            this.DocumentsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.DownloadStatusImageComboBox,
            this.VerificationStatusImageComboBox,
            this.ExecutionTypeImageComboBox,
            this.StatusImageComboBox,
            this.AvanceRepositoryItemProgressBar});
            this.DocumentsGridControl.Size = new System.Drawing.Size(776, 322);
            this.DocumentsGridControl.TabIndex = 6;
            this.DocumentsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.DocumentsGridView,
            this.DetailGridView});
            this.DocumentsGridControl.DoubleClick += new System.EventHandler(this.DocumentsGridControl_DoubleClick);
            // 
            // DocumentsGridView
            // 
            this.DocumentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn10,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn13,
            this.gridColumn5,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn15});
            this.DocumentsGridView.GridControl = this.DocumentsGridControl;
            this.DocumentsGridView.Name = "DocumentsGridView";
            this.DocumentsGridView.OptionsBehavior.Editable = false;
            this.DocumentsGridView.OptionsFind.ShowSearchNavButtons = false;
            this.DocumentsGridView.OptionsView.ShowGroupPanel = false;
            this.DocumentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Descending)});
            this.DocumentsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.DocumentsGridView_RowCellStyle);
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Id documento";
            this.gridColumn14.FieldName = "NUM_DOC";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Rfc";
            this.gridColumn9.FieldName = "Rfc";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Descarga";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Programado";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "ExecutionDate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Tipo de descarga";
            this.gridColumn10.ColumnEdit = this.ExecutionTypeImageComboBox;
            this.gridColumn10.FieldName = "ExecutionType";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            // 
            // ExecutionTypeImageComboBox
            // 
            this.ExecutionTypeImageComboBox.AutoHeight = false;
            this.ExecutionTypeImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExecutionTypeImageComboBox.Name = "ExecutionTypeImageComboBox";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Estatus";
            this.gridColumn4.ColumnEdit = this.StatusImageComboBox;
            this.gridColumn4.FieldName = "Status";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // StatusImageComboBox
            // 
            this.StatusImageComboBox.AutoHeight = false;
            this.StatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StatusImageComboBox.Name = "StatusImageComboBox";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Estatus de descarga";
            this.gridColumn3.ColumnEdit = this.DownloadStatusImageComboBox;
            this.gridColumn3.FieldName = "DownloadStatus";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // DownloadStatusImageComboBox
            // 
            this.DownloadStatusImageComboBox.AutoHeight = false;
            this.DownloadStatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DownloadStatusImageComboBox.Name = "DownloadStatusImageComboBox";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Estatus de verificación";
            this.gridColumn13.ColumnEdit = this.VerificationStatusImageComboBox;
            this.gridColumn13.FieldName = "VerificationStatus";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // VerificationStatusImageComboBox
            // 
            this.VerificationStatusImageComboBox.AutoHeight = false;
            this.VerificationStatusImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.VerificationStatusImageComboBox.Name = "VerificationStatusImageComboBox";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Información";
            this.gridColumn5.FieldName = "Information";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 127;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Periodo inicial";
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "FechaInicial";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Periodo final";
            this.gridColumn12.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "FechaFinal";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 7;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Fecha de ejecución";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "StartDate";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 8;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Fecha de finalización";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "EndDate";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 9;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Duración";
            this.gridColumn8.FieldName = "Duracion";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 10;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "% Avance";
            this.gridColumn15.ColumnEdit = this.AvanceRepositoryItemProgressBar;
            this.gridColumn15.FieldName = "ProgressPorcentage";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 4;
            // 
            // AvanceRepositoryItemProgressBar
            // 
            this.AvanceRepositoryItemProgressBar.DisplayFormat.FormatString = "{0:n2} %";
            this.AvanceRepositoryItemProgressBar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AvanceRepositoryItemProgressBar.EndColor = System.Drawing.Color.LimeGreen;
            this.AvanceRepositoryItemProgressBar.Name = "AvanceRepositoryItemProgressBar";
            this.AvanceRepositoryItemProgressBar.PercentView = false;
            this.AvanceRepositoryItemProgressBar.ShowTitle = true;
            this.AvanceRepositoryItemProgressBar.StartColor = System.Drawing.Color.DodgerBlue;
            this.AvanceRepositoryItemProgressBar.Step = 2;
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
            this.ribbonPageGroup1.ItemLinks.Add(this.ShowCompaniesBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.RetryDownloadBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.LogBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.DocumentDeleteBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // ShowCompaniesBarButtonItem
            // 
            this.ShowCompaniesBarButtonItem.Caption = "Ver Empresas";
            this.ShowCompaniesBarButtonItem.Id = 10;
            this.ShowCompaniesBarButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ShowCompaniesBarButtonItem.ImageOptions.SvgImage")));
            this.ShowCompaniesBarButtonItem.Name = "ShowCompaniesBarButtonItem";
            this.ShowCompaniesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowCompaniesBarButtonItem_ItemClick);
            // 
            // RetryDownloadBarButtonItem
            // 
            this.RetryDownloadBarButtonItem.Caption = "Reintentar";
            this.RetryDownloadBarButtonItem.Id = 13;
            this.RetryDownloadBarButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("RetryDownloadBarButtonItem.ImageOptions.SvgImage")));
            this.RetryDownloadBarButtonItem.Name = "RetryDownloadBarButtonItem";
            this.RetryDownloadBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RetryDownloadBarButtonItem_ItemClick);
            // 
            // LogBarButtonItem
            // 
            this.LogBarButtonItem.Caption = "Ver Bitácora";
            this.LogBarButtonItem.Id = 15;
            this.LogBarButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("LogBarButtonItem.ImageOptions.SvgImage")));
            this.LogBarButtonItem.Name = "LogBarButtonItem";
            this.LogBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LogBarButtonItem_ItemClick);
            // 
            // DocumentDeleteBarButtonItem
            // 
            this.DocumentDeleteBarButtonItem.Caption = "Eliminar";
            this.DocumentDeleteBarButtonItem.Id = 16;
            this.DocumentDeleteBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DocumentDeleteBarButtonItem.ImageOptions.Image")));
            this.DocumentDeleteBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DocumentDeleteBarButtonItem.ImageOptions.LargeImage")));
            this.DocumentDeleteBarButtonItem.Name = "DocumentDeleteBarButtonItem";
            this.DocumentDeleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DocumentDeleteBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ShowDetailsToggleSwitch);
            this.layoutControl1.Controls.Add(this.ShowErrorsToggleSwitch);
            this.layoutControl1.Controls.Add(this.DocumentsGridControl);
            this.layoutControl1.Controls.Add(this.StartDateEdit);
            this.layoutControl1.Controls.Add(this.EndDateEdit);
            this.layoutControl1.Controls.Add(this.SearchSimpleButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 374);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ShowDetailsToggleSwitch
            // 
            this.ShowDetailsToggleSwitch.Location = new System.Drawing.Point(147, 12);
            this.ShowDetailsToggleSwitch.MenuManager = this.RibbonControl;
            this.ShowDetailsToggleSwitch.Name = "ShowDetailsToggleSwitch";
            this.ShowDetailsToggleSwitch.Properties.OffText = "Vista general";
            this.ShowDetailsToggleSwitch.Properties.OnText = "Vista por empresas";
            this.ShowDetailsToggleSwitch.Size = new System.Drawing.Size(164, 24);
            this.ShowDetailsToggleSwitch.StyleController = this.layoutControl1;
            this.ShowDetailsToggleSwitch.TabIndex = 2;
            this.ShowDetailsToggleSwitch.Toggled += new System.EventHandler(this.ShowDetailsToggleSwitch_Toggled);
            // 
            // ShowErrorsToggleSwitch
            // 
            this.ShowErrorsToggleSwitch.Location = new System.Drawing.Point(12, 12);
            this.ShowErrorsToggleSwitch.MenuManager = this.RibbonControl;
            this.ShowErrorsToggleSwitch.Name = "ShowErrorsToggleSwitch";
            this.ShowErrorsToggleSwitch.Properties.AllowThumbAnimation = false;
            this.ShowErrorsToggleSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ShowErrorsToggleSwitch.Properties.OffText = "Solo errores";
            this.ShowErrorsToggleSwitch.Properties.OnText = "Solo errores";
            this.ShowErrorsToggleSwitch.Size = new System.Drawing.Size(131, 24);
            this.ShowErrorsToggleSwitch.StyleController = this.layoutControl1;
            this.ShowErrorsToggleSwitch.TabIndex = 0;
            this.ShowErrorsToggleSwitch.Toggled += new System.EventHandler(this.ShowErrorsToggleSwitch_Toggled);
            // 
            // StartDateEdit
            // 
            this.StartDateEdit.EditValue = null;
            this.StartDateEdit.Location = new System.Drawing.Point(375, 12);
            this.StartDateEdit.MenuManager = this.RibbonControl;
            this.StartDateEdit.Name = "StartDateEdit";
            this.StartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.StartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDateEdit.Properties.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 0, 0);
            this.StartDateEdit.Size = new System.Drawing.Size(50, 20);
            this.StartDateEdit.StyleController = this.layoutControl1;
            this.StartDateEdit.TabIndex = 3;
            // 
            // EndDateEdit
            // 
            this.EndDateEdit.EditValue = null;
            this.EndDateEdit.Location = new System.Drawing.Point(489, 12);
            this.EndDateEdit.MenuManager = this.RibbonControl;
            this.EndDateEdit.Name = "EndDateEdit";
            this.EndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.EndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDateEdit.Size = new System.Drawing.Size(50, 20);
            this.EndDateEdit.StyleController = this.layoutControl1;
            this.EndDateEdit.TabIndex = 4;
            // 
            // SearchSimpleButton
            // 
            this.SearchSimpleButton.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SearchSimpleButton.ImageOptions.SvgImage")));
            this.SearchSimpleButton.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.SearchSimpleButton.Location = new System.Drawing.Point(543, 12);
            this.SearchSimpleButton.Name = "SearchSimpleButton";
            this.SearchSimpleButton.Size = new System.Drawing.Size(60, 22);
            this.SearchSimpleButton.StyleController = this.layoutControl1;
            this.SearchSimpleButton.TabIndex = 5;
            this.SearchSimpleButton.Text = "Buscar";
            this.SearchSimpleButton.Click += new System.EventHandler(this.SearchSimpleButton_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(800, 374);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DocumentsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 326);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.StartDateEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(303, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(114, 28);
            this.layoutControlItem2.Text = "Fecha inicial";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SearchSimpleButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(531, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(64, 28);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.EndDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(417, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(114, 28);
            this.layoutControlItem3.Text = "Fecha final";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(57, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(595, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(185, 28);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ShowErrorsToggleSwitch;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(135, 28);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ShowDetailsToggleSwitch;
            this.layoutControlItem6.Location = new System.Drawing.Point(135, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(168, 28);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemDateEdit1;
            this.barEditItem1.Id = 11;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 12;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xSPP130010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 537);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP130010.IconOptions.Icon")));
            this.Name = "xSPP130010";
            this.Text = "Monitor de descargas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.xSPP130010_Load);
            this.Shown += new System.EventHandler(this.xSPP130010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExecutionTypeImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadStatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerificationStatusImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShowDetailsToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowErrorsToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem ShowCompaniesBarButtonItem;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl DocumentsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView DocumentsGridView;
        private DevExpress.XtraEditors.DateEdit StartDateEdit;
        private DevExpress.XtraEditors.DateEdit EndDateEdit;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.ToggleSwitch ShowErrorsToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraBars.BarButtonItem RetryDownloadBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem LogBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem DocumentDeleteBarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox DownloadStatusImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox VerificationStatusImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ExecutionTypeImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox StatusImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.ToggleSwitch ShowDetailsToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar AvanceRepositoryItemProgressBar;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FechaSolicitudGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoSolicitudGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaInicialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFinalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusLongGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MensajeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadMethodGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadTypeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ImportationPercentagegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InvoicesVsMetadataValidationgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadedInvoicesgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DownloadedMetadatagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusShortGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdProjectColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdSolicitud;
        private DevExpress.XtraGrid.Columns.GridColumn CompanyIdGridColumn;
    }
}
