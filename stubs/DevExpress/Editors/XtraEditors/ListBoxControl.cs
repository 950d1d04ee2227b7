// Stand-in for DevExpress: a list box (items, data source, selection come from ListBox).
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>The selected items, in list order (a copy).</summary>
        public new List<object> SelectedItems
        {
            get { return base.SelectedItems.Cast<object>().ToList(); }
        }

        public void UnSelectAll()
        {
            ClearSelected();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
