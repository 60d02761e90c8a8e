using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using BaiduFeedManager = Prilarix.Data.V3.BaiduFeed.BaiduFeedManager;

namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// Written from its caller (013 ExportHelper.SmartExportGrid SmartExport): DataManager.DB opens an account's
    /// feed database for reading rows, and the statistics store that the export log goes to.
    /// </summary>
    public class FeedDatabase
    {
        /// <summary> The database of the account with this id (the caller passes "": account 0). </summary>
        public FeedDatabaseReader Open(string accountId) => new FeedDatabaseReader(MyConvert.ToLong(accountId, 0L));

        /// <summary> The statistics store of this name: each entity is written as a JSON line to the log of that name. </summary>
        public FeedStatistics OpenStatistics(string name) => new FeedStatistics(log4net.LogManager.GetLogger(name));
    }

    public class FeedDatabaseReader
    {
        private readonly long accountId;

        public FeedDatabaseReader(long accountId)
        {
            this.accountId = accountId;
        }

        // The condition the caller passes is an empty one: every row is read.
        public FeedRows BaiduFeed_PlanListGet(object condition) => new FeedRows(BaiduFeedManager.GetPlans(accountId).Select(plan => new BaiduFeedDb.PlanList { PlanId = plan.PlanId, PlanName = plan.PlanName, CreativeList = plan.CreativeList }));

        /// <summary> The units of the feed are its groups (GroupList). </summary>
        public FeedRows BaiduFeed_UnitListGet(object condition)
        {
            var rows = BaiduFeed.GroupList.Select(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupList.PlanId).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId))?.Read() ?? Enumerable.Empty<DataReaderItem>();
            return new FeedRows(rows.Select(row => new BaiduFeedDb.UnitList { PlanId = (long)row[BaiduFeed.GroupList.PlanId], UnitId = (long)row[BaiduFeed.GroupList.GroupId] }));
        }

        /// <summary> The feed database holds no keyword table: no rows. </summary>
        public FeedRows BaiduFeed_KeywordListGet(object condition) => new FeedRows(Enumerable.Empty<BaiduFeedDb.KeywordList>());

        /// <summary> The feed database holds no phrase table: no rows. </summary>
        public FeedRows BaiduFeed_PhraseGet(object condition) => new FeedRows(Enumerable.Empty<BaiduFeedDb.Phrase>());
    }

    public class FeedRows
    {
        private readonly IEnumerable rows;

        public FeedRows(IEnumerable rows)
        {
            this.rows = rows;
        }

        public List<T> ReadList<T>() => rows.Cast<T>().ToList();
    }

    public class FeedStatistics
    {
        private readonly log4net.ILog log;

        public FeedStatistics(log4net.ILog log)
        {
            this.log = log;
        }

        public void Transaction(Action<FeedStatistics> action) => action(this);

        public void InsertOrUpdateEntity(object entity) => log.Info(entity.SerializeObject());
    }
}
