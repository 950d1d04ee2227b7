// Stand-in for DevExpress: the layout control, a Panel whose child controls keep the Location/Size the designers give
// them (their Dock does not apply: the layout items place them). Its Root group's items show/hide their controls and
// draw their captions (see LayoutControlItem).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlOptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControlOptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private int lockCount;

        public LayoutControlOptionsCustomizationForm OptionsCustomizationForm { get; } = new LayoutControlOptionsCustomizationForm();
        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null) root.Owner = null;
                root = value;
                if (root != null) root.Owner = this;
                ApplyItems();
            }
        }

        public void BeginUpdate()
        {
            lockCount++;
        }

        public void EndUpdate()
        {
            if (lockCount > 0) lockCount--;
            ApplyItems();
        }

        public void BestFit()
        {
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Brings every item's control and caption in step with the items' visibility and texts.</summary>
        internal void ApplyItems()
        {
            if (lockCount > 0 || root == null) return;
            root.Apply(this, true);
        }

        /// <summary>The layout items place the controls: the children's Dock and Anchor are not applied.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyItems();
        }
    }
}
