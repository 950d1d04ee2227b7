// Stand-in for DevExpress: checked list items (Value, Description, CheckState), their collection and the ItemCheck arguments.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
        CheckState checkState;

        // Set by whoever shows or holds the item (a list control or an item collection) to hear check-state changes.
        internal Action<CheckedListBoxItem> StateChanged;

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                checkState = value;
                StateChanged?.Invoke(this);
            }
        }

        internal CheckedListBoxItem Clone()
        {
            return new CheckedListBoxItem(Value, Description) { checkState = checkState };
        }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }

    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        /// <summary>Raised when items are added or removed and when an item's CheckState changes.</summary>
        internal event EventHandler Changed;

        public void Add(object value, string description)
        {
            Add(new CheckedListBoxItem(value, description));
        }

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (CheckedListBoxItem item in items)
            {
                item.StateChanged = OnItemStateChanged;
                Items.Add(item);
            }
            OnChanged();
        }

        /// <summary>Index of the item whose Value equals <paramref name="value"/> (or of the item itself).</summary>
        public int IndexOf(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (ReferenceEquals(this[i], value) || EditorHelper.SameValue(this[i].Value, value)) return i;
            }
            return -1;
        }

        public List<object> GetCheckedValues()
        {
            var values = new List<object>();
            foreach (CheckedListBoxItem item in this)
            {
                if (item.CheckState == CheckState.Checked) values.Add(item.Value);
            }
            return values;
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.StateChanged = OnItemStateChanged;
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, CheckedListBoxItem item)
        {
            item.StateChanged = OnItemStateChanged;
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        void OnItemStateChanged(CheckedListBoxItem item)
        {
            OnChanged();
        }

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Arguments of CheckedListBoxControl.ItemCheck, raised after the item's check state changed.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }
        public CheckState State { get; }
    }
}
