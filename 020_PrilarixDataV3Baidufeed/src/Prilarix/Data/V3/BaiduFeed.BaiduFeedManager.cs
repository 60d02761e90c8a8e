using System.Collections.Generic;
using System.Linq;
using DBKeyHelper = Prilarix.Baidu.Feed.DBKeyHelper;

namespace Prilarix.Data.V3
{
    public partial class BaiduFeed
    {
        /// <summary>
        /// Written from its callers (013 ExportHelper.SmartExportGrid SmartExport): the plans of an account with
        /// their creatives and clicks, and the apps of the account's plans, read from the account's
        /// database.
        /// </summary>
        public static class BaiduFeedManager
        {
            /// <summary> One exported plan; SmartExport adds the targeting words and word counts. </summary>
            public class PlanInfo
            {
                public long PlanId { get; set; }
                public string PlanName { get; set; }
                public KeywordExtend_PlanInfo KeywordExtend { get; set; }
                public List<string> TargetWord { get; set; } = new List<string>();
                public List<string> TargetWordExclude { get; set; } = new List<string>();
                public long GoodWord { get; set; }
                public List<CreativeInfo> CreativeList { get; set; } = new List<CreativeInfo>();
                public Dictionary<long, long> CreativeListClick { get; set; }
            }

            /// <summary> A creative of a plan with its report clicks. </summary>
            public class CreativeInfo
            {
                public long CreativeId { get; set; }
                public long PlanId { get; set; }
                public long Click { get; set; }

                /// <summary> The creative's clicks when its plan is one of these, else 0. </summary>
                public long GetSumValue(List<long> planIds) => planIds.Contains(PlanId) ? Click : 0;
            }

            /// <summary> An app of an account (key.UserId) as the App table keeps it. </summary>
            public class AccountApp
            {
                public AccountKey key { get; set; }
                public QuaveNor.Model.AppinfoType value { get; set; }
            }

            public class AccountKey
            {
                public long UserId { get; set; }
            }

            /// <summary> The account's plans (PlanList) with their creatives (IdeaList) and the clicks of each (IdeaReport). </summary>
            public static List<PlanInfo> GetPlans(long accountId)
            {
                var index = DBKeyHelper.GetDBIndex(accountId);
                var plans = PlanList.Select(PlanList.PlanId, PlanList.PlanName).ExecuteDataReader(index)?.Read()
                    .Select(row => new PlanInfo { PlanId = (long)row[PlanList.PlanId], PlanName = (string)row[PlanList.PlanName] }).ToList() ?? new List<PlanInfo>();
                var clicks = new Dictionary<long, long>();
                foreach (var row in IdeaReport.Select(IdeaReport.IdeaId, IdeaReport.Click).ExecuteDataReader(index)?.Read() ?? Enumerable.Empty<DataReaderItem>())
                {
                    var ideaId = (long)row[IdeaReport.IdeaId];
                    clicks[ideaId] = (clicks.TryGetValue(ideaId, out var sum) ? sum : 0) + Prilarix.Common.MyConvert.ToLong(row[IdeaReport.Click].ToString(), 0L);
                }
                var creatives = (IdeaList.Select(IdeaList.IdeaId, IdeaList.PlanId).ExecuteDataReader(index)?.Read() ?? Enumerable.Empty<DataReaderItem>())
                    .Select(row => new CreativeInfo { CreativeId = (long)row[IdeaList.IdeaId], PlanId = (long)row[IdeaList.PlanId] })
                    .ToLookup(creative => creative.PlanId);
                foreach (var plan in plans)
                {
                    plan.CreativeList = creatives[plan.PlanId].ToList();
                    plan.CreativeList.ForEach(creative => creative.Click = clicks.TryGetValue(creative.CreativeId, out var click) ? click : 0);
                }
                return plans;
            }

            /// <summary> The channel ids of the account's app plans. </summary>
            public static List<long> GetChannelIds(long accountId)
            {
                var rows = Plan.Select(Plan.ChannelId).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId))?.Read() ?? Enumerable.Empty<DataReaderItem>();
                return rows.Select(row => Prilarix.Common.MyConvert.ToLong(row[Plan.ChannelId].ToString(), 0L)).Where(id => id > 0).Distinct().ToList();
            }

            /// <summary>
            /// The account's apps (App table) of these channels. The SDK writes the apps it reads
            /// into that table; onlyStored keeps to it (the caller passes true, and no other source
            /// is read here).
            /// </summary>
            public static List<AccountApp> GetAppinfoBySdk(List<long> channelIds, bool onlyStored, long accountId = 0)
            {
                var command = App.Select(App.AppName, App.ApkName, App.AppUrl, App.DocId, App.ChannelId);
                command.WhereBuilder = App.ChannelId == channelIds.ToArray();
                var rows = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId))?.Read() ?? Enumerable.Empty<DataReaderItem>();
                return rows.Select(row => new AccountApp
                {
                    key = new AccountKey { UserId = accountId },
                    value = new QuaveNor.Model.AppinfoType
                    {
                        appName = (string)row[App.AppName],
                        apkName = (string)row[App.ApkName],
                        appUrl = (string)row[App.AppUrl],
                        docId = Prilarix.Common.MyConvert.ToLong(row[App.DocId].ToString(), 0L),
                        channelId = Prilarix.Common.MyConvert.ToLong(row[App.ChannelId].ToString(), 0L),
                    },
                }).ToList();
            }
        }

        /// <summary> The targeting words SmartExport gathers for a plan. </summary>
        public class KeywordExtend_PlanInfo
        {
            public List<BaiduFeedDb.KeywordList> KeyTypes { get; set; }
        }
    }

    /// <summary>
    /// Rows of an account's feed database as 013 ExportHelper.SmartExportGrid reads them through
    /// DataManager.DB.Open(..).BaiduFeed_*Get(..).ReadList&lt;BaiduFeedDb.*&gt;().
    /// </summary>
    public static class BaiduFeedDb
    {
        public class PlanList : BaiduFeed.BaiduFeedManager.PlanInfo
        {
        }

        /// <summary> A unit (group) of a plan. </summary>
        public class UnitList
        {
            public long PlanId { get; set; }
            public long UnitId { get; set; }
        }

        /// <summary> A targeting word of a unit; Phrase holds a phrase id or ids joined by commas. </summary>
        public class KeywordList
        {
            public long UnitId { get; set; }
            public string Word { get; set; }
            public string Extendtype { get; set; }
            public string Phrase { get; set; }
        }

        public class Phrase
        {
            public long PhraseId { get; set; }
            public string PhraseName { get; set; }
        }
    }
}
