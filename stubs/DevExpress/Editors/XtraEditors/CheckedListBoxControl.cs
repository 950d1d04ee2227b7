// Stand-in for DevExpress: a checked list box of CheckedListBoxItem. The items' CheckState and the boxes shown stay
// in step both ways; ItemCheck is raised after a user changes an item, and what its handlers set on that item wins.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox
    {
        int changingIndex = -1;
        bool mirroring;

        public new event EventHandler<Controls.ItemCheckEventArgs> ItemCheck;

        /// <summary>Raised for a user change before ItemCheck (used by the checked combo box for "(Select All)").</summary>
        internal event Action<int> ItemChanging;

        public CheckedListBoxItem GetItem(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index] as CheckedListBoxItem : null;
        }

        internal void SetItems(IEnumerable<CheckedListBoxItem> items)
        {
            BeginUpdate();
            Items.Clear();
            foreach (CheckedListBoxItem item in items)
            {
                item.StateChanged = OnItemStateChanged;
                Items.Add(item);
                Mirror(Items.Count - 1, item.CheckState);
            }
            EndUpdate();
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            CheckedListBoxItem item = GetItem(ice.Index);
            if (item == null || mirroring) return;
            item.StateChanged = OnItemStateChanged;
            int outer = changingIndex;
            changingIndex = ice.Index;
            item.CheckState = ice.NewValue;
            ItemChanging?.Invoke(ice.Index);
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, item.CheckState));
            changingIndex = outer;
            ice.NewValue = item.CheckState;
        }

        void OnItemStateChanged(CheckedListBoxItem item)
        {
            int index = Items.IndexOf(item);
            if (index >= 0 && index != changingIndex) Mirror(index, item.CheckState);
        }

        void Mirror(int index, CheckState state)
        {
            bool outer = mirroring;
            mirroring = true;
            SetItemCheckState(index, state);
            mirroring = outer;
        }
    }
}
