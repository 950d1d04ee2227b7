/*
 * Records a metadata review for one project and starts the verification run that creates its user
 * requests. On load, the project list is filled and the weekly type is selected. Changing the type
 * fills the date editors. Clicking Generar checks the project and dates, saves the review to get
 * its ID, then passes that ID, the project's own connection and the day range to
 * CLS_VerificacionCFDIBAL.Start. The combo's item order must match the Tipo_Repaso numbering,
 * because the selected index is cast straight to that enum in both directions.
 */
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using LORVAVEX.MINETRA.WinForms;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.BusinessLayer.SATWSProcess;
using SATProcessCore.EntityObjects.SATWSProcess;
using System;
using System.Data;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.SATWSProcess
{
    /// <summary>
    /// Repaso de metadatos: registra un repaso (semanal, mensual o por rango de fechas) de un proyecto y sus solicitudes
    /// de comprobación (CLS_VerificacionCFDIBAL). Abierta desde la consola de solicitudes (OpenSinceSolicitudUsuario) se
    /// cierra al generarlo, para que la consola muestre las solicitudes nuevas.
    /// </summary>
    public class xANC750010 : eBookGeneralRibbonForm
    {
        #region Properties

        /// <summary>
        /// Set by the opener before showing. When true, a successful generation closes the form;
        /// otherwise the form stays open for another review.
        /// </summary>
        public bool OpenSinceSolicitudUsuario { get; set; }

        #endregion

        #region Constructor

        public xANC750010()
        {
            InitializeComponent();
            // InitializeComponent assigns Name, so the status-bar caption can only be copied after
            // it.
            FormNameBarStaticItem.Caption = Name;
        }

        #endregion

        #region Eventos

        private void xANC750010_Load(object sender, EventArgs e)
        {
            try
            {
                // The projects come from the permissions layer, filtered by the user's initials.
                // PROJECTID and PROJECTNAME are the columns GenerateBarButtonItem_ItemClick later
                // reads from the selected row.
                ProjectsLookUpEdit.Properties.DataSource = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetTableProjects(gUsuario.Iniciales, "");
                ProjectsLookUpEdit.Properties.DisplayMember = "PROJECTNAME";
                ProjectsLookUpEdit.Properties.ValueMember = "PROJECTID";
                // When this changes the selection it raises SelectedIndexChanged, which fills and
                // locks both dates, so the form opens with a ready weekly range.
                TipoRepasoComboBoxEdit.SelectedIndex = (int)CLS_Repaso_Info.Tipo_Repaso.Semanal;
            }
            catch (Exception ex)
            {
                MessageBox.Show("xANC750010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>El semanal repasa los 7 días anteriores a hoy; el mensual, el mes de la fecha inicial.</summary>
        private void TipoRepasoComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Semanal and Mensual have cases. For the date-range type the editors keep their
            // current values and are only unlocked by the last statement.
            switch ((CLS_Repaso_Info.Tipo_Repaso)TipoRepasoComboBoxEdit.SelectedIndex)
            {
                case CLS_Repaso_Info.Tipo_Repaso.Semanal:
                    // Weekly covers the seven whole days before today, excluding today: opened on
                    // a Wednesday, it runs from the previous Wednesday to yesterday, Tuesday.
                    FechaInicialDateEdit.DateTime = DateTime.Today.AddDays(-7);
                    FechaFinalDateEdit.DateTime = DateTime.Today.AddDays(-1);
                    break;
                case CLS_Repaso_Info.Tipo_Repaso.Mensual:
                    // Monthly snaps to day 1 of the month the start editor already shows, so the
                    // month is chosen by setting the start date before switching the type. Later
                    // date edits are not snapped again.
                    DateTime month = new DateTime(FechaInicialDateEdit.DateTime.Year, FechaInicialDateEdit.DateTime.Month, 1);
                    FechaInicialDateEdit.DateTime = month;
                    // The end is the month's last day unless that day is not before today. For a
                    // past 30-day month it is day 30; for the current month, opened on day 12, it
                    // is day 12, which is today.
                    FechaFinalDateEdit.DateTime = month.AddMonths(1).AddDays(-1) < DateTime.Today ? month.AddMonths(1).AddDays(-1) : DateTime.Today;
                    break;
            }
            // Only weekly dates are locked. Monthly and range dates stay editable and are checked
            // by VerifyDates on generation.
            FechaInicialDateEdit.ReadOnly = FechaFinalDateEdit.ReadOnly = TipoRepasoComboBoxEdit.SelectedIndex == (int)CLS_Repaso_Info.Tipo_Repaso.Semanal;
        }

        private void GenerateBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // GetSelectedDataRow yields no DataRowView when nothing is picked, so this pattern
                // match also serves as the required-project check.
                if (!(ProjectsLookUpEdit.GetSelectedDataRow() is DataRowView project))
                {
                    MessageBox.Show("Seleccione el proyecto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // .Date drops any time part, so VerifyDates and the saved range both work on whole
                // days.
                DateTime startDate = FechaInicialDateEdit.DateTime.Date;
                DateTime endDate = FechaFinalDateEdit.DateTime.Date;
                string message = VerifyDates(startDate, endDate);
                if (message.Length > 0)
                {
                    MessageBox.Show(message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int projectId = Convert.ToInt32(project["PROJECTID"]);
                // The stored review ends at the last second of the end day (23:59:59), while the
                // verification below receives the bare end date.
                CLS_Repaso_Info repaso = new CLS_Repaso_Info
                {
                    IdProject = projectId,
                    TipoRepaso = (CLS_Repaso_Info.Tipo_Repaso)TipoRepasoComboBoxEdit.SelectedIndex,
                    FechaInicial = startDate,
                    FechaFinal = endDate.AddDays(1).AddSeconds(-1)
                };
                // Save returns the new review's ID, which must exist before the verifier is built
                // because it is passed as IdRepaso. If Start then throws, the review is already
                // saved and the catch only reports the error.
                repaso.ID = new CLS_Repaso_BAL(CONFIG.SystemConnectionString).Save(repaso);

                // The verifier gets the project's own connection from
                // CLS_Solicitud_BAL.getConneccion plus the system connection. It runs by year and
                // month over the same start and end days.
                new CLS_VerificacionCFDIBAL(CLS_Solicitud_BAL.getConneccion(projectId), CONFIG.SystemConnectionString)
                {
                    ExecutionPath = AppDomain.CurrentDomain.BaseDirectory,
                    ModoDeEnvio = CLS_SolicitudUsuario_Info.Modo_Envio.SolicitarVerificar,
                    TipoDeEjecucion = CLS_VerificacionCFDIBAL.TipoEjecucion.RangoDeFechasXAnioXMes,
                    ProjectID = projectId,
                    ProjectName = project["PROJECTNAME"].ToString(),
                    FechaInicial = startDate,
                    FechaFinal = endDate,
                    IdRepaso = repaso.ID
                }.Start(startDate, endDate);

                MessageBox.Show("Se generó el repaso " + repaso.ID + " con sus solicitudes de usuario.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (OpenSinceSolicitudUsuario)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("GenerateBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns the message of the first failing rule, or an empty string when all pass, which
        /// the caller tests with Length. Rules are checked in order, so a start after the end is
        /// reported even if that start is also too early.
        /// </summary>
        private static string VerifyDates(DateTime startDate, DateTime endDate)
        {
            if (startDate > endDate)
                return "La fecha inicial no puede ser mayor a la fecha final";
            // The lower bound is checked against the start date only; once the order check has
            // passed, the end date cannot be earlier than the start.
            if (startDate < new DateTime(2017, 1, 1))
                return "La fecha del repaso no debe ser menor al 2017";
            // Today itself is allowed as the end date; only future days are rejected.
            if (endDate > DateTime.Today)
                return "La fecha final no puede ser mayor a la fecha actual";
            return string.Empty;
        }

        #endregion

        #region Diseñador

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem GenerateBarButtonItem;
        private TableLayoutPanel FieldsTableLayoutPanel;
        private DevExpress.XtraEditors.LookUpEdit ProjectsLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit TipoRepasoComboBoxEdit;
        private DevExpress.XtraEditors.DateEdit FechaInicialDateEdit;
        private DevExpress.XtraEditors.DateEdit FechaFinalDateEdit;

        private void InitializeComponent()
        {
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            GenerateBarButtonItem = new BarButtonItem();
            FieldsTableLayoutPanel = new TableLayoutPanel();
            ProjectsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            TipoRepasoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            FechaInicialDateEdit = new DevExpress.XtraEditors.DateEdit();
            FechaFinalDateEdit = new DevExpress.XtraEditors.DateEdit();
            SuspendLayout();

            RibbonControl.Items.AddRange(new BarItem[] { GenerateBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Opciones";
            ribbonPageGroup1.ItemLinks.Add(GenerateBarButtonItem);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Acciones";
            GenerateBarButtonItem.Caption = "Generar Repaso";
            GenerateBarButtonItem.Name = "GenerateBarButtonItem";
            GenerateBarButtonItem.ItemClick += GenerateBarButtonItem_ItemClick;

            ProjectsLookUpEdit.Name = "ProjectsLookUpEdit";
            TipoRepasoComboBoxEdit.Name = "TipoRepasoComboBoxEdit";
            TipoRepasoComboBoxEdit.Properties.Items.AddRange(new object[] { "Semanal", "Mensual", "Por rango de fechas" });
            TipoRepasoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            TipoRepasoComboBoxEdit.SelectedIndexChanged += TipoRepasoComboBoxEdit_SelectedIndexChanged;
            FechaInicialDateEdit.Name = "FechaInicialDateEdit";
            FechaFinalDateEdit.Name = "FechaFinalDateEdit";

            FieldsTableLayoutPanel.ColumnCount = 2;
            FieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            FieldsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            FieldsTableLayoutPanel.Dock = DockStyle.Fill;
            FieldsTableLayoutPanel.Name = "FieldsTableLayoutPanel";
            FieldsTableLayoutPanel.Padding = new Padding(8);
            AddField("Proyecto:", ProjectsLookUpEdit);
            AddField("Tipo de Repaso:", TipoRepasoComboBoxEdit);
            AddField("Fecha Inicial:", FechaInicialDateEdit);
            AddField("Fecha Final:", FechaFinalDateEdit);

            ClientPanel.Controls.Add(FieldsTableLayoutPanel);
            ClientSize = new System.Drawing.Size(480, 300);
            Name = "xANC750010";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Repaso de Metadatos";
            Load += xANC750010_Load;
            ResumeLayout(false);
        }

        /// <summary>
        /// With ColumnCount 2 the panel fills cells left to right, so each call puts the label in
        /// column 0 and the editor in column 1 of the next row. The order of the calls in
        /// InitializeComponent is therefore the row order.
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
