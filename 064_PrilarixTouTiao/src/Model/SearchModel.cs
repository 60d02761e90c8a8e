/*
 * Search criteria stored as public fields. A new instance has no platform limit and empty text,
 * and IsSearchEnable stays null until it is set.
 */
namespace Prilarix.TouTiao.Model
{
    public class SearchModel
    {
        public Prilarix.Common.EPlatform PlatformType;
        public bool? IsSearchEnable;
        public string SearchText;
        public SearchModel()
        {
            PlatformType = Prilarix.Common.EPlatform.NotLimit;
            SearchText = string.Empty;
        }
    }
}
