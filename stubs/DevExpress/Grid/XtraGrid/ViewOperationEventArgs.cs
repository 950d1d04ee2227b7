// Stand-in for DevExpress: raised by GridControl.ViewRegistered when a detail view is bound to a master row.
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }
}
