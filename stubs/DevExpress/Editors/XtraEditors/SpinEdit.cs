// Stand-in for DevExpress: SpinEdit, a numeric up-down whose EditValue is its decimal Value, limited by
// Properties.MinValue / MaxValue (no limits while both are 0). Values are shown without decimals, as the forms
// spin whole numbers.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : NumericUpDown
    {
        const decimal NoLimit = 999999999999999m;

        public SpinEdit()
        {
            Minimum = -NoLimit;
            Maximum = NoLimit;
            Properties.Changed += (sender, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value); }
        }

        /// <summary>The value, kept within the limits.</summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        void ApplyProperties()
        {
            bool limited = Properties.MinValue != 0m || Properties.MaxValue != 0m;
            Minimum = limited ? Properties.MinValue : -NoLimit;
            Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : NoLimit;
            ReadOnly = Properties.ReadOnly;
        }
    }
}
