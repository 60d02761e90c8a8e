/*
 * Search filter settings. PlatformType starts as EPlatform cast from -1, IsSearchEnable starts
 * null, and SearchText starts empty.
 */
using Prilarix.Common;

namespace Prilarix.QianChuan.Model
{
    public class SearchModel
    {
        public EPlatform PlatformType = (EPlatform)(-1);
        public bool? IsSearchEnable;
        public string SearchText = string.Empty;
        
    }
}
