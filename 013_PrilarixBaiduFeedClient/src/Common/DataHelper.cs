using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class DataHelper
    {
        /// <summary>
        /// Returns an empty list on no rows or any error, never null; the database is chosen by
        /// account id.
        /// </summary>
        public static List<ModuleSitePageItem> GetSitePages(long _accountId, bool _isShop = false)
        {
            try
            {
                var column = new SqlColumn[]
                {
                    BribevikSite.PageId,BribevikSite.PageName,BribevikSite.SiteId,BribevikSite.SiteName,
                    BribevikSite.OnlineUrl,BribevikSite.XcxAppKey, BribevikSite.XcxPagePath, BribevikSite.ShowType,BribevikSite.TransTypes
                };
                var where = new WhereBuilder();
                // Shop mode selects only pages with an empty OnlineUrl; otherwise only pages with
                // a non-empty one.
                if (_isShop)
                {
                    where.And(BribevikSite.OnlineUrl == "");
                }
                else
                {
                    where.And(BribevikSite.OnlineUrl != "");
                }
                var cmd = BribevikSite.Select(column);
                cmd.WhereBuilder = where;
                var list = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_accountId))?.Read();
                if (list == null)
                {
                    return new List<ModuleSitePageItem>();
                }
                var result = new List<ModuleSitePageItem>();
                foreach (var item in list)
                {
                    var m = new ModuleSitePageItem();
                    // Ids and ShowType are cast to string before conversion, so the reader must
                    // return them as strings; a non-string value throws and the whole call returns
                    // an empty list.
                    m.PageId = MyConvert.ToLong((string)item[BribevikSite.PageId], 0);
                    m.PageName = item[BribevikSite.PageName].ToString();
                    m.SiteId = MyConvert.ToLong((string)item[BribevikSite.SiteId], 0);
                    m.SiteName = item[BribevikSite.SiteName].ToString();
                    m.OnlineUrl = item[BribevikSite.OnlineUrl].ToString();
                    m.XcxAppKey = item[BribevikSite.XcxAppKey].ToString();
                    m.XcxPagePath = item[BribevikSite.XcxPagePath].ToString();
                    m.ShowType = MyConvert.ToInt((string)item[BribevikSite.ShowType], 0);
                    // TransTypes is stored as a JSON array of ints.
                    m.TransTypes = MyJson.Deserialize<int[]>((string)item[BribevikSite.TransTypes]);
                    result.Add(m);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetSitePages报错", ex);
                return new List<ModuleSitePageItem>();
            }
        }
    }
}
