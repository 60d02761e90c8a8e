/*
 * Reads an account's site pages from that account's database and builds the account list for
 * selection. GetSitePages picks the database through DBKeyHelper.GetDBIndex and filters rows on
 * whether OnlineUrl is empty. It maps each row into a ModuleSitePageItem and turns any exception
 * into a logged empty list. GetSitePage searches the pages that have an online link.
 * GetAccListByMC filters AppConfig.AccountList through AppConfig.IsFilterAcc and, optionally, by
 * account status.
 */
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
    public partial class DataHelper
    {
        /// <summary>
        /// 013 ModuleLink: the site page whose online link is the given link; null when none.
        /// </summary>
        public static ModuleSitePageItem GetSitePage(long _accountId, string url)
        {
            // Each call runs a fresh query over pages with a non-empty OnlineUrl. An empty url
            // therefore never matches and returns null, and when several pages share a link the
            // first row read wins.
            return GetSitePages(_accountId).FirstOrDefault(a => a.OnlineUrl == url);
        }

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
                // True selects pages without an online link and false those with one, so the two
                // modes return disjoint sets.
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
                // A null reader or a null read result both end up as an empty list below.
                var list = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_accountId))?.Read();
                if (list == null)
                {
                    return new List<ModuleSitePageItem>();
                }
                var result = new List<ModuleSitePageItem>();
                foreach (var item in list)
                {
                    var m = new ModuleSitePageItem();
                    // The direct string casts throw if a column comes back as another type. That
                    // exception lands in the catch, which discards every row read so far.
                    m.PageId = MyConvert.ToLong((string)item[BaiduFeed.BribevikSite.PageId], 0);
                    m.PageName = item[BaiduFeed.BribevikSite.PageName].ToString();
                    m.SiteId = MyConvert.ToLong((string)item[BaiduFeed.BribevikSite.SiteId], 0);
                    m.SiteName = item[BaiduFeed.BribevikSite.SiteName].ToString();
                    m.OnlineUrl = item[BaiduFeed.BribevikSite.OnlineUrl].ToString();
                    m.XcxAppKey = item[BaiduFeed.BribevikSite.XcxAppKey].ToString();
                    m.XcxPagePath = item[BaiduFeed.BribevikSite.XcxPagePath].ToString();
                    m.ShowType = MyConvert.ToInt((string)item[BaiduFeed.BribevikSite.ShowType], 0);
                    // TransTypes is stored as JSON array text. Any exception while parsing it also
                    // reaches the catch and empties the whole result.
                    m.TransTypes = MyJson.Deserialize<int[]>((string)item[BaiduFeed.BribevikSite.TransTypes]);
                    result.Add(m);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Because the error is swallowed, callers cannot tell a failed query from an
                // account with no pages.
                LogHelper.Log.Error("GetSitePages报错", ex);
                return new List<ModuleSitePageItem>();
            }
        }

        /// <summary>
        /// The account list of the account selection popup (ModuleSelectAccount), built as
        /// FeedDataHelper.GetAccountItems builds it: the accounts that
        /// AppConfig.IsFilterAcc keeps, each tagged with its AccItem; smart (the default) lists every
        /// status, false leaves out the accounts whose status is 0 (a choice: no file says what the
        /// flag selects).
        /// </summary>
        public static List<KeyValueItem> GetAccListByMC(bool smart)
        {
            List<KeyValueItem> lst = new List<KeyValueItem>();
            // A missing account list gives an empty result rather than an exception.
            if (AppConfig.AccountList == null)
            {
                return lst;
            }
            foreach (var item in AppConfig.AccountList)
            {
                // Short-circuiting means the status lookup runs only when smart is false and the
                // account has already passed IsFilterAcc.
                if (!AppConfig.IsFilterAcc((int)item.Plat, item.Aid) || (!smart && Prilarix.Baidu.Feed.Bll.BAccount.SelectAccStatus(item.Aid) == 0))
                {
                    continue;
                }
                // The key is the account id as text and the value joins id and name with a hyphen:
                // Aid 123 with AName "Shop" gives "123-Shop". Tag keeps the whole account item for
                // the caller.
                lst.Add(new KeyValueItem { Key = item.Aid.ToString(), Value = string.Format("{0}-{1}", item.Aid, item.AName), Tag = item });
            }
            return lst;
        }
    }
}
