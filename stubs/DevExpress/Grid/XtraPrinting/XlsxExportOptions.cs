// Stand-in for DevExpress: export options; only TextExportMode changes what is written.
namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }

    public class XlsxExportOptions
    {
        public XlsxExportOptions() { }

        public XlsxExportOptions(TextExportMode textExportMode)
        {
            TextExportMode = textExportMode;
        }

        /// <summary>
        /// Defaults to Text here, whereas DevExpress defaults TextExportMode to Value.
        /// </summary>
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
        public XlsxExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; } = true;
    }
}
