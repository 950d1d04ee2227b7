// Stand-in for DevExpress: the buttons of button editors (drop-down arrow, glyph buttons) and their click event.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Glyph }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        // Only the kind, caption and tool tip are kept. shortcut, the appearances, superTip and toolTipAnchor are
        // types of other parts of the stand-in, taken as object.
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, object shortcut, object appearance, object appearanceHovered,
            object appearancePressed, object appearanceDisabled, string toolTip, object tag, object superTip, object toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            ToolTip = toolTip;
        }

        public ButtonPredefines Kind { get; }
        /// <summary>
        /// Caption and ToolTip can only be given through the constructor here; DevExpress's
        /// EditorButton lets them be set later.
        /// </summary>
        public string Caption { get; } = "";
        public string ToolTip { get; } = "";
    }

    public class EditorButtonImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public object SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
