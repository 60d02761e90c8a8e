/*
 * Holds search criteria: a platform, an optional enable flag and the search text.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    public class SearchModel
    {
        public EPlatform PlatformType;
        public bool? IsSearchEnable;
        public string SearchText;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchModel()
        {
            // Starts at NotLimit with empty text, while IsSearchEnable stays null.
            this.PlatformType = EPlatform.NotLimit;
            this.SearchText = string.Empty;
        }
    }
}
