/*
 * Lists the SAT requests into which one user request was split, read from the project's own
 * database. The caller sets the request id, the two dates that appear only in the header, and the
 * project id that picks the connection. Load writes the header and calls LoadRequests, and Refresh
 * calls it again. Each call builds a new table and rebinds it, so the grid shows the current
 * state. Errors on either path are shown as warnings and the form stays open.
 */
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using SATProcessCore.BusinessLayer.SATWSProcess;
using System;
using System.Data;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Tablero de solicitudes: las solicitudes SAT (base del proyecto) en que se dividió una solicitud de usuario.
    /// Lo abren xANC710010 y xSPR790010.
    /// </summary>
    public class xANC700011 : eBookGeneralRibbonForm
    {
        #region Properties

        /// <summary>IdInterno de la solicitud de usuario.</summary>
        public string idGenerico { get; set; }
        /// <summary>
        /// fechaInicial and fechaFinal only feed the header label; they do not filter the query.
        /// </summary>
        public DateTime fechaInicial { get; set; }
        public DateTime fechaFinal { get; set; }
        /// <summary>
        /// Passed to getConneccion to choose which project database LoadRequests reads.
        /// </summary>
        public int idProject { get; set; }

        #endregion

        #region Constructor

        public xANC700011()
        {
            InitializeComponent();
            // Name is assigned inside InitializeComponent, so the caption must be set after that
            // call.
            FormNameBarStaticItem.Caption = Name;
        }

        #endregion

        #region Eventos

        private void xANC700011_Load(object sender, EventArgs e)
        {
            try
            {
                // The dates are shown as day/month/year, with no time part.
                SolicitudLabelControl.Text = $"Solicitud {idGenerico} del {fechaInicial:dd/MM/yyyy} al {fechaFinal:dd/MM/yyyy}";
                LoadRequests();
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC700011_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RefreshBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                LoadRequests();
            }
            catch (Exception ex)
            {
                MessageBox.Show("RefreshBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds a DataTable with fixed columns and one row per SAT request returned for
        /// idGenerico, then replaces the grid's data source. The grid builds its columns from this
        /// table because AutoPopulateColumns is on.
        /// </summary>
        private void LoadRequests()
        {
            // This instance is used only to turn status codes into display text.
            CLS_SolicitudUsuario_BAL solicitudUsuarioBAL = new CLS_SolicitudUsuario_BAL();
            DataTable table = new DataTable("Solicitudes");
            table.Columns.Add("IdSolicitud", typeof(string));
            table.Columns.Add("FechaSolicitud", typeof(DateTime));
            table.Columns.Add("FechaInicial", typeof(DateTime));
            table.Columns.Add("FechaFinal", typeof(DateTime));
            table.Columns.Add("TipoSolicitud", typeof(string));
            table.Columns.Add("Estatus", typeof(string));
            table.Columns.Add("DownloadedMetadata", typeof(int));
            table.Columns.Add("DownloadedInvoices", typeof(int));
            table.Columns.Add("ImportationPercentage", typeof(decimal));
            table.Columns.Add("Mensaje", typeof(string));

            foreach (CLS_SolicitudInfo request in new CLS_Solicitud_BAL(CLS_Solicitud_BAL.getConneccion(idProject)).GetCantidadSolicitudes(idGenerico))
            {
                // The status code is converted to text and its parentheses are stripped, so a text
                // such as "(X)" is shown as "X".
                table.Rows.Add(request.IdSolicitud, request.FechaSolicitud, request.FechaInicial, request.FechaFinal, request.TipoSolicitud,
                    solicitudUsuarioBAL.ConvertToEstatusCorrespondientes((int)request.EstatusAuditaNET).Replace("(", "").Replace(")", ""),
                    request.DownloadedMetadata, request.DownloadedInvoices, request.ImportationPercentage, request.Mensaje);
            }

            // Assigning a new table drops the rows from any earlier load.
            SolicitudesGridControl.DataSource = table;
        }

        #endregion

        #region Diseñador

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem RefreshBarButtonItem;
        private DevExpress.XtraEditors.LabelControl SolicitudLabelControl;
        private DevExpress.XtraGrid.GridControl SolicitudesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView SolicitudesGridView;

        /// <summary>
        /// The label is added after the grid. Later-added controls dock first, so the label takes
        /// the top 32 pixels and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            RefreshBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            SolicitudLabelControl = new DevExpress.XtraEditors.LabelControl();
            SolicitudesGridControl = new DevExpress.XtraGrid.GridControl();
            SolicitudesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(SolicitudesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SolicitudesGridView)).BeginInit();
            SuspendLayout();

            RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { RefreshBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Opciones";
            ribbonPageGroup1.ItemLinks.Add(RefreshBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "General";
            RefreshBarButtonItem.Caption = "Actualizar";
            RefreshBarButtonItem.Name = "RefreshBarButtonItem";
            RefreshBarButtonItem.ItemClick += RefreshBarButtonItem_ItemClick;

            SolicitudLabelControl.AutoSize = false;
            SolicitudLabelControl.Dock = DockStyle.Top;
            SolicitudLabelControl.Height = 32;
            SolicitudLabelControl.Name = "SolicitudLabelControl";
            SolicitudLabelControl.Padding = new Padding(8);

            SolicitudesGridControl.Dock = DockStyle.Fill;
            SolicitudesGridControl.MainView = SolicitudesGridView;
            SolicitudesGridControl.Name = "SolicitudesGridControl";
            SolicitudesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { SolicitudesGridView });
            SolicitudesGridView.GridControl = SolicitudesGridControl;
            SolicitudesGridView.Name = "SolicitudesGridView";
            SolicitudesGridView.OptionsBehavior.AutoPopulateColumns = true;
            SolicitudesGridView.OptionsBehavior.Editable = false;

            ClientPanel.Controls.Add(SolicitudesGridControl);
            ClientPanel.Controls.Add(SolicitudLabelControl);

            ClientSize = new System.Drawing.Size(900, 420);
            Name = "xANC700011";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tablero de Solicitudes";
            Load += xANC700011_Load;
            ((System.ComponentModel.ISupportInitialize)(SolicitudesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SolicitudesGridView)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
