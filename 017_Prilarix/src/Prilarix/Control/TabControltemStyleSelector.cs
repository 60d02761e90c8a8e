/*
 * Chooses a header style for each tab item by finding the owning JwTabControl and reading its
 * SetStyle and SetSize values. The style tag picks a style family and the size picks the variant
 * within it. The style itself is fetched from ResourceHelper by a fixed key. Any combination that
 * is not listed falls back to the default Level1 style.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// 选项卡标签头的样式选择，实现设置specify的换1级、2级、3级样式
    /// </summary>
    public class TabControltemStyleSelector : StyleSelector
    {
        /// <summary>
        /// 重写函数，实现选项卡标签头的样式选择，实现设置specify的换1级、2级、3级样式
        /// </summary>
        public override Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            #region
            
            // A container that is neither a JwTabControl nor owned by one gets null, so no style is selected.
            JwTabControl jwTabControl = aContainer as JwTabControl ?? ItemsControl.ItemsControlFromItemContainer(aContainer) as JwTabControl;
            if (jwTabControl == null)
            {
                return null;
            }

            // The container may be the tab control itself, or an item container whose owning items
            // control is the tab control. For example, Level2 with Small returns
            // "JwTabItem-Level2-Small".
            JwTabControlStyleTag styleTag = jwTabControl.SetStyle;
            switch (styleTag)
            {
                case JwTabControlStyleTag.Level1:
                    switch (jwTabControl.SetSize)
                    {
                        case JwTabControlSizeTag.Default:
                            return ResourceHelper.GetStyle("JwTabItem-Level1");
                        case JwTabControlSizeTag.Small:
                            return ResourceHelper.GetStyle("JwTabItem-Level1-Small");
                    }
                    // A size other than Default or Small leaves the inner switch and reaches the
                    // Level1 fallback below.
                    break;
                case JwTabControlStyleTag.Level2:
                    switch (jwTabControl.SetSize)
                    {
                        case JwTabControlSizeTag.Default:
                            return ResourceHelper.GetStyle("JwTabItem-Level2");
                        case JwTabControlSizeTag.Small:
                            return ResourceHelper.GetStyle("JwTabItem-Level2-Small");
                    }
                    break;
                case JwTabControlStyleTag.Border:
                    switch (jwTabControl.SetSize)
                    {
                        case JwTabControlSizeTag.Default:
                            return ResourceHelper.GetStyle("JwTabItem-Border");
                        case JwTabControlSizeTag.Small:
                            return ResourceHelper.GetStyle("JwTabItem-Border-Small");
                    }
                    break;
            }
            // A style tag or size with no case gets the default Level1 style. For example, Border
            // with an unlisted size gets "JwTabItem-Level1", not a Border style.
            return ResourceHelper.GetStyle("JwTabItem-Level1");
            #endregion
        }
    }
}
