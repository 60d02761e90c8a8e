/*
 * Climbs the visual tree from obj, testing obj itself first, and returns the nearest node of type
 * T, or null once the root is passed.
 */
using System.Windows;
using System.Windows.Media;

namespace Prilarix.TouTiao.Client.Controls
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
