// Stand-in for DevExpress: CheckedComboBoxEdit, a drop-down of checkable items. EditValue is the checked values
// joined with ", " and the text their descriptions. The drop-down lists "(Select All)" and then copies of the items;
// OK or closing it applies their check states, Cancel drops them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        const string SelectAllText = "(Select All)";
        readonly CheckedListBoxControl list = new CheckedListBoxControl { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
        readonly CheckedListBoxItem selectAllItem = new CheckedListBoxItem(SelectAllText, SelectAllText);
        List<CheckedListBoxItem> popupItems = new List<CheckedListBoxItem>();
        bool syncing;

        public CheckedComboBoxEdit()
        {
            Properties.Changed += (sender, e) =>
            {
                if (!syncing) RefreshEditValue();
            };
            list.ItemChanging += OnListItemChanging;
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
        }

        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        /// <summary>Sets EditValue from the items that are checked now.</summary>
        public void RefreshEditValue()
        {
            EditValue = Properties.GetCheckedValuesText();
        }

        /// <summary>Clears the selection of the text (the checked items stay checked).</summary>
        public void DeselectAll()
        {
            TextBox.SelectionLength = 0;
        }

        internal override RepositoryItemPopupContainerEdit CreateProperties()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        internal override void OnEditValueAssigned()
        {
            syncing = true;
            Properties.CheckValues(EditValue);
            syncing = false;
        }

        internal override string FormatText(object value)
        {
            return Properties.GetDisplayText(value);
        }

        /// <summary>
        /// The OK and Cancel buttons always show in this stub. In DevExpress they show only while
        /// Properties.ShowButtons is true, which is its default.
        /// </summary>
        internal override bool ShowOkCancel
        {
            get { return true; }
        }

        internal override Control GetPopupContent()
        {
            popupItems = Properties.GetItems().Select(item => item.Clone()).ToList();
            UpdateSelectAll();
            list.SetItems(new[] { selectAllItem }.Concat(popupItems));
            return list;
        }

        internal override Size GetPopupContentSize(Control content)
        {
            int rows = Math.Max(1, Math.Min(list.Items.Count, Properties.DropDownRows));
            return new Size(Math.Max(Width, 120), rows * list.ItemHeight + 4);
        }

        internal override void OnPopupClosed(bool accept)
        {
            if (!accept) return;
            syncing = true;
            CheckedListBoxItemCollection items = Properties.GetItems();
            for (int i = 0; i < popupItems.Count && i < items.Count; i++) items[i].CheckState = popupItems[i].CheckState;
            syncing = false;
            RefreshEditValue();
        }

        void OnListItemChanging(int index)
        {
            if (index == 0)
            {
                CheckState state = selectAllItem.CheckState == CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked;
                foreach (CheckedListBoxItem item in popupItems) item.CheckState = state;
            }
            else
            {
                UpdateSelectAll();
            }
        }

        void UpdateSelectAll()
        {
            int count = popupItems.Count(item => item.CheckState == CheckState.Checked);
            selectAllItem.CheckState = count == 0 ? CheckState.Unchecked : count == popupItems.Count ? CheckState.Checked : CheckState.Indeterminate;
        }
    }
}
