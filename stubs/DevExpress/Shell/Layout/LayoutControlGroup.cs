// Stand-in for DevExpress: layout groups. A group hidden by its Visibility hides its items' controls; a tabbed group
// shows a strip of tab buttons above its pages and shows only the selected page's controls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = group;
            base.InsertItem(index, item);
            group.LayoutControl?.ApplyItems();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            group.LayoutControl?.ApplyItems();
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        /// <summary>Set on the root group by its LayoutControl.</summary>
        internal LayoutControl Owner { get; set; }

        /// <summary>Set on a tab page by its TabbedControlGroup.</summary>
        internal TabbedControlGroup TabbedGroup { get; set; }

        internal override LayoutControl LayoutControl => Owner ?? TabbedGroup?.LayoutControl ?? Parent?.LayoutControl;

        public LayoutGroupItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        /// <summary>
        /// Only stored: no expand button is drawn, unlike DevExpress, which shows one in the
        /// group's caption.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Only shows or hides the items: no border or caption is drawn here, while DevExpress
        /// paints a captioned frame around a group whose GroupBordersVisible is true.
        /// </summary>
        internal override void Apply(LayoutControl owner, bool shown)
        {
            bool show = shown && IsVisibleAtRuntime;
            foreach (BaseLayoutItem item in Items)
            {
                item.Apply(owner, show);
            }
        }

        /// <summary>Top-left corner of the group's content area in the layout control (approximates DevExpress' indents).</summary>
        internal Point GetClientOrigin()
        {
            if (Owner != null)
            {
                return Padding != null ? new Point(Padding.Left, Padding.Top) : new Point(10, 10);
            }
            Point location = TabbedGroup != null ? TabbedGroup.GetScreenLocation() : GetScreenLocation();
            if (TabbedGroup != null) return new Point(location.X + 12, location.Y + 34);
            int left = Padding?.Left ?? (GroupBordersVisible ? 9 : 0);
            int top = Padding?.Top ?? (GroupBordersVisible ? 9 : 0);
            return GroupBordersVisible ? new Point(location.X + 3 + left, location.Y + 21 + top) : new Point(location.X + left, location.Y + top);
        }

        internal void CollectControlBounds(ref Rectangle bounds)
        {
            foreach (BaseLayoutItem item in Items)
            {
                if (item is LayoutControlItem controlItem && controlItem.Control != null)
                {
                    Rectangle r = controlItem.Control.Bounds;
                    bounds = bounds.IsEmpty ? r : Rectangle.Union(bounds, r);
                }
                else if (item is LayoutControlGroup group)
                {
                    group.CollectControlBounds(ref bounds);
                }
                else if (item is TabbedControlGroup tabbed)
                {
                    foreach (LayoutControlGroup page in tabbed.TabPages) page.CollectControlBounds(ref bounds);
                }
            }
        }
    }

    public class TabbedGroupPageCollection : Collection<LayoutControlGroup>
    {
        private readonly TabbedControlGroup tabbed;

        internal TabbedGroupPageCollection(TabbedControlGroup tabbed)
        {
            this.tabbed = tabbed;
        }

        public void AddRange(BaseLayoutItem[] pages)
        {
            foreach (LayoutControlGroup page in pages.OfType<LayoutControlGroup>()) Add(page);
        }

        protected override void InsertItem(int index, LayoutControlGroup item)
        {
            item.TabbedGroup = tabbed;
            base.InsertItem(index, item);
            tabbed.LayoutControl?.ApplyItems();
        }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup selectedTabPage;
        private ToolStrip header;

        public TabbedControlGroup()
        {
            TabPages = new TabbedGroupPageCollection(this);
        }

        public TabbedGroupPageCollection TabPages { get; }

        public LayoutControlGroup SelectedTabPage
        {
            get { return selectedTabPage ?? (TabPages.Count > 0 ? TabPages[0] : null); }
            set { selectedTabPage = value; OnChanged(); }
        }

        internal override void Apply(LayoutControl owner, bool shown)
        {
            bool show = shown && IsVisibleAtRuntime;
            LayoutControlGroup selected = SelectedTabPage;
            foreach (LayoutControlGroup page in TabPages)
            {
                page.Apply(owner, show && page == selected);
            }
            if (header == null)
            {
                if (!show || TabPages.Count == 0) return;
                header = new ToolStrip { Dock = DockStyle.None, AutoSize = false, GripStyle = ToolStripGripStyle.Hidden };
                owner.Controls.Add(header);
            }
            if (header.Items.Count != TabPages.Count)
            {
                header.Items.Clear();
                foreach (LayoutControlGroup page in TabPages)
                {
                    var button = new ToolStripButton(page.Text) { Tag = page };
                    button.Click += (s, e) => SelectedTabPage = (LayoutControlGroup)button.Tag;
                    header.Items.Add(button);
                }
            }
            foreach (ToolStripButton button in header.Items)
            {
                var page = (LayoutControlGroup)button.Tag;
                button.Text = page.Text;
                button.Checked = page == selected;
                button.Visible = page.IsVisibleAtRuntime;
            }
            // The strip sits 27 pixels above the union of the pages' controls. DevExpress draws
            // the tab headers at the top of the group's own Location and Size instead.
            Rectangle bounds = Rectangle.Empty;
            foreach (LayoutControlGroup page in TabPages) page.CollectControlBounds(ref bounds);
            if (bounds.IsEmpty)
            {
                Point location = GetScreenLocation();
                bounds = new Rectangle(location.X, location.Y + 25, Math.Max(Size.Width, 100), 0);
            }
            header.Bounds = new Rectangle(bounds.X, Math.Max(0, bounds.Y - 27), bounds.Width, 25);
            header.Visible = show;
        }
    }
}
