/*
 * Walks up the WPF visual tree from a starting element to the nearest ancestor of a requested
 * type.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Prilarix.Baidu.Feed.Model
{
    public static class Utils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T FindVisualParent<T>(DependencyObject obj)
            where T : class
        {
            while (obj != null)
            {
                // The starting object is tested first, so it is returned itself when it already is
                // a T. Null comes back when the root is reached without a match.
                if (obj is T targetObj)
                    return targetObj;

                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
}
