// Stand-in for DevExpress: settings of SpinEdit. MinValue and MaxValue both 0 (the default) mean no limits.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue;
        decimal maxValue;

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool ValidateOnEnterKey { get; set; }

        public bool IsFloatValue { get; set; } = true;

        public decimal MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                OnChanged();
            }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                OnChanged();
            }
        }
    }
}
