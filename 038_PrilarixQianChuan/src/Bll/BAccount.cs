/*
 * Reads and writes advertising account rows and account report rows, sending every query to the
 * database index that DBKeyHelper.GetDBIndex picks from an account id. Inserting an account
 * happens only when a scalar lookup finds no value, and any error there is logged rather than
 * thrown. Report reads turn a set of account ids and a date range into one filtered select. The
 * platform-id helpers pass the id through unchanged. The static column tables pair display labels
 * with columns and fix the column order of the detailed daily report.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
using log4net;
using Logging;
using System.Linq;
using System.Runtime.Caching;
using Prilarix.QianChuan.Helper;

namespace Prilarix.QianChuan.Bll {
    public class BAccount {
        static MemoryCache cachexxxx = new MemoryCache(Guid.NewGuid().ToString());
        static MyDictionary<String> cacheExists = new MyDictionary<String>();

        /// <summary>
        /// 插入不存在得账户
        /// </summary>
        public static void InsertExists(int plat, long aid, string accname) {
            try {
                // A zero id or an empty name is not worth storing, so the method returns before
                // touching the database.
                if(aid == 0 || String.IsNullOrEmpty(accname))
                    return;
                // The database is chosen from aid, so the lookup and the insert below always go to
                // the same database.
                var ok = Account.Select(Account.AccountId).ExecuteScalar(DBKeyHelper.GetDBIndex(aid));
                // Both null and a value whose string form is empty count as absent; anything else
                // ends the method without inserting.
                if(ok != null && !String.IsNullOrEmpty(ok.ToString()))
                    return;
                // The insert writes only platform, id and name, so other account columns keep
                // whatever the table gives them.
                Account.Insert(Account.PlatId == plat, Account.AccountId == aid, Account.AccountName == accname).ExecuteNonQuery(DBKeyHelper.GetDBIndex(aid));
            } catch(Exception e) {
                // Failures are logged and swallowed, so callers can't tell a failed insert from a
                // skipped one.
                LogHolder.Log.Error("InsertExists", e);
            }
        }

        /// <summary>
        /// Returns a single scalar from the first of the given columns, read from the database
        /// chosen by accId.
        /// </summary>
        public static object GetAccount(long accId, params SqlColumn[] accountColumns) {
            var res = Account.Select(accountColumns).ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            // A database null becomes a C# null, so callers need to check for only one kind of
            // empty result.
            if(res != DBNull.Value) {
                return res;
            } else {
                return null;
            }
        }

        /// <summary>
        /// The platform is ignored and the combined id is just accId, which PlatAccIdPrase
        /// reverses.
        /// </summary>
        public static long PlatAccId(int plat, long accId) {
            return accId;
        }

        public static bool PlatAccIdPrase(long paltAccId, out int plat, out long accId) {
            // Parsing cannot fail: it always reports platform 11 and hands the id back as it is,
            // so PlatAccId(p, 5) followed by this gives 5 and 11.
            plat = 11;
            accId = paltAccId;
            return true;
        }

        /// <summary>
        /// 从数据库获取账户报表
        /// </summary>
        public static Prilarix.Data.V3.DataReader GetAccountReport(DateTime bdate, DateTime edate, QuaveNor.Ellanix.V4.SelectedIndex<long> itemKey, SqlColumn[] columns) {
            // A missing or empty key set returns an empty reader without running a query.
            if(itemKey.keys == null || itemKey.keys.Count <= 0)
                return new Prilarix.Data.V3.DataReader();
            // Both dates become day numbers, and the filter below keeps days from b to e with both
            // ends included.
            int b = Prilarix.Data.V3.Tools.GetDay(bdate);
            int e = Prilarix.Data.V3.Tools.GetDay(edate);
            var ids = new List<Value>();
            // Each long key is added as a Value so that the id filter can match against the whole
            // array.
            foreach(var item in itemKey.keys) {
                ids.Add(item);
            }
            // The rows must match one of the ids and fall within the day range. Setting
            // WhereBuilder on the select command replaces any filter it had.
            var where = new WhereBuilder();
            where.And(Account.AccountId == ids.ToArray() & AccountReport.Day >= b & AccountReport.Day <= e);
            var command = Account.Select(columns);
            command.WhereBuilder = where;
            // Every key is queried in the database picked by itemKey.accId, so all ids must live
            // there.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), command);
        }
        public static Column[] SelectedColumn { get; set; }
        /// <summary>
        /// Keys are the Chinese display labels shown to users. Besides the statistics, it includes
        /// balance, budget and budget mode.
        /// </summary>
        public static readonly Dictionary<String, SqlColumn> DisplayColumn = new Dictionary<String, SqlColumn>() {
            { "账户ID",Account.AccountId},
            { "账户名称",Account.AccountName },
            { "账户余额",Account.Balance}, 
            { "账户预算",Account.Budget},
            { "付款方式", Account.BudgetMode },

            { "展示数",AccountReportStatis.Display },
            { "点击数",AccountReportStatis.Click },
            { "花费",AccountReportStatis.Cost },
            { "点击率",AccountReportStatis.CTR },
            { "点击均价",AccountReportStatis.CPC },
            { "千次展示费用",AccountReportStatis.CPM },
            { "成交订单数",AccountReportStatis.PayOrderCount },
            { "成交金额",AccountReportStatis.CreateOrderAmount },
            { "成交订单量",AccountReportStatis.CreateOrderCount },
            { "实际成交金额",AccountReportStatis.PayOrderAmount },
            { "总支付ROI",AccountReportStatis.CreateOrderRoi },
            { "抖音关注",AccountReportStatis.DyFollow },
            { "预售及成交ROI：预售订单总金额/广告消费/预售订单总个数+总成交ROI",AccountReportStatis.PrepayAndPayOrderRoi },
            { "预售订单总个数",AccountReportStatis.PrepayOrderCount },
            { "预售订单总金额",AccountReportStatis.PrepayOrderAmount },
            { "转化数",AccountReportStatis.Conv },
            { "转化成本",AccountReportStatis.ConvCost },
            { "转化率",AccountReportStatis.ConvRatio },
            { "抖音分享数",AccountReportStatis.DyShare },
            { "抖音评论数",AccountReportStatis.DyComment },
            { "抖音点赞数",AccountReportStatis.DyLike },
            { "直播单次下单成本",AccountReportStatis.LivePayOrderCostPerOrder },
            { "直播间进入数",AccountReportStatis.LubanLiveEnterCnt },
            { "累计在线1分钟人数",AccountReportStatis.LiveWatchOneMinuteCount },
            { "直播间加入粉丝团购买数",AccountReportStatis.LiveFansClubJoinCnt },
            { "购物车点击数",AccountReportStatis.LubanLiveSlidecartClickCnt },
            { "直播商品点击数",AccountReportStatis.LubanLiveClickProductCnt },
            { "直播间评论数",AccountReportStatis.LubanLiveCommentCnt },
            { "直播间分享数",AccountReportStatis.LubanLiveShareCnt },
            { "广告直播间礼物数",AccountReportStatis.LubanLiveGiftCnt },
            { "广告直播间收入",AccountReportStatis.LubanLiveGiftAmount },
            { "视频总播放",AccountReportStatis.TotalPlay },
            { "视频有效播放",AccountReportStatis.PlayDuration3s },
            { "25%进度播放",AccountReportStatis.Play25FeedBreak },
            { "50%进度播放",AccountReportStatis.Play50FeedBreak },
            { "75%进度播放",AccountReportStatis.Play75FeedBreak },
            { "100%进度播放",AccountReportStatis.PlayOver },
            { "完播率",AccountReportStatis.PlayOverRatio }
        };
        /// <summary>
        /// Detailed report columns start with the day, the id and the name, then list the
        /// statistics in the same order as DisplayColumn.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>() {
            AccountReport.Day,
            Account.AccountId,
            Account.AccountName,
            AccountReportStatis.Display,
            AccountReportStatis.Click,
            AccountReportStatis.Cost,
            AccountReportStatis.CTR,
            AccountReportStatis.CPC,
            AccountReportStatis.CPM,
            AccountReportStatis.PayOrderCount,
            AccountReportStatis.CreateOrderAmount,
            AccountReportStatis.CreateOrderCount,
            AccountReportStatis.PayOrderAmount,
            AccountReportStatis.CreateOrderRoi,
            AccountReportStatis.DyFollow,
            AccountReportStatis.PrepayAndPayOrderRoi,
            AccountReportStatis.PrepayOrderCount,
            AccountReportStatis.PrepayOrderAmount,
            AccountReportStatis.Conv,
            AccountReportStatis.ConvCost,
            AccountReportStatis.ConvRatio,
            AccountReportStatis.DyShare,
            AccountReportStatis.DyComment,
            AccountReportStatis.DyLike,
            AccountReportStatis.LivePayOrderCostPerOrder,
            AccountReportStatis.LubanLiveEnterCnt,
            AccountReportStatis.LiveWatchOneMinuteCount,
            AccountReportStatis.LiveFansClubJoinCnt,
            AccountReportStatis.LubanLiveSlidecartClickCnt,
            AccountReportStatis.LubanLiveClickProductCnt,
            AccountReportStatis.LubanLiveCommentCnt,
            AccountReportStatis.LubanLiveShareCnt,
            AccountReportStatis.LubanLiveGiftCnt,
            AccountReportStatis.LubanLiveGiftAmount,
            AccountReportStatis.TotalPlay,
            AccountReportStatis.PlayDuration3s,
            AccountReportStatis.Play25FeedBreak,
            AccountReportStatis.Play50FeedBreak,
            AccountReportStatis.Play75FeedBreak,
            AccountReportStatis.PlayOver,
            AccountReportStatis.PlayOverRatio,
        };

    }
}
