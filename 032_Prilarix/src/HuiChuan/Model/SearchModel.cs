/*
 * Provides a helper that climbs the WPF visual tree to the nearest ancestor of a requested type,
 * and a search-state holder.
 */
using Prilarix.Common;

namespace Prilarix.HuiChuan.Model
{ 
    public static class Utils
    {
        /// <summary>
        /// Tests obj itself first, then each parent in turn. Returns null once the top of the tree
        /// is passed with no match.
        /// </summary>
        public static T FindVisualParent<T>(System.Windows.DependencyObject obj) where T : class
        {
            while (obj != null)
            {
                if (obj is T)
                    return obj as T;

                obj = System.Windows.Media.VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
    }
    public class SearchModel
    {
        //平台类型
        public EPlatform PlatformType;
        //搜索状态
        public bool? IsSearchEnable;
        //搜索内容
        public string SearchText;

        public SearchModel()
        {
            PlatformType = EPlatform.None;
            SearchText = string.Empty;
        }
    }
}
