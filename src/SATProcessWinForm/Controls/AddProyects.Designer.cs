namespace SATProcessWinForm.Controls
{
    partial class AddProyects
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProyects));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ProjectsGridControl = new DevExpress.XtraGrid.GridControl();
            this.ProjectsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ProjectIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FielGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.CIECGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.PathGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ProjectsGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(656, 357);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ProjectsGridControl
            // 
            this.ProjectsGridControl.Location = new System.Drawing.Point(12, 12);
            this.ProjectsGridControl.MainView = this.ProjectsGridView;
            this.ProjectsGridControl.Name = "ProjectsGridControl";
            this.ProjectsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3});
            this.ProjectsGridControl.Size = new System.Drawing.Size(632, 333);
            this.ProjectsGridControl.TabIndex = 5;
            this.ProjectsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ProjectsGridView});
            // 
            // ProjectsGridView
            // 
            this.ProjectsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ProjectIdGridColumn,
            this.ProjectNameGridColumn,
            this.FielGridColumn,
            this.CIECGridColumn,
            this.PathGridColumn});
            this.ProjectsGridView.GridControl = this.ProjectsGridControl;
            this.ProjectsGridView.Name = "ProjectsGridView";
            this.ProjectsGridView.OptionsBehavior.Editable = false;
            this.ProjectsGridView.OptionsView.ShowGroupPanel = false;
            this.ProjectsGridView.OptionsView.ShowViewCaption = true;
            this.ProjectsGridView.ViewCaption = "Empresas";
            // 
            // ProjectIdGridColumn
            // 
            this.ProjectIdGridColumn.Caption = "Clave";
            this.ProjectIdGridColumn.FieldName = "Id";
            this.ProjectIdGridColumn.MaxWidth = 70;
            this.ProjectIdGridColumn.Name = "ProjectIdGridColumn";
            this.ProjectIdGridColumn.Width = 60;
            // 
            // ProjectNameGridColumn
            // 
            this.ProjectNameGridColumn.Caption = "Proyecto";
            this.ProjectNameGridColumn.FieldName = "Name";
            this.ProjectNameGridColumn.Name = "ProjectNameGridColumn";
            this.ProjectNameGridColumn.Visible = true;
            this.ProjectNameGridColumn.VisibleIndex = 0;
            // 
            // FielGridColumn
            // 
            this.FielGridColumn.Caption = "Fiel";
            this.FielGridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.FielGridColumn.FieldName = "fiel";
            this.FielGridColumn.Name = "FielGridColumn";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.ImageOptions.ImageChecked")));
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.ImageOptions.ImageGrayed")));
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.ImageOptions.ImageUnchecked")));
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // CIECGridColumn
            // 
            this.CIECGridColumn.Caption = "CIEC";
            this.CIECGridColumn.ColumnEdit = this.repositoryItemCheckEdit2;
            this.CIECGridColumn.FieldName = "ciec";
            this.CIECGridColumn.Name = "CIECGridColumn";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit2.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit2.ImageOptions.ImageChecked")));
            this.repositoryItemCheckEdit2.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit2.ImageOptions.ImageGrayed")));
            this.repositoryItemCheckEdit2.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit2.ImageOptions.ImageUnchecked")));
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // PathGridColumn
            // 
            this.PathGridColumn.Caption = "Directorios de descarga";
            this.PathGridColumn.ColumnEdit = this.repositoryItemCheckEdit3;
            this.PathGridColumn.FieldName = "path";
            this.PathGridColumn.Name = "PathGridColumn";
            this.PathGridColumn.Visible = true;
            this.PathGridColumn.VisibleIndex = 1;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit3.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit3.ImageOptions.ImageChecked")));
            this.repositoryItemCheckEdit3.ImageOptions.ImageGrayed = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit3.ImageOptions.ImageGrayed")));
            this.repositoryItemCheckEdit3.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit3.ImageOptions.ImageUnchecked")));
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(656, 357);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ProjectsGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(636, 337);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // AddProyects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "AddProyects";
            this.Size = new System.Drawing.Size(656, 357);
            this.Load += new System.EventHandler(this.AddProyects_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl ProjectsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ProjectsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectNameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FielGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn CIECGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn PathGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
