using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor.Ellanix;
using System;

namespace Prilarix.Baidu.Feed
{
    /// <summary> 013 ModuleImageSelector reads an account's database as accountId.GetDBIndex(): GetDBIndex in the extension form. </summary>
    public static class DBKeyHelperExtensions
    {
        public static DBIndex GetDBIndex(this long accId) => DBKeyHelper.GetDBIndex(accId);
    }

    /// <summary>
    /// The database kinds 013 ModuleNewCopy names; the value is a choice, the platform the other
    /// callers pass, which GetTableIndex does not read.
    /// </summary>
    public enum EDBs
    {
        DBBaiduFeed = 9
    }

    /// <summary>
    /// The feed material tables 013 ModuleExcludeCrowdPackage names; the value is a choice, the platform the
    /// other callers pass, which GetTableIndex does not read.
    /// </summary>
    public enum DB_FeedMateris
    {
        扩展包推广组人群包信息 = 9
    }

    /// <summary>
    /// The table kinds 013 GroupOcpcControl names; the value is a choice, the platform the other
    /// callers pass, which GetTableIndex does not read.
    /// </summary>
    public enum BaiduFeedTypeKey
    {
        Account = 9
    }

    /// <summary>
    /// The account kinds 013 ModuleCrowdPackage names; the value is a choice, the platform the other
    /// callers pass, which GetTableIndex does not read.
    /// </summary>
    public enum DbUserType
    {
        BaiduUser = 9
    }

    /// <summary>
    /// The database kinds 013 ModuleCrowdPackageNew names; the value is a choice, the platform the other
    /// callers pass, which GetTableIndex does not read.
    /// </summary>
    public enum DBKeyType
    {
        营销工程 = 9
    }

    public class DBKeyHelper
    {
        public static DBIndex GetTableIndex(DbUserType type, long accId) => GetTableIndex((int)type, accId);

        public static DBIndex GetTableIndex(Prilarix.Data.TableType type, long accId) => GetTableIndex((int)type, accId);

        public static DBIndex GetTableIndex(DBKeyType type, long accId) => GetTableIndex((int)type, accId);

        public static DBIndex GetTableIndex(BaiduFeedTypeKey key, long accId) => GetTableIndex((int)key, accId);

        public static DBIndex GetTableIndex(DB_FeedMateris db, long accId) => GetTableIndex((int)db, accId);

        /// <summary>
        /// 013 ModuleCopyIdea names the table kind it reads (DBKeyHelper.ObjectType.Video); the
        /// value is a choice, the platform the other callers pass, which GetTableIndex does not read.
        /// </summary>
        public enum ObjectType
        {
            Video = 9
        }

        public static DBIndex GetTableIndex(ObjectType type, long accId) => GetTableIndex((int)type, accId);

        // 013 ModuleNewCopy names the feed database it reads (EDBs.DBBaiduFeed).
        public static DBIndex GetTableIndex(EDBs db, long accId) => GetTableIndex((int)db, accId);

        public static DBIndex GetTableIndex(int plat,long accId)
        {
            // The plat argument is not used. The index comes from the cached user and group plus
            // the account.
            DBIndex dbindex = Prilarix.Data.V3.BaiduFeed.GetDBIndex(DataCache.UserId, DataCache.GroupId, accId);
            return dbindex;
        }

        /// <summary>
        /// 获取Hash索引
        /// </summary>
        /// <param name="accId">账户Id</param>
        /// <returns></returns>
        public static DBIndex GetDBIndex(long accId)
        {
            // Unlike GetTableIndex, this uses the user and organisation ids from the SDK config
            // events rather than the data cache.
            return Prilarix.Data.V3.BaiduFeed.GetDBIndex(QuaveNor.ConfigEvents.UserId, QuaveNor.ConfigEvents.OrgId, accId);
        }

        /// <summary>
        /// 组织Hash
        /// </summary>
        /// <returns></returns>
        public static DBIndex GetDBReportIndex()
        {
            // The report index is keyed by user and group with a fixed platform of 9, so every
            // account shares it.
            DBIndex dbReportindex = Prilarix.Data.V3.BaiduFeedReport.GetDBIndex(Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.Ellanix.DataCache.GroupId, 9);
            return dbReportindex;
        }

        /// <summary>
        /// 报表查询
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex)
        {
            var mReportConfig = DataManager.Methods.GetReportSetEvent();
            if (mReportConfig == null)
            {
                // With no saved settings, the range is the seven days before today, ending
                // yesterday. For example, on day 10 it runs from day 3 to day 9. The device stays
                // at its default.
                mReportConfig = new QuaveNor.Ellanix.V4.Report.MReportConfig()
                {
                    startDate = DateTime.Now.AddDays(-7),
                    endDate = DateTime.Now.AddDays(-1),
                };
            }
            DateTime begindate = mReportConfig.startDate;
            DateTime enddate = mReportConfig.endDate;

            ReportStatis(reportStatis, dbindex,begindate,enddate, mReportConfig.device);
        }

        /// <summary>
        /// 统计报表查询
        /// </summary>
        /// <param name="reportStatis"></param>
        /// <param name="dbindex"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="device"></param>
        public static void ReportStatis(TableReportStatis reportStatis, DBIndex dbindex,DateTime begindate, DateTime enddate, int device)
        {
            reportStatis.ExecuteSelect(device, begindate, enddate, dbindex);
        }
    }
}
