/*
 * Search criteria holder that starts with EPlatform.None, empty text and a null IsSearchEnable.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
    public class SearchModel
    {
        public EPlatform PlatformType;

        public bool? IsSearchEnable;

        public string SearchText;

        public SearchModel()
        {
            this.PlatformType = EPlatform.None;
            this.SearchText = string.Empty;
        }
    }
}
