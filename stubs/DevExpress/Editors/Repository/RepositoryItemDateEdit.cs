// Stand-in for DevExpress: settings of DateEdit and TimeEdit.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        DateTime maxValue;

        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>Latest date that can be chosen; DateTime.MinValue (the default) means no limit.</summary>
        public DateTime MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                OnChanged();
            }
        }

        /// <summary>Dates without a display format are shown as short dates.</summary>
        public override string GetDisplayText(object value)
        {
            if (value is DateTime date && string.IsNullOrEmpty(DisplayFormat.FormatString)) return date.ToShortDateString();
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
