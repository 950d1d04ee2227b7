using NASA.PROCNASA.Controls;
using System;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    partial class xSPP170010
    {
        /// <summary>
        ///Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarButtonItem SaveBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl GeneralLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit ReglasMensualescomboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem MonthRulelayoutControlItem;
        private DevExpress.XtraEditors.DateEdit DatedateEdit;
        private DevExpress.XtraLayout.LayoutControlItem DatelayoutControlItem;
        private DevExpress.XtraEditors.CheckedComboBoxEdit WeekDayscheckedComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem WeekdayslayoutControlItem;
        private DevExpress.XtraEditors.TimeEdit TimetimeEdit;
        private DevExpress.XtraLayout.LayoutControlItem TimelayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit WeekOfDaycomboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem WeekOfDaylayoutControlItem;
        private DevExpress.XtraEditors.SpinEdit IntervaloSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem IntervaloLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit ReglaComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem ReglaLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit UnidadTiempoComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem UnidadTiempoLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem ParametrosDescargaLabel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.PopupContainerControl DaysOfMonthPopupContainerControl;
        private DevExpress.XtraEditors.SimpleButton CancelarPopupsimpleButton;
        private DevExpress.XtraEditors.SimpleButton AceptarPopupsimpleButton;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ListBoxControl DaysOfMonthlistBoxControl;
        private DevExpress.XtraEditors.PopupContainerEdit DaysOfMonthPopupContainerEdit;
        private DevExpress.XtraLayout.LayoutControlItem DaysOfMonthlayoutControlItem;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.CheckEdit StatusCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit EstadoComprobanteComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem EstadoComprobanteLayoutControlItem;
        private DevExpress.XtraEditors.RadioGroup TipoComprobanteRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem TipoComprobanteLayoutControlItem;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CompanyComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP170010));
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
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SaveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.GeneralLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.DaysOfMonthPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.CancelarPopupsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.AceptarPopupsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.DaysOfMonthlistBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.ReglasMensualescomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DatedateEdit = new DevExpress.XtraEditors.DateEdit();
            this.WeekDayscheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.TimetimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.WeekOfDaycomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.IntervaloSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ReglaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.UnidadTiempoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DaysOfMonthPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.StatusCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.EstadoComprobanteComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TipoComprobanteRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.CompanyComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.MonthRulelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DatelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.WeekdayslayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TimelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.WeekOfDaylayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IntervaloLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ReglaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.UnidadTiempoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ParametrosDescargaLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.DaysOfMonthlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EstadoComprobanteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TipoComprobanteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLayoutControl)).BeginInit();
            this.GeneralLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerControl)).BeginInit();
            this.DaysOfMonthPopupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlistBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasMensualescomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayscheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimetimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaycomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRulelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekdayslayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaylayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametrosDescargaLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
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
            this.RibbonControl.Size = new System.Drawing.Size(560, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.GeneralLayoutControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(560, 238);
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
            // GeneralLayoutControl
            // 
            this.GeneralLayoutControl.Controls.Add(this.DaysOfMonthPopupContainerControl);
            this.GeneralLayoutControl.Controls.Add(this.labelControl1);
            this.GeneralLayoutControl.Controls.Add(this.radioGroup1);
            this.GeneralLayoutControl.Controls.Add(this.ReglasMensualescomboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.DatedateEdit);
            this.GeneralLayoutControl.Controls.Add(this.WeekDayscheckedComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.TimetimeEdit);
            this.GeneralLayoutControl.Controls.Add(this.WeekOfDaycomboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.IntervaloSpinEdit);
            this.GeneralLayoutControl.Controls.Add(this.ReglaComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.UnidadTiempoComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.DaysOfMonthPopupContainerEdit);
            this.GeneralLayoutControl.Controls.Add(this.StatusCheckEdit);
            this.GeneralLayoutControl.Controls.Add(this.EstadoComprobanteComboBoxEdit);
            this.GeneralLayoutControl.Controls.Add(this.TipoComprobanteRadioGroup);
            this.GeneralLayoutControl.Controls.Add(this.CompanyComboBoxEdit);
            this.GeneralLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.GeneralLayoutControl.Name = "GeneralLayoutControl";
            this.GeneralLayoutControl.Root = this.Root;
            this.GeneralLayoutControl.Size = new System.Drawing.Size(560, 238);
            this.GeneralLayoutControl.TabIndex = 0;
            this.GeneralLayoutControl.Text = "layoutControl1";
            // 
            // DaysOfMonthPopupContainerControl
            // 
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.CancelarPopupsimpleButton);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.AceptarPopupsimpleButton);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.label1);
            this.DaysOfMonthPopupContainerControl.Controls.Add(this.DaysOfMonthlistBoxControl);
            this.DaysOfMonthPopupContainerControl.Location = new System.Drawing.Point(548, 40);
            this.DaysOfMonthPopupContainerControl.MaximumSize = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.MinimumSize = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.Name = "DaysOfMonthPopupContainerControl";
            this.DaysOfMonthPopupContainerControl.Size = new System.Drawing.Size(198, 135);
            this.DaysOfMonthPopupContainerControl.TabIndex = 43;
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
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 163);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(117, 13);
            this.labelControl1.StyleController = this.GeneralLayoutControl;
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Parámetros de descarga";
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(12, 12);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Columns = 3;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Diaria"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Semanal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Mensual")});
            this.radioGroup1.Size = new System.Drawing.Size(463, 25);
            this.radioGroup1.StyleController = this.GeneralLayoutControl;
            toolTipTitleItem1.Text = "Periodicidad";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Periodicidad de ejecución de las tareas.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.radioGroup1.SuperTip = superToolTip1;
            this.radioGroup1.TabIndex = 6;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // ReglasMensualescomboBoxEdit
            // 
            this.ReglasMensualescomboBoxEdit.Location = new System.Drawing.Point(137, 65);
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
            this.ReglasMensualescomboBoxEdit.Size = new System.Drawing.Size(125, 20);
            this.ReglasMensualescomboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.ReglasMensualescomboBoxEdit.TabIndex = 30;
            this.ReglasMensualescomboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.ReglasMensualescomboBoxEdit_SelectedIndexChanged);
            // 
            // DatedateEdit
            // 
            this.DatedateEdit.EditValue = null;
            this.DatedateEdit.Location = new System.Drawing.Point(137, 89);
            this.DatedateEdit.Name = "DatedateEdit";
            this.DatedateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatedateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatedateEdit.Size = new System.Drawing.Size(394, 20);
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
            // WeekDayscheckedComboBoxEdit
            // 
            this.WeekDayscheckedComboBoxEdit.EditValue = "";
            this.WeekDayscheckedComboBoxEdit.Location = new System.Drawing.Point(137, 113);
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
            this.WeekDayscheckedComboBoxEdit.Size = new System.Drawing.Size(394, 20);
            this.WeekDayscheckedComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.WeekDayscheckedComboBoxEdit.TabIndex = 34;
            // 
            // TimetimeEdit
            // 
            this.TimetimeEdit.EditValue = new System.DateTime(2020, 1, 28, 0, 0, 0, 0);
            this.TimetimeEdit.Location = new System.Drawing.Point(137, 137);
            this.TimetimeEdit.Name = "TimetimeEdit";
            this.TimetimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TimetimeEdit.Size = new System.Drawing.Size(394, 20);
            this.TimetimeEdit.StyleController = this.GeneralLayoutControl;
            toolTipTitleItem5.Text = "Hora de ejecución";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Hora de ejecución de la tarea.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.TimetimeEdit.SuperTip = superToolTip3;
            this.TimetimeEdit.TabIndex = 6;
            // 
            // WeekOfDaycomboBoxEdit
            // 
            this.WeekOfDaycomboBoxEdit.Location = new System.Drawing.Point(367, 65);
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
            this.WeekOfDaycomboBoxEdit.Size = new System.Drawing.Size(164, 20);
            this.WeekOfDaycomboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.WeekOfDaycomboBoxEdit.TabIndex = 31;
            // 
            // IntervaloSpinEdit
            // 
            this.IntervaloSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IntervaloSpinEdit.Location = new System.Drawing.Point(137, 180);
            this.IntervaloSpinEdit.Name = "IntervaloSpinEdit";
            this.IntervaloSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IntervaloSpinEdit.Size = new System.Drawing.Size(50, 20);
            this.IntervaloSpinEdit.StyleController = this.GeneralLayoutControl;
            this.IntervaloSpinEdit.TabIndex = 37;
            // 
            // ReglaComboBoxEdit
            // 
            this.ReglaComboBoxEdit.Location = new System.Drawing.Point(191, 180);
            this.ReglaComboBoxEdit.Name = "ReglaComboBoxEdit";
            this.ReglaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ReglaComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Último(s)"});
            this.ReglaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ReglaComboBoxEdit.Size = new System.Drawing.Size(90, 20);
            this.ReglaComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.ReglaComboBoxEdit.TabIndex = 38;
            // 
            // UnidadTiempoComboBoxEdit
            // 
            this.UnidadTiempoComboBoxEdit.Location = new System.Drawing.Point(285, 180);
            this.UnidadTiempoComboBoxEdit.Name = "UnidadTiempoComboBoxEdit";
            this.UnidadTiempoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UnidadTiempoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UnidadTiempoComboBoxEdit.Size = new System.Drawing.Size(246, 20);
            this.UnidadTiempoComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.UnidadTiempoComboBoxEdit.TabIndex = 39;
            // 
            // DaysOfMonthPopupContainerEdit
            // 
            this.DaysOfMonthPopupContainerEdit.EditValue = "";
            this.DaysOfMonthPopupContainerEdit.Location = new System.Drawing.Point(266, 65);
            this.DaysOfMonthPopupContainerEdit.Name = "DaysOfMonthPopupContainerEdit";
            this.DaysOfMonthPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DaysOfMonthPopupContainerEdit.Properties.PopupControl = this.DaysOfMonthPopupContainerControl;
            this.DaysOfMonthPopupContainerEdit.Properties.PopupSizeable = false;
            this.DaysOfMonthPopupContainerEdit.Properties.ShowPopupCloseButton = false;
            this.DaysOfMonthPopupContainerEdit.Size = new System.Drawing.Size(97, 20);
            this.DaysOfMonthPopupContainerEdit.StyleController = this.GeneralLayoutControl;
            this.DaysOfMonthPopupContainerEdit.TabIndex = 33;
            this.DaysOfMonthPopupContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.DaysOfMonthPopupContainerEdit_Closed);
            // 
            // StatusCheckEdit
            // 
            this.StatusCheckEdit.Location = new System.Drawing.Point(479, 12);
            this.StatusCheckEdit.MenuManager = this.RibbonControl;
            this.StatusCheckEdit.Name = "StatusCheckEdit";
            this.StatusCheckEdit.Properties.Caption = "Activo";
            this.StatusCheckEdit.Size = new System.Drawing.Size(52, 19);
            this.StatusCheckEdit.StyleController = this.GeneralLayoutControl;
            this.StatusCheckEdit.TabIndex = 44;
            // 
            // EstadoComprobanteComboBoxEdit
            // 
            this.EstadoComprobanteComboBoxEdit.Location = new System.Drawing.Point(137, 204);
            this.EstadoComprobanteComboBoxEdit.Name = "EstadoComprobanteComboBoxEdit";
            this.EstadoComprobanteComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstadoComprobanteComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Cancelado",
            "Vigente"});
            this.EstadoComprobanteComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.EstadoComprobanteComboBoxEdit.Size = new System.Drawing.Size(394, 20);
            this.EstadoComprobanteComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.EstadoComprobanteComboBoxEdit.TabIndex = 41;
            // 
            // TipoComprobanteRadioGroup
            // 
            this.TipoComprobanteRadioGroup.Location = new System.Drawing.Point(137, 228);
            this.TipoComprobanteRadioGroup.Name = "TipoComprobanteRadioGroup";
            this.TipoComprobanteRadioGroup.Properties.Columns = 3;
            this.TipoComprobanteRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem('I', "Ingreso"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem('E', "Egreso"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem('P', "Pago")});
            this.TipoComprobanteRadioGroup.Size = new System.Drawing.Size(394, 25);
            this.TipoComprobanteRadioGroup.StyleController = this.GeneralLayoutControl;
            this.TipoComprobanteRadioGroup.TabIndex = 40;
            // 
            // CompanyComboBoxEdit
            // 
            this.CompanyComboBoxEdit.Location = new System.Drawing.Point(137, 41);
            this.CompanyComboBoxEdit.MenuManager = this.RibbonControl;
            this.CompanyComboBoxEdit.Name = "CompanyComboBoxEdit";
            this.CompanyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CompanyComboBoxEdit.Size = new System.Drawing.Size(394, 20);
            this.CompanyComboBoxEdit.StyleController = this.GeneralLayoutControl;
            this.CompanyComboBoxEdit.TabIndex = 5;
            this.CompanyComboBoxEdit.Popup += new System.EventHandler(this.CompanyComboBoxEdit_Popup);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.MonthRulelayoutControlItem,
            this.DatelayoutControlItem,
            this.WeekdayslayoutControlItem,
            this.TimelayoutControlItem,
            this.WeekOfDaylayoutControlItem,
            this.IntervaloLayoutControlItem,
            this.ReglaLayoutControlItem,
            this.UnidadTiempoLayoutControlItem,
            this.ParametrosDescargaLabel,
            this.emptySpaceItem2,
            this.DaysOfMonthlayoutControlItem,
            this.simpleSeparator1,
            this.layoutControlItem1,
            this.EstadoComprobanteLayoutControlItem,
            this.TipoComprobanteLayoutControlItem,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(543, 275);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioGroup1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(467, 29);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // MonthRulelayoutControlItem
            // 
            this.MonthRulelayoutControlItem.Control = this.ReglasMensualescomboBoxEdit;
            this.MonthRulelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.MonthRulelayoutControlItem.CustomizationFormText = "El/Los";
            this.MonthRulelayoutControlItem.Location = new System.Drawing.Point(0, 53);
            this.MonthRulelayoutControlItem.Name = "MonthRulelayoutControlItem";
            this.MonthRulelayoutControlItem.Size = new System.Drawing.Size(254, 24);
            this.MonthRulelayoutControlItem.Text = "El/Los";
            this.MonthRulelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.MonthRulelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // DatelayoutControlItem
            // 
            this.DatelayoutControlItem.Control = this.DatedateEdit;
            this.DatelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.DatelayoutControlItem.CustomizationFormText = "Fecha:";
            this.DatelayoutControlItem.Location = new System.Drawing.Point(0, 77);
            this.DatelayoutControlItem.Name = "DatelayoutControlItem";
            this.DatelayoutControlItem.Size = new System.Drawing.Size(523, 24);
            this.DatelayoutControlItem.Text = "Fecha:";
            this.DatelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.DatelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // WeekdayslayoutControlItem
            // 
            this.WeekdayslayoutControlItem.Control = this.WeekDayscheckedComboBoxEdit;
            this.WeekdayslayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.WeekdayslayoutControlItem.CustomizationFormText = "Días de la semana:";
            this.WeekdayslayoutControlItem.Location = new System.Drawing.Point(0, 101);
            this.WeekdayslayoutControlItem.Name = "WeekdayslayoutControlItem";
            this.WeekdayslayoutControlItem.Size = new System.Drawing.Size(523, 24);
            this.WeekdayslayoutControlItem.Text = "Días de la semana:";
            this.WeekdayslayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // TimelayoutControlItem
            // 
            this.TimelayoutControlItem.Control = this.TimetimeEdit;
            this.TimelayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.TimelayoutControlItem.CustomizationFormText = "Hora de ejecución:";
            this.TimelayoutControlItem.Location = new System.Drawing.Point(0, 125);
            this.TimelayoutControlItem.Name = "TimelayoutControlItem";
            this.TimelayoutControlItem.Size = new System.Drawing.Size(523, 24);
            this.TimelayoutControlItem.Text = "Hora de ejecución:";
            this.TimelayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            this.TimelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // WeekOfDaylayoutControlItem
            // 
            this.WeekOfDaylayoutControlItem.Control = this.WeekOfDaycomboBoxEdit;
            this.WeekOfDaylayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.WeekOfDaylayoutControlItem.CustomizationFormText = " ";
            this.WeekOfDaylayoutControlItem.Location = new System.Drawing.Point(355, 53);
            this.WeekOfDaylayoutControlItem.Name = "WeekOfDaylayoutControlItem";
            this.WeekOfDaylayoutControlItem.Size = new System.Drawing.Size(168, 24);
            this.WeekOfDaylayoutControlItem.Text = " ";
            this.WeekOfDaylayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.WeekOfDaylayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.WeekOfDaylayoutControlItem.TextVisible = false;
            this.WeekOfDaylayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // IntervaloLayoutControlItem
            // 
            this.IntervaloLayoutControlItem.Control = this.IntervaloSpinEdit;
            this.IntervaloLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.IntervaloLayoutControlItem.CustomizationFormText = "El/Los";
            this.IntervaloLayoutControlItem.Location = new System.Drawing.Point(0, 168);
            this.IntervaloLayoutControlItem.Name = "IntervaloLayoutControlItem";
            this.IntervaloLayoutControlItem.Size = new System.Drawing.Size(179, 24);
            this.IntervaloLayoutControlItem.Text = "El/Los";
            this.IntervaloLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // ReglaLayoutControlItem
            // 
            this.ReglaLayoutControlItem.Control = this.ReglaComboBoxEdit;
            this.ReglaLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.ReglaLayoutControlItem.CustomizationFormText = " ";
            this.ReglaLayoutControlItem.Location = new System.Drawing.Point(179, 168);
            this.ReglaLayoutControlItem.Name = "ReglaLayoutControlItem";
            this.ReglaLayoutControlItem.Size = new System.Drawing.Size(94, 24);
            this.ReglaLayoutControlItem.Text = " ";
            this.ReglaLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.ReglaLayoutControlItem.TextVisible = false;
            // 
            // UnidadTiempoLayoutControlItem
            // 
            this.UnidadTiempoLayoutControlItem.Control = this.UnidadTiempoComboBoxEdit;
            this.UnidadTiempoLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.UnidadTiempoLayoutControlItem.CustomizationFormText = "UnidadTiempoLayoutControlItem";
            this.UnidadTiempoLayoutControlItem.Location = new System.Drawing.Point(273, 168);
            this.UnidadTiempoLayoutControlItem.Name = "UnidadTiempoLayoutControlItem";
            this.UnidadTiempoLayoutControlItem.Size = new System.Drawing.Size(250, 24);
            this.UnidadTiempoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.UnidadTiempoLayoutControlItem.TextVisible = false;
            // 
            // ParametrosDescargaLabel
            // 
            this.ParametrosDescargaLabel.Control = this.labelControl1;
            this.ParametrosDescargaLabel.Location = new System.Drawing.Point(0, 151);
            this.ParametrosDescargaLabel.Name = "ParametrosDescargaLabel";
            this.ParametrosDescargaLabel.Size = new System.Drawing.Size(523, 17);
            this.ParametrosDescargaLabel.TextSize = new System.Drawing.Size(0, 0);
            this.ParametrosDescargaLabel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 245);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(523, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DaysOfMonthlayoutControlItem
            // 
            this.DaysOfMonthlayoutControlItem.Control = this.DaysOfMonthPopupContainerEdit;
            this.DaysOfMonthlayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.DaysOfMonthlayoutControlItem.CustomizationFormText = "Días";
            this.DaysOfMonthlayoutControlItem.Location = new System.Drawing.Point(254, 53);
            this.DaysOfMonthlayoutControlItem.Name = "DaysOfMonthlayoutControlItem";
            this.DaysOfMonthlayoutControlItem.Size = new System.Drawing.Size(101, 24);
            this.DaysOfMonthlayoutControlItem.Text = "Días";
            this.DaysOfMonthlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.DaysOfMonthlayoutControlItem.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 149);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(523, 2);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.StatusCheckEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(467, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(56, 29);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // EstadoComprobanteLayoutControlItem
            // 
            this.EstadoComprobanteLayoutControlItem.Control = this.EstadoComprobanteComboBoxEdit;
            this.EstadoComprobanteLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.EstadoComprobanteLayoutControlItem.CustomizationFormText = "Estado del Comprobante:";
            this.EstadoComprobanteLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this.EstadoComprobanteLayoutControlItem.Name = "EstadoComprobanteLayoutControlItem";
            this.EstadoComprobanteLayoutControlItem.Size = new System.Drawing.Size(523, 24);
            this.EstadoComprobanteLayoutControlItem.Text = "Estado del Comprobante:";
            this.EstadoComprobanteLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // TipoComprobanteLayoutControlItem
            // 
            this.TipoComprobanteLayoutControlItem.Control = this.TipoComprobanteRadioGroup;
            this.TipoComprobanteLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.TipoComprobanteLayoutControlItem.CustomizationFormText = "Tipo de comprobante:";
            this.TipoComprobanteLayoutControlItem.Location = new System.Drawing.Point(0, 216);
            this.TipoComprobanteLayoutControlItem.Name = "TipoComprobanteLayoutControlItem";
            this.TipoComprobanteLayoutControlItem.Size = new System.Drawing.Size(523, 29);
            this.TipoComprobanteLayoutControlItem.Text = "Tipo de comprobante:";
            this.TipoComprobanteLayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.CompanyComboBoxEdit;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Empresa(s)";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(523, 24);
            this.layoutControlItem3.Text = "Empresa(s)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(122, 13);
            // 
            // xSPP170010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 399);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP170010.IconOptions.Icon")));
            this.Name = "xSPP170010";
            this.Text = "Configuración de documento";
            this.Load += new System.EventHandler(this.xSPP170010_Load);
            this.Shown += new System.EventHandler(this.xSPP170010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLayoutControl)).EndInit();
            this.GeneralLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerControl)).EndInit();
            this.DaysOfMonthPopupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlistBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasMensualescomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatedateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayscheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimetimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaycomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRulelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekdayslayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekOfDaylayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervaloLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnidadTiempoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametrosDescargaLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DaysOfMonthlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstadoComprobanteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
