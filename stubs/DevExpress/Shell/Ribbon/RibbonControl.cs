// Stand-in for DevExpress: the ribbon, docked at the top of its form. Its pages' item links are shown in a ToolStrip
// (one tool-strip item per link, a separator between groups, page-header links at the right); a click raises the
// item's ItemClick and then the ribbon's ItemClick. Items that are in Items but in no page (status-bar items) are kept.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonSearchEditItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        public int EditWidth { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonItemCollection : Collection<BarItem>
    {
        private readonly RibbonControl ribbon;

        internal RibbonItemCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Ribbon = ribbon;
            base.InsertItem(index, item);
        }
    }

    public class RibbonRepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip toolStrip;
        private int initCount;

        public RibbonControl()
        {
            Items = new RibbonItemCollection(this);
            Pages = new RibbonPageCollection(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this);
            toolStrip = new ToolStrip
            {
                Dock = DockStyle.Top,
                GripStyle = ToolStripGripStyle.Hidden,
                ImageScalingSize = new Size(32, 32)
            };
            Controls.Add(toolStrip);
            Dock = DockStyle.Top;
            Size = new Size(400, 60);
        }

        public event ItemClickEventHandler ItemClick;

        public RibbonItemCollection Items { get; }
        public RibbonPageCollection Pages { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public RibbonRepositoryItemCollection RepositoryItems { get; } = new RibbonRepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        /// <summary>
        /// Never placed on the strip, unlike DevExpress, which shows a search box in the ribbon.
        /// </summary>
        public RibbonSearchEditItem SearchEditItem { get; } = new RibbonSearchEditItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        /// <summary>
        /// Stored only: no application button is drawn, while DevExpress shows one in the ribbon's
        /// top-left corner.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public int MaxItemId { get; set; }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        /// <summary>Rebuilds the tool strip from the pages, their groups and links, and the page-header links.</summary>
        internal void LayoutToolStrip()
        {
            if (initCount > 0) return;
            toolStrip.SuspendLayout();
            foreach (ToolStripItem old in toolStrip.Items)
            {
                if (old.Tag is BarItemView v) v.Item.Views.Remove(old);
            }
            toolStrip.Items.Clear();
            // Every page's groups go into the one strip at once, with no row of page tabs.
            // DevExpress shows a tab per page and only the selected page's groups.
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (toolStrip.Items.Count > 0)
                    {
                        toolStrip.Items.Add(new ToolStripSeparator { Visible = group.Visible });
                    }
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        AddView(link, group, ToolStripItemAlignment.Left);
                    }
                }
            }
            foreach (BarItemLink link in PageHeaderItemLinks)
            {
                AddView(link, null, ToolStripItemAlignment.Right);
            }
            toolStrip.ResumeLayout(true);
        }

        private void AddView(BarItemLink link, RibbonPageGroup group, ToolStripItemAlignment alignment)
        {
            BarItem item = link.Item;
            if (item.Ribbon == null) item.Ribbon = this;
            ToolStripItem view = item.CreateView(link);
            view.Tag = new BarItemView(item, group);
            view.Alignment = alignment;
            item.Views.Add(view);
            item.UpdateView(view);
            toolStrip.Items.Add(view);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            LayoutToolStrip();
        }
    }

    /// <summary>Tag of a tool-strip item: the bar item it shows and the page group it belongs to.</summary>
    internal class BarItemView
    {
        public BarItemView(BarItem item, RibbonPageGroup group)
        {
            Item = item;
            Group = group;
        }

        public BarItem Item { get; }
        public RibbonPageGroup Group { get; }
    }
}
