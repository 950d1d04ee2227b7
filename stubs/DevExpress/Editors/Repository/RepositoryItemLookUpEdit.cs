// Stand-in for DevExpress: settings of LookUpEdit: the rows of DataSource, shown by DisplayMember and valued by ValueMember.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "";
        string valueMember = "";
        int dropDownRows = 7;

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        /// <summary>A DataTable, DataView or list; changes of a bindable list reach the editor.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (EditorHelper.GetList(dataSource) is IBindingList oldList) oldList.ListChanged -= OnListChanged;
                dataSource = value;
                if (EditorHelper.GetList(dataSource) is IBindingList newList) newList.ListChanged += OnListChanged;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? "";
                OnChanged();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? "";
                OnChanged();
            }
        }

        public int DropDownRows
        {
            get { return dropDownRows; }
            set
            {
                dropDownRows = value;
                OnChanged();
            }
        }

        /// <summary>The row (a DataRowView for tables) whose ValueMember equals <paramref name="keyValue"/>, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = GetRowIndex(keyValue);
            return index < 0 ? null : GetRows()[index];
        }

        public override string GetDisplayText(object value)
        {
            int index = GetRowIndex(value);
            return index < 0 ? base.GetDisplayText(value) : GetRowText(GetRows()[index]);
        }

        internal IList GetRows()
        {
            return EditorHelper.GetList(dataSource);
        }

        internal int GetRowIndex(object keyValue)
        {
            if (keyValue == null || keyValue == DBNull.Value) return -1;
            IList rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
            {
                if (EditorHelper.SameValue(GetRowKey(rows[i]), keyValue)) return i;
            }
            return -1;
        }

        internal object GetRowKey(object row)
        {
            return EditorHelper.GetMemberValue(row, valueMember);
        }

        internal string GetRowText(object row)
        {
            return DisplayFormat.GetDisplayText(EditorHelper.GetMemberValue(row, displayMember));
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            OnChanged();
        }
    }
}
