// Stand-in for DevExpress: an editor's list of items that tells its owner when it changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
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

        void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
