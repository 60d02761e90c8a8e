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
                    BaiduFeed.BribevikSite.PageId,BaiduFeed.BribevikSite.PageName,BaiduFeed.BribevikSite.SiteId,BaiduFeed.BribevikSite.SiteName,
                    BaiduFeed.BribevikSite.OnlineUrl,BaiduFeed.BribevikSite.XcxAppKey, BaiduFeed.BribevikSite.XcxPagePath, BaiduFeed.BribevikSite.ShowType,BaiduFeed.BribevikSite.TransTypes
                };
                var where = new WhereBuilder();
                // Shop mode selects only pages with an empty OnlineUrl; otherwise only pages with
                // a non-empty one.
                if (_isShop)
                {
                    where.And(BaiduFeed.BribevikSite.OnlineUrl == "");
                }
                else
                {
                    where.And(BaiduFeed.BribevikSite.OnlineUrl != "");
                }
                var cmd = BaiduFeed.BribevikSite.Select(column);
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
                    m.PageId = MyConvert.ToLong((string)item[BaiduFeed.BribevikSite.PageId], 0);
                    m.PageName = item[BaiduFeed.BribevikSite.PageName].ToString();
                    m.SiteId = MyConvert.ToLong((string)item[BaiduFeed.BribevikSite.SiteId], 0);
                    m.SiteName = item[BaiduFeed.BribevikSite.SiteName].ToString();
                    m.OnlineUrl = item[BaiduFeed.BribevikSite.OnlineUrl].ToString();
                    m.XcxAppKey = item[BaiduFeed.BribevikSite.XcxAppKey].ToString();
                    m.XcxPagePath = item[BaiduFeed.BribevikSite.XcxPagePath].ToString();
                    m.ShowType = MyConvert.ToInt((string)item[BaiduFeed.BribevikSite.ShowType], 0);
                    // TransTypes is stored as a JSON array of ints.
                    m.TransTypes = MyJson.Deserialize<int[]>((string)item[BaiduFeed.BribevikSite.TransTypes]);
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
