// Stand-in for DevExpress: ribbon pages and page groups; any change re-lays out the owning ribbon's tool strip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonPage : Component
    {
        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        internal RibbonControl Ribbon { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Not shown anywhere here, while DevExpress shows it on the page's tab.
        /// </summary>
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageGroup : Component
    {
        private bool enabled = true;
        private bool visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        internal RibbonPage Page { get; set; }
        internal RibbonControl Ribbon => Page?.Ribbon;

        public string Name { get; set; }
        /// <summary>
        /// Not shown: groups are only split by separators, whereas DevExpress writes this caption
        /// under each group.
        /// </summary>
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Ribbon?.LayoutToolStrip(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Ribbon?.LayoutToolStrip(); }
        }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups) Add(group);
        }

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            item.Page = page;
            base.InsertItem(index, item);
            page.Ribbon?.LayoutToolStrip();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            page.Ribbon?.LayoutToolStrip();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            page.Ribbon?.LayoutToolStrip();
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, RibbonPage item)
        {
            item.Ribbon = ribbon;
            base.InsertItem(index, item);
            ribbon.LayoutToolStrip();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ribbon.LayoutToolStrip();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            ribbon.LayoutToolStrip();
        }
    }
}

namespace DevExpress.XtraBars
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>The links of a page group (or of the ribbon's page header).</summary>
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        private readonly RibbonPageGroup group;
        private readonly RibbonControl ribbon;

        internal BarItemLinkCollection(RibbonPageGroup group)
        {
            this.group = group;
        }

        internal BarItemLinkCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        private RibbonControl Ribbon => ribbon ?? group?.Ribbon;

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.CreateLink();
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink item)
        {
            base.InsertItem(index, item);
            Ribbon?.LayoutToolStrip();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Ribbon?.LayoutToolStrip();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Ribbon?.LayoutToolStrip();
        }
    }
}
