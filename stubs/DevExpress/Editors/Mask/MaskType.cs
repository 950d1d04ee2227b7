// Stand-in for DevExpress: input masks of text editors (kept, not enforced).
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// DevExpress also has Numeric, DateTime and RegEx masks; only None exists here.
    /// </summary>
    public enum MaskType { None }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
