namespace SATProcessWinForm.Forms.Asistente
{
    partial class xSPC100010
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPC100010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SaveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.HoursExpiredspinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.DownloadsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ExtractionsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ImportationsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.LimiteCfdiSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.LimiteSolicitudesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.TotalDivisionesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.totalDivisiones = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HoursExpiredspinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtractionsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportationsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimiteCfdiSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimiteSolicitudesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalDivisionesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDivisiones)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            // 
            // RibbonControl.ApplicationButtonImageOptions
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.SaveBarButtonItem});
            this.RibbonControl.MaxItemId = 11;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            // 
            // 
            // 
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(432, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(432, 219);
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
            this.ribbonPage1.Text = "Inicio";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.SaveBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // SaveBarButtonItem
            // 
            this.SaveBarButtonItem.Caption = "Guardar";
            this.SaveBarButtonItem.Id = 10;
            this.SaveBarButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SaveBarButtonItem.ImageOptions.SvgImage")));
            this.SaveBarButtonItem.Name = "SaveBarButtonItem";
            this.SaveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.HoursExpiredspinEdit);
            this.layoutControl1.Controls.Add(this.DownloadsSpinEdit);
            this.layoutControl1.Controls.Add(this.ExtractionsSpinEdit);
            this.layoutControl1.Controls.Add(this.ImportationsSpinEdit);
            this.layoutControl1.Controls.Add(this.LimiteCfdiSpinEdit);
            this.layoutControl1.Controls.Add(this.LimiteSolicitudesSpinEdit);
            this.layoutControl1.Controls.Add(this.TotalDivisionesSpinEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(432, 219);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // HoursExpiredspinEdit
            // 
            this.HoursExpiredspinEdit.EditValue = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.HoursExpiredspinEdit.Location = new System.Drawing.Point(128, 14);
            this.HoursExpiredspinEdit.Name = "HoursExpiredspinEdit";
            this.HoursExpiredspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HoursExpiredspinEdit.Properties.IsFloatValue = false;
            this.HoursExpiredspinEdit.Properties.Mask.EditMask = "N00";
            this.HoursExpiredspinEdit.Properties.MaxValue = new decimal(new int[] {
            168,
            0,
            0,
            0});
            this.HoursExpiredspinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HoursExpiredspinEdit.Size = new System.Drawing.Size(292, 20);
            this.HoursExpiredspinEdit.StyleController = this.layoutControl1;
            this.HoursExpiredspinEdit.TabIndex = 2;
            // 
            // DownloadsSpinEdit
            // 
            this.DownloadsSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DownloadsSpinEdit.Location = new System.Drawing.Point(128, 42);
            this.DownloadsSpinEdit.Name = "DownloadsSpinEdit";
            this.DownloadsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DownloadsSpinEdit.Properties.IsFloatValue = false;
            this.DownloadsSpinEdit.Properties.Mask.EditMask = "N00";
            this.DownloadsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.DownloadsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DownloadsSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.DownloadsSpinEdit.StyleController = this.layoutControl1;
            this.DownloadsSpinEdit.TabIndex = 4;
            // 
            // ExtractionsSpinEdit
            // 
            this.ExtractionsSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ExtractionsSpinEdit.Location = new System.Drawing.Point(128, 70);
            this.ExtractionsSpinEdit.Name = "ExtractionsSpinEdit";
            this.ExtractionsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtractionsSpinEdit.Properties.IsFloatValue = false;
            this.ExtractionsSpinEdit.Properties.Mask.EditMask = "N00";
            this.ExtractionsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ExtractionsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ExtractionsSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.ExtractionsSpinEdit.StyleController = this.layoutControl1;
            this.ExtractionsSpinEdit.TabIndex = 6;
            // 
            // ImportationsSpinEdit
            // 
            this.ImportationsSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ImportationsSpinEdit.Location = new System.Drawing.Point(128, 98);
            this.ImportationsSpinEdit.Name = "ImportationsSpinEdit";
            this.ImportationsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ImportationsSpinEdit.Properties.IsFloatValue = false;
            this.ImportationsSpinEdit.Properties.Mask.EditMask = "N00";
            this.ImportationsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ImportationsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ImportationsSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.ImportationsSpinEdit.StyleController = this.layoutControl1;
            this.ImportationsSpinEdit.TabIndex = 8;
            // 
            // LimiteCfdiSpinEdit
            // 
            this.LimiteCfdiSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LimiteCfdiSpinEdit.Enabled = false;
            this.LimiteCfdiSpinEdit.Location = new System.Drawing.Point(128, 124);
            this.LimiteCfdiSpinEdit.Name = "LimiteCfdiSpinEdit";
            this.LimiteCfdiSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LimiteCfdiSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.LimiteCfdiSpinEdit.StyleController = this.layoutControl1;
            this.LimiteCfdiSpinEdit.TabIndex = 5;
            // 
            // LimiteSolicitudesSpinEdit
            // 
            this.LimiteSolicitudesSpinEdit.AllowDrop = true;
            this.LimiteSolicitudesSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LimiteSolicitudesSpinEdit.Enabled = false;
            this.LimiteSolicitudesSpinEdit.Location = new System.Drawing.Point(128, 148);
            this.LimiteSolicitudesSpinEdit.Name = "LimiteSolicitudesSpinEdit";
            this.LimiteSolicitudesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LimiteSolicitudesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.LimiteSolicitudesSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.LimiteSolicitudesSpinEdit.StyleController = this.layoutControl1;
            this.LimiteSolicitudesSpinEdit.TabIndex = 6;
            // 
            // TotalDivisionesSpinEdit
            // 
            this.TotalDivisionesSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TotalDivisionesSpinEdit.Enabled = false;
            this.TotalDivisionesSpinEdit.Location = new System.Drawing.Point(128, 172);
            this.TotalDivisionesSpinEdit.Name = "TotalDivisionesSpinEdit";
            this.TotalDivisionesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TotalDivisionesSpinEdit.Size = new System.Drawing.Size(292, 20);
            this.TotalDivisionesSpinEdit.StyleController = this.layoutControl1;
            this.TotalDivisionesSpinEdit.TabIndex = 7;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.totalDivisiones});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(432, 219);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.HoursExpiredspinEdit;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "Horas de Vencimiento";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(412, 28);
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem7.Text = "Horas de Vencimiento";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(113, 13);
            this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.DownloadsSpinEdit;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "Descargas";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(412, 28);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem8.Text = "Descargas";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ExtractionsSpinEdit;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Extracciones";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(412, 28);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem9.Text = "Extracciones";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ImportationsSpinEdit;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "Importaciones";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(412, 28);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem10.Text = "Importaciones";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LimiteCfdiSpinEdit;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem1.CustomizationFormText = "Limite CFDI";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(412, 24);
            this.layoutControlItem1.Text = "Limite de CFDI";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(113, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.LimiteSolicitudesSpinEdit;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem2.CustomizationFormText = "Limite de solicitudes";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(412, 24);
            this.layoutControlItem2.Text = "Vencimiento de solicitud";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(113, 13);
            // 
            // totalDivisiones
            // 
            this.totalDivisiones.Control = this.TotalDivisionesSpinEdit;
            this.totalDivisiones.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.totalDivisiones.CustomizationFormText = "Total Divisiones";
            this.totalDivisiones.Location = new System.Drawing.Point(0, 160);
            this.totalDivisiones.Name = "totalDivisiones";
            this.totalDivisiones.Size = new System.Drawing.Size(412, 39);
            this.totalDivisiones.Text = "Total Divisiones";
            this.totalDivisiones.TextSize = new System.Drawing.Size(113, 13);
            // 
            // xSPC100010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 380);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPC100010.IconOptions.Icon")));
            this.Name = "xSPC100010";
            this.Text = "Configuración avanzada";
            this.Load += new System.EventHandler(this.xSPC100010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HoursExpiredspinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtractionsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportationsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimiteCfdiSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LimiteSolicitudesSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TotalDivisionesSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalDivisiones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.BarButtonItem SaveBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SpinEdit HoursExpiredspinEdit;
        private DevExpress.XtraEditors.SpinEdit DownloadsSpinEdit;
        private DevExpress.XtraEditors.SpinEdit ExtractionsSpinEdit;
        private DevExpress.XtraEditors.SpinEdit ImportationsSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SpinEdit LimiteCfdiSpinEdit;
        private DevExpress.XtraEditors.SpinEdit LimiteSolicitudesSpinEdit;
        private DevExpress.XtraEditors.SpinEdit TotalDivisionesSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem totalDivisiones;
    }
}
