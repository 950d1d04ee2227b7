// Stand-in for DevExpress: the base bar item, its links, image options and click arguments.
// A RibbonControl shows each linked item as a tool-strip item and keeps it in step with Caption, Enabled and Visibility.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right, Far }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>One place where an item is shown (a ribbon page group or the page header).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItemImageUri
    {
        public string Uri { get; set; }
    }

    public class BarItemImageOptions
    {
        private Image image;
        private Image largeImage;
        internal Action Changed;

        public Image Image
        {
            get { return image; }
            set { image = value; Changed?.Invoke(); }
        }

        public Image LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; Changed?.Invoke(); }
        }

        public int ImageIndex { get; set; } = -1;
        public BarItemImageUri ImageUri { get; } = new BarItemImageUri();
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private SuperToolTip superTip;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal readonly List<BarItemLink> LinkList = new List<BarItemLink>();

        public BarItem()
        {
            ImageOptions.Changed = UpdateViews;
        }

        public event ItemClickEventHandler ItemClick;

        internal RibbonControl Ribbon { get; set; }

        public string Name { get; set; }
        public int Id { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; UpdateViews(); }
        }

        /// <summary>Raises ItemClick (and the ribbon's ItemClick) as a click on the item would.</summary>
        public void PerformClick()
        {
            OnClick(LinkList.Count > 0 ? LinkList[0] : null);
        }

        internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Ribbon?.RaiseItemClick(e);
        }

        internal BarItemLink CreateLink()
        {
            var link = new BarItemLink(this);
            LinkList.Add(link);
            return link;
        }

        /// <summary>Creates the tool-strip item that shows this item in a ribbon.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link)
        {
            var button = new ToolStripButton { ImageScaling = ToolStripItemImageScaling.None };
            button.Click += (s, e) => OnClick(link);
            return button;
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in Views)
            {
                UpdateView(view);
            }
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            var group = (view.Tag as BarItemView)?.Group;
            view.Text = Caption ?? "";
            view.Enabled = Enabled && (group == null || group.Enabled);
            bool shown = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
            view.Visible = shown && (group == null || group.Visible);
            // The super tooltip becomes plain tool-tip text in this stub, whereas DevExpress shows
            // it as a formatted pop-up.
            view.ToolTipText = SuperTip?.GetText() ?? "";
            bool large = (RibbonStyle & RibbonItemStyles.Large) != 0
                || (RibbonStyle == RibbonItemStyles.Default && ImageOptions.LargeImage != null);
            // Only Image and LargeImage are shown in this stub, and SvgImage, ImageIndex and
            // ImageUri are kept but never drawn, whereas DevExpress also draws an item's SvgImage
            // or its image from an image list.
            Image img = large ? (ImageOptions.LargeImage ?? ImageOptions.Image) : (ImageOptions.Image ?? ImageOptions.LargeImage);
            view.Image = img;
            view.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }
    }
}
