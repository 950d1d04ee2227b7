// Stand-in for DevExpress: settings of ComboBoxEdit (its items and drop-down size).
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        int dropDownRows = 7;

        public RepositoryItemComboBox()
        {
            Items.Changed += (sender, e) => OnChanged();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public int DropDownRows
        {
            get { return dropDownRows; }
            set
            {
                dropDownRows = value;
                OnChanged();
            }
        }
    }
}
