namespace SATProcessWinForm.Forms.Asistente
{
    partial class xSPC500012
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.InstallationWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.WizardPageBasicConfiguration = new DevExpress.XtraWizard.WizardPage();
            this.WizardPageProjects = new DevExpress.XtraWizard.WizardPage();
            this.WizardPageDocumentsType = new DevExpress.XtraWizard.WizardPage();
            this.WizardPageCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.InstallationPathLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.InstallationPathTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TasksLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.RepasoDiarioCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RepasoDiarioDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this.CuadreDiarioCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CuadreDiarioDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this.CanceledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CanceledDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this.CuadresCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.CuadresDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this.MonthlyClosingsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DayVerificationLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.DayVerificationOfMonthlyClosingsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.DescargaWSCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.DescargaWSDateEdit = new DevExpress.XtraEditors.TimeEdit();
            this.AdvancedConfigurationSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.AddProyectsControl = new SATProcessWinForm.Controls.AddProyects();
            this.ProjectButtonsPanel = new System.Windows.Forms.Panel();
            this.AddProjectSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.RemoveProjectSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.DocumentDownloadControl = new SATProcessWinForm.Controls.DocumentDownload();
            this.CompletionLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.InstallationWizardControl)).BeginInit();
            this.SuspendLayout();
            // 
            // InstallationWizardControl
            // 
            this.InstallationWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstallationWizardControl.Name = "InstallationWizardControl";
            this.InstallationWizardControl.PreviousText = "< Anterior";
            this.InstallationWizardControl.NextText = "Siguiente >";
            this.InstallationWizardControl.FinishText = "Terminar";
            this.InstallationWizardControl.CancelText = "Cancelar";
            this.InstallationWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.WizardPageBasicConfiguration,
            this.WizardPageProjects,
            this.WizardPageDocumentsType,
            this.WizardPageCompletion});
            this.InstallationWizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.InstallationWizardControl_NextClick);
            this.InstallationWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.InstallationWizardControl_FinishClick);
            this.InstallationWizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.InstallationWizardControl_CancelClick);
            // 
            // WizardPageBasicConfiguration
            // 
            this.WizardPageBasicConfiguration.Controls.Add(this.InstallationPathLabelControl);
            this.WizardPageBasicConfiguration.Controls.Add(this.InstallationPathTextEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.TasksLabelControl);
            this.WizardPageBasicConfiguration.Controls.Add(this.RepasoDiarioCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.RepasoDiarioDateEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CuadreDiarioCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CuadreDiarioDateEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CanceledCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CanceledDateEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CuadresCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.CuadresDateEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.MonthlyClosingsCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.DayVerificationLabelControl);
            this.WizardPageBasicConfiguration.Controls.Add(this.DayVerificationOfMonthlyClosingsSpinEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.DescargaWSCheckEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.DescargaWSDateEdit);
            this.WizardPageBasicConfiguration.Controls.Add(this.AdvancedConfigurationSimpleButton);
            this.WizardPageBasicConfiguration.Name = "WizardPageBasicConfiguration";
            this.WizardPageBasicConfiguration.Text = "Configuración básica";
            this.WizardPageBasicConfiguration.DescriptionText = "Directorio de instalación del servicio y sus tareas automáticas.";
            // 
            // InstallationPathLabelControl
            // 
            this.InstallationPathLabelControl.Location = new System.Drawing.Point(16, 16);
            this.InstallationPathLabelControl.Name = "InstallationPathLabelControl";
            this.InstallationPathLabelControl.Size = new System.Drawing.Size(150, 20);
            this.InstallationPathLabelControl.Text = "Directorio de instalación:";
            // 
            // InstallationPathTextEdit
            // 
            this.InstallationPathTextEdit.Location = new System.Drawing.Point(180, 14);
            this.InstallationPathTextEdit.Name = "InstallationPathTextEdit";
            this.InstallationPathTextEdit.Size = new System.Drawing.Size(480, 20);
            // 
            // TasksLabelControl
            // 
            this.TasksLabelControl.Location = new System.Drawing.Point(16, 52);
            this.TasksLabelControl.Name = "TasksLabelControl";
            this.TasksLabelControl.Size = new System.Drawing.Size(300, 20);
            this.TasksLabelControl.Text = "Tareas automáticas y su hora de ejecución:";
            // 
            // RepasoDiarioCheckEdit
            // 
            this.RepasoDiarioCheckEdit.Location = new System.Drawing.Point(32, 80);
            this.RepasoDiarioCheckEdit.Name = "RepasoDiarioCheckEdit";
            this.RepasoDiarioCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.RepasoDiarioCheckEdit.Text = "Repaso diario";
            // 
            // RepasoDiarioDateEdit
            // 
            this.RepasoDiarioDateEdit.Location = new System.Drawing.Point(300, 78);
            this.RepasoDiarioDateEdit.Name = "RepasoDiarioDateEdit";
            this.RepasoDiarioDateEdit.Size = new System.Drawing.Size(100, 20);
            // 
            // CuadreDiarioCheckEdit
            // 
            this.CuadreDiarioCheckEdit.Location = new System.Drawing.Point(32, 110);
            this.CuadreDiarioCheckEdit.Name = "CuadreDiarioCheckEdit";
            this.CuadreDiarioCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.CuadreDiarioCheckEdit.Text = "Cuadre diario";
            // 
            // CuadreDiarioDateEdit
            // 
            this.CuadreDiarioDateEdit.Location = new System.Drawing.Point(300, 108);
            this.CuadreDiarioDateEdit.Name = "CuadreDiarioDateEdit";
            this.CuadreDiarioDateEdit.Size = new System.Drawing.Size(100, 20);
            // 
            // CanceledCheckEdit
            // 
            this.CanceledCheckEdit.Location = new System.Drawing.Point(32, 140);
            this.CanceledCheckEdit.Name = "CanceledCheckEdit";
            this.CanceledCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.CanceledCheckEdit.Text = "Verificación de cancelados";
            // 
            // CanceledDateEdit
            // 
            this.CanceledDateEdit.Location = new System.Drawing.Point(300, 138);
            this.CanceledDateEdit.Name = "CanceledDateEdit";
            this.CanceledDateEdit.Size = new System.Drawing.Size(100, 20);
            // 
            // CuadresCheckEdit
            // 
            this.CuadresCheckEdit.Location = new System.Drawing.Point(32, 170);
            this.CuadresCheckEdit.Name = "CuadresCheckEdit";
            this.CuadresCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.CuadresCheckEdit.Text = "Cuadres globales";
            // 
            // CuadresDateEdit
            // 
            this.CuadresDateEdit.Location = new System.Drawing.Point(300, 168);
            this.CuadresDateEdit.Name = "CuadresDateEdit";
            this.CuadresDateEdit.Size = new System.Drawing.Size(100, 20);
            // 
            // MonthlyClosingsCheckEdit
            // 
            this.MonthlyClosingsCheckEdit.Location = new System.Drawing.Point(32, 200);
            this.MonthlyClosingsCheckEdit.Name = "MonthlyClosingsCheckEdit";
            this.MonthlyClosingsCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.MonthlyClosingsCheckEdit.Text = "Cierres mensuales";
            // 
            // DayVerificationLabelControl
            // 
            this.DayVerificationLabelControl.Location = new System.Drawing.Point(300, 202);
            this.DayVerificationLabelControl.Name = "DayVerificationLabelControl";
            this.DayVerificationLabelControl.Size = new System.Drawing.Size(110, 20);
            this.DayVerificationLabelControl.Text = "Día de verificación:";
            // 
            // DayVerificationOfMonthlyClosingsSpinEdit
            // 
            this.DayVerificationOfMonthlyClosingsSpinEdit.Location = new System.Drawing.Point(420, 198);
            this.DayVerificationOfMonthlyClosingsSpinEdit.Name = "DayVerificationOfMonthlyClosingsSpinEdit";
            this.DayVerificationOfMonthlyClosingsSpinEdit.Properties.MinValue = new decimal(1);
            this.DayVerificationOfMonthlyClosingsSpinEdit.Properties.MaxValue = new decimal(28);
            this.DayVerificationOfMonthlyClosingsSpinEdit.Size = new System.Drawing.Size(60, 20);
            this.DayVerificationOfMonthlyClosingsSpinEdit.EditValue = 1;
            // 
            // DescargaWSCheckEdit
            // 
            this.DescargaWSCheckEdit.Location = new System.Drawing.Point(32, 230);
            this.DescargaWSCheckEdit.Name = "DescargaWSCheckEdit";
            this.DescargaWSCheckEdit.Size = new System.Drawing.Size(260, 20);
            this.DescargaWSCheckEdit.Text = "Parámetros de descarga (SATProcessWS)";
            // 
            // DescargaWSDateEdit
            // 
            this.DescargaWSDateEdit.Location = new System.Drawing.Point(300, 228);
            this.DescargaWSDateEdit.Name = "DescargaWSDateEdit";
            this.DescargaWSDateEdit.Size = new System.Drawing.Size(100, 20);
            // 
            // AdvancedConfigurationSimpleButton
            // 
            this.AdvancedConfigurationSimpleButton.Location = new System.Drawing.Point(16, 272);
            this.AdvancedConfigurationSimpleButton.Name = "AdvancedConfigurationSimpleButton";
            this.AdvancedConfigurationSimpleButton.Size = new System.Drawing.Size(180, 26);
            this.AdvancedConfigurationSimpleButton.Text = "Configuración avanzada";
            this.AdvancedConfigurationSimpleButton.Click += new System.EventHandler(this.AdvancedConfigurationSimpleButton_Click);
            // 
            // WizardPageProjects
            // 
            this.WizardPageProjects.Controls.Add(this.AddProyectsControl);
            this.WizardPageProjects.Controls.Add(this.ProjectButtonsPanel);
            this.WizardPageProjects.Name = "WizardPageProjects";
            this.WizardPageProjects.Text = "Proyectos";
            this.WizardPageProjects.DescriptionText = "Las empresas cuyos documentos descarga el servicio.";
            // 
            // AddProyectsControl
            // 
            this.AddProyectsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddProyectsControl.Name = "AddProyectsControl";
            // 
            // ProjectButtonsPanel
            // 
            this.ProjectButtonsPanel.Controls.Add(this.AddProjectSimpleButton);
            this.ProjectButtonsPanel.Controls.Add(this.RemoveProjectSimpleButton);
            this.ProjectButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ProjectButtonsPanel.Height = 40;
            this.ProjectButtonsPanel.Name = "ProjectButtonsPanel";
            // 
            // AddProjectSimpleButton
            // 
            this.AddProjectSimpleButton.Location = new System.Drawing.Point(12, 7);
            this.AddProjectSimpleButton.Name = "AddProjectSimpleButton";
            this.AddProjectSimpleButton.Size = new System.Drawing.Size(100, 26);
            this.AddProjectSimpleButton.Text = "Agregar";
            this.AddProjectSimpleButton.Click += new System.EventHandler(this.AddProjectSimpleButton_Click);
            // 
            // RemoveProjectSimpleButton
            // 
            this.RemoveProjectSimpleButton.Location = new System.Drawing.Point(120, 7);
            this.RemoveProjectSimpleButton.Name = "RemoveProjectSimpleButton";
            this.RemoveProjectSimpleButton.Size = new System.Drawing.Size(100, 26);
            this.RemoveProjectSimpleButton.Text = "Quitar";
            this.RemoveProjectSimpleButton.Click += new System.EventHandler(this.RemoveProjectSimpleButton_Click);
            // 
            // WizardPageDocumentsType
            // 
            this.WizardPageDocumentsType.Controls.Add(this.DocumentDownloadControl);
            this.WizardPageDocumentsType.Name = "WizardPageDocumentsType";
            this.WizardPageDocumentsType.Text = "Documentos programados";
            this.WizardPageDocumentsType.DescriptionText = "La programación con que se descarga cada tipo de documento y sus empresas.";
            // 
            // DocumentDownloadControl
            // 
            this.DocumentDownloadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DocumentDownloadControl.Name = "DocumentDownloadControl";
            // 
            // WizardPageCompletion
            // 
            this.WizardPageCompletion.Controls.Add(this.CompletionLabelControl);
            this.WizardPageCompletion.Name = "WizardPageCompletion";
            this.WizardPageCompletion.Text = "Configuración terminada";
            this.WizardPageCompletion.DescriptionText = "El servicio SATProcess quedó instalado y configurado.";
            // 
            // CompletionLabelControl
            // 
            this.CompletionLabelControl.Location = new System.Drawing.Point(16, 16);
            this.CompletionLabelControl.Name = "CompletionLabelControl";
            this.CompletionLabelControl.Size = new System.Drawing.Size(600, 40);
            this.CompletionLabelControl.Text = "Se guardaron los proyectos, los documentos programados y la configuración del servicio.";
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.InstallationWizardControl);
            // 
            // xSPC500012
            // 
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.Name = "xSPC500012";
            this.Text = "Asistente de configuración del servicio";
            this.Load += new System.EventHandler(this.xSPC500012_Load);
            ((System.ComponentModel.ISupportInitialize)(this.InstallationWizardControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl InstallationWizardControl;
        private DevExpress.XtraWizard.WizardPage WizardPageBasicConfiguration;
        private DevExpress.XtraWizard.WizardPage WizardPageProjects;
        private DevExpress.XtraWizard.WizardPage WizardPageDocumentsType;
        private DevExpress.XtraWizard.CompletionWizardPage WizardPageCompletion;
        private DevExpress.XtraEditors.LabelControl InstallationPathLabelControl;
        private DevExpress.XtraEditors.TextEdit InstallationPathTextEdit;
        private DevExpress.XtraEditors.LabelControl TasksLabelControl;
        private DevExpress.XtraEditors.CheckEdit RepasoDiarioCheckEdit;
        private DevExpress.XtraEditors.TimeEdit RepasoDiarioDateEdit;
        private DevExpress.XtraEditors.CheckEdit CuadreDiarioCheckEdit;
        private DevExpress.XtraEditors.TimeEdit CuadreDiarioDateEdit;
        private DevExpress.XtraEditors.CheckEdit CanceledCheckEdit;
        private DevExpress.XtraEditors.TimeEdit CanceledDateEdit;
        private DevExpress.XtraEditors.CheckEdit CuadresCheckEdit;
        private DevExpress.XtraEditors.TimeEdit CuadresDateEdit;
        private DevExpress.XtraEditors.CheckEdit MonthlyClosingsCheckEdit;
        private DevExpress.XtraEditors.LabelControl DayVerificationLabelControl;
        private DevExpress.XtraEditors.SpinEdit DayVerificationOfMonthlyClosingsSpinEdit;
        private DevExpress.XtraEditors.CheckEdit DescargaWSCheckEdit;
        private DevExpress.XtraEditors.TimeEdit DescargaWSDateEdit;
        private DevExpress.XtraEditors.SimpleButton AdvancedConfigurationSimpleButton;
        private SATProcessWinForm.Controls.AddProyects AddProyectsControl;
        private System.Windows.Forms.Panel ProjectButtonsPanel;
        private DevExpress.XtraEditors.SimpleButton AddProjectSimpleButton;
        private DevExpress.XtraEditors.SimpleButton RemoveProjectSimpleButton;
        private SATProcessWinForm.Controls.DocumentDownload DocumentDownloadControl;
        private DevExpress.XtraEditors.LabelControl CompletionLabelControl;
    }
}
