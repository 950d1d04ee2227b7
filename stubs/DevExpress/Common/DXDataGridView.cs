// Stand-in for DevExpress: the DataGridView the grid and pivot controls show their rows in. Mono's DataGridView can
// paint once more after its columns were rebuilt and throw "Invalid ColumnIndex"; that paint is dropped and redone, so
// the exception does not end the window's message loop.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXDataGridView : DataGridView
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (InvalidOperationException)
            {
                BeginInvoke(new Action(Invalidate));
            }
        }
    }
}
