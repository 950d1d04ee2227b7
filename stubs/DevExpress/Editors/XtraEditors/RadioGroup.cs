// Stand-in for DevExpress: RadioGroup, radio buttons for Properties.Items laid out in Properties.Columns columns;
// SelectedIndex (-1 for none) and EditValue (the Value of the selected item) follow the checked button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : Panel
    {
        int selectedIndex = -1;
        bool showing;

        public RadioGroup()
        {
            Properties.Changed += (sender, e) => CreateButtons();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public object SuperTip { get; set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0 || value >= Properties.Items.Count) value = -1;
                if (selectedIndex == value) return;
                selectedIndex = value;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < Properties.Items.Count && index < 0; i++)
                {
                    if (EditorHelper.SameValue(Properties.Items[i].Value, value)) index = i;
                }
                SelectedIndex = index;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int count = Controls.Count;
            if (count == 0) return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
            int rows = (count + columns - 1) / columns;
            int width = ClientSize.Width / columns;
            int height = Math.Max(ClientSize.Height / rows, 1);
            for (int i = 0; i < count; i++)
            {
                Controls[i].Bounds = new Rectangle(i % columns * width + 4, i / columns * height, Math.Max(width - 4, 1), height);
            }
        }

        void CreateButtons()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var button = new RadioButton { Text = Properties.Items[i].Description, Tag = i };
                button.CheckedChanged += (sender, e) =>
                {
                    var checkedButton = (RadioButton)sender;
                    if (!showing && checkedButton.Checked) SelectedIndex = (int)checkedButton.Tag;
                };
                Controls.Add(button);
            }
            if (selectedIndex >= Properties.Items.Count) selectedIndex = -1;
            ShowSelection();
            ResumeLayout(true);
        }

        void ShowSelection()
        {
            showing = true;
            for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == selectedIndex;
            showing = false;
        }
    }
}
