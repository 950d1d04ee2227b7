// Stand-in for DevExpress: rich tool tips. Their texts are kept; a ribbon shows them joined as the button's tool tip.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public enum ToolTipAnchor { Default, Object, Cursor }

    public abstract class BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipTitleItem AddTitle(string text)
        {
            var item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        /// <summary>The texts of the items, one per line.</summary>
        internal string GetText()
        {
            // Title items are included because they derive from ToolTipItem, while separators and
            // items with null or empty text are left out.
            return string.Join("\n", Items.OfType<ToolTipItem>().Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
