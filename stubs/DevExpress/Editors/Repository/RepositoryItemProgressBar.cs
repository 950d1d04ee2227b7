// Stand-in for DevExpress: a progress bar shown in grid cells (its text follows DisplayFormat).
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public bool PercentView { get; set; } = true;
        public bool ShowTitle { get; set; }
        public int Step { get; set; } = 10;
    }
}
