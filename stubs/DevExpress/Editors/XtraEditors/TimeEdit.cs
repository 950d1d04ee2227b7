// Stand-in for DevExpress: TimeEdit, a time-of-day picker whose EditValue is a DateTime (its date part is kept)
// or null (shown blank; Delete clears it).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : Control
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Time, ShowUpDown = true };
        object editValue;
        bool showing;

        public TimeEdit()
        {
            Size = new Size(100, 20);
            picker.ValueChanged += (sender, e) =>
            {
                if (!showing) EditValue = (editValue is DateTime date ? date.Date : DateTime.Today) + picker.Value.TimeOfDay;
            };
            picker.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete) EditValue = null;
                else if (editValue == null && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) EditValue = picker.Value;
            };
            Controls.Add(picker);
            Properties.Changed += (sender, e) => ShowValue();
            ShowValue();
        }

        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();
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

        /// <summary>The time (with the date it was given); DateTime.MinValue when the editor is empty.</summary>
        public DateTime Time
        {
            get { return editValue is DateTime date ? date : DateTime.MinValue; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            picker.Focus();
        }

        void ShowValue()
        {
            showing = true;
            // Read-only disables the picker, so it cannot take focus, unlike a read-only
            // DevExpress editor.
            picker.Enabled = !Properties.ReadOnly;
            if (editValue is DateTime date)
            {
                picker.Format = DateTimePickerFormat.Time;
                picker.Value = DateTime.Today + date.TimeOfDay;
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
