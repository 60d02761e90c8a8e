/*
 * Contains a WPF helper that walks up the visual tree.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    /// <summary>
    /// 工具类
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 查找可视化父级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindVisualParent<T>(DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                // The starting object is tested first, so it is returned when it already is a T.
                if (obj is T)
                    return obj as T;
                obj = VisualTreeHelper.GetParent(obj);
            }
            // Reached when obj was null at the start or no ancestor is a T.
            return null;
        }
    }
}
