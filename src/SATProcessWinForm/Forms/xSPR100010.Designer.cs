namespace SATProcessWinForm.Forms
{
    partial class xSPR100010
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl MainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.FlowLayoutPanel ContentFlowLayoutPanel;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit YearComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit MonthComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton SearchSimpleButton;
        private DevExpress.XtraEditors.SimpleButton GreenSimpleButton;
        private DevExpress.XtraEditors.SimpleButton WhiteSimpleButton;
        private DevExpress.XtraEditors.SimpleButton RedSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPR100010));
            MainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            ContentFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            YearComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            MonthComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            SearchSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            GreenSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            WhiteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            RedSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).BeginInit();
            ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MainLayoutControl)).BeginInit();
            MainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ProjectsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(YearComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MonthComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            SuspendLayout();
            // 
            // RibbonControl
            // 
            RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            RibbonControl.ExpandCollapseItem.Id = 0;
            RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            RibbonControl.SearchEditItem.EditWidth = 150;
            RibbonControl.SearchEditItem.Id = -5000;
            RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            RibbonControl.Size = new System.Drawing.Size(1140, 49);
            RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            ClientPanel.Controls.Add(MainLayoutControl);
            ClientPanel.Location = new System.Drawing.Point(0, 49);
            ClientPanel.Size = new System.Drawing.Size(1140, 469);
            // 
            // GeneralSmallImageCollection
            // 
            GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // MainLayoutControl
            // 
            MainLayoutControl.Controls.Add(ContentFlowLayoutPanel);
            MainLayoutControl.Controls.Add(ProjectsLookUpEdit);
            MainLayoutControl.Controls.Add(YearComboBoxEdit);
            MainLayoutControl.Controls.Add(MonthComboBoxEdit);
            MainLayoutControl.Controls.Add(SearchSimpleButton);
            MainLayoutControl.Controls.Add(GreenSimpleButton);
            MainLayoutControl.Controls.Add(WhiteSimpleButton);
            MainLayoutControl.Controls.Add(RedSimpleButton);
            MainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            MainLayoutControl.Location = new System.Drawing.Point(0, 0);
            MainLayoutControl.Name = "MainLayoutControl";
            MainLayoutControl.Root = Root;
            MainLayoutControl.Size = new System.Drawing.Size(1140, 469);
            MainLayoutControl.TabIndex = 0;
            MainLayoutControl.Text = "layoutControl1";
            // 
            // ContentFlowLayoutPanel
            // 
            ContentFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            ContentFlowLayoutPanel.Location = new System.Drawing.Point(3, 51);
            ContentFlowLayoutPanel.Name = "ContentFlowLayoutPanel";
            ContentFlowLayoutPanel.Size = new System.Drawing.Size(1134, 415);
            ContentFlowLayoutPanel.TabIndex = 11;
            // 
            // ProjectsLookUpEdit
            // 
            ProjectsLookUpEdit.Location = new System.Drawing.Point(306, 13);
            ProjectsLookUpEdit.MenuManager = RibbonControl;
            ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            ProjectsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ProjectsLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTID", "ID", 15, DevExpress.Utils.FormatType.Numeric, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PROJECTNAME", "PROYECTO", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            ProjectsLookUpEdit.Size = new System.Drawing.Size(213, 20);
            ProjectsLookUpEdit.StyleController = MainLayoutControl;
            ProjectsLookUpEdit.TabIndex = 10;
            // 
            // YearComboBoxEdit
            // 
            YearComboBoxEdit.Location = new System.Drawing.Point(62, 13);
            YearComboBoxEdit.MenuManager = RibbonControl;
            YearComboBoxEdit.Name = "YearComboBoxEdit";
            YearComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            YearComboBoxEdit.Properties.DropDownRows = 10;
            YearComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            YearComboBoxEdit.Size = new System.Drawing.Size(50, 20);
            YearComboBoxEdit.StyleController = MainLayoutControl;
            YearComboBoxEdit.TabIndex = 4;
            // 
            // MonthComboBoxEdit
            // 
            MonthComboBoxEdit.Location = new System.Drawing.Point(175, 13);
            MonthComboBoxEdit.MenuManager = RibbonControl;
            MonthComboBoxEdit.Name = "MonthComboBoxEdit";
            MonthComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            MonthComboBoxEdit.Properties.DropDownRows = 12;
            MonthComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            MonthComboBoxEdit.Size = new System.Drawing.Size(68, 20);
            MonthComboBoxEdit.StyleController = MainLayoutControl;
            MonthComboBoxEdit.TabIndex = 5;
            // 
            // SearchSimpleButton
            // 
            SearchSimpleButton.Location = new System.Drawing.Point(523, 13);
            SearchSimpleButton.Name = "SearchSimpleButton";
            SearchSimpleButton.Size = new System.Drawing.Size(72, 22);
            SearchSimpleButton.StyleController = MainLayoutControl;
            SearchSimpleButton.TabIndex = 6;
            SearchSimpleButton.Text = "Buscar";
            SearchSimpleButton.Click += new System.EventHandler(SearchSimpleButton_Click);
            // 
            // GreenSimpleButton
            // 
            GreenSimpleButton.Location = new System.Drawing.Point(712, 13);
            GreenSimpleButton.Name = "GreenSimpleButton";
            GreenSimpleButton.Size = new System.Drawing.Size(80, 22);
            GreenSimpleButton.StyleController = MainLayoutControl;
            GreenSimpleButton.TabIndex = 7;
            // 
            // WhiteSimpleButton
            // 
            WhiteSimpleButton.Location = new System.Drawing.Point(855, 13);
            WhiteSimpleButton.Name = "WhiteSimpleButton";
            WhiteSimpleButton.Size = new System.Drawing.Size(79, 22);
            WhiteSimpleButton.StyleController = MainLayoutControl;
            WhiteSimpleButton.TabIndex = 8;
            // 
            // RedSimpleButton
            // 
            RedSimpleButton.Location = new System.Drawing.Point(997, 13);
            RedSimpleButton.Name = "RedSimpleButton";
            RedSimpleButton.Size = new System.Drawing.Size(80, 22);
            RedSimpleButton.StyleController = MainLayoutControl;
            RedSimpleButton.TabIndex = 9;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            layoutControlItem7,
            layoutControlItem3,
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem6,
            layoutControlItem8,
            emptySpaceItem1,
            emptySpaceItem2,
            emptySpaceItem3,
            emptySpaceItem4});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            Root.Size = new System.Drawing.Size(1140, 469);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem1.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem1.Control = YearComboBoxEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 10);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(113, 26);
            layoutControlItem1.Text = "Año:";
            layoutControlItem1.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem2.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem2.Control = MonthComboBoxEdit;
            layoutControlItem2.Location = new System.Drawing.Point(113, 10);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(131, 26);
            layoutControlItem2.Text = "Mes:";
            layoutControlItem2.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem7.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem7.Control = ProjectsLookUpEdit;
            layoutControlItem7.Location = new System.Drawing.Point(244, 10);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(276, 26);
            layoutControlItem7.Text = "Empresa:";
            layoutControlItem7.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = SearchSimpleButton;
            layoutControlItem3.Location = new System.Drawing.Point(520, 10);
            layoutControlItem3.MaxSize = new System.Drawing.Size(76, 26);
            layoutControlItem3.MinSize = new System.Drawing.Size(76, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(76, 26);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem4.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem4.Control = GreenSimpleButton;
            layoutControlItem4.Location = new System.Drawing.Point(650, 10);
            layoutControlItem4.MaxSize = new System.Drawing.Size(143, 26);
            layoutControlItem4.MinSize = new System.Drawing.Size(143, 26);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(143, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "OK";
            layoutControlItem4.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem5.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem5.Control = WhiteSimpleButton;
            layoutControlItem5.Location = new System.Drawing.Point(793, 10);
            layoutControlItem5.MaxSize = new System.Drawing.Size(142, 26);
            layoutControlItem5.MinSize = new System.Drawing.Size(142, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(142, 26);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Procesando";
            layoutControlItem5.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            layoutControlItem6.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem6.Control = RedSimpleButton;
            layoutControlItem6.Location = new System.Drawing.Point(935, 10);
            layoutControlItem6.MaxSize = new System.Drawing.Size(143, 26);
            layoutControlItem6.MinSize = new System.Drawing.Size(143, 26);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(143, 26);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Detenido";
            layoutControlItem6.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = ContentFlowLayoutPanel;
            layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(1138, 419);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(596, 10);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(54, 26);
            emptySpaceItem1.MinSize = new System.Drawing.Size(54, 26);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(54, 26);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(1078, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(60, 26);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 36);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(1138, 12);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(1138, 10);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xSPR100010
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1140, 549);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPR100010.IconOptions.Icon")));
            Name = "xSPR100010";
            Text = "Calendario";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(xSPR100010_Load);
            ((System.ComponentModel.ISupportInitialize)(RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ClientPanel)).EndInit();
            ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MainLayoutControl)).EndInit();
            MainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ProjectsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(YearComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MonthComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
