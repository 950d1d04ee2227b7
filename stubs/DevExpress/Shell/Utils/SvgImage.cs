// Stand-in for DevExpress: an SVG image as read from resources; kept, never drawn.
namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
    }
}
