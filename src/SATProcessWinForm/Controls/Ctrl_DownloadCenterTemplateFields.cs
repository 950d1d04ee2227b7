/*
 * Lets the user pick what a single request downloads: a date range, or a list of UUIDs for the
 * document keys CD_CFDI and CD_METADATOS. A caller sets the key with ShowCtrlsBydocumentKey,
 * checks the input with FormIsValid and then reads it with GetDownloadCenterTemplateFields.
 * Changing the radio group switches which editors are visible, resizes the control and raises
 * CriterioDescargaChanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SATProcessWinForm.Controls
{
    /// <summary>
    /// Lo que descarga una solicitud única: el criterio de descarga (rango de fechas o lista de UUIDs, éste sólo para
    /// CFDI y metadatos), el rango de fechas y la lista de UUIDs, uno por renglón.
    /// </summary>
    public class Ctrl_DownloadCenterTemplateFields : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Control heights for the two layouts. 43 fits the radio row (20 px) plus the date row at
        /// y=22 (20 px); 160 fits the memo at y=22, which is 136 px tall.
        /// </summary>
        private const int DatesHeight = 43;
        private const int UUIDsHeight = 160;
        /// <summary>
        /// Five hyphen-separated hex groups of 8-4-4-4-12 characters, anchored at both ends and
        /// case-insensitive. Braces fail to match; surrounding spaces are already trimmed by Lines.
        /// </summary>
        private static readonly Regex UUIDFormat = new Regex(@"^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$", RegexOptions.IgnoreCase);

        private RadioGroup CriterioDescargaRadioGroup;
        private LabelControl FechaInicialLabelControl;
        private DateEdit FechaInicialDateEdit;
        private LabelControl FechaFinalLabelControl;
        private DateEdit FechaFinalDateEdit;
        private MemoEdit UUIDsMemoEdit;

        #endregion

        #region Constructors

        public Ctrl_DownloadCenterTemplateFields()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties and events

        /// <summary>La clave del tipo de documento cuyos controles se muestran.</summary>
        public string documentKey { get; set; }

        public event EventHandler<CriterioDescargaChangedEventArgs> CriterioDescargaChanged;

        #endregion

        #region Methods

        /// <summary>Muestra los controles del tipo de documento: el criterio de descarga sólo para CFDI y metadatos.</summary>
        public void ShowCtrlsBydocumentKey(string documentKey)
        {
            this.documentKey = documentKey;
            CriterioDescargaRadioGroup.Visible = AllowsUUIDs(documentKey);
            // Keys that can't use UUIDs are forced back to the date layout. If the index really
            // changes, the SelectedIndexChanged handler also runs; the explicit ShowCriterion
            // covers the case where it doesn't.
            if (!CriterioDescargaRadioGroup.Visible)
                CriterioDescargaRadioGroup.SelectedIndex = 0;
            ShowCriterion();
        }

        public int getCriterioDescargaRadioGroup()
        {
            // Clamps -1 (nothing selected) to 0, the first item, "Rango de fechas".
            return Math.Max(CriterioDescargaRadioGroup.SelectedIndex, 0);
        }

        /// <summary>Revisa lo capturado; si falta algo lo dice y devuelve falso.</summary>
        public bool FormIsValid(string documentKey)
        {
            string error = null;

            // UUIDs are checked only when both the selection and the key allow them; otherwise the
            // dates are validated.
            if (getCriterioDescargaRadioGroup() == (int)eDownloadBy.UUIDs && AllowsUUIDs(documentKey))
            {
                string[] uuids = Lines();
                if (uuids.Length == 0)
                    error = "Capture los UUIDs a descargar, uno por renglón.";
                else if (uuids.Any(u => !UUIDFormat.IsMatch(u)))
                    error = "Estos renglones no son UUIDs: " + string.Join(", ", uuids.Where(u => !UUIDFormat.IsMatch(u)));
            }
            else if (FechaInicialDateEdit.EditValue == null || FechaFinalDateEdit.EditValue == null)
                error = "Seleccione la fecha inicial y la fecha final.";
            else if (FechaInicialDateEdit.DateTime > FechaFinalDateEdit.DateTime)
                error = "La fecha inicial debe ser anterior a la fecha final.";

            if (error == null)
                return true;

            MessageBox.Show(error, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>Lo capturado: el rango va del inicio de la fecha inicial al fin de la fecha final.</summary>
        public CLS_DownloadCenterTemplateFields_Info GetDownloadCenterTemplateFields(string documentKey)
        {
            // Same test as FormIsValid, so the returned method matches what was validated.
            bool byUUIDs = getCriterioDescargaRadioGroup() == (int)eDownloadBy.UUIDs && AllowsUUIDs(documentKey);
            return new CLS_DownloadCenterTemplateFields_Info
            {
                MetodoDescarga = byUUIDs ? eDownloadBy.UUIDs : eDownloadBy.RangoFechas,
                FechaInicial = FechaInicialDateEdit.EditValue == null ? DateTime.MinValue : FechaInicialDateEdit.DateTime.Date,
                FechaFinal = FechaFinalDateEdit.EditValue == null ? DateTime.MinValue : FechaFinalDateEdit.DateTime.Date.AddDays(1).AddSeconds(-1),
                UUIDs = byUUIDs ? string.Join(Environment.NewLine, Lines()) : string.Empty
            };
        }

        public void CleanControls()
        {
            FechaInicialDateEdit.EditValue = null;
            FechaFinalDateEdit.EditValue = null;
            UUIDsMemoEdit.Text = string.Empty;
            // If the index changes, the handler restores the date layout and raises
            // CriterioDescargaChanged.
            CriterioDescargaRadioGroup.SelectedIndex = 0;
        }

        private static bool AllowsUUIDs(string documentKey)
        {
            return string.Equals(documentKey, "CD_CFDI", StringComparison.OrdinalIgnoreCase) || string.Equals(documentKey, "CD_METADATOS", StringComparison.OrdinalIgnoreCase);
        }

        private string[] Lines()
        {
            // Splitting on both '\r' and '\n' handles CRLF as well as bare LF, with no empty
            // entries. Trimming then drops lines that were only whitespace.
            return UUIDsMemoEdit.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(u => u.Trim()).Where(u => u.Length > 0).ToArray();
        }

        private void ShowCriterion()
        {
            // Ignores the key; ShowCtrlsBydocumentKey has already forced index 0 for keys without
            // UUIDs.
            bool byUUIDs = getCriterioDescargaRadioGroup() == (int)eDownloadBy.UUIDs;
            FechaInicialLabelControl.Visible = FechaInicialDateEdit.Visible = FechaFinalLabelControl.Visible = FechaFinalDateEdit.Visible = !byUUIDs;
            UUIDsMemoEdit.Visible = byUUIDs;
            Height = byUUIDs ? UUIDsHeight : DatesHeight;
        }

        private void CriterioDescargaRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowCriterion();
            CriterioDescargaChanged?.Invoke(this, new CriterioDescargaChangedEventArgs(CriterioDescargaRadioGroup.EditValue));
        }

        #endregion

        #region Diseñador

        /// <summary>
        /// The date editors and the memo share y=22, and only one group is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            CriterioDescargaRadioGroup = new RadioGroup { Name = "CriterioDescargaRadioGroup", Location = new Point(0, 0), Size = new Size(369, 20) };
            FechaInicialLabelControl = new LabelControl { Text = "Del", Location = new Point(0, 23), Size = new Size(30, 20) };
            FechaInicialDateEdit = new DateEdit { Name = "FechaInicialDateEdit", Location = new Point(32, 22), Size = new Size(140, 20) };
            FechaFinalLabelControl = new LabelControl { Text = "al", Location = new Point(190, 23), Size = new Size(24, 20) };
            FechaFinalDateEdit = new DateEdit { Name = "FechaFinalDateEdit", Location = new Point(216, 22), Size = new Size(140, 20) };
            UUIDsMemoEdit = new MemoEdit { Name = "UUIDsMemoEdit", Location = new Point(0, 22), Size = new Size(369, 136), Visible = false };

            SuspendLayout();
            CriterioDescargaRadioGroup.Properties.Columns = 2;
            CriterioDescargaRadioGroup.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(0, "Rango de fechas"),
                new RadioGroupItem(1, "Lista de UUIDs")
            });
            CriterioDescargaRadioGroup.SelectedIndex = 0;
            CriterioDescargaRadioGroup.SelectedIndexChanged += CriterioDescargaRadioGroup_SelectedIndexChanged;
            Controls.AddRange(new Control[] { CriterioDescargaRadioGroup, FechaInicialLabelControl, FechaInicialDateEdit, FechaFinalLabelControl, FechaFinalDateEdit, UUIDsMemoEdit });
            Name = "Ctrl_DownloadCenterTemplateFields";
            Size = new Size(369, DatesHeight);
            ResumeLayout(false);
        }

        #endregion
    }
}
