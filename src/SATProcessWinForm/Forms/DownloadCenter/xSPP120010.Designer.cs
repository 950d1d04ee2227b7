namespace SATProcessWinForm.Forms.DownloadCenter
{
    partial class xSPP120010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP120010));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            this.GeneralLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.autoFilledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ctrl_DownloadCenterTemplateFields1 = new SATProcessWinForm.Controls.Ctrl_DownloadCenterTemplateFields();
            this.EstadoComprobanteComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TipoComprobanteRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.UnidadTiempoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ReglaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.IntervaloSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.DaysOfMonthPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.CancelarPopupsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.AceptarPopupsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.DaysOfMonthlistBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.ReglasMensualescomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DocumentComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DownloadTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CompanyComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.TimetimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.DatedateEdit = new DevExpress.XtraEditors.DateEdit();
            this.WeekOfDaycomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DaysOfMonthPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.WeekDayscheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.TimeEditcheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.AutomaticParametersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MonthRulelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DaysOfMonthlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.WeekOfDaylayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DatelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.WeekdayslayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.IntervaloLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ReglaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.UnidadTiempoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ParametrosDescargaLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.TipoComprobanteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.EstadoComprobanteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.autoFilledLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.label11 = new System.Windows.Forms.Label();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.DSaveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DownloadsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLayoutControl)).BeginInit();
            this.GeneralLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoFilledCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerControl)).BeginInit();
            this.DaysOfMonthPopupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlistBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasMensualescomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimetimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaycomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayscheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeEditcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutomaticParametersLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRulelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaylayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekdayslayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametrosDescargaLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_DownloadCenterTemplateFieldsLayoutCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoFilledLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.DSaveBarButtonItem,
            this.DownloadsBarButtonItem});
            this.RibbonControl.MaxItemId = 13;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(590, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.GeneralLayoutControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(590, 390);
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
            // GeneralLayoutControl
            // 
            this.GeneralLayoutControl.Controls.Add(this.autoFilledCheckEdit);
            this.GeneralLayoutControl.Controls.Add(this.ctrl_DownloadCenterTemplateFields1);
            this.GeneralLayoutControl.Controls.Add(this.EstadoComprobanteComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.TipoComprobanteRadioGroup);
            this.GeneralLayoutControl.Controls.Add(this.UnidadTiempoComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.ReglaComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.IntervaloSpinEdit);
            this.GeneralLayoutControl.Controls.Add(this.DaysOfMonthPopupContainerControl);
            this.GeneralLayoutControl.Controls.Add(this.ReglasMensualescomboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.DocumentComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.DownloadTypeComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.CompanyComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.TimetimeEdit);
            this.GeneralLayoutControl.Controls.Add(this.DatedateEdit);
            this.GeneralLayoutControl.Controls.Add(this.WeekOfDaycomboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.DaysOfMonthPopupContainerEdit);
            this.GeneralLayoutControl.Controls.Add(this.WeekDayscheckedComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.radioGroup1);
            this.GeneralLayoutControl.Controls.Add(this.TimeEditcheckEdit);
            this.GeneralLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.GeneralLayoutControl.Name = "GeneralLayoutControl";
            this.GeneralLayoutControl.Root = this.Root;
            this.GeneralLayoutControl.Size = new System.Drawing.Size(590, 390);
            this.GeneralLayoutControl.TabIndex = 0;
            this.GeneralLayoutControl.Text = "layoutControl1";
            // 
            // autoFilledCheckEdit
            // 
            this.autoFilledCheckEdit.Location = new System.Drawing.Point(191, 60);
            this.autoFilledCheckEdit.MenuManager = this.RibbonControl;
            this.autoFilledCheckEdit.Name = "autoFilledCheckEdit";
            this.autoFilledCheckEdit.Properties.Caption = "Descargar CFDIs faltantes";
            this.autoFilledCheckEdit.Size = new System.Drawing.Size(186, 19);
            this.autoFilledCheckEdit.StyleController = this.GeneralLayoutControl;
            this.autoFilledCheckEdit.TabIndex = 43;
            // 
            // ctrl_DownloadCenterTemplateFields1
            // 
            this.ctrl_DownloadCenterTemplateFields1.documentKey = null;
            this.ctrl_DownloadCenterTemplateFields1.Location = new System.Drawing.Point(10, 82);
            this.ctrl_DownloadCenterTemplateFields1.Name = "ctrl_DownloadCenterTemplateFields1";
            this.ctrl_DownloadCenterTemplateFields1.Size = new System.Drawing.Size(369, 43);
            this.ctrl_DownloadCenterTemplateFields1.TabIndex = 42;
            this.ctrl_DownloadCenterTemplateFields1.Visible = false;
            // 
            // EstadoComprobanteComboBoxEdit
            // 
            this.EstadoComprobanteComboBoxEdit.Location = new System.Drawing.Point(140, 316);
            this.EstadoComprobanteComboBoxEdit.MenuManager = this.RibbonControl;
            this.EstadoComprobanteComboBoxEdit.Name = "EstadoComprobanteComboBoxEdit";
            this.EstadoComprobanteComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstadoComprobanteComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Cancelado",
            "Vigente"});
            this.EstadoComprobanteComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.EstadoComprobanteComboBoxEdit.Size = new System.Drawing.Size(435, 20);
            this.EstadoComprobanteComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.EstadoComprobanteComboBoxEdit.TabIndex = 41;
            // 
            // TipoComprobanteRadioGroup
            // 
            this.TipoComprobanteRadioGroup.Location = new System.Drawing.Point(140, 340);
            this.TipoComprobanteRadioGroup.MenuManager = this.RibbonControl;
            this.TipoComprobanteRadioGroup.Name = "TipoComprobanteRadioGroup";
            this.TipoComprobanteRadioGroup.Properties.Columns = 3;
            this.TipoComprobanteRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem('I', "Ingreso"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem('E', "Egreso"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem('P', "Pago")});
            this.TipoComprobanteRadioGroup.Size = new System.Drawing.Size(435, 25);
            this.TipoComprobanteRadioGroup.StyleController = this.GeneralLayoutControl;
            this.TipoComprobanteRadioGroup.TabIndex = 40;
            // 
            // UnidadTiempoComboBoxEdit
            // 
            this.UnidadTiempoComboBoxEdit.Location = new System.Drawing.Point(422, 292);
            this.UnidadTiempoComboBoxEdit.MenuManager = this.RibbonControl;
            this.UnidadTiempoComboBoxEdit.Name = "UnidadTiempoComboBoxEdit";
            this.UnidadTiempoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UnidadTiempoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UnidadTiempoComboBoxEdit.Size = new System.Drawing.Size(153, 20);
            this.UnidadTiempoComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.UnidadTiempoComboBoxEdit.TabIndex = 39;
            // 
            // ReglaComboBoxEdit
            // 
            this.ReglaComboBoxEdit.Location = new System.Drawing.Point(267, 292);
            this.ReglaComboBoxEdit.MenuManager = this.RibbonControl;
            this.ReglaComboBoxEdit.Name = "ReglaComboBoxEdit";
            this.ReglaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ReglaComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Último(s)"});
            this.ReglaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ReglaComboBoxEdit.Size = new System.Drawing.Size(151, 20);
            this.ReglaComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.ReglaComboBoxEdit.TabIndex = 38;
            // 
            // IntervaloSpinEdit
            // 
            this.IntervaloSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IntervaloSpinEdit.Location = new System.Drawing.Point(140, 292);
            this.IntervaloSpinEdit.MenuManager = this.RibbonControl;
            this.IntervaloSpinEdit.Name = "IntervaloSpinEdit";
            this.IntervaloSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IntervaloSpinEdit.Size = new System.Drawing.Size(123, 20);
            this.IntervaloSpinEdit.StyleController = this.GeneralLayoutControl;
            this.IntervaloSpinEdit.TabIndex = 37;
            // 
            // DaysOfMonthPopupContainerControl
            // 
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.CancelarPopupsimpleButton);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.AceptarPopupsimpleButton);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.label1);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.DaysOfMonthlistBoxControl);
            this.DaysOfMonthPopupContainerControl.Location = new System.Drawing.Point(577, 134);
            this.DaysOfMonthPopupContainerControl.MaximumSize = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.MinimumSize = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.Name = "DaysOfMonthPopupContainerControl";
            this.DaysOfMonthPopupContainerControl.Size = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.TabIndex = 35;
            // 
            // CancelarPopupsimpleButton
            // 
            this.CancelarPopupsimpleButton.Location = new System.Drawing.Point(116, 106);
            this.CancelarPopupsimpleButton.Name = "CancelarPopupsimpleButton";
            this.CancelarPopupsimpleButton.Size = new System.Drawing.Size(75, 23);
            this.CancelarPopupsimpleButton.TabIndex = 7;
            this.CancelarPopupsimpleButton.Text = "Cancelar";
            this.CancelarPopupsimpleButton.Click += new System.EventHandler(this.CancelarPopupsimpleButton_Click);
            // 
            // AceptarPopupsimpleButton
            // 
            this.AceptarPopupsimpleButton.Location = new System.Drawing.Point(35, 106);
            this.AceptarPopupsimpleButton.Name = "AceptarPopupsimpleButton";
            this.AceptarPopupsimpleButton.Size = new System.Drawing.Size(75, 23);
            this.AceptarPopupsimpleButton.TabIndex = 6;
            this.AceptarPopupsimpleButton.Text = "Aceptar";
            this.AceptarPopupsimpleButton.Click += new System.EventHandler(this.AceptarPopupsimpleButton_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(85, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 21);
            this.label1.TabIndex = 5;
            // 
            // DaysOfMonthlistBoxControl
            // 
            this.DaysOfMonthlistBoxControl.ColumnWidth = 28;
            this.DaysOfMonthlistBoxControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.DaysOfMonthlistBoxControl.Items.AddRange(new object[] {
            "1",
            "8",
            "15",
            "22",
            "29",
            "2",
            "9",
            "16",
            "23",
            "30",
            "3",
            "10",
            "17",
            "24",
            "31",
            "4",
            "11",
            "18",
            "25",
            "0",
            "5",
            "12",
            "19",
            "26",
            "0",
            "6",
            "13",
            "20",
            "27",
            "0",
            "7",
            "14",
            "21",
            "28"});
            this.DaysOfMonthlistBoxControl.Location = new System.Drawing.Point(0, 0);
            this.DaysOfMonthlistBoxControl.MultiColumn = true;
            this.DaysOfMonthlistBoxControl.Name = "DaysOfMonthlistBoxControl";
            this.DaysOfMonthlistBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.DaysOfMonthlistBoxControl.Size = new System.Drawing.Size(198, 100);
            this.DaysOfMonthlistBoxControl.TabIndex = 4;
            this.DaysOfMonthlistBoxControl.SelectedIndexChanged += new System.EventHandler(this.DaysOfMonthlistBoxControl_SelectedIndexChanged);
            // 
            // ReglasMensualescomboBoxEdit
            // 
            this.ReglasMensualescomboBoxEdit.Location = new System.Drawing.Point(140, 177);
            this.ReglasMensualescomboBoxEdit.Name = "ReglasMensualescomboBoxEdit";
            this.ReglasMensualescomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ReglasMensualescomboBoxEdit.Properties.Items.AddRange(new object[] {
            "Días específicos",
            "Primer",
            "Segundo",
            "Tercer",
            "Cuarto",
            "Ultimo"});
            this.ReglasMensualescomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ReglasMensualescomboBoxEdit.Size = new System.Drawing.Size(152, 20);
            this.ReglasMensualescomboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.ReglasMensualescomboBoxEdit.TabIndex = 30;
            this.ReglasMensualescomboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ReglasMensualescomboBoxEdit_SelectedIndexChanged);
            // 
            // DocumentComboBoxEdit
            // 
            this.DocumentComboBoxEdit.Location = new System.Drawing.Point(137, 12);
            this.DocumentComboBoxEdit.MenuManager = this.RibbonControl;
            this.DocumentComboBoxEdit.Name = "DocumentComboBoxEdit";
            this.DocumentComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DocumentComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DocumentComboBoxEdit.Size = new System.Drawing.Size(240, 20);
            this.DocumentComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.DocumentComboBoxEdit.TabIndex = 4;
            this.DocumentComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.DocumentTypeComboBoxEdit_SelectedIndexChanged);
            // 
            // DownloadTypeComboBoxEdit
            // 
            this.DownloadTypeComboBoxEdit.Location = new System.Drawing.Point(137, 60);
            this.DownloadTypeComboBoxEdit.MenuManager = this.RibbonControl;
            this.DownloadTypeComboBoxEdit.Name = "DownloadTypeComboBoxEdit";
            this.DownloadTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DownloadTypeComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Única",
            "Recurrente"});
            this.DownloadTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.DownloadTypeComboBoxEdit.Size = new System.Drawing.Size(50, 20);
            this.DownloadTypeComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.DownloadTypeComboBoxEdit.TabIndex = 6;
            this.DownloadTypeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.DownloadTypeComboBoxEdit_SelectedIndexChanged);
            // 
            // CompanyComboBoxEdit
            // 
            this.CompanyComboBoxEdit.Location = new System.Drawing.Point(137, 36);
            this.CompanyComboBoxEdit.MenuManager = this.RibbonControl;
            this.CompanyComboBoxEdit.Name = "CompanyComboBoxEdit";
            this.CompanyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CompanyComboBoxEdit.Size = new System.Drawing.Size(240, 20);
            this.CompanyComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.CompanyComboBoxEdit.TabIndex = 5;
            this.CompanyComboBoxEdit.Popup += new System.EventHandler(this.CompanyComboBoxEdit_Popup);
            // 
            // TimetimeEdit
            // 
            this.TimetimeEdit.EditValue = new System.DateTime(2020, 1, 28, 0, 0, 0, 0);
            this.TimetimeEdit.Location = new System.Drawing.Point(140, 249);
            this.TimetimeEdit.Name = "TimetimeEdit";
            this.TimetimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TimetimeEdit.Size = new System.Drawing.Size(358, 20);
            this.TimetimeEdit.StyleController = this.GeneralLayoutControl;
            toolTipTitleItem1.Text = "Hora de ejecución";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Hora de ejecución de la tarea.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.TimetimeEdit.SuperTip = superToolTip1;
            this.TimetimeEdit.TabIndex = 6;
            // 
            // DatedateEdit
            // 
            this.DatedateEdit.EditValue = null;
            this.DatedateEdit.Location = new System.Drawing.Point(140, 201);
            this.DatedateEdit.Name = "DatedateEdit";
            this.DatedateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatedateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatedateEdit.Size = new System.Drawing.Size(435, 20);
            this.DatedateEdit.StyleController = this.GeneralLayoutControl;
            toolTipTitleItem3.Text = "Fecha";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Fecha de ejecución de la tarea.";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.DatedateEdit.SuperTip = superToolTip2;
            this.DatedateEdit.TabIndex = 10;
            // 
            // WeekOfDaycomboBoxEdit
            // 
            this.WeekOfDaycomboBoxEdit.Location = new System.Drawing.Point(437, 177);
            this.WeekOfDaycomboBoxEdit.Name = "WeekOfDaycomboBoxEdit";
            this.WeekOfDaycomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WeekOfDaycomboBoxEdit.Properties.DropDownRows = 8;
            this.WeekOfDaycomboBoxEdit.Properties.Items.AddRange(new object[] {
            "Día",
            "Domingo",
            "Lunes",
            "Martes",
            "Miércoles",
            "Jueves",
            "Viernes",
            "Sábado"});
            this.WeekOfDaycomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.WeekOfDaycomboBoxEdit.Size = new System.Drawing.Size(138, 20);
            this.WeekOfDaycomboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.WeekOfDaycomboBoxEdit.TabIndex = 31;
            // 
            // DaysOfMonthPopupContainerEdit
            // 
            this.DaysOfMonthPopupContainerEdit.EditValue = "";
            this.DaysOfMonthPopupContainerEdit.Location = new System.Drawing.Point(296, 177);
            this.DaysOfMonthPopupContainerEdit.Name = "DaysOfMonthPopupContainerEdit";
            this.DaysOfMonthPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DaysOfMonthPopupContainerEdit.Properties.PopupControl = this.DaysOfMonthPopupContainerControl;
            this.DaysOfMonthPopupContainerEdit.Properties.PopupSizeable = false;
            this.DaysOfMonthPopupContainerEdit.Properties.ShowPopupCloseButton = false;
            this.DaysOfMonthPopupContainerEdit.Size = new System.Drawing.Size(137, 20);
            this.DaysOfMonthPopupContainerEdit.StyleController = this.GeneralLayoutControl;
            this.DaysOfMonthPopupContainerEdit.TabIndex = 33;
            this.DaysOfMonthPopupContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.DaysOfMonthPopupContainerEdit_Closed);
            // 
            // WeekDayscheckedComboBoxEdit
            // 
            this.WeekDayscheckedComboBoxEdit.EditValue = "";
            this.WeekDayscheckedComboBoxEdit.Location = new System.Drawing.Point(140, 225);
            this.WeekDayscheckedComboBoxEdit.Name = "WeekDayscheckedComboBoxEdit";
            this.WeekDayscheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.WeekDayscheckedComboBoxEdit.Properties.DropDownRows = 10;
            this.WeekDayscheckedComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(0, "Domingo"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(1, "Lunes"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(2, "Martes"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(3, "Miércoles"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(4, "Jueves"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(5, "Viernes"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(6, "Sábado")});
            this.WeekDayscheckedComboBoxEdit.Size = new System.Drawing.Size(435, 20);
            this.WeekDayscheckedComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.WeekDayscheckedComboBoxEdit.TabIndex = 34;
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(15, 148);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Columns = 3;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Diaria"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Semanal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mensual")});
            this.radioGroup1.Size = new System.Drawing.Size(560, 25);
            this.radioGroup1.StyleController = this.GeneralLayoutControl;
            toolTipTitleItem5.Text = "Periodicidad";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Periodicidad de ejecución de las tareas.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.radioGroup1.SuperTip = superToolTip3;
            this.radioGroup1.TabIndex = 5;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // TimeEditcheckEdit
            // 
            this.TimeEditcheckEdit.Location = new System.Drawing.Point(502, 249);
            this.TimeEditcheckEdit.MenuManager = this.RibbonControl;
            this.TimeEditcheckEdit.Name = "TimeEditcheckEdit";
            this.TimeEditcheckEdit.Properties.Caption = "Modificar";
            this.TimeEditcheckEdit.Size = new System.Drawing.Size(73, 19);
            this.TimeEditcheckEdit.StyleController = this.GeneralLayoutControl;
            this.TimeEditcheckEdit.TabIndex = 36;
            this.TimeEditcheckEdit.CheckedChanged += new System.EventHandler(this.TimeEditcheckEdit_CheckedChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.AutomaticParametersLayoutControlGroup,
            this.emptySpaceItem1,
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI,
            this.layoutControlItem3,
            this.autoFilledLayoutControlItem});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(590, 390);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem1.Control = this.DocumentComboBoxEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItem1.Text = "Documento";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem2.Control = this.CompanyComboBoxEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItem2.Text = "Empresa(s)";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(122, 13);
            // 
            // AutomaticParametersLayoutControlGroup
            // 
            this.AutomaticParametersLayoutControlGroup.CustomizationFormText = "Periodicidad";
            this.AutomaticParametersLayoutControlGroup.ExpandButtonVisible = true;
            this.AutomaticParametersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.MonthRulelayoutControlItem,
            this.DaysOfMonthlayoutControlItem,
            this.WeekOfDaylayoutControlItem,
            this.DatelayoutControlItem,
            this.WeekdayslayoutControlItem,
            this.TimelayoutControlItem,
            this.layoutControlItem5,
            this.IntervaloLayoutControlItem,
            this.ReglaLayoutControlItem,
            this.UnidadTiempoLayoutControlItem,
            this.ParametrosDescargaLabel,
            this.simpleSeparator1,
            this.TipoComprobanteLayoutControlItem,
            this.emptySpaceItem3,
            this.EstadoComprobanteLayoutControlItem});
            this.AutomaticParametersLayoutControlGroup.Location = new System.Drawing.Point(0, 115);
            this.AutomaticParametersLayoutControlGroup.Name = "AutomaticParametersLayoutControlGroup";
            this.AutomaticParametersLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.AutomaticParametersLayoutControlGroup.Size = new System.Drawing.Size(570, 255);
            this.AutomaticParametersLayoutControlGroup.Text = "Periodicidad";
            this.AutomaticParametersLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.radioGroup1;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(564, 29);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem3";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // MonthRulelayoutControlItem
            // 
            this.MonthRulelayoutControlItem.Control = this.ReglasMensualescomboBoxEdit;
            this.MonthRulelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.MonthRulelayoutControlItem.CustomizationFormText = "El/Los";
            this.MonthRulelayoutControlItem.Location = new System.Drawing.Point(0, 29);
            this.MonthRulelayoutControlItem.Name = "MonthRulelayoutControlItem";
            this.MonthRulelayoutControlItem.Size = new System.Drawing.Size(281, 24);
            this.MonthRulelayoutControlItem.Text = "El/Los";
            this.MonthRulelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.MonthRulelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // DaysOfMonthlayoutControlItem
            // 
            this.DaysOfMonthlayoutControlItem.Control = this.DaysOfMonthPopupContainerEdit;
            this.DaysOfMonthlayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.DaysOfMonthlayoutControlItem.CustomizationFormText = "Días";
            this.DaysOfMonthlayoutControlItem.Location = new System.Drawing.Point(281, 29);
            this.DaysOfMonthlayoutControlItem.Name = "DaysOfMonthlayoutControlItem";
            this.DaysOfMonthlayoutControlItem.Size = new System.Drawing.Size(141, 24);
            this.DaysOfMonthlayoutControlItem.Text = "Días";
            this.DaysOfMonthlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.DaysOfMonthlayoutControlItem.TextVisible = false;
            // 
            // WeekOfDaylayoutControlItem
            // 
            this.WeekOfDaylayoutControlItem.Control = this.WeekOfDaycomboBoxEdit;
            this.WeekOfDaylayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.WeekOfDaylayoutControlItem.CustomizationFormText = " ";
            this.WeekOfDaylayoutControlItem.Location = new System.Drawing.Point(422, 29);
            this.WeekOfDaylayoutControlItem.Name = "WeekOfDaylayoutControlItem";
            this.WeekOfDaylayoutControlItem.Size = new System.Drawing.Size(142, 24);
            this.WeekOfDaylayoutControlItem.Text = " ";
            this.WeekOfDaylayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.WeekOfDaylayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.WeekOfDaylayoutControlItem.TextVisible = false;
            this.WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // DatelayoutControlItem
            // 
            this.DatelayoutControlItem.Control = this.DatedateEdit;
            this.DatelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.DatelayoutControlItem.CustomizationFormText = "Fecha:";
            this.DatelayoutControlItem.Location = new System.Drawing.Point(0, 53);
            this.DatelayoutControlItem.Name = "DatelayoutControlItem";
            this.DatelayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.DatelayoutControlItem.Text = "Fecha:";
            this.DatelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.DatelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // WeekdayslayoutControlItem
            // 
            this.WeekdayslayoutControlItem.Control = this.WeekDayscheckedComboBoxEdit;
            this.WeekdayslayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.WeekdayslayoutControlItem.CustomizationFormText = "Días de la semana:";
            this.WeekdayslayoutControlItem.Location = new System.Drawing.Point(0, 77);
            this.WeekdayslayoutControlItem.Name = "WeekdayslayoutControlItem";
            this.WeekdayslayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.WeekdayslayoutControlItem.Text = "Días de la semana:";
            this.WeekdayslayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // TimelayoutControlItem
            // 
            this.TimelayoutControlItem.Control = this.TimetimeEdit;
            this.TimelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.TimelayoutControlItem.CustomizationFormText = "Hora de ejecución:";
            this.TimelayoutControlItem.Enabled = false;
            this.TimelayoutControlItem.Location = new System.Drawing.Point(0, 101);
            this.TimelayoutControlItem.Name = "TimelayoutControlItem";
            this.TimelayoutControlItem.Size = new System.Drawing.Size(487, 24);
            this.TimelayoutControlItem.Text = "Hora de ejecución:";
            this.TimelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.TimeEditcheckEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(487, 101);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(77, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // IntervaloLayoutControlItem
            // 
            this.IntervaloLayoutControlItem.Control = this.IntervaloSpinEdit;
            this.IntervaloLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.IntervaloLayoutControlItem.Name = "IntervaloLayoutControlItem";
            this.IntervaloLayoutControlItem.Size = new System.Drawing.Size(252, 24);
            this.IntervaloLayoutControlItem.Text = "El/Los";
            this.IntervaloLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // ReglaLayoutControlItem
            // 
            this.ReglaLayoutControlItem.Control = this.ReglaComboBoxEdit;
            this.ReglaLayoutControlItem.Location = new System.Drawing.Point(252, 144);
            this.ReglaLayoutControlItem.Name = "ReglaLayoutControlItem";
            this.ReglaLayoutControlItem.Size = new System.Drawing.Size(155, 24);
            this.ReglaLayoutControlItem.Text = " ";
            this.ReglaLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.ReglaLayoutControlItem.TextVisible = false;
            // 
            // UnidadTiempoLayoutControlItem
            // 
            this.UnidadTiempoLayoutControlItem.Control = this.UnidadTiempoComboBoxEdit;
            this.UnidadTiempoLayoutControlItem.Location = new System.Drawing.Point(407, 144);
            this.UnidadTiempoLayoutControlItem.Name = "UnidadTiempoLayoutControlItem";
            this.UnidadTiempoLayoutControlItem.Size = new System.Drawing.Size(157, 24);
            this.UnidadTiempoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.UnidadTiempoLayoutControlItem.TextVisible = false;
            // 
            // ParametrosDescargaLabel
            // 
            this.ParametrosDescargaLabel.AllowHotTrack = false;
            this.ParametrosDescargaLabel.Location = new System.Drawing.Point(0, 127);
            this.ParametrosDescargaLabel.Name = "ParametrosDescargaLabel";
            this.ParametrosDescargaLabel.Size = new System.Drawing.Size(564, 17);
            this.ParametrosDescargaLabel.Text = "Parámetros de descarga";
            this.ParametrosDescargaLabel.TextSize = new System.Drawing.Size(122, 13);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 125);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(564, 2);
            // 
            // TipoComprobanteLayoutControlItem
            // 
            this.TipoComprobanteLayoutControlItem.Control = this.TipoComprobanteRadioGroup;
            this.TipoComprobanteLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this.TipoComprobanteLayoutControlItem.Name = "TipoComprobanteLayoutControlItem";
            this.TipoComprobanteLayoutControlItem.Size = new System.Drawing.Size(564, 29);
            this.TipoComprobanteLayoutControlItem.Text = "Tipo de comprobante:";
            this.TipoComprobanteLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 221);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(564, 10);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // EstadoComprobanteLayoutControlItem
            // 
            this.EstadoComprobanteLayoutControlItem.Control = this.EstadoComprobanteComboBoxEdit;
            this.EstadoComprobanteLayoutControlItem.Location = new System.Drawing.Point(0, 168);
            this.EstadoComprobanteLayoutControlItem.Name = "EstadoComprobanteLayoutControlItem";
            this.EstadoComprobanteLayoutControlItem.Size = new System.Drawing.Size(564, 24);
            this.EstadoComprobanteLayoutControlItem.Text = "Estado del Comprobante:";
            this.EstadoComprobanteLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(369, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(201, 115);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ctrl_DownloadCenterTemplateFieldsLayoutCI
            // 
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.Control = this.ctrl_DownloadCenterTemplateFields1;
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.Location = new System.Drawing.Point(0, 72);
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.Name = "ctrl_DownloadCenterTemplateFieldsLayoutCI";
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.Size = new System.Drawing.Size(369, 43);
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.TextSize = new System.Drawing.Size(0, 0);
            this.ctrl_DownloadCenterTemplateFieldsLayoutCI.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem3.Control = this.DownloadTypeComboBoxEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(179, 24);
            this.layoutControlItem3.Text = " Tipo de descarga";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(122, 13);
            // 
            // autoFilledLayoutControlItem
            // 
            this.autoFilledLayoutControlItem.Control = this.autoFilledCheckEdit;
            this.autoFilledLayoutControlItem.Location = new System.Drawing.Point(179, 48);
            this.autoFilledLayoutControlItem.Name = "autoFilledLayoutControlItem";
            this.autoFilledLayoutControlItem.Size = new System.Drawing.Size(190, 24);
            this.autoFilledLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.autoFilledLayoutControlItem.TextVisible = false;
            this.autoFilledLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(85, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 21);
            this.label11.TabIndex = 5;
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
            this.ribbonPageGroup1.ItemLinks.Add(this.DSaveBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.DownloadsBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Opciones";
            // 
            // DSaveBarButtonItem
            // 
            this.DSaveBarButtonItem.Caption = "Descargar";
            this.DSaveBarButtonItem.Id = 10;
            this.DSaveBarButtonItem.ImageOptions.ImageUri.Uri = "pdf%20viewer/next";
            this.DSaveBarButtonItem.Name = "DSaveBarButtonItem";
            this.DSaveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DSaveBarButtonItem_ItemClick);
            // 
            // DownloadsBarButtonItem
            // 
            this.DownloadsBarButtonItem.Caption = "Monitor de descargas";
            this.DownloadsBarButtonItem.Id = 12;
            this.DownloadsBarButtonItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("DownloadsBarButtonItem.ImageOptions.SvgImage")));
            this.DownloadsBarButtonItem.Name = "DownloadsBarButtonItem";
            this.DownloadsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DownloadsBarButtonItem_ItemClick);
            // 
            // xSPP120010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 551);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP120010.IconOptions.Icon")));
            this.Name = "xSPP120010";
            this.Text = "Solicitud de descarga";
            this.Load += new System.EventHandler(this.xSPP120010_Load);
            this.Shown += new System.EventHandler(this.xSPP120010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLayoutControl)).EndInit();
            this.GeneralLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoFilledCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerControl)).EndInit();
            this.DaysOfMonthPopupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlistBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasMensualescomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimetimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaycomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayscheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeEditcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutomaticParametersLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRulelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaylayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekdayslayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametrosDescargaLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_DownloadCenterTemplateFieldsLayoutCI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoFilledLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl GeneralLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit DocumentComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit DownloadTypeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem DSaveBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CompanyComboBoxEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TimeEdit TimetimeEdit;
        private DevExpress.XtraEditors.DateEdit DatedateEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ReglasMensualescomboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit WeekOfDaycomboBoxEdit;
        private DevExpress.XtraEditors.PopupContainerEdit DaysOfMonthPopupContainerEdit;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.CheckedComboBoxEdit WeekDayscheckedComboBoxEdit;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup AutomaticParametersLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem TimelayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem DatelayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem MonthRulelayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem WeekOfDaylayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem DaysOfMonthlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem WeekdayslayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PopupContainerControl DaysOfMonthPopupContainerControl;
        private DevExpress.XtraEditors.SimpleButton CancelarPopupsimpleButton;
        private DevExpress.XtraEditors.SimpleButton AceptarPopupsimpleButton;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ListBoxControl DaysOfMonthlistBoxControl;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit TimeEditcheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarButtonItem DownloadsBarButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit UnidadTiempoComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ReglaComboBoxEdit;
        private DevExpress.XtraEditors.SpinEdit IntervaloSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem IntervaloLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ReglaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem UnidadTiempoLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem ParametrosDescargaLabel;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.RadioGroup TipoComprobanteRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem TipoComprobanteLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit EstadoComprobanteComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem EstadoComprobanteLayoutControlItem;
        private SATProcessWinForm.Controls.Ctrl_DownloadCenterTemplateFields ctrl_DownloadCenterTemplateFields1;
        private DevExpress.XtraLayout.LayoutControlItem ctrl_DownloadCenterTemplateFieldsLayoutCI;
        private DevExpress.XtraEditors.CheckEdit autoFilledCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem autoFilledLayoutControlItem;
    }
}
