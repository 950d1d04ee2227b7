namespace SATProcessWinForm.Forms.Volumenes
{
    partial class xSPC920010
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPC920010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.saveVolume = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cancelSave = new DevExpress.XtraBars.BarButtonItem();
            this.EmpresasAfectadasGridControl = new DevExpress.XtraGrid.GridControl();
            this.EmpresasAfectadasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rfc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Nombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoPromedio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.volumenDiarioRecibidosSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.volumenDiarioEmitidosSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemConfigured = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRecibidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.textAverageConfigured = new System.Windows.Forms.Label();
            this.textAverageCalculated = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.configuredAverageRadioButton = new System.Windows.Forms.RadioButton();
            this.calculatedAverageRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresasAfectadasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresasAfectadasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumenDiarioRecibidosSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumenDiarioEmitidosSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemConfigured)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRecibidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.saveVolume,
            this.cancelSave});
            this.RibbonControl.MaxItemId = 12;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(486, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.label1);
            this.ClientPanel.Controls.Add(this.EmpresasAfectadasGridControl);
            this.ClientPanel.Controls.Add(this.groupBox1);
            this.ClientPanel.Controls.Add(this.textAverageConfigured);
            this.ClientPanel.Controls.Add(this.textAverageCalculated);
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(486, 464);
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
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.saveVolume);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Guardar";
            // 
            // saveVolume
            // 
            this.saveVolume.Caption = "Guardar";
            this.saveVolume.Id = 10;
            this.saveVolume.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("saveVolume.ImageOptions.Image")));
            this.saveVolume.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("saveVolume.ImageOptions.LargeImage")));
            this.saveVolume.Name = "saveVolume";
            this.saveVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveVolume_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.cancelSave);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Cancelar";
            // 
            // cancelSave
            // 
            this.cancelSave.Caption = "Cancelar";
            this.cancelSave.Id = 11;
            this.cancelSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cancelSave.ImageOptions.Image")));
            this.cancelSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("cancelSave.ImageOptions.LargeImage")));
            this.cancelSave.Name = "cancelSave";
            this.cancelSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelSave_ItemClick);
            // 
            // EmpresasAfectadasGridControl
            // 
            this.EmpresasAfectadasGridControl.Location = new System.Drawing.Point(22, 238);
            this.EmpresasAfectadasGridControl.MainView = this.EmpresasAfectadasGridView;
            this.EmpresasAfectadasGridControl.MenuManager = this.RibbonControl;
            this.EmpresasAfectadasGridControl.Name = "EmpresasAfectadasGridControl";
            this.EmpresasAfectadasGridControl.Size = new System.Drawing.Size(434, 200);
            this.EmpresasAfectadasGridControl.TabIndex = 0;
            this.EmpresasAfectadasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.EmpresasAfectadasGridView});
            // 
            // EmpresasAfectadasGridView
            // 
            this.EmpresasAfectadasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.Rfc,
            this.Nombre,
            this.TipoPromedio});
            this.EmpresasAfectadasGridView.GridControl = this.EmpresasAfectadasGridControl;
            this.EmpresasAfectadasGridView.Name = "EmpresasAfectadasGridView";
            this.EmpresasAfectadasGridView.OptionsBehavior.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            // 
            // Rfc
            // 
            this.Rfc.Caption = "Rfc";
            this.Rfc.FieldName = "Rfc";
            this.Rfc.Name = "Rfc";
            this.Rfc.OptionsColumn.ReadOnly = true;
            this.Rfc.Visible = true;
            this.Rfc.VisibleIndex = 0;
            // 
            // Nombre
            // 
            this.Nombre.Caption = "Nombre";
            this.Nombre.FieldName = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.OptionsColumn.ReadOnly = true;
            this.Nombre.Visible = true;
            this.Nombre.VisibleIndex = 1;
            // 
            // TipoPromedio
            // 
            this.TipoPromedio.Caption = "Tipo de Promedio";
            this.TipoPromedio.FieldName = "TipoPromedio";
            this.TipoPromedio.Name = "TipoPromedio";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.volumenDiarioRecibidosSpinEdit);
            this.layoutControl1.Controls.Add(this.volumenDiarioEmitidosSpinEdit);
            this.layoutControl1.Location = new System.Drawing.Point(14, 135);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(448, 78);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // volumenDiarioRecibidosSpinEdit
            // 
            this.volumenDiarioRecibidosSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.volumenDiarioRecibidosSpinEdit.Location = new System.Drawing.Point(60, 36);
            this.volumenDiarioRecibidosSpinEdit.MenuManager = this.RibbonControl;
            this.volumenDiarioRecibidosSpinEdit.Name = "volumenDiarioRecibidosSpinEdit";
            this.volumenDiarioRecibidosSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.volumenDiarioRecibidosSpinEdit.Size = new System.Drawing.Size(376, 20);
            this.volumenDiarioRecibidosSpinEdit.StyleController = this.layoutControl1;
            this.volumenDiarioRecibidosSpinEdit.TabIndex = 8;
            // 
            // volumenDiarioEmitidosSpinEdit
            // 
            this.volumenDiarioEmitidosSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.volumenDiarioEmitidosSpinEdit.Location = new System.Drawing.Point(60, 12);
            this.volumenDiarioEmitidosSpinEdit.MenuManager = this.RibbonControl;
            this.volumenDiarioEmitidosSpinEdit.Name = "volumenDiarioEmitidosSpinEdit";
            this.volumenDiarioEmitidosSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.volumenDiarioEmitidosSpinEdit.Properties.IsFloatValue = false;
            this.volumenDiarioEmitidosSpinEdit.Properties.Mask.EditMask = "d";
            this.volumenDiarioEmitidosSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.volumenDiarioEmitidosSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.volumenDiarioEmitidosSpinEdit.Properties.ValidateOnEnterKey = true;
            this.volumenDiarioEmitidosSpinEdit.Size = new System.Drawing.Size(376, 20);
            this.volumenDiarioEmitidosSpinEdit.StyleController = this.layoutControl1;
            this.volumenDiarioEmitidosSpinEdit.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemConfigured,
            this.layoutControlItemRecibidos,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(448, 78);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemConfigured
            // 
            this.layoutControlItemConfigured.Control = this.volumenDiarioEmitidosSpinEdit;
            this.layoutControlItemConfigured.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemConfigured.Name = "layoutControlItemConfigured";
            this.layoutControlItemConfigured.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItemConfigured.Text = "Emitidos";
            this.layoutControlItemConfigured.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItemConfigured.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItemRecibidos
            // 
            this.layoutControlItemRecibidos.Control = this.volumenDiarioRecibidosSpinEdit;
            this.layoutControlItemRecibidos.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemRecibidos.Name = "layoutControlItemRecibidos";
            this.layoutControlItemRecibidos.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItemRecibidos.Text = "Recibidos";
            this.layoutControlItemRecibidos.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItemRecibidos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(428, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // textAverageConfigured
            // 
            this.textAverageConfigured.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAverageConfigured.Location = new System.Drawing.Point(18, 111);
            this.textAverageConfigured.Name = "textAverageConfigured";
            this.textAverageConfigured.Size = new System.Drawing.Size(440, 29);
            this.textAverageConfigured.TabIndex = 3;
            this.textAverageConfigured.Text = "Por favor ingrese su volumen diario";
            this.textAverageConfigured.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.textAverageConfigured.Visible = false;
            // 
            // textAverageCalculated
            // 
            this.textAverageCalculated.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAverageCalculated.Location = new System.Drawing.Point(18, 146);
            this.textAverageCalculated.Name = "textAverageCalculated";
            this.textAverageCalculated.Size = new System.Drawing.Size(438, 44);
            this.textAverageCalculated.TabIndex = 9;
            this.textAverageCalculated.Text = "El volumen calculado se comienza a considerar después de los primeros 3 meses de registro de información";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(160, 217);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Empresas Seleccionadas";
            // 
            // configuredAverageRadioButton
            // 
            this.configuredAverageRadioButton.AutoSize = true;
            this.configuredAverageRadioButton.Location = new System.Drawing.Point(114, 33);
            this.configuredAverageRadioButton.Name = "configuredAverageRadioButton";
            this.configuredAverageRadioButton.Size = new System.Drawing.Size(84, 17);
            this.configuredAverageRadioButton.TabIndex = 5;
            this.configuredAverageRadioButton.Text = "Configurado";
            this.configuredAverageRadioButton.UseVisualStyleBackColor = true;
            this.configuredAverageRadioButton.Click += new System.EventHandler(this.configuredAverageRadioButton_Click);
            // 
            // calculatedAverageRadioButton
            // 
            this.calculatedAverageRadioButton.AutoSize = true;
            this.calculatedAverageRadioButton.Checked = true;
            this.calculatedAverageRadioButton.Location = new System.Drawing.Point(17, 33);
            this.calculatedAverageRadioButton.Name = "calculatedAverageRadioButton";
            this.calculatedAverageRadioButton.Size = new System.Drawing.Size(71, 17);
            this.calculatedAverageRadioButton.TabIndex = 6;
            this.calculatedAverageRadioButton.TabStop = true;
            this.calculatedAverageRadioButton.Text = "Calculado";
            this.calculatedAverageRadioButton.UseVisualStyleBackColor = true;
            this.calculatedAverageRadioButton.Click += new System.EventHandler(this.calculatedAverageRadioButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.configuredAverageRadioButton);
            this.groupBox1.Controls.Add(this.calculatedAverageRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(18, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(438, 86);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seleccione un tipo de volumen de facturación";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // xSPC920010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 625);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPC920010.IconOptions.Icon")));
            this.Name = "xSPC920010";
            this.Text = "Configuración de Volumen de Facturación por Empresas";
            this.Load += new System.EventHandler(this.xSPC920010_Load);
            this.Controls.SetChildIndex(this.RibbonControl, 0);
            this.Controls.SetChildIndex(this.ClientPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            this.ClientPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresasAfectadasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmpresasAfectadasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volumenDiarioRecibidosSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumenDiarioEmitidosSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemConfigured)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRecibidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem saveVolume;
        private DevExpress.XtraBars.BarButtonItem cancelSave;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl EmpresasAfectadasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView EmpresasAfectadasGridView;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn Rfc;
        private DevExpress.XtraGrid.Columns.GridColumn Nombre;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label textAverageConfigured;
        private DevExpress.XtraEditors.SpinEdit volumenDiarioEmitidosSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemConfigured;
        private System.Windows.Forms.RadioButton calculatedAverageRadioButton;
        private System.Windows.Forms.RadioButton configuredAverageRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private System.Windows.Forms.Label textAverageCalculated;
        private DevExpress.XtraEditors.SpinEdit volumenDiarioRecibidosSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRecibidos;
        private DevExpress.XtraGrid.Columns.GridColumn TipoPromedio;
    }
}
