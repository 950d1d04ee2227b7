/*
 * Shows a grid of user requests for the one-day window starting at DateToFilter and opens a board
 * of SAT requests for a single checked request. Callers set ProjectID and DateToFilter before
 * showing the form. Load creates the business object and the checkbox row selector. Shown binds
 * the grid through UserRequestByDate. A double-click on a row cell and the ribbon button both
 * demand exactly one checked row and pass a row to OpenRequestBoard. Their finally blocks clear
 * the check marks on every exit path.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms.Common;
using SATProcessCore.BusinessLayer.SATWSProcess;
using System;
using System.Data;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    public class xSPR790010 : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Created in Load. OpenRequestBoard uses it to fetch the request info that picks the
        /// empty-result message.
        /// </summary>
        CLS_SolicitudUsuario_BAL SolicitudesBAL;
        /// <summary>
        /// Tracks the checked rows of SolicitudesGridView. Both open handlers proceed only when
        /// exactly one row is checked.
        /// </summary>
        GridCheckBoxRowSelector CheckMarkRequest;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl SolicitudesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SolicitudesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox EstatusRepositoryItemImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn IdInternoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoComprobanteGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox TipoComprobanteRepositoryItemImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn FechaSolicitudgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaInicialGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaFinalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TotalGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoSolicitudGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ModoEnvioGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProgresoGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar AvanceRepositoryItemProgressBar;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MensajeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProjectIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoEjecuciongridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ModoEnvioRepositoryItemImageComboBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn EmpresaGridColumn;
        private DevExpress.XtraBars.BarButtonItem ShowRequestBoardBarButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

        /// <summary>
        /// When nonzero, UserRequestByDate passes it to getConneccion before querying. The returned
        /// string is not kept there.
        /// </summary>
        public int ProjectID { get; set; }

        /// <summary>
        /// Start of the query window. Any time-of-day part shifts the whole window.
        /// </summary>
        public DateTime DateToFilter { get; set; }

        public xSPR790010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the requests for the window from DateToFilter up to one second before the same
        /// time the next day. Any exception becomes an empty DataTable, so the grid just shows no
        /// rows.
        /// </summary>
        private DataTable UserRequestByDate()
        {
            try
            {
                CLS_SolicitudUsuario_BAL Ru = new CLS_SolicitudUsuario_BAL(string.Empty);
                if (ProjectID != 0) CLS_Solicitud_BAL.getConneccion(ProjectID);

                // Example: DateToFilter 00:00:00 gives nextDay 00:00:00 of the following day and
                // finalDateFilter 23:59:59 of the first day. A start of 08:30 would end at
                // 08:29:59 the next day.
                DateTime initialDateFilter = DateToFilter, finalDateFilter, nextDay = DateToFilter;
                nextDay = nextDay.AddDays(1);
                finalDateFilter = nextDay.AddSeconds(-1);

                return Ru.GetUserRequestByDates(initialDateFilter, finalDateFilter);
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// Reads the row's values by each column's FieldName, so renaming a FieldName in
        /// InitializeComponent changes what is read here. Values go through ToString and Convert,
        /// so an empty or DBNull status, date or project id throws. Every exception is rethrown
        /// with a prefixed message, and the calling handlers show it.
        /// </summary>
        private void OpenRequestBoard(DataRowView rowView)
        {
            try
            {

                string idinterno = rowView[IdInternoGridColumn.FieldName].ToString();
                string numDoc = rowView[IdGridColumn.FieldName].ToString();

                short estatus = Convert.ToInt16(rowView[EstatusGridColumn.FieldName].ToString());
                DateTime fechaInicial = Convert.ToDateTime(rowView[FechaInicialGridColumn.FieldName].ToString());
                int projectId = 0;
                DateTime fechaFinal = Convert.ToDateTime(rowView[FechaFinalGridColumn.FieldName].ToString());
                System.Collections.Generic.List<CLS_SolicitudInfo> lstSolicitudes = new System.Collections.Generic.List<CLS_SolicitudInfo>();

                projectId = Convert.ToInt32(rowView[ProjectIdGridColumn.FieldName].ToString());

                // The connection string is resolved from the row's own project id, not from the
                // ProjectID property.
                string strConneccion = CLS_Solicitud_BAL.getConneccion(projectId);

                // Su is only consulted in the else branch, where IsACheck picks which information
                // text is shown.
                CLS_SolicitudUsuario_Info Su = SolicitudesBAL.getSolicitudUsuarioInfobyId(idinterno);

                var Solicitudes = new CLS_Solicitud_BAL(strConneccion);
                lstSolicitudes = Solicitudes.GetCantidadSolicitudes(idinterno);

                int numeroSolicitudes = 0;

                // A null list and an empty list both leave the count at 0 and lead to the message.
                if (lstSolicitudes != null) if (lstSolicitudes.Count > 0) numeroSolicitudes = lstSolicitudes.Count;

                if (numeroSolicitudes > 0)
                {
                    // The board is modal and is disposed by the using block once it closes.
                    using (xANC700011 frmRepositorio = new xANC700011())
                    {
                        frmRepositorio.idGenerico = idinterno;
                        frmRepositorio.fechaInicial=fechaInicial;
                        frmRepositorio.fechaFinal=fechaFinal;
                        frmRepositorio.idProject=projectId;
                        frmRepositorio.ShowDialog();
                    }
                }
                else
                    MessageBox.Show(Su.IsACheck ? "El repaso no encontró CFDIs faltantes en el rango de fechas especificadas" : "Sin solicitudes SAT por el momento.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch (Exception ex)
            {
                throw new Exception("OpenRequestBoard: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Must run before either open handler, since both dereference CheckMarkRequest and
        /// OpenRequestBoard uses SolicitudesBAL.
        /// </summary>
        private void xSPR790010_Load(object sender, EventArgs e)
        {
            SolicitudesBAL = new CLS_SolicitudUsuario_BAL(string.Empty);
            FormNameBarStaticItem.Caption = this.Name;
            CheckMarkRequest = new GridCheckBoxRowSelector(SolicitudesGridView);
        }

        /// <summary>
        /// Shown follows Load. BestFitColumns runs after binding so widths fit the loaded data.
        /// </summary>
        private void xSPR790010_Shown(object sender, EventArgs e)
        {
            SolicitudesGridControl.DataSource = UserRequestByDate();
            SolicitudesGridView.BestFitColumns();
        }

        /// <summary>
        /// Colors data rows by status and leaves other statuses with the default color. Nothing is
        /// styled before a data source is bound, and handle -1 is skipped.
        /// </summary>
        private void SolicitudesGridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (SolicitudesGridControl.DataSource == null)
                return;

            if (e.RowHandle == -1)
                return;
            // The view has GroupCount 2 (Empresa, then Estado), so data rows sit at level 2 under
            // the two group levels. Group rows are not colored.
            if (SolicitudesGridView.GetRowLevel(e.RowHandle) == 2)
            {
                // A null field value yields a null string, which Convert.ToInt32 turns into 0, so
                // it maps to the enum member with value 0.
                CLS_SolicitudUsuario_Info.Estatus_Solicitud estatus = (CLS_SolicitudUsuario_Info.Estatus_Solicitud)Convert.ToInt32(SolicitudesGridView.GetDataRow(e.RowHandle)["EstatusSolicitud"]?.ToString());

                switch (estatus)
                {
                    case CLS_SolicitudUsuario_Info.Estatus_Solicitud.Error:
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                        break;
                    case CLS_SolicitudUsuario_Info.Estatus_Solicitud.Completado:
                        e.Appearance.ForeColor = System.Drawing.Color.Green;
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// The selection count is checked before the hit test. A double-click that does not land on
        /// a row cell opens nothing, yet the finally block still clears the checks.
        /// </summary>
        private void SolicitudesGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (CheckMarkRequest.SelectedCount != 1)
                {
                    MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The event argument is cast to DXMouseEventArgs to get the click location for
                // CalcHitInfo.
                DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
                GridHitInfo info = SolicitudesGridView.CalcHitInfo(ea.Location);

                if (info.HitTest==GridHitTest.RowCell)
                {
                    // The row handed to OpenRequestBoard is the focused row under the cursor, read
                    // after SelectRow.
                    SolicitudesGridView.SelectRow(info.RowHandle);
                    DataRowView row = SolicitudesGridView.GetFocusedRow() as DataRowView;

                    OpenRequestBoard(row);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("SolicitudesGridView_DoubleClick: " + Ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                CheckMarkRequest.ClearSelection();
            }
        }

        /// <summary>
        /// Same one-checked-row rule as the double-click path, but this path reads the row from the
        /// selector instead of the cursor position.
        /// </summary>
        private void ShowRequestBoardBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {

            try
            {
                if (CheckMarkRequest.SelectedCount != 1)
                {
                    MessageBox.Show("Seleccione solo una solicitud", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // With exactly one row checked, index 0 is the only selected handle.
                int[] selection = SolicitudesGridView.GetSelectedRows();

                if (CheckMarkRequest.IsRowSelected(selection[0]))
                {
                    DataRowView row = CheckMarkRequest.GetSelectedRow(0) as DataRowView;

                    OpenRequestBoard(row);
                }
            }
            catch (Exception Ex)
            {

                MessageBox.Show("ShowRequestBoardBarButton_ItemClick: " + Ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                CheckMarkRequest.ClearSelection();
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the read-only grid, grouped by Empresa then Estado through the first two sort
        /// entries. It uses checkbox row selection with no header or group-row checkbox. A click
        /// outside the checkbox clears the selection. The image combo items map numeric field
        /// values to display text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xSPR790010));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.SolicitudesGridControl = new DevExpress.XtraGrid.GridControl();
            this.SolicitudesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.IdInternoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoComprobanteRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.FechaSolicitudgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaInicialGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaFinalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TotalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoSolicitudGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProgresoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AvanceRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.EstatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MensajeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProjectIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoEjecuciongridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EmpresaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModoEnvioRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ShowRequestBoardBarButton = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();

            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ShowRequestBoardBarButton});
            this.RibbonControl.MaxItemId = 11;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(990, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;

            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(990, 363);

            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");

            this.layoutControl1.Controls.Add(this.SolicitudesGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(990, 363);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.SolicitudesGridControl.Location = new System.Drawing.Point(12, 12);
            this.SolicitudesGridControl.MainView = this.SolicitudesGridView;
            this.SolicitudesGridControl.Name = "SolicitudesGridControl";
            this.SolicitudesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TipoComprobanteRepositoryItemImageComboBox,
            this.ModoEnvioRepositoryItemImageComboBox,
            this.EstatusRepositoryItemImageComboBox,
            this.AvanceRepositoryItemProgressBar});
            this.SolicitudesGridControl.Size = new System.Drawing.Size(966, 339);
            this.SolicitudesGridControl.TabIndex = 5;
            this.SolicitudesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.SolicitudesGridView});

            this.SolicitudesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.IdInternoGridColumn,
            this.TipoComprobanteGridColumn,
            this.FechaSolicitudgridColumn,
            this.FechaInicialGridColumn,
            this.FechaFinalGridColumn,
            this.TotalGridColumn,
            this.TipoSolicitudGridColumn,
            this.ModoEnvioGridColumn,
            this.ProgresoGridColumn,
            this.EstatusGridColumn,
            this.MensajeGridColumn,
            this.ProjectIdGridColumn,
            this.TipoEjecuciongridColumn1,
            this.EmpresaGridColumn});
            this.SolicitudesGridView.GridControl = this.SolicitudesGridControl;
            this.SolicitudesGridView.GroupCount = 2;
            this.SolicitudesGridView.Name = "SolicitudesGridView";
            this.SolicitudesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.SolicitudesGridView.OptionsBehavior.Editable = false;
            this.SolicitudesGridView.OptionsBehavior.ReadOnly = true;
            this.SolicitudesGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.SolicitudesGridView.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.SolicitudesGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.SolicitudesGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.SolicitudesGridView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.SolicitudesGridView.OptionsView.ShowViewCaption = true;
            this.SolicitudesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.EmpresaGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.EstatusGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.SolicitudesGridView.ViewCaption = "Solicitudes de Usuario";
            this.SolicitudesGridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.SolicitudesGridView_RowStyle);
            this.SolicitudesGridView.DoubleClick += new System.EventHandler(this.SolicitudesGridView_DoubleClick);

            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.ColumnEdit = this.EstatusRepositoryItemImageComboBox;
            this.IdGridColumn.FieldName = "NUM_DOC";
            this.IdGridColumn.Name = "IdGridColumn";

            this.EstatusRepositoryItemImageComboBox.AutoHeight = false;
            this.EstatusRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstatusRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Procesando", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Detenido", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Completado", 2D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("En espera", 3D, -1)});
            this.EstatusRepositoryItemImageComboBox.Name = "EstatusRepositoryItemImageComboBox";

            this.IdInternoGridColumn.Caption = "ID";
            this.IdInternoGridColumn.FieldName = "IdInterno";
            this.IdInternoGridColumn.Name = "IdInternoGridColumn";
            this.IdInternoGridColumn.Visible = true;
            this.IdInternoGridColumn.VisibleIndex = 0;

            this.TipoComprobanteGridColumn.Caption = "Tipo Comprobante";
            this.TipoComprobanteGridColumn.ColumnEdit = this.TipoComprobanteRepositoryItemImageComboBox;
            this.TipoComprobanteGridColumn.FieldName = "TipoComprobante";
            this.TipoComprobanteGridColumn.Name = "TipoComprobanteGridColumn";
            this.TipoComprobanteGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.TipoComprobanteGridColumn.Visible = true;
            this.TipoComprobanteGridColumn.VisibleIndex = 1;

            this.TipoComprobanteRepositoryItemImageComboBox.AutoHeight = false;
            this.TipoComprobanteRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Emitidos", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Recibidos", 1D, -1)});
            this.TipoComprobanteRepositoryItemImageComboBox.Name = "TipoComprobanteRepositoryItemImageComboBox";

            this.FechaSolicitudgridColumn.Caption = "Fecha Solicitud";
            this.FechaSolicitudgridColumn.FieldName = "FHA_ALTA";
            this.FechaSolicitudgridColumn.MinWidth = 25;
            this.FechaSolicitudgridColumn.Name = "FechaSolicitudgridColumn";
            this.FechaSolicitudgridColumn.Visible = true;
            this.FechaSolicitudgridColumn.VisibleIndex = 4;
            this.FechaSolicitudgridColumn.Width = 94;

            this.FechaInicialGridColumn.Caption = "Fecha Inicial";
            this.FechaInicialGridColumn.FieldName = "FechaInicial";
            this.FechaInicialGridColumn.FieldNameSortGroup = "FechaInicial";
            this.FechaInicialGridColumn.Name = "FechaInicialGridColumn";
            this.FechaInicialGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.FechaInicialGridColumn.Visible = true;
            this.FechaInicialGridColumn.VisibleIndex = 5;

            this.FechaFinalGridColumn.Caption = "Fecha Final";
            this.FechaFinalGridColumn.FieldName = "FechaFinal";
            this.FechaFinalGridColumn.FieldNameSortGroup = "FechaFinal";
            this.FechaFinalGridColumn.Name = "FechaFinalGridColumn";
            this.FechaFinalGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.FechaFinalGridColumn.Visible = true;
            this.FechaFinalGridColumn.VisibleIndex = 6;

            this.TotalGridColumn.Caption = "Total";
            this.TotalGridColumn.FieldName = "TotalComprobantes";
            this.TotalGridColumn.Name = "TotalGridColumn";
            this.TotalGridColumn.Visible = true;
            this.TotalGridColumn.VisibleIndex = 7;

            this.TipoSolicitudGridColumn.Caption = "Tipo Solicitud";
            this.TipoSolicitudGridColumn.FieldName = "TipoSolicitud";
            this.TipoSolicitudGridColumn.Name = "TipoSolicitudGridColumn";
            this.TipoSolicitudGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;

            this.ModoEnvioGridColumn.Caption = "Modo Envio";
            this.ModoEnvioGridColumn.FieldName = "modoenvio";
            this.ModoEnvioGridColumn.Name = "ModoEnvioGridColumn";
            this.ModoEnvioGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.ModoEnvioGridColumn.Visible = true;
            this.ModoEnvioGridColumn.VisibleIndex = 2;

            this.ProgresoGridColumn.Caption = "Progreso";
            this.ProgresoGridColumn.ColumnEdit = this.AvanceRepositoryItemProgressBar;
            this.ProgresoGridColumn.FieldName = "PorcentajeDescarga";
            this.ProgresoGridColumn.Name = "ProgresoGridColumn";
            this.ProgresoGridColumn.Visible = true;
            this.ProgresoGridColumn.VisibleIndex = 8;

            this.AvanceRepositoryItemProgressBar.EndColor = System.Drawing.Color.LimeGreen;
            this.AvanceRepositoryItemProgressBar.Name = "AvanceRepositoryItemProgressBar";
            this.AvanceRepositoryItemProgressBar.ShowTitle = true;
            this.AvanceRepositoryItemProgressBar.Step = 2;

            this.EstatusGridColumn.Caption = "Estado";
            this.EstatusGridColumn.ColumnEdit = this.EstatusRepositoryItemImageComboBox;
            this.EstatusGridColumn.FieldName = "EstatusSolicitud";
            this.EstatusGridColumn.Name = "EstatusGridColumn";
            this.EstatusGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.EstatusGridColumn.Visible = true;
            this.EstatusGridColumn.VisibleIndex = 9;

            this.MensajeGridColumn.Caption = "Mensaje";
            this.MensajeGridColumn.FieldName = "Mensaje";
            this.MensajeGridColumn.Name = "MensajeGridColumn";
            this.MensajeGridColumn.Visible = true;
            this.MensajeGridColumn.VisibleIndex = 9;

            this.ProjectIdGridColumn.Caption = "ProyectoId";
            this.ProjectIdGridColumn.FieldName = "idProyecto";
            this.ProjectIdGridColumn.Name = "ProjectIdGridColumn";

            this.TipoEjecuciongridColumn1.Caption = "Tipo Ejecucion";
            this.TipoEjecuciongridColumn1.FieldName = "tipoejecucion";
            this.TipoEjecuciongridColumn1.Name = "TipoEjecuciongridColumn1";
            this.TipoEjecuciongridColumn1.Visible = true;
            this.TipoEjecuciongridColumn1.VisibleIndex = 3;

            this.EmpresaGridColumn.Caption = "Empresa";
            this.EmpresaGridColumn.FieldName = "NombreProyecto";
            this.EmpresaGridColumn.Name = "EmpresaGridColumn";
            this.EmpresaGridColumn.Visible = true;
            this.EmpresaGridColumn.VisibleIndex = 10;

            this.ModoEnvioRepositoryItemImageComboBox.AutoHeight = false;
            this.ModoEnvioRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ModoEnvioRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Usuario", 0D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ServerZero", 1D, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("AuditaNetService", 2D, -1)});
            this.ModoEnvioRepositoryItemImageComboBox.Name = "ModoEnvioRepositoryItemImageComboBox";

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(990, 363);
            this.Root.TextVisible = false;

            this.layoutControlItem1.Control = this.SolicitudesGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(970, 343);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Opciones";

            this.ribbonPageGroup1.ItemLinks.Add(this.ShowRequestBoardBarButton);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "General";

            this.ShowRequestBoardBarButton.Caption = "Tablero de Solicitudes";
            this.ShowRequestBoardBarButton.Id = 10;
            this.ShowRequestBoardBarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.ShowRequestBoardBarButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.ShowRequestBoardBarButton.Name = "ShowRequestBoardBarButton";
            this.ShowRequestBoardBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowRequestBoardBarButton_ItemClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 524);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xSPR790010.IconOptions.Icon")));
            this.Name = "xSPR790010";
            this.Text = "Solicitudes de Usuario Por Fecha";
            this.Load += new System.EventHandler(this.xSPR790010_Load);
            this.Shown += new System.EventHandler(this.xSPR790010_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SolicitudesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EstatusRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoComprobanteRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvanceRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModoEnvioRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
