// Stand-in for DevExpress: settings of editors with buttons; grid cells raise the button clicks through RaiseButtonClick.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                OnChanged();
            }
        }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raised when the editor is clicked, which includes a click on one of its buttons.</summary>
        public event EventHandler Click;

        /// <summary>Raises ButtonClick and then Click, as a click on <paramref name="button"/> does (called by the grid cell or a test).</summary>
        public void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }
}
