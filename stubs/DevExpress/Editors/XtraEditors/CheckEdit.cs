// Stand-in for DevExpress: CheckEdit (a check box captioned by Properties.Caption; EditValue is ValueChecked or
// ValueUnchecked) and ToggleSwitch (a check box showing OnText / OffText; IsOn and Toggled).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (sender, e) => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set
            {
                if (value == null || value == DBNull.Value) CheckState = CheckState.Indeterminate;
                else Checked = EditorHelper.SameValue(value, Properties.ValueChecked);
            }
        }
    }

    public class ToggleSwitch : CheckBox
    {
        public ToggleSwitch()
        {
            Properties.Changed += (sender, e) => ShowState();
            ShowState();
        }

        public RepositoryItemToggleSwitch Properties { get; } = new RepositoryItemToggleSwitch();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public event EventHandler Toggled;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ShowState();
            Toggled?.Invoke(this, EventArgs.Empty);
        }

        void ShowState()
        {
            Text = Checked ? Properties.OnText : Properties.OffText;
        }
    }
}
