// Stand-in for DevExpress: DateEdit, a DateTimePicker whose EditValue is the chosen date or null (shown blank;
// Delete clears it). The picker follows Properties.DisplayFormat, MaxValue and ReadOnly.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : Control
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
        object editValue;
        bool showing;

        public DateEdit()
        {
            Size = new Size(100, 20);
            picker.ValueChanged += (sender, e) =>
            {
                if (!showing) EditValue = picker.Value.Date;
            };
            picker.CloseUp += (sender, e) =>
            {
                if (editValue == null) EditValue = picker.Value.Date;
            };
            picker.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete) EditValue = null;
            };
            Controls.Add(picker);
            Properties.Changed += (sender, e) => ShowValue();
            ShowValue();
        }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public object SuperTip { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
            }
        }

        /// <summary>The date; DateTime.MinValue when the editor is empty.</summary>
        public DateTime DateTime
        {
            get { return editValue is DateTime date ? date : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public DateTime Time
        {
            get { return DateTime; }
        }

        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        /// <summary>The shown text; text set is read as a date in the edit or display format or the current culture.</summary>
        public override string Text
        {
            get { return editValue == null ? "" : Properties.GetDisplayText(editValue); }
            set { EditValue = ParseDate(value); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowValue();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            picker.Focus();
        }

        object ParseDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string[] formats = new[] { Properties.EditFormat.FormatString, Properties.DisplayFormat.FormatString }
                .Where(f => f != null && f.Length > 1).ToArray();
            if (formats.Length > 0 && DateTime.TryParseExact(text, formats, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime exact)) return exact;
            return DateTime.TryParse(text, out DateTime date) ? date : editValue;
        }

        void ShowValue()
        {
            showing = true;
            picker.Enabled = !Properties.ReadOnly;
            picker.MaxDate = Properties.MaxValue > DateTimePicker.MinimumDateTime && Properties.MaxValue < DateTimePicker.MaximumDateTime
                ? Properties.MaxValue : DateTimePicker.MaximumDateTime;
            if (editValue is DateTime date)
            {
                string format = Properties.DisplayFormat.FormatString;
                picker.Format = format.Length > 1 ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                picker.CustomFormat = format.Length > 1 ? format : null;
                // A date beyond MaxValue or the picker's range is shown as the nearest limit while
                // EditValue keeps it; DevExpress shows the date itself.
                picker.Value = date < picker.MinDate ? picker.MinDate : date > picker.MaxDate ? picker.MaxDate : date;
            }
            else
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = " ";
            }
            showing = false;
        }
    }
}
