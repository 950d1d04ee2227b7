// Stand-in for DevExpress: layout items. Controls keep the Location/Size the designers give them; an item shows or hides
// its control with its Visibility (and its group's), and shows its caption as a Label just left of (or above) the control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroup }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;
        private bool textVisible = true;
        private LayoutVisibility visibility;

        internal LayoutControlGroup Parent { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Here Location only places SimpleLabelItem labels and offsets nested groups, and hosted
        /// controls keep their own bounds. DevExpress sets each hosted control's bounds from its
        /// item's Location and Size.
        /// </summary>
        public Point Location { get; set; }
        public Size Size { get; set; }
        /// <summary>
        /// Stored only, unlike DevExpress, which enforces these limits when SizeConstraintsType is
        /// Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; } = true;
        public string CustomizationFormText { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool StartNewLine { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; OnChanged(); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; OnChanged(); }
        }

        internal virtual LayoutControl LayoutControl => Parent?.LayoutControl;

        internal bool IsVisibleAtRuntime => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;

        protected void OnChanged()
        {
            LayoutControl?.ApplyItems();
        }

        /// <summary>Shows the item's content in the layout control; <paramref name="shown"/> is false when an ancestor hides it.</summary>
        internal virtual void Apply(LayoutControl owner, bool shown)
        {
        }

        /// <summary>Top-left corner of the item in the layout control's coordinates.</summary>
        internal Point GetScreenLocation()
        {
            Point origin = Parent != null ? Parent.GetClientOrigin() : Point.Empty;
            return new Point(origin.X + Location.X, origin.Y + Location.Y);
        }

        internal static ContentAlignment ToContentAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                default: return ContentAlignment.MiddleLeft;
            }
        }

        private Font styledFont;

        internal Font GetCaptionFont(Control owner)
        {
            Font font = AppearanceItemCaption.Font ?? owner.Font;
            if (!AppearanceItemCaption.Options.UseFont || AppearanceItemCaption.FontStyleDelta == FontStyle.Regular) return font;
            FontStyle style = font.Style | AppearanceItemCaption.FontStyleDelta;
            if (styledFont == null || styledFont.Style != style || styledFont.FontFamily.Name != font.FontFamily.Name || styledFont.Size != font.Size)
            {
                styledFont = new Font(font, style);
            }
            return styledFont;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An item that hosts one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private bool contentVisible = true;
        private bool? enabled;
        private bool appliedShown = true;
        private bool? appliedEnabled;
        private Label captionLabel;

        /// <summary>
        /// Both are stored only, while DevExpress uses them to align the control inside its item.
        /// </summary>
        public VertAlignment ContentVertAlignment { get; set; }
        public ContentAlignment ControlAlignment { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null)
                {
                    control.LocationChanged -= ControlBoundsChanged;
                    control.SizeChanged -= ControlBoundsChanged;
                }
                control = value;
                appliedShown = true;
                appliedEnabled = null;
                if (control != null)
                {
                    control.LocationChanged += ControlBoundsChanged;
                    control.SizeChanged += ControlBoundsChanged;
                }
                OnChanged();
            }
        }

        public bool ContentVisible
        {
            get { return contentVisible; }
            set { contentVisible = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled ?? true; }
            set { enabled = value; OnChanged(); }
        }

        private void ControlBoundsChanged(object sender, EventArgs e)
        {
            if (captionLabel != null) PlaceCaption();
        }

        internal override void Apply(LayoutControl owner, bool shown)
        {
            if (control == null)
            {
                if (captionLabel != null) captionLabel.Visible = false;
                return;
            }
            if (control.Parent == null) owner.Controls.Add(control);
            bool show = shown && IsVisibleAtRuntime && contentVisible;
            if (appliedShown != show)
            {
                control.Visible = show;
                appliedShown = show;
            }
            if (enabled.HasValue && appliedEnabled != enabled)
            {
                control.Enabled = enabled.Value;
                appliedEnabled = enabled;
            }

            bool showCaption = show && TextVisible && !string.IsNullOrEmpty(Text);
            if (captionLabel == null)
            {
                if (!showCaption) return;
                captionLabel = new Label { AutoSize = false, BackColor = Color.Transparent };
                (control.Parent ?? owner).Controls.Add(captionLabel);
            }
            captionLabel.Text = Text;
            captionLabel.Font = GetCaptionFont(owner);
            captionLabel.TextAlign = ToContentAlignment(AppearanceItemCaption.TextOptions.HAlignment);
            captionLabel.Enabled = enabled ?? true;
            captionLabel.Visible = showCaption;
            PlaceCaption();
        }

        private void PlaceCaption()
        {
            Size textSize = TextSize;
            int width = textSize.Width > 0 ? textSize.Width : TextRenderer.MeasureText(Text ?? "", captionLabel.Font).Width + 2;
            // Every TextLocation other than Top puts the caption at the left, whereas DevExpress
            // puts it at the right or below for Right and Bottom.
            if (TextLocation == Locations.Top)
            {
                int height = textSize.Height > 0 ? textSize.Height : captionLabel.Font.Height + 2;
                captionLabel.Bounds = new Rectangle(control.Left, Math.Max(0, control.Top - height - 2), Math.Max(width, control.Width), height);
            }
            else
            {
                // The gap is always 3 pixels because TextToControlDistance is not read here, while
                // DevExpress keeps that many pixels between caption and control.
                captionLabel.Bounds = new Rectangle(Math.Max(0, control.Left - width - 3), control.Top, width, control.Height);
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>
    /// This and SimpleSeparator have no Apply, so they show nothing. DevExpress draws a splitter
    /// the user drags to resize neighbouring items, and a separator line.
    /// </summary>
    public class SplitterItem : BaseLayoutItem
    {
    }

    public class SimpleSeparator : BaseLayoutItem
    {
    }

    /// <summary>A caption-only item: its Text is shown in a Label at the item's place.</summary>
    public class SimpleLabelItem : BaseLayoutItem
    {
        private Label label;

        internal override void Apply(LayoutControl owner, bool shown)
        {
            bool show = shown && IsVisibleAtRuntime;
            if (label == null)
            {
                if (!show) return;
                label = new Label { AutoSize = false, BackColor = Color.Transparent };
                owner.Controls.Add(label);
            }
            Point location = GetScreenLocation();
            label.Bounds = new Rectangle(location.X + 2, location.Y + 2, Math.Max(Size.Width - 4, 10), Math.Max(Size.Height - 4, 13));
            label.Text = Text;
            label.Font = GetCaptionFont(owner);
            label.TextAlign = ToContentAlignment(AppearanceItemCaption.TextOptions.HAlignment);
            label.Visible = show;
        }
    }
}
