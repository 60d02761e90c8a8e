using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Model
{
    public class SearchModel
    {
        public EPlatform PlatformType;
        /// <summary>
        /// null means no filter on the enable state.
        /// </summary>
        public bool? IsSearchEnable;
        public string SearchText = string.Empty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchModel()
        {
            // The default is EPlatform.None, not the enum's zero value.
            PlatformType = EPlatform.None;
        }
    }
}
