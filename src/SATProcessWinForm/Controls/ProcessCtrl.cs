using DevExpress.XtraEditors;
using SATProcessWinForm.Forms.SATWSProcess;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// Un recuadro del calendario (xSPR100010): una solicitud (o el resumen de las del día) con el color de su estatus.
    /// Si lleva fecha, al hacer clic abre las solicitudes de usuario de ese día (xSPR790010).
    /// </summary>
    public class ProcessCtrl : XtraUserControl
    {
        #region Enums

        /// <summary>Tipo de proceso: DD descarga y verificación, DE descarga de XML, RS/RM/RE repaso semanal, mensual o por rango.</summary>
        public enum DailyProcessType
        {
            None,
            DD,
            DE,
            RS,
            RM,
            RE
        }

        public enum StatusProcessType
        {
            None,
            OK,
            Processing,
            Stopped
        }

        #endregion

        #region Fields

        private readonly Label TextLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Cursor = Cursors.Hand };

        #endregion

        #region Constructor

        public ProcessCtrl(DailyProcessType processType, StatusProcessType status, string text)
        {
            ProcessType = processType;
            Status = status;
            Date = DateTime.MinValue;
            TextLabel.Text = text;
            TextLabel.Click += (sender, e) => OnClick(e);
            Controls.Add(TextLabel);
            Size = new Size(150, 34);
            Margin = new Padding(1);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = status == StatusProcessType.OK ? Color.LightGreen
                : status == StatusProcessType.Processing ? Color.White
                : status == StatusProcessType.Stopped ? Color.LightCoral : SystemColors.Control;
        }

        #endregion

        #region Properties

        public DailyProcessType ProcessType { get; }
        public StatusProcessType Status { get; }

        /// <summary>El día cuyas solicitudes abre el recuadro; DateTime.MinValue si no abre nada.</summary>
        public DateTime Date { get; set; }

        public int ProjectID { get; set; }

        public override string Text
        {
            get => TextLabel.Text;
            set => TextLabel.Text = value;
        }

        #endregion

        #region Events

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Date == DateTime.MinValue)
                return;

            try
            {
                using (xSPR790010 form = new xSPR790010())
                {
                    form.ProjectID = ProjectID;
                    form.DateToFilter = Date.Date;
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ProcessCtrl_Click: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
