// Stand-in for DevExpress: small DevExpress.Utils types (shortcut, text locations, serializable appearance).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum Locations { Default, Left, Top, Right, Bottom }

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
