/*
 * Offers a helper that walks up the WPF visual tree from an element and returns the first element
 * of the requested type.
 */
using System.Windows;
using System.Windows.Media;

namespace Prilarix.QianChuan.Model
{
    public static class Utils
    {
        /// <summary>
        ///  查找指定类型的父级元素节点
        /// </summary>
        /// <typeparam name="T">指定类型</typeparam>
        /// <param name="obj">当前元素节点</param>
        /// <returns></returns>
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            // The start element itself is checked first, so if it is already a T it is returned.
            while (obj != null)
            {
                if (obj is T)
                {
                    return obj as T;
                }
                // When the tree has no further parent, GetParent returns null, the loop ends and
                // the method returns null.
                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
