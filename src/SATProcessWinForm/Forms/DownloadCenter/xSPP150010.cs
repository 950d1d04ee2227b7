/*
 * Reschedules one download document in the central database for a date and time picked here. The
 * caller must fill the public properties before showing the form. Load builds the header text and
 * defaults the pickers to today and now, and shows the resend check only when the document has
 * user requests. Retry checks both pickers and sends the combined moment and the resend flag to
 * the scheduling object. It closes with OK on success; on any exception it shows the message and
 * stays open.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.WinForms;
using SATProcessCore.BusinessLayer.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SATProcessWinForm.Forms.DownloadCenter
{
    /// <summary>
    /// Reintentar descarga: programa de nuevo un documento (con error o que no se ejecutó) para la fecha y hora que se
    /// elijan; con solicitudes de usuario, las que no terminaron pasan al nuevo documento. Quien lo abre quita de la cola
    /// el documento anterior cuando responde OK.
    /// </summary>
    public class xSPP150010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        public bool IsCentral { get; set; }
        /// <summary>
        /// Used for both business objects and the scheduling object that Retry creates, so every
        /// read and write goes to this one database.
        /// </summary>
        public string CentralConnectionString { get; set; }
        public int SchedulingDocumentId { get; set; }
        /// <summary>
        /// Controls whether the resend check is shown, what it starts as, and whether the resend
        /// flag can be true at all.
        /// </summary>
        public bool ContainsUserRequests { get; set; }
        public string DocumentKey { get; set; }
        public eStatus Status { get; set; }

        #endregion

        #region Controles

        private BarButtonItem RetryBarButtonItem;
        private BarButtonItem CancelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private LabelControl DocumentLabelControl;
        private DateEdit ExecutionDateEdit;
        private TimeEdit ExecutionTimeEdit;
        private CheckEdit ResendUserRequestsCheckEdit;

        #endregion

        public xSPP150010()
        {
            InitializeComponent();
        }

        #region Eventos

        private void xSPP150010_Load(object sender, EventArgs e)
        {
            FormNameBarStaticItem.Caption = Name;
            // The integer value of Status is used as an index into the description list returned
            // for eStatus, so it must fall within that list's range.
            DocumentLabelControl.Text = $"Documento {SchedulingDocumentId} ({DocumentKey}), estatus: {NASA.PROCNASA.Funciones.GetEnumDescriptions(typeof(eStatus))[(int)Status]}";
            ExecutionDateEdit.EditValue = DateTime.Today;
            // Now carries today's date too, but Retry reads only its time of day.
            ExecutionTimeEdit.EditValue = DateTime.Now;
            ResendUserRequestsCheckEdit.Visible = ContainsUserRequests;
            ResendUserRequestsCheckEdit.Checked = ContainsUserRequests;
        }

        private void RetryBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // EditValue is null when the user clears an editor; the form stays open so the
                // user can fill it.
                if (ExecutionDateEdit.EditValue == null || ExecutionTimeEdit.EditValue == null)
                {
                    MessageBox.Show("Seleccione la fecha y la hora de ejecución.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                CLS_StandardSchedulingDocument standardSchedulingDocument = new CLS_StandardSchedulingDocument(
                    new CLS_SchedulingDocument_BAL(CentralConnectionString), new CLS_SchedulingCompanies_BAL(CentralConnectionString), CentralConnectionString);
                // The moment is the date part of one editor plus the time of day of the other: day
                // D from the date editor and 09:30 from the time editor give D 09:30, and any date
                // held by the time editor is dropped. The AND keeps the flag false when the check
                // is hidden, whatever its state.
                standardSchedulingDocument.RetryScheduledDocument(SchedulingDocumentId, ExecutionDateEdit.DateTime.Date + ExecutionTimeEdit.Time.TimeOfDay,
                    ContainsUserRequests && ResendUserRequestsCheckEdit.Checked);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open with its DialogResult unchanged, so the user can correct and
                // retry or cancel.
                MessageBox.Show("Reintentar: " + ex.Message, "Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Diseñador

        private void InitializeComponent()
        {
            RetryBarButtonItem = new BarButtonItem { Caption = "Reintentar", Name = "RetryBarButtonItem" };
            CancelBarButtonItem = new BarButtonItem { Caption = "Cancelar", Name = "CancelBarButtonItem" };
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage { Name = "ribbonPage1", Text = "Inicio" };
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup { Name = "ribbonPageGroup1", Text = "Opciones" };
            DocumentLabelControl = new LabelControl { Name = "DocumentLabelControl", Location = new Point(12, 12), Size = new Size(420, 20) };
            LabelControl dateLabel = new LabelControl { Text = "Fecha de ejecución:", Location = new Point(12, 44), Size = new Size(120, 20) };
            ExecutionDateEdit = new DateEdit { Name = "ExecutionDateEdit", Location = new Point(140, 40), Size = new Size(120, 20) };
            ExecutionTimeEdit = new TimeEdit { Name = "ExecutionTimeEdit", Location = new Point(270, 40), Size = new Size(100, 20) };
            ResendUserRequestsCheckEdit = new CheckEdit { Name = "ResendUserRequestsCheckEdit", Text = "Reenviar las solicitudes de usuario que no terminaron", Location = new Point(12, 74), Size = new Size(420, 20) };

            SuspendLayout();
            RibbonControl.Items.AddRange(new BarItem[] { RetryBarButtonItem, CancelBarButtonItem });
            RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPageGroup1.ItemLinks.Add(RetryBarButtonItem);
            ribbonPageGroup1.ItemLinks.Add(CancelBarButtonItem);
            RetryBarButtonItem.ItemClick += RetryBarButtonItem_ItemClick;
            CancelBarButtonItem.ItemClick += CancelBarButtonItem_ItemClick;
            ClientPanel.Controls.AddRange(new Control[] { DocumentLabelControl, dateLabel, ExecutionDateEdit, ExecutionTimeEdit, ResendUserRequestsCheckEdit });
            ClientSize = new Size(460, 260);
            Name = "xSPP150010";
            Text = "Reintentar descarga";
            StartPosition = FormStartPosition.CenterParent;
            Load += xSPP150010_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
