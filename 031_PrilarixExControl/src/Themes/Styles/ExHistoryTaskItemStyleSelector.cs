/*
 * Picks a style for each history task item by its Level, looked up by resource key from the
 * container's resource scope.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using HistoryTaskItem = QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem;

namespace Prilarix.ExControl.Themes.Styles
{
    public class ExHistoryTaskItemStyleSelector : StyleSelector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Style SelectStyle(object item, DependencyObject container)
        {
            HistoryTaskItem historyItem = item as HistoryTaskItem;
            FrameworkElement element;
            // With a non-history item or a container that is not a FrameworkElement, it returns
            // null and the default style applies.
            if (historyItem == null || (element = container as FrameworkElement) == null) return null;

            // Level 1 means add, 2 update and -1 delete. Any other level, such as 0, gets the
            // plain style.
            switch (historyItem.Level)
            {
                case 1:
                    return element.FindResource("HistoryTaskItemAddStyle") as Style;
                case 2:
                    return element.FindResource("HistoryTaskItemUpdateStyle") as Style;
                case -1:
                    return element.FindResource("HistoryTaskItemDeleteStyle") as Style;
                default:
                    return element.FindResource("HistoryTaskItemStyle") as Style;
            }
        }
    }
}
