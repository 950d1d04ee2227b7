// Stand-in for DevExpress: behaviors attached to controls (file icons on labels); kept, with no visual effect.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
    }

    public class BehaviorManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, Behavior[]> behaviors = new Dictionary<Control, Behavior[]>();

        public BehaviorManager()
        {
        }

        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// Only stores the array, replacing any earlier one for the same control. Nothing reads it
        /// back, so unlike DevExpress no behavior is attached to the control.
        /// </summary>
        public void SetBehaviors(Control control, Behavior[] items)
        {
            behaviors[control] = items;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Behaviors.Common
{
    public enum FileIconSize { Small, Medium, Large, ExtraLarge }

    public class FileIconBehavior : Behavior
    {
        private readonly Type sourceType;
        private readonly FileIconSize size;
        private readonly Image defaultImage;
        private readonly Image invalidPathImage;

        private FileIconBehavior(Type sourceType, FileIconSize size, Image defaultImage, Image invalidPathImage)
        {
            this.sourceType = sourceType;
            this.size = size;
            this.defaultImage = defaultImage;
            this.invalidPathImage = invalidPathImage;
        }

        public static Behavior Create(Type sourceType, FileIconSize size, Image defaultImage, Image invalidPathImage)
        {
            return new FileIconBehavior(sourceType, size, defaultImage, invalidPathImage);
        }
    }
}
