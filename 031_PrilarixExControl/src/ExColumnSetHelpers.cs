using System.Windows;
using System.Windows.Media;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The key ExColumnSet files its report columns under in its report dictionary (by name).
    /// </summary>
    public enum ExColumnType
    {
        Report_Reverse_Type,
    }

    /// <summary>
    /// ExColumnSet's visual-tree walk for drag and drop.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// The nearest element of type T from obj up the visual tree (obj itself included), or
        /// null when there is none.
        /// </summary>
        internal static T FindVisualParent<T>(DependencyObject obj) where T : class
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
