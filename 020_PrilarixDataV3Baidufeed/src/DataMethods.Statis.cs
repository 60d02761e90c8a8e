/*
 * Rolls idea-level conversion rows up into account, plan and group conversion tables for a date
 * range, and resets the update timestamps of each report level's tables. StatisReportEvent picks
 * one roll-up by report type. Each roll-up first checks that the auth is for the Baidu feed
 * platform. It then builds a grouped select over ideas joined to their list and report rows, and
 * runs it as a single insert-select on the database that GetDBIndex resolves for that account. The
 * remaining members map report indexes and accounts into parameters, look up a package's targeting
 * md5 and resolve the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using AccountInfo = QuaveNor.Model.AccountBfInfo;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetReportIndexParameters(ReportIndex c)
        {
            // Maps the seven report-index fields one to one onto the UserAccountReportIndex
            // columns, each passed with the same false flag.
            ParameterArray o = new ParameterArray();
            o.Add(BaiduFeed.UserAccountReportIndex.PlatId, c.PlatId, false);
            o.Add(BaiduFeed.UserAccountReportIndex.AccountId, c.AccountId, false);
            o.Add(BaiduFeed.UserAccountReportIndex.Rtype, c.RType, false);
            o.Add(BaiduFeed.UserAccountReportIndex.ReportStart, c.ReportStart, false);
            o.Add(BaiduFeed.UserAccountReportIndex.ReportEnd, c.ReportEnd, false);
            o.Add(BaiduFeed.UserAccountReportIndex.UpdateTime, c.UpdateTime, false);
            o.Add(BaiduFeed.UserAccountReportIndex.CreateTime, c.CreateTime, false);
            return o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisReportEvent(Auth auth, EReportType rType, DateTime startDate, DateTime endDate)
        {
            // There is no Idea case here, so Idea and any other type fall to the default and
            // return 0 without touching the database. The platform check happens inside each
            // called method.
            switch (rType)
            {
                case EReportType.Account:
                    return StatisAccount(auth, startDate, endDate);
                case EReportType.Plan:
                    return StatisPlan(auth, startDate, endDate);
                case EReportType.Group:
                    return StatisGroup(auth, startDate, endDate);
                default:
                    return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccount(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Auth for any other platform writes nothing and reports 0, which callers cannot tell
            // apart from a run that inserted no rows.
            if (auth.Plat != (QuaveNor.EPlatform)EPlatform.BaiduFeed)
            {
                return 0;
            }
            // Conversions for the whole account are summed per device and day; the first column is
            // the literal 0, not the device, so every row lands in device 0. ConvCost is cost over
            // conversions, e.g. 120 cost / 8 conv = 15. ConvRatio is conversions as a percentage of
            // clicks, e.g. 8 conv * 100 / 40 clicks = 20.
            Command command = BaiduFeed.IdeaReportConvert.Select(Column.ToValue(0), BaiduFeed.IdeaReportConvert.Day, Column.ToValue((int)auth.Plat), Column.ToValue(auth.AccountId), BaiduFeed.IdeaReportConvert.Conv.SUM(), BaiduFeed.IdeaReport.Cost.SUM() / BaiduFeed.IdeaReportConvert.Conv.SUM(), Column.ToRound(BaiduFeed.IdeaReportConvert.Conv.SUM()) * Column.ToValue(100) / BaiduFeed.IdeaReport.Click.SUM());
            // The inner join with IdeaList drops conversion rows for ideas absent from the list.
            // The account roll-up does not read a list column, so this join only filters.
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaList.IdeaId));
            // The report join matches idea, device and day. A conversion row with no report row
            // for that same triple is dropped, so its conversions are not counted in Conv either.
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaReport, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaReport.IdeaId), new ColumnPair(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReport.Device), new ColumnPair(BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaReport.Day));
            // Both bounds are inclusive after being cut to whole days. For example, a start and
            // end on the same date cover exactly that one day.
            command.WhereBuilder = BaiduFeed.IdeaReportConvert.Day >= DateTimeHelper.GetDay(startDate) & BaiduFeed.IdeaReportConvert.Day <= DateTimeHelper.GetDay(endDate);
            command.Group = new GroupBy(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReportConvert.Day);
            // The column list is positional and must match the select order: device, day,
            // platform, account, Conv, ConvCost, ConvRatio. The method returns ExecuteNonQuery's
            // result on the account's database.
            return BaiduFeed.AccountReportConvert.InsertSelect(new SqlColumn[] { BaiduFeed.AccountReportConvert.Device, BaiduFeed.AccountReportConvert.Day, BaiduFeed.AccountReportConvert.PlatId, BaiduFeed.AccountReportConvert.AccountId, BaiduFeed.AccountReportConvert.Conv, BaiduFeed.AccountReportConvert.ConvCost, BaiduFeed.AccountReportConvert.ConvRatio }, command).ExecuteNonQuery(GetDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisPlan(Auth auth, DateTime startDate, DateTime endDate)
        {
            if (auth.Plat != (QuaveNor.EPlatform)EPlatform.BaiduFeed)
            {
                return 0;
            }
            // This is the same select as the account roll-up, but with the plan taken from
            // IdeaList in place of the platform and account columns. The literal 0 again fills the
            // device column, and the ConvCost and ConvRatio formulas are unchanged.
            Command command = BaiduFeed.IdeaReportConvert.Select(Column.ToValue(0), BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaList.PlanId, BaiduFeed.IdeaReportConvert.Conv.SUM(), BaiduFeed.IdeaReport.Cost.SUM() / BaiduFeed.IdeaReportConvert.Conv.SUM(), Column.ToRound(BaiduFeed.IdeaReportConvert.Conv.SUM()) * Column.ToValue(100) / BaiduFeed.IdeaReport.Click.SUM());
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaList.IdeaId));
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaReport, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaReport.IdeaId), new ColumnPair(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReport.Device), new ColumnPair(BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaReport.Day));
            command.WhereBuilder = BaiduFeed.IdeaReportConvert.Day >= DateTimeHelper.GetDay(startDate) & BaiduFeed.IdeaReportConvert.Day <= DateTimeHelper.GetDay(endDate);
            // Grouping adds PlanId, giving one row per device, day and plan. For example, two
            // plans active on one day give two rows for that day.
            command.Group = new GroupBy(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaList.PlanId);
            // Six target columns, in the select's order: device, day, plan, Conv, ConvCost,
            // ConvRatio.
            return BaiduFeed.PlanReportConvert.InsertSelect(new SqlColumn[] { BaiduFeed.PlanReportConvert.Device, BaiduFeed.PlanReportConvert.Day, BaiduFeed.PlanReportConvert.PlanId, BaiduFeed.PlanReportConvert.Conv, BaiduFeed.PlanReportConvert.ConvCost, BaiduFeed.PlanReportConvert.ConvRatio }, command).ExecuteNonQuery(GetDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisGroup(Auth auth, DateTime startDate, DateTime endDate)
        {
            if (auth.Plat != (QuaveNor.EPlatform)EPlatform.BaiduFeed)
            {
                return 0;
            }
            // This is the plan roll-up's select keyed by GroupId from IdeaList instead of PlanId.
            // Only the key column differs.
            Command command = BaiduFeed.IdeaReportConvert.Select(Column.ToValue(0), BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaList.GroupId, BaiduFeed.IdeaReportConvert.Conv.SUM(), BaiduFeed.IdeaReport.Cost.SUM() / BaiduFeed.IdeaReportConvert.Conv.SUM(), Column.ToRound(BaiduFeed.IdeaReportConvert.Conv.SUM()) * Column.ToValue(100) / BaiduFeed.IdeaReport.Click.SUM());
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaList, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaList.IdeaId));
            command.InnerJoin(BaiduFeed.IdeaReportConvert, BaiduFeed.IdeaReport, new ColumnPair(BaiduFeed.IdeaReportConvert.IdeaId, BaiduFeed.IdeaReport.IdeaId), new ColumnPair(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReport.Device), new ColumnPair(BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaReport.Day));
            command.WhereBuilder = BaiduFeed.IdeaReportConvert.Day >= DateTimeHelper.GetDay(startDate) & BaiduFeed.IdeaReportConvert.Day <= DateTimeHelper.GetDay(endDate);
            // One row per device, day and group. The group here is the idea's group in IdeaList,
            // not the auth's GroupId used to pick the database.
            command.Group = new GroupBy(BaiduFeed.IdeaReportConvert.Device, BaiduFeed.IdeaReportConvert.Day, BaiduFeed.IdeaList.GroupId);
            return BaiduFeed.GroupReportConvert.InsertSelect(new SqlColumn[] { BaiduFeed.GroupReportConvert.Device, BaiduFeed.GroupReportConvert.Day, BaiduFeed.GroupReportConvert.GroupId, BaiduFeed.GroupReportConvert.Conv, BaiduFeed.GroupReportConvert.ConvCost, BaiduFeed.GroupReportConvert.ConvRatio }, command).ExecuteNonQuery(GetDBIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType)
        {
            // Unlike the Statis methods, which return 0 on another platform, this method returns
            // nothing, so a wrong platform leaves no trace for the caller.
            if (auth.Plat != (QuaveNor.EPlatform)EPlatform.BaiduFeed)
            {
                return;
            }
            // Each level resets its base report table and its conversion table together. Only
            // these four types have cases, so any other value resets nothing.
            switch (rType)
            {
                case EReportType.Account:
                    BaiduFeed.AccountReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    BaiduFeed.AccountReportConvert.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Plan:
                    BaiduFeed.PlanReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    BaiduFeed.PlanReportConvert.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Group:
                    BaiduFeed.GroupReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    BaiduFeed.GroupReportConvert.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
                case EReportType.Idea:
                    BaiduFeed.IdeaReport.ResetUpdateTimeStamp(GetDBIndex(auth));
                    BaiduFeed.IdeaReportConvert.ResetUpdateTimeStamp(GetDBIndex(auth));
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserMaterialPathEvent(EPlatform plat, EForderType fType)
        {
            // The platform enum is passed to the config as its integer value.
            return Prilarix.Data.Config.GetUserMaterialPath((int)plat, fType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DBIndex GetDBIndex(Auth c)
        {
            // The database is chosen from user, group and account ids together. Every query for
            // one auth therefore lands in the same database as the rows it reads.
            return BaiduFeed.GetDBIndex(c.UserId, c.GroupId, c.AccountId);
        }
        // The names the other DataMethods pieces call it by.
        private DBIndex GetAuth(Auth auth) => GetDBIndex(auth);
        private DBIndex GetConnection(Auth auth) => GetDBIndex(auth);
        private DBIndex GetDBConnection(Auth auth) => GetDBIndex(auth);
        private DBIndex GetSqlHelper(Auth auth) => GetDBIndex(auth);
        private DBIndex OpenConnection(Auth auth) => GetDBIndex(auth);
        private DBIndex ConvertAuth(Auth auth) => GetDBIndex(auth);

        /// <summary>
        /// The targeting md5 of a stored audience package (AtpFeed), which a group bound to that
        /// package carries in GroupTargeting (DataMethods GroupInfo parameters); null when the
        /// package is not stored.
        /// </summary>
        private string VideoOrientedPackage(Auth auth, long atpFeedId)
        {
            // Only the TargetMd5 column is read.
            Command command = BaiduFeed.MaterialAudiencePackage.Select(BaiduFeed.MaterialAudiencePackage.TargetMd5);
            command.WhereBuilder = BaiduFeed.MaterialAudiencePackage.AtpFeedId == atpFeedId;
            // The null-conditional call means a null reader gives null rows instead of an
            // exception.
            var rows = command.ExecuteDataReader(GetDBIndex(auth))?.Read();
            if (rows == null) return null;
            // The loop returns on its first row. If several rows share the AtpFeedId, the first
            // one the reader yields wins.
            foreach (var row in rows) return row.AsString(BaiduFeed.MaterialAudiencePackage.TargetMd5);
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataMethods()
        {
            // The constructor fills the values field with a fixed list of eighteen integers on
            // every construction.
            values = new int[] { 10, 18, 25, 26, 27, 28, 42, 45, 53, 54, 56, 72, 73, 74, 75, 76, 77, 79 };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters GetAccountParameters(AccountInfo c)
        {
            // This delegates entirely to SetAccount, so insert parameters and the update below are
            // built from the same mapping.
            return SetAccount(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetAccountUpdateCommand(AccountInfo c)
        {
            // The update uses the same SetAccount parameters with null as its second argument.
            // What gets updated and which rows match are decided by UpdateIgnoreNull.
            return BaiduFeed.Account.UpdateIgnoreNull(SetAccount(c), null);
        }
    }
}
