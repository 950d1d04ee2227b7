using System.Drawing;

namespace SATProcessWinForm.Properties
{
    /// <summary>
    /// Imágenes de la aplicación; el arte original no forma parte de este código: cada una es un marcador en blanco.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Excel_32 => new Bitmap(32, 32);
        internal static Bitmap lock_month => new Bitmap(16, 16);
        internal static Bitmap warning1 => new Bitmap(16, 16);
        internal static Bitmap reset2_16x16 => new Bitmap(16, 16);
        internal static Bitmap reset2_32x32 => new Bitmap(32, 32);
        internal static Bitmap Symbol_Check => new Bitmap(16, 16);
        internal static Bitmap Symbol_Delete_12x12 => new Bitmap(12, 12);
        internal static Bitmap trackingchanges_accept_16x16 => new Bitmap(16, 16);
        internal static Bitmap trackingchanges_accept_32x32 => new Bitmap(32, 32);
        internal static Bitmap _2 => new Bitmap(32, 32);
    }
}
