// Stand-in for DevExpress: ComboBoxEdit, a combo box filled from Properties.Items; EditValue is the chosen item
// (or the typed text when the text editor is enabled). A read-only combo keeps its value. A value given while it is not
// among the items (Text or EditValue) is chosen once the items that hold it are added.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        bool filling;
        object pendingValue;

        public ComboBoxEdit()
        {
            Properties.Changed += (sender, e) => ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                pendingValue = SelectedIndex < 0 && !string.IsNullOrEmpty(value) ? value : null;
            }
        }

        public object EditValue
        {
            get
            {
                if (SelectedIndex >= 0) return SelectedItem;
                return DropDownStyle == ComboBoxStyle.DropDown && Text.Length > 0 ? Text : null;
            }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                // In DropDownList style a value set here that is not among the items reads back as
                // null, unlike DevExpress, whose EditValue keeps any value set in code.
                if (index >= 0 || value == null || DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    SelectedIndex = index;
                    if (index < 0) Text = "";
                    pendingValue = index < 0 ? value : null;
                }
                else
                {
                    Text = Convert.ToString(value);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!filling) base.OnSelectedIndexChanged(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (ReadOnly) BeginInvoke((Action)(() => DroppedDown = false));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly && e.KeyCode != Keys.Tab) e.SuppressKeyPress = e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ReadOnly)
            {
                if (e is HandledMouseEventArgs handled) handled.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }

        void ApplyProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            if (Items.Cast<object>().SequenceEqual(Properties.Items)) return;
            // Refill without raising SelectedIndexChanged; the chosen item stays chosen when it is still there.
            object selected = SelectedItem ?? pendingValue;
            filling = true;
            BeginUpdate();
            Items.Clear();
            Items.AddRange(Properties.Items.ToArray());
            EndUpdate();
            SelectedIndex = selected == null ? -1 : Items.IndexOf(selected);
            if (SelectedIndex >= 0) pendingValue = null;
            filling = false;
        }
    }
}
