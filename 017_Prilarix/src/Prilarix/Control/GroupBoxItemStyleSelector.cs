/*
 * Chooses an item style for a JwGroupBox by mapping its ItemType to a named style resource, which
 * it looks up through ResourceHelper.
 */
using System.Windows.Controls;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// GroupBoxItem的Specify样式选择
    /// </summary>
    public class GroupBoxItemStyleSelector : StyleSelector
    {
        /// <summary>
        /// 实现GroupBoxItem的Specify样式选择
        /// </summary>
        public override Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            // The style depends on the container's own ItemType, so every item in one group box
            // gets the same style; a container that is not a JwGroupBox yields null.
            JwGroupBox jwGroupBox = aContainer as JwGroupBox;
            if (jwGroupBox == null)
            {
                return null;
            }
            switch (jwGroupBox.ItemType)
            {
                case JwGroupBoxItemType.Text:
                    return ResourceHelper.GetStyle("JwGroupBoxItem-Text");
                case JwGroupBoxItemType.Button:
                    return ResourceHelper.GetStyle("JwGroupBoxItem-Button");
                case JwGroupBoxItemType.RadioButton:
                    return ResourceHelper.GetStyle("JwGroupBoxItem-RadioButton");
                case JwGroupBoxItemType.CheckBox:
                    return ResourceHelper.GetStyle("JwGroupBoxItem-CheckBox");
            }
            // An ItemType outside the four handled values also yields null, so no style is
            // applied.
            return null;
        }
    }
}
