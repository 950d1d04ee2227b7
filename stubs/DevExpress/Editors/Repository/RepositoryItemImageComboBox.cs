// Stand-in for DevExpress: an image combo box used in grid cells: shows the Description of the item whose Value is the cell value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public ImageComboBoxContextImageOptions ContextImageOptions { get; } = new ImageComboBoxContextImageOptions();
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }

        /// <summary>Adds one item per value of the enum, described by its [Description] or its name.</summary>
        public void AddEnum<T>()
        {
            foreach (object value in Enum.GetValues(typeof(T)))
            {
                FieldInfo field = typeof(T).GetField(value.ToString());
                var description = (DescriptionAttribute)field?.GetCustomAttribute(typeof(DescriptionAttribute));
                Items.Add(new ImageComboBoxItem(description?.Description ?? value.ToString(), value, -1));
            }
        }

        public override string GetDisplayText(object value)
        {
            foreach (ImageComboBoxItem item in Items)
            {
                if (EditorHelper.SameValue(item.Value, value)) return item.Description;
            }
            return base.GetDisplayText(value);
        }
    }

    public class ImageComboBoxContextImageOptions
    {
        public Size SvgImageSize { get; set; }
    }
}
