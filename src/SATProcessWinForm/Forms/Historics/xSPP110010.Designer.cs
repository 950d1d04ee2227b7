namespace SATProcessWinForm.Forms.Historics
{
    partial class xSPP110010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP110010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.AnalysisDetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StepRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnalysisGridControl = new DevExpress.XtraGrid.GridControl();
            this.AnalysisGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NUM_DOCGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectIDGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnalysisModeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AnalysisModeRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ExecutedAnalysisGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SolvedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SolvedRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ResultGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ManualHistoricalExecutionBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.UpdateBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.IncidentsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportToExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RetryAnalysisBarButton = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisDetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisModeRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolvedRepositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.IncidentsBarButtonItem,
            this.UpdateBarButtonItem,
            this.ManualHistoricalExecutionBarButton,
            this.ExportToExcelBarButtonItem,
            this.RetryAnalysisBarButton});
            this.RibbonControl.MaxItemId = 16;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(800, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.AnalysisGridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(800, 289);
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
            // AnalysisDetailGridView
            // 
            this.AnalysisDetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn16,
            this.gridColumn15,
            this.gridColumn7,
            this.gridColumn9,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn8,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.AnalysisDetailGridView.GridControl = this.AnalysisGridControl;
            this.AnalysisDetailGridView.GroupCount = 1;
            this.AnalysisDetailGridView.Name = "AnalysisDetailGridView";
            this.AnalysisDetailGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.AnalysisDetailGridView.OptionsBehavior.Editable = false;
            this.AnalysisDetailGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.AnalysisDetailGridView.OptionsView.ShowGroupPanel = false;
            this.AnalysisDetailGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.AnalysisDetailGridView.ViewCaption = "Detalles";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Id Análisis";
            this.gridColumn2.FieldName = "AnalysisID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "IdDetalle";
            this.gridColumn1.FieldName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Año";
            this.gridColumn10.FieldName = "Year";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Mes";
            this.gridColumn11.FieldName = "Month";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Metadatos";
            this.gridColumn5.FieldName = "Metadata";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Comprobantes";
            this.gridColumn6.FieldName = "Invoices";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Etapa del proceso";
            this.gridColumn16.ColumnEdit = this.StepRepositoryItemImageComboBox;
            this.gridColumn16.FieldName = "Step";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 3;
            // 
            // StepRepositoryItemImageComboBox
            // 
            this.StepRepositoryItemImageComboBox.AutoHeight = false;
            this.StepRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StepRepositoryItemImageComboBox.Name = "StepRepositoryItemImageComboBox";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Incidencias";
            this.gridColumn15.FieldName = "TotalIncidents";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 4;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Quien resolvió";
            this.gridColumn7.FieldName = "WhoSolved";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Resultado";
            this.gridColumn9.FieldName = "Result";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 6;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Fecha de inicio";
            this.gridColumn3.FieldName = "StartDate";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Fecha final";
            this.gridColumn4.FieldName = "EndDate";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Resuelto";
            this.gridColumn8.FieldName = "Solved";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Número del mes";
            this.gridColumn12.FieldName = "MonthNumber";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Diferencias en emitidos";
            this.gridColumn13.FieldName = "DifferencesInEmited";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Diferencias en recibidos";
            this.gridColumn14.FieldName = "DifferencesInReceived";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // AnalysisGridControl
            // 
            this.AnalysisGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.AnalysisDetailGridView;
            gridLevelNode1.RelationName = "Details";
            this.AnalysisGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.AnalysisGridControl.Location = new System.Drawing.Point(0, 0);
            this.AnalysisGridControl.MainView = this.AnalysisGridView;
            this.AnalysisGridControl.MenuManager = this.RibbonControl;
            this.AnalysisGridControl.Name = "AnalysisGridControl";
            this.AnalysisGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SolvedRepositoryItemCheckEdit,
            this.AnalysisModeRepositoryItemImageComboBox,
            this.StepRepositoryItemImageComboBox});
            this.AnalysisGridControl.Size = new System.Drawing.Size(800, 289);
            this.AnalysisGridControl.TabIndex = 0;
            this.AnalysisGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AnalysisGridView,
            this.AnalysisDetailGridView});
            // 
            // AnalysisGridView
            // 
            this.AnalysisGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NUM_DOCGridColumn,
            this.ProjectIDGridColumn,
            this.ProjectNameGridColumn,
            this.AnalysisModeGridColumn,
            this.ExecutedAnalysisGridColumn,
            this.SolvedGridColumn,
            this.ResultGridColumn});
            this.AnalysisGridView.GridControl = this.AnalysisGridControl;
            this.AnalysisGridView.GroupCount = 1;
            this.AnalysisGridView.Name = "AnalysisGridView";
            this.AnalysisGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.AnalysisGridView.OptionsBehavior.Editable = false;
            this.AnalysisGridView.OptionsView.ShowFooter = true;
            this.AnalysisGridView.OptionsView.ShowGroupPanel = false;
            this.AnalysisGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.ProjectNameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // NUM_DOCGridColumn
            // 
            this.NUM_DOCGridColumn.Caption = "ID";
            this.NUM_DOCGridColumn.FieldName = "ID";
            this.NUM_DOCGridColumn.Name = "NUM_DOCGridColumn";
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
            this.ProjectNameGridColumn.Visible = true;
            this.ProjectNameGridColumn.VisibleIndex = 1;
            // 
            // AnalysisModeGridColumn
            // 
            this.AnalysisModeGridColumn.Caption = "Modo de análisis";
            this.AnalysisModeGridColumn.ColumnEdit = this.AnalysisModeRepositoryItemImageComboBox;
            this.AnalysisModeGridColumn.FieldName = "AnalysisMode";
            this.AnalysisModeGridColumn.Name = "AnalysisModeGridColumn";
            this.AnalysisModeGridColumn.Visible = true;
            this.AnalysisModeGridColumn.VisibleIndex = 0;
            // 
            // AnalysisModeRepositoryItemImageComboBox
            // 
            this.AnalysisModeRepositoryItemImageComboBox.AutoHeight = false;
            this.AnalysisModeRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AnalysisModeRepositoryItemImageComboBox.Name = "AnalysisModeRepositoryItemImageComboBox";
            // 
            // ExecutedAnalysisGridColumn
            // 
            this.ExecutedAnalysisGridColumn.Caption = "ExecutedAnalysis";
            this.ExecutedAnalysisGridColumn.FieldName = "ExecutedAnalysis";
            this.ExecutedAnalysisGridColumn.Name = "ExecutedAnalysisGridColumn";
            // 
            // SolvedGridColumn
            // 
            this.SolvedGridColumn.Caption = "Resuelto";
            this.SolvedGridColumn.ColumnEdit = this.SolvedRepositoryItemCheckEdit;
            this.SolvedGridColumn.FieldName = "Solved";
            this.SolvedGridColumn.Name = "SolvedGridColumn";
            this.SolvedGridColumn.Visible = true;
            this.SolvedGridColumn.VisibleIndex = 1;
            // 
            // SolvedRepositoryItemCheckEdit
            // 
            this.SolvedRepositoryItemCheckEdit.AutoHeight = false;
            this.SolvedRepositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.SolvedRepositoryItemCheckEdit.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("SolvedRepositoryItemCheckEdit.ImageOptions.ImageChecked")));
            this.SolvedRepositoryItemCheckEdit.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("SolvedRepositoryItemCheckEdit.ImageOptions.ImageGrayed")));
            this.SolvedRepositoryItemCheckEdit.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("SolvedRepositoryItemCheckEdit.ImageOptions.ImageUnchecked")));
            this.SolvedRepositoryItemCheckEdit.Name = "SolvedRepositoryItemCheckEdit";
            // 
            // ResultGridColumn
            // 
            this.ResultGridColumn.Caption = "Resultado";
            this.ResultGridColumn.FieldName = "Result";
            this.ResultGridColumn.Name = "ResultGridColumn";
            this.ResultGridColumn.Visible = true;
            this.ResultGridColumn.VisibleIndex = 2;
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
            this.ribbonPageGroup1.ItemLinks.Add(this.ManualHistoricalExecutionBarButton);
            this.ribbonPageGroup1.ItemLinks.Add(this.UpdateBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.IncidentsBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.RetryAnalysisBarButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "General";
            // 
            // ManualHistoricalExecutionBarButton
            // 
            this.ManualHistoricalExecutionBarButton.Caption = "Ejecutar Proceso Histórico";
            this.ManualHistoricalExecutionBarButton.Id = 13;
            this.ManualHistoricalExecutionBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ManualHistoricalExecutionBarButton.ImageOptions.Image")));
            this.ManualHistoricalExecutionBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ManualHistoricalExecutionBarButton.ImageOptions.LargeImage")));
            this.ManualHistoricalExecutionBarButton.Name = "ManualHistoricalExecutionBarButton";
            this.ManualHistoricalExecutionBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ManualHistoricalExecutionBarButton_ItemClick);
            // 
            // UpdateBarButtonItem
            // 
            this.UpdateBarButtonItem.Caption = "Actualizar";
            this.UpdateBarButtonItem.Id = 12;
            this.UpdateBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("UpdateBarButtonItem.ImageOptions.Image")));
            this.UpdateBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("UpdateBarButtonItem.ImageOptions.LargeImage")));
            this.UpdateBarButtonItem.Name = "UpdateBarButtonItem";
            this.UpdateBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateBarButtonItem_ItemClick);
            // 
            // IncidentsBarButtonItem
            // 
            this.IncidentsBarButtonItem.Caption = "Ver incidencias";
            this.IncidentsBarButtonItem.Id = 10;
            this.IncidentsBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("IncidentsBarButtonItem.ImageOptions.Image")));
            this.IncidentsBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("IncidentsBarButtonItem.ImageOptions.LargeImage")));
            this.IncidentsBarButtonItem.Name = "IncidentsBarButtonItem";
            this.IncidentsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IncidentsBarButtonItem_ItemClick);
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
            this.ExportToExcelBarButtonItem.Id = 14;
            this.ExportToExcelBarButtonItem.ImageOptions.Image = global::SATProcessWinForm.Properties.Resources.Excel_32;
            this.ExportToExcelBarButtonItem.Name = "ExportToExcelBarButtonItem";
            this.ExportToExcelBarButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) 
            | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.ExportToExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcelBarButtonItem_ItemClick);
            // 
            // RetryAnalysisBarButton
            // 
            this.RetryAnalysisBarButton.Caption = "Reintentar Detenidos";
            this.RetryAnalysisBarButton.Id = 15;
            this.RetryAnalysisBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.RetryAnalysisBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.RetryAnalysisBarButton.Name = "RetryAnalysisBarButton";
            this.RetryAnalysisBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RetryAnalysisBarButton_ItemClick);
            // 
            // xSPP110010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP110010.IconOptions.Icon")));
            this.Name = "xSPP110010";
            this.Text = "Análisis de históricos";
            this.Load += new System.EventHandler(this.xSPP110010_Load);
            this.Shown += new System.EventHandler(this.xSPP110010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisDetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalysisModeRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolvedRepositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl AnalysisGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView AnalysisGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView AnalysisDetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn NUM_DOCGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIDGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AnalysisModeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ExecutedAnalysisGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResultGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SolvedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit SolvedRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraBars.BarButtonItem IncidentsBarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox AnalysisModeRepositoryItemImageComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox StepRepositoryItemImageComboBox;
        private DevExpress.XtraBars.BarButtonItem UpdateBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ManualHistoricalExecutionBarButton;
        private DevExpress.XtraBars.BarButtonItem ExportToExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem RetryAnalysisBarButton;
    }
}
