// Stand-in for DevExpress: the drop-down window of popup editors, a borderless form under the editor.
// Its children are laid out as DevExpress does: OK and Cancel buttons, a separator, then (Controls[3]) the panel
// that holds the shown control. It closes (keeping the choice) when another window of the application, or none,
// becomes active, but stays open while a modal dialog opened from it is shown.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupContainerForm : Form
    {
        const int FooterHeight = 30;
        readonly PopupContainerEdit owner;
        readonly SimpleButton okButton = new SimpleButton { Text = "OK" };
        readonly SimpleButton cancelButton = new SimpleButton { Text = "Cancel" };
        readonly Panel separator = new Panel { BackColor = SystemColors.ControlDark };
        readonly Panel contentPanel = new Panel { BackColor = SystemColors.Window };
        bool showButtons;

        internal PopupContainerForm(PopupContainerEdit owner)
        {
            this.owner = owner;
            // The user cannot resize this form. DevExpress, by contrast, shows a size grip in its
            // drop-down when PopupSizeable is set.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            okButton.Click += (sender, e) => owner.ClosePopup();
            cancelButton.Click += (sender, e) => owner.CancelPopup();
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(separator);
            Controls.Add(contentPanel);
        }

        internal void ShowContent(Control content, bool buttons, Size contentSize, Point location, Form ownerForm)
        {
            showButtons = buttons;
            okButton.Visible = cancelButton.Visible = separator.Visible = buttons;
            if (content.Parent != contentPanel)
            {
                content.Dock = DockStyle.Fill;
                contentPanel.Controls.Add(content);
            }
            content.Visible = true;
            ClientSize = new Size(contentSize.Width + 2, contentSize.Height + 2 + (buttons ? FooterHeight : 0));
            Location = location;
            if (ownerForm != null && Owner != ownerForm) Owner = ownerForm;
            Show();
            Activate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int footer = showButtons ? FooterHeight : 0;
            contentPanel.Bounds = new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2 - footer);
            separator.Bounds = new Rectangle(1, contentPanel.Bottom, contentPanel.Width, 1);
            cancelButton.Bounds = new Rectangle(ClientSize.Width - 79, contentPanel.Bottom + 4, 74, 22);
            okButton.Bounds = new Rectangle(cancelButton.Left - 79, cancelButton.Top, 74, 22);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (!IsHandleCreated) return;
            BeginInvoke((Action)(() =>
            {
                Form active = ActiveForm;
                if (Visible && active != this && (active == null || !active.Modal)) owner.ClosePopup();
            }));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape) owner.CancelPopup();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            owner.CancelPopup();
        }
    }
}
