/*
 * Walks up the WPF visual tree from obj and returns obj itself or its nearest ancestor of type T.
 * It returns null if obj is null or no such ancestor exists.
 */
using System.Windows;
using System.Windows.Media;

namespace Prilarix.TouTiao.Model
{
    public static class Utils
    {
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                if (obj is T)
                    return obj as T;
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
