// Stand-in for DevExpress: TextEdit and MemoEdit, text boxes whose EditValue is their text.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Changed += (sender, e) => ReadOnly = Properties.ReadOnly;
        }

        public RepositoryItemTextEdit Properties { get; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public object SuperTip { get; set; }

        public object EditValue
        {
            // Here EditValue is always the text, so a null or number that is set comes back as a
            // string, while the library keeps the object given.
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        internal virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = Properties.ScrollBars;
            Properties.Changed += (sender, e) =>
            {
                ScrollBars = Properties.ScrollBars;
                WordWrap = Properties.WordWrap;
            };
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        internal override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }
    }
}
