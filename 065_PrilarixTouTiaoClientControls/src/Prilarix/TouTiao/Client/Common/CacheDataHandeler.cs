// Written from its one caller (Modules/ModuleIdeaList.SetAccount), which keeps the list and reads
// nothing from it: no table of the TouTiao databases holds an account's feeds, so it answers an
// empty list.
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Common
{
    public static class CacheDataHandeler
    {
        public static List<KeyValueItem> GetFeeds(long accountId)
        {
            return new List<KeyValueItem>();
        }
    }
}
