// Stand-in for DevExpress: a wizard. It shows the selected page (the others are hidden) under a header with the page's
// Text and DescriptionText, and Back / Next / Finish / Cancel buttons at the bottom. Next and Back raise NextClick /
// PrevClick (Handled keeps the page), then SelectedPageChanging (Cancel keeps the page, Page redirects) and
// SelectedPageChanged. Finish and Cancel raise FinishClick / CancelClick and close a modal form unless cancelled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 58;
        private const int ButtonBarHeight = 46;
        private readonly Panel header = new Panel { BackColor = Color.White };
        private readonly Label titleLabel = new Label { AutoSize = false, Location = new Point(12, 8), Height = 20 };
        private readonly Label descriptionLabel = new Label { AutoSize = false, Location = new Point(24, 30), Height = 24 };
        private readonly Panel buttonBar = new Panel();
        private readonly Button backButton = new Button { Text = "< Back", Size = new Size(80, 25) };
        private readonly Button nextButton = new Button { Text = "Next >", Size = new Size(80, 25) };
        private readonly Button finishButton = new Button { Text = "Finish", Size = new Size(80, 25) };
        private readonly Button cancelButton = new Button { Text = "Cancel", Size = new Size(80, 25) };
        private BaseWizardPage selectedPage;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            header.Controls.Add(titleLabel);
            header.Controls.Add(descriptionLabel);
            buttonBar.Controls.AddRange(new Control[] { backButton, nextButton, finishButton, cancelButton });
            backButton.Click += (s, e) => SelectPrevPage();
            nextButton.Click += (s, e) => SelectNextPage();
            finishButton.Click += (s, e) => OnFinishClick();
            cancelButton.Click += (s, e) => OnCancelClick();
            Controls.Add(header);
            Controls.Add(buttonBar);
            Size = new Size(500, 350);
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        public WizardPageCollection Pages { get; }

        public string PreviousText
        {
            get { return backButton.Text; }
            set { backButton.Text = value; }
        }

        public string NextText
        {
            get { return nextButton.Text; }
            set { nextButton.Text = value; }
        }

        public string FinishText
        {
            get { return finishButton.Text; }
            set { finishButton.Text = value; }
        }

        public string CancelText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == null || value == selectedPage) return;
                Direction direction = Pages.IndexOf(value) < Pages.IndexOf(selectedPage) ? Direction.Backward : Direction.Forward;
                ChangePage(value, direction);
            }
        }

        /// <summary>What the Next button does: NextClick, then a move to the following page.</summary>
        public void SelectNextPage()
        {
            BaseWizardPage page = selectedPage;
            var e = new WizardCommandButtonClickEventArgs(page);
            NextClick?.Invoke(this, e);
            if (e.Handled) return;
            int index = Pages.IndexOf(page);
            if (index >= 0 && index + 1 < Pages.Count) ChangePage(Pages[index + 1], Direction.Forward);
        }

        /// <summary>What the Back button does: PrevClick, then a move to the preceding page.</summary>
        public void SelectPrevPage()
        {
            BaseWizardPage page = selectedPage;
            var e = new WizardCommandButtonClickEventArgs(page);
            PrevClick?.Invoke(this, e);
            if (e.Handled) return;
            int index = Pages.IndexOf(page);
            if (index > 0) ChangePage(Pages[index - 1], Direction.Backward);
        }

        private void ChangePage(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage previous = selectedPage;
            var changing = new WizardPageChangingEventArgs(previous, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.Page == null) return;
            selectedPage = changing.Page;
            UpdateView();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(previous, selectedPage, direction));
        }

        private void OnFinishClick()
        {
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            CloseModalForm(e.Cancel, DialogResult.OK);
        }

        private void OnCancelClick()
        {
            var e = new CancelEventArgs();
            CancelClick?.Invoke(this, e);
            CloseModalForm(e.Cancel, DialogResult.Cancel);
        }

        private void CloseModalForm(bool cancel, DialogResult result)
        {
            Form form = FindForm();
            if (!cancel && form != null && form.Modal) form.DialogResult = result;
        }

        internal void OnPageAdded(BaseWizardPage page)
        {
            page.Wizard = this;
            if (page.Parent != this) Controls.Add(page);
            if (selectedPage == null) selectedPage = page;
            UpdateView();
        }

        /// <summary>Shows the selected page only, its texts in the header, and the buttons its Allow* flags permit.</summary>
        internal void UpdateView()
        {
            foreach (BaseWizardPage page in Pages)
            {
                page.Visible = page == selectedPage;
            }
            int index = Pages.IndexOf(selectedPage);
            bool last = index == Pages.Count - 1;
            titleLabel.Text = selectedPage?.Text ?? "";
            descriptionLabel.Text = selectedPage?.DescriptionText ?? "";
            backButton.Enabled = selectedPage != null && selectedPage.AllowBack && index > 0;
            nextButton.Visible = !last;
            nextButton.Enabled = selectedPage != null && selectedPage.AllowNext;
            finishButton.Visible = last;
            finishButton.Enabled = selectedPage != null && selectedPage.AllowNext;
            cancelButton.Enabled = selectedPage == null || selectedPage.AllowCancel;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            header.Bounds = new Rectangle(0, 0, width, HeaderHeight);
            titleLabel.Width = Math.Max(width - 24, 10);
            descriptionLabel.Width = Math.Max(width - 36, 10);
            buttonBar.Bounds = new Rectangle(0, Math.Max(HeaderHeight, height - ButtonBarHeight), width, ButtonBarHeight);
            int x = width - 12 - cancelButton.Width;
            cancelButton.Location = new Point(x, 10);
            x -= 12 + nextButton.Width;
            nextButton.Location = new Point(x, 10);
            finishButton.Location = new Point(x, 10);
            x -= 6 + backButton.Width;
            backButton.Location = new Point(x, 10);
            var content = new Rectangle(0, HeaderHeight, width, Math.Max(0, height - HeaderHeight - ButtonBarHeight));
            foreach (BaseWizardPage page in Pages)
            {
                page.Bounds = content;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            UpdateView();
        }
    }
}
