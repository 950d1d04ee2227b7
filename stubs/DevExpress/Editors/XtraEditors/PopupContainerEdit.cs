// Stand-in for DevExpress: PopupContainerEdit, a text box with a drop-down button that shows Properties.PopupControl
// in a drop-down window (PopupContainerForm); ClosePopup / CancelPopup close it and raise Closed.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : Control, IPopupControl
    {
        internal readonly TextBox TextBox = new TextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
        readonly Button dropButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "\u25BC", TabStop = false };
        PopupContainerForm popupForm;
        object editValue;
        DateTime closedAt;

        public PopupContainerEdit()
        {
            Properties = CreateProperties();
            Size = new Size(100, 20);
            dropButton.Click += (sender, e) =>
            {
                // The button toggles the drop-down; a click that has just closed it (by deactivating it) does not reopen it.
                if (popupForm != null && popupForm.Visible) ClosePopup();
                else if ((DateTime.Now - closedAt).TotalMilliseconds > 300) ShowPopup();
            };
            TextBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
            };
            // The text box is docked last (index 0) so that it fills what the button leaves.
            Controls.Add(TextBox);
            Controls.Add(dropButton);
        }

        public RepositoryItemPopupContainerEdit Properties { get; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == DBNull.Value) value = null;
                bool changed = !Equals(editValue, value);
                editValue = value;
                OnEditValueAssigned();
                TextBox.Text = FormatText(editValue);
                if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override string Text
        {
            get { return TextBox.Text; }
            set { EditValue = value; }
        }

        Control IPopupControl.PopupWindow
        {
            get { return popupForm; }
        }

        public void ShowPopup()
        {
            if (popupForm != null && popupForm.Visible) return;
            Control content = GetPopupContent();
            if (content == null) return;
            if (popupForm == null) popupForm = new PopupContainerForm(this);
            Size size = GetPopupContentSize(content);
            size = new Size(Math.Max(size.Width, Properties.PopupFormMinSize.Width), Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            popupForm.ShowContent(content, ShowOkCancel, size, PointToScreen(new Point(0, Height)), FindForm());
            Popup?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the drop-down keeping what was chosen in it.</summary>
        public void ClosePopup()
        {
            ClosePopupCore(true);
        }

        /// <summary>Closes the drop-down dropping what was chosen in it (where the editor keeps a choice apart).</summary>
        public void CancelPopup()
        {
            ClosePopupCore(false);
        }

        internal virtual RepositoryItemPopupContainerEdit CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        internal virtual Control GetPopupContent()
        {
            return Properties.PopupControl;
        }

        internal virtual Size GetPopupContentSize(Control content)
        {
            return new Size(Math.Max(content.Width, Width), content.Height);
        }

        internal virtual bool ShowOkCancel
        {
            get { return false; }
        }

        internal virtual void OnEditValueAssigned()
        {
        }

        internal virtual string FormatText(object value)
        {
            return Convert.ToString(value);
        }

        internal virtual void OnPopupClosed(bool accept)
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            TextBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popupForm?.Dispose();
            base.Dispose(disposing);
        }

        void ClosePopupCore(bool accept)
        {
            if (popupForm == null || !popupForm.Visible) return;
            closedAt = DateTime.Now;
            popupForm.Hide();
            OnPopupClosed(accept);
            Closed?.Invoke(this, new ClosedEventArgs());
        }
    }

    /// <summary>The panel a PopupContainerEdit shows in its drop-down; hidden where the designer placed it.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
            BackColor = SystemColors.Window;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
