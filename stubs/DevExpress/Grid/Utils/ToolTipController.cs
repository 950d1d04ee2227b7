// Stand-in for DevExpress: a tool-tip controller. Over a control it is attached to (PivotGridControl.ToolTipController)
// each mouse move raises GetActiveObjectInfo; the Info the handler sets is shown with a WinForms ToolTip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class ToolTipControlInfo
    {
        /// <param name="iconType">A ToolTipIconType value (Hand/Error, Warning/Exclamation, Information/Asterisk...).</param>
        public ToolTipControlInfo(object @object, string text, string title, object iconType)
        {
            Object = @object;
            Text = text;
            Title = title;
            IconType = iconType;
        }

        public object Object { get; }
        public string Text { get; }
        public string Title { get; }
        /// <summary>
        /// IconType is a plain object matched by its name in IconOf, while in DevExpress it is a
        /// ToolTipIconType.
        /// </summary>
        public object IconType { get; }
    }

    public class ToolTipController : Component
    {
        private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private object shownObject;
        private Control shownOn;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Listens to the mouse over <paramref name="mouseSource"/>, reporting positions in <paramref name="owner"/>.</summary>
        internal void Attach(Control owner, Control mouseSource)
        {
            Point last = new Point(-1, -1);
            mouseSource.MouseMove += (s, e) =>
            {
                Point point = owner.PointToClient(mouseSource.PointToScreen(e.Location));
                if (point == last) return;
                last = point;
                ShowFor(owner, mouseSource, point);
            };
            mouseSource.MouseLeave += (s, e) => Hide();
        }

        private void ShowFor(Control owner, Control mouseSource, Point point)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, point);
            GetActiveObjectInfo?.Invoke(this, args);
            ToolTipControlInfo info = args.Info;
            if (info == null)
            {
                Hide();
                return;
            }
            if (shownOn == mouseSource && Equals(info.Object, shownObject)) return;
            Hide();
            shownObject = info.Object;
            shownOn = mouseSource;
            toolTip.ToolTipTitle = info.Title ?? "";
            toolTip.ToolTipIcon = IconOf(info.IconType);
            Point local = mouseSource.PointToClient(owner.PointToScreen(point));
            // The tip shows at a fixed offset for a fixed eight seconds, while DevExpress takes
            // its delays from the controller's own settings.
            toolTip.Show(info.Text ?? "", mouseSource, local.X + 12, local.Y + 18, 8000);
        }

        private void Hide()
        {
            if (shownOn != null) toolTip.Hide(shownOn);
            shownOn = null;
            shownObject = null;
        }

        private static ToolTipIcon IconOf(object iconType)
        {
            switch (Convert.ToString(iconType))
            {
                case "Error":
                case "Hand":
                    return ToolTipIcon.Error;
                case "Warning":
                case "Exclamation":
                    return ToolTipIcon.Warning;
                case "Information":
                case "Asterisk":
                // WinForms tips have no question icon, so Question gives the information icon
                // here, unlike DevExpress.
                case "Question":
                    return ToolTipIcon.Info;
                default:
                    return ToolTipIcon.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
