// Stand-in for DevExpress: settings of PopupContainerEdit and of CheckedComboBoxEdit.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        /// <summary>The control shown in the drop-down.</summary>
        public PopupContainerControl PopupControl { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
    }

    /// <summary>The edit value of a checked combo box is the text of the checked values joined with ", ".</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        internal const string Separator = ", ";

        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.Changed += (sender, e) => OnChanged();
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public int DropDownRows { get; set; } = 7;

        public CheckedListBoxItemCollection GetItems()
        {
            return Items;
        }

        /// <summary>Descriptions of the items whose values the edit value lists.</summary>
        public override string GetDisplayText(object value)
        {
            return string.Join(Separator, SplitValue(value).Select(part =>
            {
                CheckedListBoxItem item = Items.FirstOrDefault(i => Convert.ToString(i.Value) == part);
                return item == null ? part : item.ToString();
            }));
        }

        internal string GetCheckedValuesText()
        {
            return string.Join(Separator, Items.GetCheckedValues().Select(v => Convert.ToString(v)));
        }

        /// <summary>Checks exactly the items whose values the edit value lists.</summary>
        internal void CheckValues(object value)
        {
            List<string> parts = SplitValue(value);
            foreach (CheckedListBoxItem item in Items)
            {
                item.CheckState = parts.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        static List<string> SplitValue(object value)
        {
            return Convert.ToString(value).Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }
    }
}
