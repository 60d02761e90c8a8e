/*
 * Maps report field names to SQL columns for group-level reports in two forms: one for the per-day
 * report table and one for the aggregated statistics table. Both maps take the platform, account
 * and group identity columns from the account and group list tables, and their metrics from their
 * own report table. Both are built once when the type initializes. Being readonly stops the fields
 * from being reassigned, but entries can still be added or removed.
 */
using System.Collections.Generic;

using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;


using QuaveNor.v3;
using Prilarix.Common;

namespace Prilarix.QianChuan.Bll
{
    public class BGroupReport
    {
        /// <summary>
        /// Per-day map: it alone has Day, Device and PlayOverRatio, and it has no Conv entry. Keys
        /// use the default case-sensitive comparer, so "ctr" would not find "CTR". A repeated key
        /// here would throw during type initialization, because the collection initializer calls
        /// Add.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            { "PlatId" ,Prilarix.Data.V3.QianChuan.Account.PlatId},
            { "AccountId" ,Prilarix.Data.V3.QianChuan.Account.AccountId},
            { "AccountName" ,Prilarix.Data.V3.QianChuan.Account.AccountName},
            { "GroupId" ,GroupList.GroupId},
            { "GroupName" ,GroupList.GroupName},
            { "Day" ,GroupReport.Day},
            { "Device" ,GroupReport.Device},
            { "Display" ,GroupReport.Display},
            { "Click" ,GroupReport.Click},
            { "Cost" ,GroupReport.Cost},
            { "CTR" ,GroupReport.CTR},
            { "CPC" ,GroupReport.CPC},
            { "CPM" ,GroupReport.CPM},
            { "TotalPlay" ,GroupReport.TotalPlay},
            { "Play25FeedBreak" ,GroupReport.Play25FeedBreak},
            { "Play50FeedBreak" ,GroupReport.Play50FeedBreak},
            { "Play75FeedBreak" ,GroupReport.Play75FeedBreak},
            { "LubanLiveClickProductCnt" ,GroupReport.LubanLiveClickProductCnt},
            { "LubanLiveSlidecartClickCnt" ,GroupReport.LubanLiveSlidecartClickCnt},
            { "LubanLiveGiftAmount" ,GroupReport.LubanLiveGiftAmount},
            { "LubanLiveGiftCnt" ,GroupReport.LubanLiveGiftCnt},
            { "LubanLiveShareCnt" ,GroupReport.LubanLiveShareCnt},
            { "LubanLiveCommentCnt" ,GroupReport.LubanLiveCommentCnt},
            { "LiveFansClubJoinCnt" ,GroupReport.LiveFansClubJoinCnt},
            { "LiveWatchOneMinuteCount" ,GroupReport.LiveWatchOneMinuteCount},
            { "LubanLiveEnterCnt" ,GroupReport.LubanLiveEnterCnt},
            { "PlayOverRatio" ,GroupReport.PlayOverRatio},
        };
        /// <summary>
        /// Statistics map: the same key, such as "Cost", resolves to a column from the statistics
        /// table rather than the daily one. Because the two maps hold different key sets, moving a
        /// key from one map to the other needs TryGetValue or ContainsKey, since the indexer throws
        /// KeyNotFoundException on a missing key.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
            { "PlatId" ,Prilarix.Data.V3.QianChuan.Account.PlatId},
            { "AccountId" ,Prilarix.Data.V3.QianChuan.Account.AccountId},
            { "AccountName" ,Prilarix.Data.V3.QianChuan.Account.AccountName},
            { "GroupId" ,GroupList.GroupId},
            { "GroupName" ,GroupList.GroupName},
            { "Display" ,GroupReportStatis.Display},
            { "Click" ,GroupReportStatis.Click},
            { "Cost" ,GroupReportStatis.Cost},
            { "CTR" ,GroupReportStatis.CTR},
            { "CPC" ,GroupReportStatis.CPC},
            { "CPM" ,GroupReportStatis.CPM},
            { "Conv" ,GroupReportStatis.Conv},
            { "TotalPlay" ,GroupReportStatis.TotalPlay},
            { "Play25FeedBreak" ,GroupReportStatis.Play25FeedBreak},
            { "Play50FeedBreak" ,GroupReportStatis.Play50FeedBreak},
            { "Play75FeedBreak" ,GroupReportStatis.Play75FeedBreak},
            { "LubanLiveClickProductCnt" ,GroupReportStatis.LubanLiveClickProductCnt},
            { "LubanLiveSlidecartClickCnt" ,GroupReportStatis.LubanLiveSlidecartClickCnt},
            { "LubanLiveGiftAmount" ,GroupReportStatis.LubanLiveGiftAmount},
            { "LubanLiveGiftCnt" ,GroupReportStatis.LubanLiveGiftCnt},
            { "LubanLiveShareCnt" ,GroupReportStatis.LubanLiveShareCnt},
            { "LubanLiveCommentCnt" ,GroupReportStatis.LubanLiveCommentCnt},
            { "LiveFansClubJoinCnt" ,GroupReportStatis.LiveFansClubJoinCnt},
            { "LiveWatchOneMinuteCount" ,GroupReportStatis.LiveWatchOneMinuteCount},
            { "LubanLiveEnterCnt" ,GroupReportStatis.LubanLiveEnterCnt},
        }; 
    }
}
