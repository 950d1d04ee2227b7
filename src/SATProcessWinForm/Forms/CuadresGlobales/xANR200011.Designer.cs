namespace SATProcessWinForm.Forms.CuadresGlobales
{
    partial class xANR200011
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xANR200011));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.LastUpdateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PorcentajeDescargasPivotGridControl = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.MesPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ProjectPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PorcentajeCFDIPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.PorcentajeMetadatosPivotGridField = new DevExpress.XtraPivotGrid.PivotGridField();
            this.ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AnioSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPageOpciones = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupGeneral = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.VerFaltantesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ShowAdvanceBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupProcesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemConciliar = new DevExpress.XtraBars.BarButtonItem();
            this.CustomProgressProcessBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupExportar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportarExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PorcentajeDescargasPivotGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl.ApplicationButtonImageOptions.Image
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RibbonControl.ExpandCollapseItem,
            this.VerFaltantesBarButtonItem,
            this.ExportarExcelBarButtonItem,
            this.barButtonItemConciliar,
            this.ShowAdvanceBarButton,
            this.CustomProgressProcessBarButton});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RibbonControl.MaxItemId = 15;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageOpciones});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(1090, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClientPanel.Size = new System.Drawing.Size(1090, 438);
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
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.LastUpdateLabelControl);
            this.layoutControl1.Controls.Add(this.PorcentajeDescargasPivotGridControl);
            this.layoutControl1.Controls.Add(this.ProjectsLookUpEdit);
            this.layoutControl1.Controls.Add(this.AnioSpinEdit);
            this.layoutControl1.Controls.Add(this.SearchSimpleButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1060, 289, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1090, 438);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // LastUpdateLabelControl
            // 
            this.LastUpdateLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.LastUpdateLabelControl.Appearance.Options.UseFont = true;
            this.LastUpdateLabelControl.Location = new System.Drawing.Point(731, 16);
            this.LastUpdateLabelControl.Name = "LastUpdateLabelControl";
            this.LastUpdateLabelControl.Size = new System.Drawing.Size(82, 13);
            this.LastUpdateLabelControl.StyleController = this.layoutControl1;
            this.LastUpdateLabelControl.TabIndex = 11;
            this.LastUpdateLabelControl.Text = "Último cálculo:";
            // 
            // PorcentajeDescargasPivotGridControl
            // 
            this.PorcentajeDescargasPivotGridControl.Appearance.Cell.Options.UseImage = true;
            this.PorcentajeDescargasPivotGridControl.Appearance.Cell.Options.UseTextOptions = true;
            this.PorcentajeDescargasPivotGridControl.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.MesPivotGridField,
            this.ProjectPivotGridField,
            this.PorcentajeCFDIPivotGridField,
            this.PorcentajeMetadatosPivotGridField});
            this.PorcentajeDescargasPivotGridControl.Location = new System.Drawing.Point(12, 38);
            this.PorcentajeDescargasPivotGridControl.Name = "PorcentajeDescargasPivotGridControl";
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnGrandTotalHeader = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnGrandTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowColumnTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowDataHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowFilterHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowFilterSeparatorBar = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowGrandTotalHeader = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowGrandTotals = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowHeaders = false;
            this.PorcentajeDescargasPivotGridControl.OptionsView.ShowRowTotals = false;
            this.PorcentajeDescargasPivotGridControl.Size = new System.Drawing.Size(1066, 388);
            this.PorcentajeDescargasPivotGridControl.TabIndex = 10;
            this.PorcentajeDescargasPivotGridControl.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.PorcentajeDescargasPivotGridControl_CustomDrawCell);
            this.PorcentajeDescargasPivotGridControl.CustomAppearance += new DevExpress.XtraPivotGrid.PivotCustomAppearanceEventHandler(this.PorcentajeDescargasPivotGridControl_CustomAppearance);
            this.PorcentajeDescargasPivotGridControl.DoubleClick += new System.EventHandler(this.PorcentajeDescargasPivotGridControl_DoubleClick);
            // 
            // MesPivotGridField
            // 
            this.MesPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.MesPivotGridField.AreaIndex = 0;
            this.MesPivotGridField.FieldName = "MES";
            this.MesPivotGridField.MinWidth = 86;
            this.MesPivotGridField.Name = "MesPivotGridField";
            this.MesPivotGridField.Width = 160;
            // 
            // ProjectPivotGridField
            // 
            this.ProjectPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.ProjectPivotGridField.AreaIndex = 0;
            this.ProjectPivotGridField.FieldName = "PROYECTO";
            this.ProjectPivotGridField.Name = "ProjectPivotGridField";
            // 
            // PorcentajeCFDIPivotGridField
            // 
            this.PorcentajeCFDIPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PorcentajeCFDIPivotGridField.AreaIndex = 1;
            this.PorcentajeCFDIPivotGridField.Caption = "CFDI";
            this.PorcentajeCFDIPivotGridField.FieldName = "PORCENTAJE";
            this.PorcentajeCFDIPivotGridField.MinWidth = 55;
            this.PorcentajeCFDIPivotGridField.Name = "PorcentajeCFDIPivotGridField";
            this.PorcentajeCFDIPivotGridField.Width = 80;
            // 
            // PorcentajeMetadatosPivotGridField
            // 
            this.PorcentajeMetadatosPivotGridField.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.PorcentajeMetadatosPivotGridField.AreaIndex = 0;
            this.PorcentajeMetadatosPivotGridField.Caption = "METADATOS";
            this.PorcentajeMetadatosPivotGridField.FieldName = "PORCENTAJEMETADATOS";
            this.PorcentajeMetadatosPivotGridField.MinWidth = 55;
            this.PorcentajeMetadatosPivotGridField.Name = "PorcentajeMetadatosPivotGridField";
            this.PorcentajeMetadatosPivotGridField.Width = 80;
            // 
            // ProjectsLookUpEdit
            // 
            this.ProjectsLookUpEdit.Location = new System.Drawing.Point(183, 12);
            this.ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            this.ProjectsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ProjectsLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTID", "ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTNAME", "PROYECTO")});
            this.ProjectsLookUpEdit.Properties.DropDownRows = 10;
            this.ProjectsLookUpEdit.Size = new System.Drawing.Size(359, 20);
            this.ProjectsLookUpEdit.StyleController = this.layoutControl1;
            this.ProjectsLookUpEdit.TabIndex = 9;
            // 
            // AnioSpinEdit
            // 
            this.AnioSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AnioSpinEdit.Location = new System.Drawing.Point(40, 12);
            this.AnioSpinEdit.Name = "AnioSpinEdit";
            this.AnioSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AnioSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AnioSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.AnioSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.AnioSpinEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.AnioSpinEdit.Size = new System.Drawing.Size(91, 20);
            this.AnioSpinEdit.StyleController = this.layoutControl1;
            this.AnioSpinEdit.TabIndex = 6;
            // 
            // SearchSimpleButton
            // 
            this.SearchSimpleButton.Location = new System.Drawing.Point(546, 12);
            this.SearchSimpleButton.Name = "SearchSimpleButton";
            this.SearchSimpleButton.Size = new System.Drawing.Size(81, 22);
            this.SearchSimpleButton.StyleController = this.layoutControl1;
            this.SearchSimpleButton.TabIndex = 7;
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
            this.emptySpaceItem2,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1090, 438);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AnioSpinEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Año:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ProjectsLookUpEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(123, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(411, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Empresa:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.SearchSimpleButton;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(534, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(619, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(100, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.PorcentajeDescargasPivotGridControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1070, 392);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem5.Control = this.LastUpdateLabelControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(719, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(351, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // ribbonPageOpciones
            // 
            this.ribbonPageOpciones.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupGeneral,
            this.ribbonPageGroupProcesos,
            this.ribbonPageGroupExportar});
            this.ribbonPageOpciones.Name = "ribbonPageOpciones";
            this.ribbonPageOpciones.Text = "Opciones";
            // 
            // ribbonPageGroupGeneral
            // 
            this.ribbonPageGroupGeneral.ItemLinks.Add(this.VerFaltantesBarButtonItem);
            this.ribbonPageGroupGeneral.ItemLinks.Add(this.ShowAdvanceBarButton);
            this.ribbonPageGroupGeneral.Name = "ribbonPageGroupGeneral";
            this.ribbonPageGroupGeneral.Text = "General";
            // 
            // VerFaltantesBarButtonItem
            // 
            this.VerFaltantesBarButtonItem.Caption = "Ver Faltantes.";
            this.VerFaltantesBarButtonItem.Id = 10;
            this.VerFaltantesBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("VerFaltantesBarButtonItem.ImageOptions.LargeImage")));
            this.VerFaltantesBarButtonItem.Name = "VerFaltantesBarButtonItem";
            this.VerFaltantesBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.VerFaltantesBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.VerFaltantesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerFaltantesBarButtonItem_ItemClick);
            // 
            // ShowAdvanceBarButton
            // 
            this.ShowAdvanceBarButton.Caption = "Ver Cuadre Diario";
            this.ShowAdvanceBarButton.Id = 13;
            this.ShowAdvanceBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ShowAdvanceBarButton.ImageOptions.Image")));
            this.ShowAdvanceBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ShowAdvanceBarButton.ImageOptions.LargeImage")));
            this.ShowAdvanceBarButton.Name = "ShowAdvanceBarButton";
            this.ShowAdvanceBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowAdvanceBarButton_ItemClick);
            // 
            // ribbonPageGroupProcesos
            // 
            this.ribbonPageGroupProcesos.ItemLinks.Add(this.barButtonItemConciliar);
            this.ribbonPageGroupProcesos.ItemLinks.Add(this.CustomProgressProcessBarButton);
            this.ribbonPageGroupProcesos.Name = "ribbonPageGroupProcesos";
            this.ribbonPageGroupProcesos.Text = "Procesos";
            // 
            // barButtonItemConciliar
            // 
            this.barButtonItemConciliar.Caption = "Comprobar Todo";
            this.barButtonItemConciliar.Id = 12;
            this.barButtonItemConciliar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemConciliar.ImageOptions.Image")));
            this.barButtonItemConciliar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemConciliar.ImageOptions.LargeImage")));
            this.barButtonItemConciliar.Name = "barButtonItemConciliar";
            this.barButtonItemConciliar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemConciliar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConciliar_ItemClick);
            // 
            // CustomProgressProcessBarButton
            // 
            this.CustomProgressProcessBarButton.Caption = "Comprobar Mes";
            this.CustomProgressProcessBarButton.Id = 14;
            this.CustomProgressProcessBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("CustomProgressProcessBarButton.ImageOptions.Image")));
            this.CustomProgressProcessBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("CustomProgressProcessBarButton.ImageOptions.LargeImage")));
            this.CustomProgressProcessBarButton.Name = "CustomProgressProcessBarButton";
            this.CustomProgressProcessBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CustomProgressProcessBarButton_ItemClick);
            // 
            // ribbonPageGroupExportar
            // 
            this.ribbonPageGroupExportar.ItemLinks.Add(this.ExportarExcelBarButtonItem);
            this.ribbonPageGroupExportar.Name = "ribbonPageGroupExportar";
            this.ribbonPageGroupExportar.Text = "Exportar";
            // 
            // ExportarExcelBarButtonItem
            // 
            this.ExportarExcelBarButtonItem.Caption = "Exportar a Excel";
            this.ExportarExcelBarButtonItem.Id = 11;
            this.ExportarExcelBarButtonItem.ImageOptions.Image = global::SATProcessWinForm.Properties.Resources.Excel_32;
            this.ExportarExcelBarButtonItem.Name = "ExportarExcelBarButtonItem";
            this.ExportarExcelBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.ExportarExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarExcelBarButtonItem_ItemClick);
            // 
            // xANR200011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xANR200011.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xANR200011";
            this.Text = "Cuadres Globales";
            this.Load += new System.EventHandler(this.xANR200011_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PorcentajeDescargasPivotGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnioSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SpinEdit AnioSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarButtonItem VerFaltantesBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ExportarExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageOpciones;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGeneral;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConciliar;
        private DevExpress.XtraPivotGrid.PivotGridControl PorcentajeDescargasPivotGridControl;
        private DevExpress.XtraPivotGrid.PivotGridField MesPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField ProjectPivotGridField;
        private DevExpress.XtraPivotGrid.PivotGridField PorcentajeCFDIPivotGridField;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProcesos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExportar;
        private DevExpress.XtraEditors.LabelControl LastUpdateLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraPivotGrid.PivotGridField PorcentajeMetadatosPivotGridField;
        private DevExpress.XtraBars.BarButtonItem ShowAdvanceBarButton;
        private DevExpress.XtraBars.BarButtonItem CustomProgressProcessBarButton;
    }
}
