// Stand-in for DevExpress: LookUpEdit, a drop-down list of the rows of Properties.DataSource that shows their
// DisplayMember; EditValue is the ValueMember of the chosen row and ItemIndex that row's index in the source.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ComboBox
    {
        object editValue;
        IList rows = new ArrayList();
        bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (sender, e) => FillItems();
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowSelection();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Index in the data source of the row whose value is EditValue; -1 when none.</summary>
        public int ItemIndex
        {
            get { return Properties.GetRowIndex(editValue); }
            set { EditValue = value >= 0 && value < rows.Count ? Properties.GetRowKey(rows[value]) : null; }
        }

        public object GetSelectedDataRow()
        {
            int index = ItemIndex;
            return index < 0 ? null : rows[index];
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (filling) return;
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0) EditValue = Properties.GetRowKey(rows[SelectedIndex]);
        }

        void FillItems()
        {
            rows = Properties.GetRows();
            filling = true;
            BeginUpdate();
            Items.Clear();
            foreach (object row in rows) Items.Add(Properties.GetRowText(row));
            MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            EndUpdate();
            filling = false;
            ShowSelection();
        }

        void ShowSelection()
        {
            filling = true;
            SelectedIndex = ItemIndex;
            filling = false;
        }
    }
}
