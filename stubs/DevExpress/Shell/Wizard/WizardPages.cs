// Stand-in for DevExpress: wizard pages are panels hosted by a WizardControl; their Allow* flags drive its buttons.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        private bool allowBack = true;
        private bool allowCancel = true;
        private string descriptionText;

        internal WizardControl Wizard { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Wizard?.UpdateView(); }
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; Wizard?.UpdateView(); }
        }

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; Wizard?.UpdateView(); }
        }

        public bool AllowBack
        {
            get { return allowBack; }
            set { allowBack = value; Wizard?.UpdateView(); }
        }

        public bool AllowCancel
        {
            get { return allowCancel; }
            set { allowCancel = value; Wizard?.UpdateView(); }
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// Shown like an ordinary page here, as is CompletionWizardPage, with the header bar above it.
    /// In DevExpress's default Wizard97 style, welcome and completion pages get their own layout
    /// without that header.
    /// </summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl wizard;

        internal WizardPageCollection(WizardControl wizard)
        {
            this.wizard = wizard;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            wizard.OnPageAdded(item);
        }
    }
}
