namespace SATProcessWinForm.Forms.Volumenes
{
    partial class xSPC900010
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPC900010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.setVolume = new DevExpress.XtraBars.BarButtonItem();
            this.btnVolumenEmitido = new DevExpress.XtraBars.BarButtonItem();
            this.btnVolumenRecibido = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVolumenEmitido = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVolumenRecibido = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ConfiguraVolumenBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ListaEmpresasGridControl = new DevExpress.XtraGrid.GridControl();
            this.ListaEmpresasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Rfc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Nombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PromedioConfiguradoEmitido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PromedioCalculadoEmitido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PromedioConfiguradoRecibido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PromedioCalculadoRecibido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoPromedio = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListaEmpresasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListaEmpresasGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ConfiguraVolumenBarButtonItem,
            this.setVolume,
            this.barBtnVolumenEmitido,
            this.barBtnVolumenRecibido,
            this.btnVolumenEmitido,
            this.btnVolumenRecibido});
            this.RibbonControl.Margin = new System.Windows.Forms.Padding(2);
            this.RibbonControl.MaxItemId = 19;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonControl.Size = new System.Drawing.Size(1070, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.ListaEmpresasGridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ClientPanel.Size = new System.Drawing.Size(1070, 295);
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
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.setVolume);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnVolumenEmitido);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnVolumenRecibido);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // setVolume
            // 
            this.setVolume.Caption = "Establecer Volumen";
            this.setVolume.Id = 11;
            this.setVolume.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("setVolume.ImageOptions.Image")));
            this.setVolume.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("setVolume.ImageOptions.LargeImage")));
            this.setVolume.Name = "setVolume";
            this.setVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.setVolume_ItemClick);
            // 
            // btnVolumenEmitido
            // 
            this.btnVolumenEmitido.Caption = "Calcular Emitidos";
            this.btnVolumenEmitido.Id = 17;
            this.btnVolumenEmitido.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVolumenEmitido.ImageOptions.Image")));
            this.btnVolumenEmitido.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnVolumenEmitido.ImageOptions.LargeImage")));
            this.btnVolumenEmitido.Name = "btnVolumenEmitido";
            this.btnVolumenEmitido.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnVolumenEmitido_ItemClick);
            // 
            // btnVolumenRecibido
            // 
            this.btnVolumenRecibido.Caption = "Calcular Recibidos";
            this.btnVolumenRecibido.Id = 18;
            this.btnVolumenRecibido.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVolumenRecibido.ImageOptions.Image")));
            this.btnVolumenRecibido.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnVolumenRecibido.ImageOptions.LargeImage")));
            this.btnVolumenRecibido.Name = "btnVolumenRecibido";
            this.btnVolumenRecibido.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnVolumenRecibido_ItemClick);
            // 
            // barBtnVolumenEmitido
            // 
            this.barBtnVolumenEmitido.Id = 15;
            this.barBtnVolumenEmitido.Name = "barBtnVolumenEmitido";
            // 
            // barBtnVolumenRecibido
            // 
            this.barBtnVolumenRecibido.Id = 16;
            this.barBtnVolumenRecibido.Name = "barBtnVolumenRecibido";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ConfiguraVolumenBarButtonItem
            // 
            this.ConfiguraVolumenBarButtonItem.Id = 12;
            this.ConfiguraVolumenBarButtonItem.Name = "ConfiguraVolumenBarButtonItem";
            // 
            // ListaEmpresasGridControl
            // 
            this.ListaEmpresasGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListaEmpresasGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(2);
            this.ListaEmpresasGridControl.Location = new System.Drawing.Point(0, 0);
            this.ListaEmpresasGridControl.MainView = this.ListaEmpresasGridView;
            this.ListaEmpresasGridControl.Margin = new System.Windows.Forms.Padding(2);
            this.ListaEmpresasGridControl.MenuManager = this.RibbonControl;
            this.ListaEmpresasGridControl.Name = "ListaEmpresasGridControl";
            this.ListaEmpresasGridControl.Size = new System.Drawing.Size(1070, 295);
            this.ListaEmpresasGridControl.TabIndex = 0;
            this.ListaEmpresasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ListaEmpresasGridView});
            // 
            // ListaEmpresasGridView
            // 
            this.ListaEmpresasGridView.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.ListaEmpresasGridView.Appearance.Row.Options.UseBackColor = true;
            this.ListaEmpresasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.ProjectId,
            this.Rfc,
            this.Nombre,
            this.PromedioConfiguradoEmitido,
            this.PromedioCalculadoEmitido,
            this.PromedioConfiguradoRecibido,
            this.PromedioCalculadoRecibido,
            this.TipoPromedio});
            this.ListaEmpresasGridView.DetailHeight = 239;
            this.ListaEmpresasGridView.FixedLineWidth = 1;
            this.ListaEmpresasGridView.GridControl = this.ListaEmpresasGridControl;
            this.ListaEmpresasGridView.Name = "ListaEmpresasGridView";
            this.ListaEmpresasGridView.OptionsBehavior.ReadOnly = true;
            this.ListaEmpresasGridView.OptionsSelection.MultiSelect = true;
            this.ListaEmpresasGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            this.Id.Width = 47;
            // 
            // ProjectId
            // 
            this.ProjectId.Caption = "ProjectId";
            this.ProjectId.FieldName = "ProjectId";
            this.ProjectId.Name = "ProjectId";
            // 
            // Rfc
            // 
            this.Rfc.Caption = "RFC";
            this.Rfc.FieldName = "Rfc";
            this.Rfc.Name = "Rfc";
            this.Rfc.OptionsColumn.ReadOnly = true;
            this.Rfc.Visible = true;
            this.Rfc.VisibleIndex = 1;
            this.Rfc.Width = 118;
            // 
            // Nombre
            // 
            this.Nombre.Caption = "Nombre";
            this.Nombre.FieldName = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.OptionsColumn.ReadOnly = true;
            this.Nombre.Visible = true;
            this.Nombre.VisibleIndex = 2;
            this.Nombre.Width = 189;
            // 
            // PromedioConfiguradoEmitido
            // 
            this.PromedioConfiguradoEmitido.Caption = "Promedio configurado emitido";
            this.PromedioConfiguradoEmitido.FieldName = "PromedioConfiguradoEmitido";
            this.PromedioConfiguradoEmitido.Name = "PromedioConfiguradoEmitido";
            this.PromedioConfiguradoEmitido.OptionsColumn.ReadOnly = true;
            this.PromedioConfiguradoEmitido.Visible = true;
            this.PromedioConfiguradoEmitido.VisibleIndex = 3;
            this.PromedioConfiguradoEmitido.Width = 164;
            // 
            // PromedioCalculadoEmitido
            // 
            this.PromedioCalculadoEmitido.Caption = "Promedio calculado emitido";
            this.PromedioCalculadoEmitido.FieldName = "PromedioCalculadoEmitido";
            this.PromedioCalculadoEmitido.Name = "PromedioCalculadoEmitido";
            this.PromedioCalculadoEmitido.OptionsColumn.ReadOnly = true;
            this.PromedioCalculadoEmitido.Visible = true;
            this.PromedioCalculadoEmitido.VisibleIndex = 4;
            this.PromedioCalculadoEmitido.Width = 161;
            // 
            // PromedioConfiguradoRecibido
            // 
            this.PromedioConfiguradoRecibido.Caption = "Promedio configurado recibido";
            this.PromedioConfiguradoRecibido.FieldName = "PromedioConfiguradoRecibido";
            this.PromedioConfiguradoRecibido.Name = "PromedioConfiguradoRecibido";
            this.PromedioConfiguradoRecibido.OptionsColumn.ReadOnly = true;
            this.PromedioConfiguradoRecibido.Visible = true;
            this.PromedioConfiguradoRecibido.VisibleIndex = 5;
            this.PromedioConfiguradoRecibido.Width = 173;
            // 
            // PromedioCalculadoRecibido
            // 
            this.PromedioCalculadoRecibido.Caption = "Promedio calculado recibido";
            this.PromedioCalculadoRecibido.FieldName = "PromedioCalculadoRecibido";
            this.PromedioCalculadoRecibido.Name = "PromedioCalculadoRecibido";
            this.PromedioCalculadoRecibido.OptionsColumn.ReadOnly = true;
            this.PromedioCalculadoRecibido.Visible = true;
            this.PromedioCalculadoRecibido.VisibleIndex = 6;
            this.PromedioCalculadoRecibido.Width = 260;
            // 
            // TipoPromedio
            // 
            this.TipoPromedio.Caption = "TipoPromedio";
            this.TipoPromedio.FieldName = "TipoPromedio";
            this.TipoPromedio.Name = "TipoPromedio";
            this.TipoPromedio.OptionsColumn.ReadOnly = true;
            // 
            // xSPC900010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 425);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPC900010.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "xSPC900010";
            this.Text = "Configuración de Volumen de Facturación";
            this.Load += new System.EventHandler(this.xSPC900010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListaEmpresasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListaEmpresasGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem ConfiguraVolumenBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl ListaEmpresasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ListaEmpresasGridView;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn Rfc;
        private DevExpress.XtraGrid.Columns.GridColumn Nombre;
        private DevExpress.XtraGrid.Columns.GridColumn PromedioConfiguradoEmitido;
        private DevExpress.XtraGrid.Columns.GridColumn PromedioCalculadoEmitido;
        private DevExpress.XtraBars.BarButtonItem setVolume;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn TipoPromedio;
        private DevExpress.XtraGrid.Columns.GridColumn PromedioConfiguradoRecibido;
        private DevExpress.XtraGrid.Columns.GridColumn PromedioCalculadoRecibido;
        private DevExpress.XtraBars.BarButtonItem barBtnVolumenEmitido;
        private DevExpress.XtraBars.BarButtonItem barBtnVolumenRecibido;
        private DevExpress.XtraBars.BarButtonItem btnVolumenEmitido;
        private DevExpress.XtraBars.BarButtonItem btnVolumenRecibido;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectId;
    }
}
