using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Baidu.Client.Controls
{
    public static class Utils
    {
        /// <summary>
        /// Walks from obj up the visual tree and returns the first ancestor, or obj itself, that is
        /// a T; gives null when none is found or obj is null.
        /// </summary>
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                if (obj is T)
                {
                    return obj as T;
                }
                obj = VisualTreeHelper.GetParent(obj);
            }
            return default(T);
        }

        /// <summary>
        /// Walks from obj up the visual tree and returns the first DataContext, on obj itself or
        /// an ancestor, that is a T; gives null when none is found or obj is null.
        /// </summary>
        public static T FindVisualDataContext<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                var item = (obj as FrameworkElement)?.DataContext as T;
                if (item != null)
                {
                    return item;
                }
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
