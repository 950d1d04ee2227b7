// Stand-in for DevExpress: settings of CheckEdit and ToggleSwitch; in grid cells a check edit shows its value
// (or DisplayValueChecked / DisplayValueUnchecked when they are set).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        internal event EventHandler Changed;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                OnChanged();
            }
        }

        public CheckEditCheckBoxOptions CheckBoxOptions { get; } = new CheckEditCheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public CheckStyles CheckStyle { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }

        public override string GetDisplayText(object value)
        {
            if (DisplayValueChecked != null && EditorHelper.SameValue(value, ValueChecked)) return DisplayValueChecked;
            if (DisplayValueUnchecked != null && EditorHelper.SameValue(value, ValueUnchecked)) return DisplayValueUnchecked;
            return base.GetDisplayText(value);
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CheckEditCheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public Image ImageGrayed { get; set; }
        public object SvgImageChecked { get; set; }
        public object SvgImageUnchecked { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        string onText = "On";
        string offText = "Off";

        public bool AllowThumbAnimation { get; set; } = true;
        public HorzAlignment GlyphAlignment { get; set; }

        public string OnText
        {
            get { return onText; }
            set
            {
                onText = value;
                OnChanged();
            }
        }

        public string OffText
        {
            get { return offText; }
            set
            {
                offText = value;
                OnChanged();
            }
        }
    }
}
