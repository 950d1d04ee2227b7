namespace SATProcessWinForm.Forms.DownloadCenter
{
    partial class xSPP160010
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
            #region Designer codes

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPP160010));
            this.BitacoraGridControl = new DevExpress.XtraGrid.GridControl();
            this.BitacoraGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CompanyGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RequestGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StartDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EndDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActivityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InformationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AttemptsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExecutionStartDateGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LogTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonControl.Size = new System.Drawing.Size(800, 49);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.BitacoraGridControl);
            this.ClientPanel.Size = new System.Drawing.Size(800, 370);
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
            // BitacoraGridControl
            // 
            this.BitacoraGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BitacoraGridControl.Location = new System.Drawing.Point(0, 0);
            this.BitacoraGridControl.MainView = this.BitacoraGridView;
            this.BitacoraGridControl.MenuManager = this.RibbonControl;
            this.BitacoraGridControl.Name = "BitacoraGridControl";
            this.BitacoraGridControl.Size = new System.Drawing.Size(800, 370);
            this.BitacoraGridControl.TabIndex = 0;
            this.BitacoraGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BitacoraGridView});
            // 
            // BitacoraGridView
            // 
            this.BitacoraGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.BitacoraGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.BitacoraGridView.Appearance.GroupRow.Options.UseFont = true;
            this.BitacoraGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.BitacoraGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.CompanyGridColumn,
            this.RequestGridColumn,
            this.StartDateGridColumn,
            this.EndDateGridColumn,
            this.DateGridColumn,
            this.ActivityGridColumn,
            this.InformationGridColumn,
            this.AttemptsGridColumn,
            this.ExecutionStartDateGridColumn,
            this.LogTypeGridColumn});
            this.BitacoraGridView.GridControl = this.BitacoraGridControl;
            this.BitacoraGridView.GroupCount = 1;
            this.BitacoraGridView.Name = "BitacoraGridView";
            this.BitacoraGridView.OptionsBehavior.Editable = false;
            this.BitacoraGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.CompanyGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.BitacoraGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.BitacoraGridView_RowCellStyle);
            // 
            // IdGridColumn
            // 
            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.FieldName = "NUM_DOC";
            this.IdGridColumn.Name = "IdGridColumn";
            // 
            // CompanyGridColumn
            // 
            this.CompanyGridColumn.Caption = "Empresa";
            this.CompanyGridColumn.FieldName = "RFC";
            this.CompanyGridColumn.Name = "CompanyGridColumn";
            this.CompanyGridColumn.Visible = true;
            this.CompanyGridColumn.VisibleIndex = 0;
            // 
            // RequestGridColumn
            // 
            this.RequestGridColumn.Caption = "Solicitud";
            this.RequestGridColumn.FieldName = "Request";
            this.RequestGridColumn.Name = "RequestGridColumn";
            this.RequestGridColumn.Visible = true;
            this.RequestGridColumn.VisibleIndex = 0;
            this.RequestGridColumn.Width = 130;
            // 
            // StartDateGridColumn
            // 
            this.StartDateGridColumn.Caption = "Inicia";
            this.StartDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.StartDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDateGridColumn.FieldName = "StartDate";
            this.StartDateGridColumn.Name = "StartDateGridColumn";
            this.StartDateGridColumn.Visible = true;
            this.StartDateGridColumn.VisibleIndex = 2;
            this.StartDateGridColumn.Width = 148;
            // 
            // EndDateGridColumn
            // 
            this.EndDateGridColumn.Caption = "Finaliza";
            this.EndDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.EndDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDateGridColumn.FieldName = "EndDate";
            this.EndDateGridColumn.Name = "EndDateGridColumn";
            this.EndDateGridColumn.Visible = true;
            this.EndDateGridColumn.VisibleIndex = 3;
            this.EndDateGridColumn.Width = 148;
            // 
            // DateGridColumn
            // 
            this.DateGridColumn.Caption = "Fecha";
            this.DateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.DateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateGridColumn.FieldName = "Date";
            this.DateGridColumn.Name = "DateGridColumn";
            this.DateGridColumn.Visible = true;
            this.DateGridColumn.VisibleIndex = 1;
            this.DateGridColumn.Width = 130;
            // 
            // ActivityGridColumn
            // 
            this.ActivityGridColumn.Caption = "Actividad";
            this.ActivityGridColumn.FieldName = "DescriptionStep";
            this.ActivityGridColumn.Name = "ActivityGridColumn";
            // 
            // InformationGridColumn
            // 
            this.InformationGridColumn.Caption = "Información";
            this.InformationGridColumn.FieldName = "ErrorMessage";
            this.InformationGridColumn.Name = "InformationGridColumn";
            this.InformationGridColumn.Visible = true;
            this.InformationGridColumn.VisibleIndex = 4;
            this.InformationGridColumn.Width = 153;
            // 
            // AttemptsGridColumn
            // 
            this.AttemptsGridColumn.Caption = "Intentos";
            this.AttemptsGridColumn.FieldName = "NumberAttempt";
            this.AttemptsGridColumn.Name = "AttemptsGridColumn";
            // 
            // ExecutionStartDateGridColumn
            // 
            this.ExecutionStartDateGridColumn.Caption = "Fecha";
            this.ExecutionStartDateGridColumn.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.ExecutionStartDateGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ExecutionStartDateGridColumn.FieldName = "ExecutionStartDate";
            this.ExecutionStartDateGridColumn.Name = "ExecutionStartDateGridColumn";
            this.ExecutionStartDateGridColumn.Width = 73;
            // 
            // LogTypeGridColumn
            // 
            this.LogTypeGridColumn.Caption = "LogType";
            this.LogTypeGridColumn.FieldName = "LogType";
            this.LogTypeGridColumn.Name = "LogTypeGridColumn";
            // 
            // xSPP160010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPP160010.IconOptions.Icon")));
            this.Name = "xSPP160010";
            this.Text = "Bitácora";
            this.Load += new System.EventHandler(this.xSPP160010_Load);
            this.Shown += new System.EventHandler(this.xSPP160010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion
        }

        #endregion

        private DevExpress.XtraGrid.GridControl BitacoraGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView BitacoraGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CompanyGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InformationGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActivityGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AttemptsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RequestGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StartDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EndDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ExecutionStartDateGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LogTypeGridColumn;

    }
}
