// Stand-in for DevExpress: settings of RadioGroup: its options and how many columns they are laid out in.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (sender, e) => OnChanged();
        }

        internal event EventHandler Changed;

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        /// <summary>Options per row; 0 puts them all in one row.</summary>
        public int Columns
        {
            get { return columns; }
            set
            {
                columns = value;
                OnChanged();
            }
        }

        public override string GetDisplayText(object value)
        {
            foreach (RadioGroupItem item in Items)
            {
                if (EditorHelper.SameValue(item.Value, value)) return item.Description;
            }
            return base.GetDisplayText(value);
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
