/*
 * Collects a new user download request and saves one record for each chosen direction, emitted
 * and/or received. Each record goes to the central database and then to the project's database.
 * Load offers the projects the current user may access, selects ProjectId when it is positive, and
 * sets both dates to yesterday and both combos to their first item. Save validates the input,
 * builds the list of directions, and saves each request to both databases before reporting the
 * count and closing with OK. An exception stops the loop where it happens; this code does not undo
 * the records already saved, and the form stays open.
 */
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATWSProcess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Nueva solicitud de descarga de usuario: el proyecto, el rango de fechas, qué se descarga y los comprobantes
    /// (emitidos y/o recibidos, una solicitud por cada uno). La abre "Nueva Solicitud" de xANC710010.
    /// </summary>
    public class xANC720010 : eBookGeneralRibbonForm
    {
        #region Properties

        /// <summary>El proyecto que se propone (0: el usuario lo elige).</summary>
        public int ProjectId { get; set; }

        /// <summary>La base central donde se registra la solicitud.</summary>
        public string ConnectionStringCentral { get; set; }

        #endregion

        #region Constructor

        public xANC720010()
        {
            InitializeComponent();
            // Name is set in InitializeComponent, so the caption is assigned after it.
            FormNameBarStaticItem.Caption = Name;
        }

        #endregion

        #region Eventos

        private void xANC720010_Load(object sender, EventArgs e)
        {
            try
            {
                // The returned table must have PROJECTID and PROJECTNAME columns; the lookup binds
                // to them here and Save reads them by name.
                DataTable projects = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetTableProjects(gUsuario.Iniciales, "");
                ProjectsLookUpEdit.Properties.DataSource = projects;
                ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                // When ProjectId is 0 or less, nothing is preselected and validation makes the
                // user pick a project.
                if (ProjectId > 0)
                    ProjectsLookUpEdit.EditValue = ProjectId;

                // Yesterday for both dates gives a one-day range by default that passes the check
                // that the final date is not after today.
                FechaInicialDateEdit.DateTime = DateTime.Today.AddDays(-1);
                FechaFinalDateEdit.DateTime = DateTime.Today.AddDays(-1);
                // Index 0 means CFDI for the request type and the first send mode.
                TipoSolicitudComboBoxEdit.SelectedIndex = 0;
                ModoEnvioComboBoxEdit.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC720010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SaveBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // An empty message means the input is valid. The project row is returned through
                // the out parameter so Save does not look it up again.
                string message = ValidateRequest(out DataRowView project);
                if (message.Length > 0)
                {
                    MessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                List<CLS_SolicitudUsuario_Info.Tipo_Comprobante> types = new List<CLS_SolicitudUsuario_Info.Tipo_Comprobante>();
                if (EmitidosCheckEdit.Checked)
                    types.Add(CLS_SolicitudUsuario_Info.Tipo_Comprobante.Emitidos);
                if (RecibidosCheckEdit.Checked)
                    types.Add(CLS_SolicitudUsuario_Info.Tipo_Comprobante.Recibidos);

                int projectId = Convert.ToInt32(project["PROJECTID"]);
                CLS_SolicitudUsuario_BAL centralBAL = new CLS_SolicitudUsuario_BAL(ConnectionStringCentral);
                // The project database is chosen from the selected project id, while the central
                // database comes from the property.
                CLS_SolicitudUsuario_BAL projectBAL = new CLS_SolicitudUsuario_BAL(CLS_Solicitud_BAL.getConneccion(projectId));
                foreach (CLS_SolicitudUsuario_Info.Tipo_Comprobante type in types)
                {
                    // FechaFinal is moved to the last second of the chosen day: final day D at
                    // 00:00 plus one day minus one second gives D 23:59:59. Index 0 becomes "CFDI"
                    // and any other index becomes "Metadata". ModoEnvio is cast from the combo
                    // index, so the item order must match the numbering of Modo_Envio.
                    CLS_SolicitudUsuario_Info request = new CLS_SolicitudUsuario_Info
                    {
                        IdProject = projectId,
                        NombreProyecto = project["PROJECTNAME"].ToString(),
                        FechaInicial = FechaInicialDateEdit.DateTime.Date,
                        FechaFinal = FechaFinalDateEdit.DateTime.Date.AddDays(1).AddSeconds(-1),
                        TipoComprobante = type,
                        TipoSolicitud = TipoSolicitudComboBoxEdit.SelectedIndex == 0 ? "CFDI" : "Metadata",
                        ModoEnvio = (CLS_SolicitudUsuario_Info.Modo_Envio)ModoEnvioComboBoxEdit.SelectedIndex
                    };
                    // The same request object is saved first to the central database and then to
                    // the project database.
                    centralBAL.Save(request);
                    projectBAL.Save(request);
                }

                // The count is 1 or 2, because validation requires at least one direction.
                MessageBox.Show($"Se generaron {types.Count} solicitud(es) de usuario.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SaveBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Métodos

        /// <summary>El motivo por el que no se puede guardar; vacío si se puede.</summary>
        private string ValidateRequest(out DataRowView project)
        {
            // The checks run in order and the first failing one returns its message, so a missing
            // project is reported before any date problem.
            project = ProjectsLookUpEdit.GetSelectedDataRow() as DataRowView;
            if (project == null)
                return "Seleccione el proyecto";
            // Only the date parts are compared, so equal days pass.
            if (FechaInicialDateEdit.DateTime.Date > FechaFinalDateEdit.DateTime.Date)
                return "La fecha inicial no puede ser mayor a la fecha final";
            // A final date of today is allowed; only later days fail.
            if (FechaFinalDateEdit.DateTime.Date > DateTime.Today)
                return "La fecha final no puede ser mayor a la fecha actual";
            if (!EmitidosCheckEdit.Checked && !RecibidosCheckEdit.Checked)
                return "Seleccione los comprobantes a descargar: emitidos y/o recibidos";
            return string.Empty;
        }

        #endregion

        #region Diseñador

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem SaveBarButtonItem;
        private BarButtonItem CancelBarButtonItem;
        private TableLayoutPanel FieldsTableLayoutPanel;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraEditors.DateEdit FechaInicialDateEdit;
        private DevExpress.XtraEditors.DateEdit FechaFinalDateEdit;
        private DevExpress.XtraEditors.ComboBoxEdit TipoSolicitudComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ModoEnvioComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit EmitidosCheckEdit;
        private DevExpress.XtraEditors.CheckEdit RecibidosCheckEdit;

        /// <summary>
        /// The fields table has two columns and controls fill it row by row, so each AddField call
        /// puts its label in the left column and its editor in the right.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            SaveBarButtonItem = new BarButtonItem();
            CancelBarButtonItem = new BarButtonItem();
            FieldsTableLayoutPanel = new TableLayoutPanel();
            ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            FechaInicialDateEdit = new DevExpress.XtraEditors.DateEdit();
            FechaFinalDateEdit = new DevExpress.XtraEditors.DateEdit();
            TipoSolicitudComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ModoEnvioComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            EmitidosCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            RecibidosCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            SuspendLayout();

            RibbonControl.Items.AddRange(new BarItem[] { SaveBarButtonItem, CancelBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Opciones";
            ribbonPageGroup1.ItemLinks.Add(SaveBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(CancelBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Acciones";
            SaveBarButtonItem.Caption = "Guardar";
            SaveBarButtonItem.Name = "SaveBarButtonItem";
            SaveBarButtonItem.ItemClick += SaveBarButtonItem_ItemClick;
            CancelBarButtonItem.Caption = "Cancelar";
            CancelBarButtonItem.Name = "CancelBarButtonItem";
            CancelBarButtonItem.ItemClick += CancelBarButtonItem_ItemClick;

            ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            FechaInicialDateEdit.Name = "FechaInicialDateEdit";
            FechaFinalDateEdit.Name = "FechaFinalDateEdit";
            TipoSolicitudComboBoxEdit.Name = "TipoSolicitudComboBoxEdit";
            TipoSolicitudComboBoxEdit.Properties.Items.AddRange(new object[] { "CFDI", "Metadatos" });
            TipoSolicitudComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ModoEnvioComboBoxEdit.Name = "ModoEnvioComboBoxEdit";
            ModoEnvioComboBoxEdit.Properties.Items.AddRange(new object[] { "Descargar XML", "Verificar", "Solicitar y verificar" });
            ModoEnvioComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            EmitidosCheckEdit.Name = "EmitidosCheckEdit";
            EmitidosCheckEdit.Text = "Emitidos";
            EmitidosCheckEdit.Checked = true;
            RecibidosCheckEdit.Name = "RecibidosCheckEdit";
            RecibidosCheckEdit.Text = "Recibidos";
            RecibidosCheckEdit.Checked = true;

            FieldsTableLayoutPanel.ColumnCount = 2;
            FieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            FieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            FieldsTableLayoutPanel.Dock = DockStyle.Fill;
            FieldsTableLayoutPanel.Name = "FieldsTableLayoutPanel";
            FieldsTableLayoutPanel.Padding = new Padding(8);
            AddField("Proyecto:", ProjectsLookUpEdit);
            AddField("Fecha Inicial:", FechaInicialDateEdit);
            AddField("Fecha Final:", FechaFinalDateEdit);
            AddField("Tipo Solicitud:", TipoSolicitudComboBoxEdit);
            AddField("Modo Envío:", ModoEnvioComboBoxEdit);
            AddField("Comprobantes:", EmitidosCheckEdit);
            AddField("", RecibidosCheckEdit);

            ClientPanel.Controls.Add(FieldsTableLayoutPanel);
            ClientSize = new System.Drawing.Size(480, 360);
            Name = "xANC720010";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nueva Solicitud";
            Load += xANC720010_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds the caption label and then the editor, which fills one row of the two-column table.
        /// An empty caption, as for the Recibidos check, leaves the left cell blank so the check
        /// lines up under Emitidos.
        /// </summary>
        private void AddField(string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            FieldsTableLayoutPanel.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            FieldsTableLayoutPanel.Controls.Add(editor);
        }

        #endregion
    }
}
