// Stand-in for DevExpress: the concrete bar items (button, check button, static text, editor).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A toggle button: a click flips Checked (raising CheckedChanged) and raises ItemClick.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, LinkList.Count > 0 ? LinkList[0] : null));
            }
        }

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ((ToolStripButton)view).Checked = Checked;
        }
    }

    /// <summary>Static text: shown as a tool-strip label with its Caption.</summary>
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(BarItemLink link)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>An editor on a bar: shown as its caption (the in-place editor is kept, not shown).</summary>
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link)
        {
            return new ToolStripLabel();
        }
    }
}
