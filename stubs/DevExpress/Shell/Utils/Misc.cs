// Stand-in for DevExpress: small DevExpress.Utils types (shortcut, text locations, search side, serializable appearance).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum Locations { Default, Left, Top, Right, Bottom }

    public enum FindBy { Both, Emisor, Receptor }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
