/*
 * Builds and runs database reads, and one write, for ad plans. Each call goes to the database that
 * DBKeyHelper.GetDBIndex picks from an account id; GetPlanReport takes that id from itemKey.accId.
 * Most methods build a Command from the Tables schema, with the chosen columns, inner joins
 * through PlanList, Group, PlanIdea or MaterialTargeting, and a WhereBuilder filter, then return a
 * DataReader and leave reading the rows to the caller. A few methods reduce the result to a single
 * bool, scalar or count. The public SetValues overloads turn setting values into Parameters and
 * pass them to one private update keyed by the plan's TargetMd5. The static constructor fills the
 * label-to-column map and the report column list once, before any member of the class is used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
// QuaveNor.Toutiao holds a Tools class (the SDK data events): the data layer one is meant here.
using Tools = Prilarix.Data.V3.Tools;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Helper;
using Tables = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// Besides its static fields the class holds no state, and each query method builds a fresh
    /// Command per call, so the order of calls does not change their results.
    /// </summary>
    public class BPlan
    {
        /// <summary>
        /// Reads the requested Plan columns for one plan id. Only PlanId filters the rows. The
        /// account id picks the database and adds no condition, so this returns the same shape as
        /// SelectByPlanId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, long planId, params SqlColumn[] columns)
        {
            Command command = Tables.Plan.Select(columns);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.Plan.PlanId == planId);
            command.WhereBuilder = whereBuilder;
            // Operation.ExecuteDataReader(index, command) and command.ExecuteDataReader(index)
            // both appear in this class; each runs the command against the database index derived
            // from the account id.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), command);
        }

        /// <summary>
        /// Reads a plan's phrase words and precise words together with its group's CampaignType,
        /// reaching Group through PlanList. Both joins are inner, so a plan missing its PlanList
        /// row or its Group row yields no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectWords(long accountId, long planId)
        {
            Command command = Tables.PlanPrivativeWord.Select(
                Tables.PlanPrivativeWord.PlanId, Tables.PlanPrivativeWord.PhraseWords, Tables.PlanPrivativeWord.PreciseWords, Tables.Group.CampaignType
            );
            // Casting the comparison straight to a WhereBuilder is the short form of the new
            // WhereBuilder plus And pattern that Select uses.
            command.WhereBuilder = (WhereBuilder)(Tables.PlanPrivativeWord.PlanId == planId);
            command.InnerJoin(Tables.PlanList, new ColumnPair(Tables.PlanPrivativeWord.PlanId, Tables.PlanList.PlanId));
            // This overload names both sides of the join, so Group is attached to PlanList, joined
            // just before, rather than to the selected PlanPrivativeWord table.
            command.InnerJoin(Tables.PlanList, Tables.Group, new ColumnPair(Tables.PlanList.GroupId, Tables.Group.GroupId));
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
        }

        /// <summary>
        /// Tells whether the plan's group has CampaignType equal to 1. The result starts as true,
        /// so a plan with no matching row counts as true. When several rows come back, the last one
        /// read decides. A null CampaignType converts to null, which is not equal to 1, so it gives
        /// false. Example: a value of 1 gives true, 0 or null gives false, and no row gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetIsSearch(long accountId, long planId)
        {
            bool result = true;
            Command command = Tables.PlanList.Select(Tables.Group.CampaignType);
            command.WhereBuilder = (WhereBuilder)(Tables.PlanList.PlanId == planId);
            // Inner join, so a PlanList row whose GroupId has no Group row is dropped and the
            // method falls back to its default of true.
            command.InnerJoin(Tables.Group, new ColumnPair(Tables.PlanList.GroupId, Tables.Group.GroupId));
            DataReader dr = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            // Each item read overwrites result, so the method does not combine rows; only the
            // final row counts.
            foreach (DataReaderItem item in dr.Read())
            {
                result = MyConvert.ToNullableInt(item[Tables.Group.CampaignType]) == 1;
            }
            return result;
        }

        /// <summary>
        /// Lists the requested Plan columns for every plan whose PlanList row carries the given
        /// GroupId. The filter is on PlanList, so the join must be in place before the filter can
        /// refer to that table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader LeftTreeSelect(long accId, long groupId, params SqlColumn[] columns)
        {
            Command command = Tables.Plan.Select(columns);
            command.InnerJoin(Tables.PlanList, new ColumnPair(Tables.Plan.PlanId, Tables.PlanList.PlanId));
            command.WhereBuilder = (WhereBuilder)(Tables.PlanList.GroupId == groupId);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Runs the same query as LeftTreeSelect under a second name, so any change to
        /// LeftTreeSelect changes this too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroups(long accId, long groupId, params SqlColumn[] columns) => LeftTreeSelect(accId, groupId, columns);

        /// <summary>
        /// Reads columns across PlanList, Plan and PlanIdea for one plan; since all three tables
        /// are joined, the columns may come from any of them. Both joins are inner, so a plan
        /// without a Plan or PlanIdea row returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, long planId, params SqlColumn[] columns)
        {
            Command command = Tables.PlanList.Select(columns);
            // The three-argument InnerJoin states the left table, so both joins attach to PlanList
            // rather than to each other.
            command.InnerJoin(Tables.PlanList, Tables.Plan, new ColumnPair(Tables.PlanList.PlanId, Tables.Plan.PlanId));
            command.InnerJoin(Tables.PlanList, Tables.PlanIdea, new ColumnPair(Tables.PlanList.PlanId, Tables.PlanIdea.PlanId));
            command.WhereBuilder = (WhereBuilder)(Tables.PlanList.PlanId == planId);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads list, plan and targeting columns for one plan, linking Plan to MaterialTargeting
        /// by TargetMd5 rather than by an id. Plans that share a TargetMd5 reach the same targeting
        /// row, and a plan whose TargetMd5 matches no row returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectPlanTargetList(long accId, long planId, params SqlColumn[] columns)
        {
            Command command = Tables.PlanList.Select(columns);
            command.InnerJoin(Tables.PlanList, Tables.Plan, new ColumnPair(Tables.PlanList.PlanId, Tables.Plan.PlanId));
            command.InnerJoin(Tables.Plan, Tables.MaterialTargeting, new ColumnPair(Tables.Plan.TargetMd5, Tables.MaterialTargeting.TargetMd5));
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.PlanList.PlanId == planId);
            command.WhereBuilder = whereBuilder;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Lists Plan columns for one landing type and one marketing purpose, each compared as its
        /// enum's int value, and sorts on PlanId with the direction flag set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, ELandingType eLandingType, EMarketingPurpose eMarketingPurpose, params SqlColumn[] columns)
        {
            Command command = Tables.Plan.Select(columns);
            // The cast must come first because it creates the builder that the following And call
            // extends; calling And while WhereBuilder is still null would throw.
            command.WhereBuilder = (WhereBuilder)(Tables.Group.LandingType == (int)eLandingType);
            command.WhereBuilder.And(Tables.Group.MarketingPurpose == (int)eMarketingPurpose);
            command.Sort = new Sort(Tables.Plan.PlanId, false);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        // 065 ModuleIdeaSelect passes the plan columns as a Column[]: the same list.
        public static DataReader SelectList(long accId, EMarketingPurpose eMarketingPurpose, ELandingType eLandingType, ECreativeMaterialMode? eCreativeMaterialMode, Column[] columns) => SelectList(accId, eMarketingPurpose, eLandingType, eCreativeMaterialMode, Array.ConvertAll(columns, c => (SqlColumn)c));

        /// <summary>
        /// Applies the same landing-type and purpose filter and the same sort as the overload
        /// above, then adds an inner join to PlanIdea and a condition on CreativeMaterialMode. Both
        /// branches keep the inner join, so plans without a PlanIdea row are always left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, EMarketingPurpose eMarketingPurpose, ELandingType eLandingType, ECreativeMaterialMode? eCreativeMaterialMode, params SqlColumn[] columns)
        {
            Command command = Tables.Plan.Select(columns);
            command.WhereBuilder = (WhereBuilder)(Tables.Group.LandingType == (int)eLandingType);
            command.WhereBuilder.And(Tables.Group.MarketingPurpose == (int)eMarketingPurpose);
            command.Sort = new Sort(Tables.Plan.PlanId, false);

            command.InnerJoin(Tables.PlanIdea, new ColumnPair(Tables.Plan.PlanId, Tables.PlanIdea.PlanId));
            // A missing mode still adds a condition: it compares the column with a null Value
            // instead of dropping the filter.
            if (eCreativeMaterialMode != null)
            {
                // The nullable enum is cast to its int value; for example, a mode whose underlying
                // value is 3 becomes the condition CreativeMaterialMode == 3.
                command.WhereBuilder.And(Tables.PlanIdea.CreativeMaterialMode == (int)eCreativeMaterialMode);
            }
            else
            {
                command.WhereBuilder.And(Tables.PlanIdea.CreativeMaterialMode == new Value(null));
            }

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Lists Plan columns where DeliveryRange matches the int value of eLaunchRange, sorted on
        /// TargetingPackageId with the flag false. The database index is computed once at the start
        /// and passed in when the command runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTar(long accId, ELaunchRange eLaunchRange, params SqlColumn[] columns)
        {
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.MaterialTargetingPackage.DeliveryRange == (int)eLaunchRange);
            Command command = Tables.Plan.Select(columns);
            command.WhereBuilder = whereBuilder;
            command.Sort = new Sort(Tables.MaterialTargetingPackage.TargetingPackageId, false);
            return command.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// Reads MaterialTargeting columns for one targeting package, reaching the package through
        /// the shared TargetMd5. The package id filter therefore returns the targeting row whose
        /// TargetMd5 that package carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectTarget(long accId, long tarId, params SqlColumn[] columns)
        {
            Command command = Tables.MaterialTargeting.Select(columns);
            command.InnerJoin(Tables.MaterialTargeting, Tables.MaterialTargetingPackage, new ColumnPair(Tables.MaterialTargeting.TargetMd5, Tables.MaterialTargetingPackage.TargetMd5));
            command.WhereBuilder = (WhereBuilder)(Tables.MaterialTargetingPackage.TargetingPackageId == tarId);
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        // 065 PlanControl.BatchTargets saves one targeting setting of a plan: the MaterialTargeting row the plan's
        // TargetMd5 names gets the value (text as it is, anything else as its JSON); -1 when the write fails.
        public static int SetValues(long accId, long planId, Prilarix.Data.V3.Column column, object value, QuaveNor.EPlatform site)
            => SetValues(accId, planId, site, new Parameter[] { column == (value as string ?? MyJson.Serialize(value)) });

        // 065 PlanControl.BatchTargets's form with two settings written in one save (the include and exclude tags).
        public static int SetValues(long accId, long planId, Prilarix.Data.V3.Column column, object value, Prilarix.Data.V3.Column column2, object value2, QuaveNor.EPlatform site)
            => SetValues(accId, planId, site, new Parameter[] { column == (value as string ?? MyJson.Serialize(value)), column2 == (value2 as string ?? MyJson.Serialize(value2)) });

        /// <summary>
        /// Shared writer behind both public overloads. A subquery picks the plan's TargetMd5, and
        /// the update changes every MaterialTargeting row with that TargetMd5, so any other plan
        /// that points at the same TargetMd5 sees the same change. It returns the affected-row
        /// count from ExecuteNonQuery, or -1 after logging if anything throws, so a failure can be
        /// told apart from 0 rows updated.
        /// </summary>
        private static int SetValues(long accId, long planId, QuaveNor.EPlatform site, Parameter[] values)
        {
            try
            {
                // The md5 command is never run on its own here; it is placed inside the update's
                // condition as a nested select.
                Command md5 = Tables.Plan.Select(Tables.Plan.TargetMd5);
                md5.WhereBuilder = new WhereBuilder();
                md5.WhereBuilder.And(Tables.Plan.PlanId == planId);
                // The condition compares TargetMd5 with the md5 command itself, so the database
                // looks up the plan inside the update rather than through a separate call here.
                WhereBuilder where = new WhereBuilder();
                where.And(Tables.MaterialTargeting.TargetMd5 == md5);
                // new Parameters(values) turns the column-value pairs into the values being set;
                // with the two-setting overload, both columns change in the same update.
                return Operation.ExecuteNonQuery(DBKeyHelper.GetDBIndex(accId), Tables.MaterialTargeting.Update(new Parameters(values), where));
            }
            catch (Exception ex)
            {
                // The log source is the type's full name plus ".SetValues", for example
                // Prilarix.TouTiao.Bll.BPlan.SetValues.
                PubGlobal.Log.Error(typeof(BPlan).ToString() + ".SetValues", ex);
                return -1;
            }
        }

        /// <summary>
        /// Runs the same query as Select under its own name. The plan id alone filters the rows,
        /// and the account id only picks the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByPlanId(long accId, long planId, params SqlColumn[] columns)
        {
            Command command = Tables.Plan.Select(columns);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.Plan.PlanId == planId);
            command.WhereBuilder = whereBuilder;
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), command);
        }
        /// <summary>
        /// Reads one Plan column of one plan as a scalar. An account id of 0 returns null without
        /// any query, and a database NULL also comes back as null, so callers get null both for no
        /// account and for no value. Any other result is the raw object from ExecuteScalar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetGroup(long accId, long planId, Column column)
        {
            if (accId == 0)
            {
                return null;
            }
            // The Column is cast to SqlColumn, the type that Select takes.
            Command command = Tables.Plan.Select((SqlColumn)column);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.Plan.PlanId == planId);
            command.WhereBuilder = whereBuilder;
            object result = Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), command);
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Returns the plan's Budget as a raw object, or null when the column holds a database
        /// NULL. Unlike GetGroup, it does not check for an account id of 0 first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetGroupBudget(long accId, long planId)
        {
            Command command = Tables.Plan.Select(Tables.Plan.Budget);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.Plan.PlanId == planId);
            command.WhereBuilder = whereBuilder;
            object objBudget = Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), command);
            // Only DBNull.Value is mapped to null; any other value, a plain null included, is
            // returned unchanged.
            if (objBudget != DBNull.Value) return objBudget;

            return null;
        }

        /// <summary>
        /// Reads PlanId and CreativeMaterialMode from PlanIdea for one plan. The plan id comes
        /// first and the account id second, the reverse of the other methods, so swapped arguments
        /// still compile but query the wrong plan on the wrong database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetPlanIdeaInCreativeMaterialModeByPlanId(long getpid, long accId)
        {
            Command com = Tables.PlanIdea.Select(Tables.PlanIdea.PlanId, Tables.PlanIdea.CreativeMaterialMode);
            com.WhereBuilder = (WhereBuilder)(Tables.PlanIdea.PlanId == getpid);
            return com.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Counts the plans among the given ids whose DeepConversionType is not 2. Each long is
        /// wrapped in a Value so the whole list can be compared with PlanId as one array. A null
        /// list throws at the foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetGroupDeepConversionCount(long accId, List<long> ids)
        {
            List<Value> values = new List<Value>();
            foreach (long item in ids)
            {
                values.Add(item);
            }
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Tables.Plan.PlanId == values.ToArray());
            whereBuilder.And(Tables.Plan.DeepConversionType != 2);

            // SelectCount makes the command return a count rather than columns, which is why the
            // result is read with ExecuteScalar.
            Command command = Tables.Plan.SelectCount();
            command.WhereBuilder = whereBuilder;
            object count = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            // A null scalar gives 0; otherwise MyConvert.ToInt converts the count, with 0 passed
            // as its fallback. Example: a scalar of 5 returns 5.
            if (count != null) { return MyConvert.ToInt(count, 0); }
            return 0;
        }

        /// <summary>
        /// Reads report rows for a set of plan ids between two dates. Both dates go through
        /// Tools.GetDay, and both bounds are kept (&gt;= and &lt;=), so when bdate and edate fall
        /// on the same day the result covers exactly that day. Null or empty keys return an empty
        /// DataReader without touching the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetPlanReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            if (itemKey.keys == null || itemKey.keys.Count <= 0) return new DataReader();
            // Tools here is the data-layer class chosen by the alias at the top, not the SDK class
            // of the same name.
            int bday = Tools.GetDay(bdate);
            int eday = Tools.GetDay(edate);
            List<Value> values = new List<Value>();
            foreach (long item in itemKey.keys)
            {
                values.Add(item);
            }
            WhereBuilder whereBuilder = new WhereBuilder();
            // The three comparisons are joined with & into one condition before being added. The
            // id comparison uses the same array form as GetGroupDeepConversionCount.
            whereBuilder.And(Tables.PlanList.PlanId == values.ToArray() & Tables.PlanReport.Day >= bday & Tables.PlanReport.Day <= eday);

            Command command = Tables.PlanList.Select(columns);
            command.WhereBuilder = whereBuilder;
            // The database comes from itemKey.accId, so every id in keys is looked up in that one
            // account's database.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), command);
        }

        #region MemCache
        /// <summary>
        /// A MemoryCache of its own, named with a fresh GUID so its name differs from any other
        /// cache created in the process.
        /// </summary>
        private static MemoryCache cache = new MemoryCache(Guid.NewGuid().ToString());
        #endregion

        /// <summary>
        /// Runs once, before BPlan is first used, and fills both static lookups. A duplicate key in
        /// the DisplayColumn initializer throws ArgumentException here, which surfaces as
        /// TypeInitializationException and makes every member of BPlan unusable, so each new label
        /// must be unique.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BPlan()
        {
            // Maps display labels to the columns they show, drawing on Account, Plan, PlanList,
            // GroupList, MaterialTargeting, PlanPrivativeWord and PlanReportStatis. Lookups use
            // the default string comparer, so a label that differs by one character, including the
            // full-width brackets in some keys, finds nothing. One key, update_time, is a plain
            // identifier rather than a label.
            DisplayColumn = new Dictionary<string, SqlColumn>() {
                 { "推广组ID", Tables.Account.AccountId },
                 { "推广组名称", Tables.Account.AccountName },
                 { "计划ID", Tables.Plan.PlanId },
                 { "计划名称", Tables.PlanList.PlanName },
                 { "广告组ID", Tables.PlanList.GroupId },
                 { "广告组名称", Tables.GroupList.GroupName },
                 { "预算", Tables.Plan.Budget },
                 { "投放方式", Tables.Plan.BudgetMode },
                 { "投放状态", Tables.Plan.Status },
                 { "暂停投放", Tables.Plan.Pause },
                 { "投放范围", Tables.Plan.DeliveryRange },
                 { "下载类型", Tables.Plan.DownloadType },
                 { "应用下载地址", Tables.Plan.DownloadUrl },
                 { "落地页地址", Tables.Plan.ExternalUrl },
                 { "定向类型", Tables.Plan.InventoryType },
                 { "广告位大类", Tables.Plan.InventoryCatalog },
                 { "智能出价方式", Tables.Plan.SmartBidType },
                 { "流速控制", Tables.Plan.FlowControlMode },
                 { "投放时段", Tables.Plan.ScheduleType },
                 { "结束时间", Tables.Plan.EndDate },
                 { "出价方式", Tables.Plan.BidType },
                 { "单次出价", Tables.Plan.Bids },
                 { "转化出价", Tables.Plan.CpaBid },
                 { "深度转化出价", Tables.Plan.DeepCpabid },
                 { "产品预期ROI", Tables.Plan.RoiGoal },
                 { "创意组内动态创意分类", Tables.MaterialTargeting.InterestActionMode },
                 { "行为兴趣标签", Tables.MaterialTargeting.ActionCategories },
                 { "行为兴趣标签2", Tables.MaterialTargeting.ActionScene },
                 { "搜索关键词", Tables.MaterialTargeting.ActionWords },
                 { "人群兴趣标签", Tables.MaterialTargeting.InterestCategories },
                 { "人群兴趣关键词", Tables.MaterialTargeting.InterestWords },
                 { "最近N天体验过的应用", Tables.MaterialTargeting.ActionDays },
                 { "短语包含词", Tables.PlanPrivativeWord.PhraseWords },
                 { "精确包含词", Tables.PlanPrivativeWord.PreciseWords },
                 { "自然展示数", Tables.PlanReportStatis.Display },
                 { "自然点击数", Tables.PlanReportStatis.Click },
                 { "消费", Tables.PlanReportStatis.Cost },
                 { "应用下载完成数", Tables.PlanReportStatis.DownloadFinish },
                 { "应用激活数", Tables.PlanReportStatis.Active },
                 { "应用表单数", Tables.PlanReportStatis.Form },
                 { "应用注册数", Tables.PlanReportStatis.Register },
                 { "应用转化数", Tables.PlanReportStatis.Conv },
                 { "应用深度转化数", Tables.PlanReportStatis.DeepConv },
                 { "update_time", Tables.PlanReportStatis.UpdateTime },
                 { "应用分享数", Tables.PlanReportStatis.Share },
                 { "应用评论数", Tables.PlanReportStatis.Comment },
                 { "应用点赞数", Tables.PlanReportStatis.Like },
                 { "应用关注数", Tables.PlanReportStatis.Follow },
                 { "应用下载开始数", Tables.PlanReportStatis.DownloadStart },
                 { "点击安装数", Tables.PlanReportStatis.ClickInstall },
                 { "应用安装数", Tables.PlanReportStatis.Install },
                 { "次日打开次数", Tables.PlanReportStatis.AttributionNextDayOpenCnt },
                 { "游戏成瘾次数", Tables.PlanReportStatis.GameAddiction },
                 { "游戏付费次数", Tables.PlanReportStatis.PayCount },
                 { "贷款完件量", Tables.PlanReportStatis.LoanCompletion },
                 { "预授信额度", Tables.PlanReportStatis.PreLoanCredit },
                 { "成交授信额度", Tables.PlanReportStatis.LoanCredit },
                 { "站内uv", Tables.PlanReportStatis.InAppUv },
                 { "站内商品详情uv", Tables.PlanReportStatis.InAppDetailUv },
                 { "站内商品加购数", Tables.PlanReportStatis.InAppCart },
                 { "站内商品支付数", Tables.PlanReportStatis.InAppPay },
                 { "站内商品下单数", Tables.PlanReportStatis.InAppOrder },
                 { "电话拨打数", Tables.PlanReportStatis.Phone },
                 { "地图搜索数", Tables.PlanReportStatis.MapSearch },
                 { "原生组件按钮点击数", Tables.PlanReportStatis.Button },
                 { "视频访问数", Tables.PlanReportStatis.View },
                 { "视频下载数", Tables.PlanReportStatis.Download },
                 { "点击QQ联系方式数", Tables.PlanReportStatis.Qq },
                 { "留资2.0抽奖组件有效留资数", Tables.PlanReportStatis.Lottery },
                 { "留资2.0投票组件有效留资数", Tables.PlanReportStatis.Vote },
                 { "跳转私信号数", Tables.PlanReportStatis.Message },
                 { "原生组件落地页跳转数", Tables.PlanReportStatis.Redirect },
                 { "咨询表单提交成功数", Tables.PlanReportStatis.Consult },
                 { "点击微信数", Tables.PlanReportStatis.Wechat },
                 { "原生组件咨询页电话点击数", Tables.PlanReportStatis.PhoneConfirm },
                 { "原生组件应用详情页拨打发起数", Tables.PlanReportStatis.PhoneConnect },
                 { "原生组件咨询表单提交成功数", Tables.PlanReportStatis.ConsultEffective },
                 { "卡券领取按钮提交成功数", Tables.PlanReportStatis.Coupon },
                 { "卡券单页领取提交成功数", Tables.PlanReportStatis.CouponSinglePage },
                 { "播放总数", Tables.PlanReportStatis.TotalPlay },
                 { "有效播放数", Tables.PlanReportStatis.ValidPlay },
                 { "播放2s(25%)数", Tables.PlanReportStatis.Play25FeedBreak },
                 { "播放50%数", Tables.PlanReportStatis.Play50FeedBreak },
                 { "播放75%数", Tables.PlanReportStatis.Play75FeedBreak },
                 { "播放100%数", Tables.PlanReportStatis.Play100FeedBreak },
                 { "平均单次播放时长", Tables.PlanReportStatis.AveragePlayTimePerPlay },
                 { "WIFI播放数", Tables.PlanReportStatis.WifiPlay },
                 { "累计播放时长", Tables.PlanReportStatis.PlayDurationSum },
                 { "高级创意电话号码点击数", Tables.PlanReportStatis.AdvancedCreativePhoneClick },
                 { "高级创意在线咨询点击数", Tables.PlanReportStatis.AdvancedCreativeCounselClick },
                 { "高级创意立即预约数", Tables.PlanReportStatis.AdvancedCreativeFormClick },
                 { "高级创意卡券领取加赠点击数", Tables.PlanReportStatis.AdvancedCreativeCouponAddition },
                 { "抖店火山主页访问数", Tables.PlanReportStatis.HomeVisited },
                 { "挑战赛点击数", Tables.PlanReportStatis.IesChallengeClick },
                 { "音乐点击数", Tables.PlanReportStatis.IesMusicClick },
                 { "定位点击数", Tables.PlanReportStatis.LocationClick },
                 { "购物车点击数", Tables.PlanReportStatis.Shopping },
                 { "CTR", Tables.PlanReportStatis.CTR },
                 { "CPC", Tables.PlanReportStatis.CPC },
                 { "CPM平均点击花费", Tables.PlanReportStatis.CPM },
                 { "激活率", Tables.PlanReportStatis.ConvRatio },
                 { "购物车成本", Tables.PlanReportStatis.ShoppingCost },
                 { "激活成本", Tables.PlanReportStatis.ConvCost },
                 { "应用激活成本", Tables.PlanReportStatis.ActiveCost },
                 { "注册成本", Tables.PlanReportStatis.RegisterCost },
                 { "注册率", Tables.PlanReportStatis.RegisterRatio },
                 { "加购率", Tables.PlanReportStatis.ShoppingRatio },
                 { "深度转化率", Tables.PlanReportStatis.DeepConvRatio },
                 { "深度转化成本", Tables.PlanReportStatis.DeepConvCost },
                 { "开始下载率", Tables.PlanReportStatis.DownloadStartRatio },
                 { "开始下载成本", Tables.PlanReportStatis.DownloadStartCost },
                 { "下载完成率", Tables.PlanReportStatis.DownloadRatio },
                 { "下载完成成本", Tables.PlanReportStatis.DownloadCost },
                 { "安装完成成本", Tables.PlanReportStatis.InstallCost },
                 { "安装完成率", Tables.PlanReportStatis.InstallRatio },
                 { "应用激活率", Tables.PlanReportStatis.ActiveRatio },
                 { "应用转化数（次）", Tables.PlanReportStatis.AttributionConvert },
                 { "深度转化数（次）", Tables.PlanReportStatis.AttributionDeepConvert },
                 { "转化成本", Tables.PlanReportStatis.AttributionConvertCost },
                 { "归因深度转化成本", Tables.PlanReportStatis.AttributionDeepConvertCost },
                 { "次日打开成本", Tables.PlanReportStatis.AttributionNextDayOpenCost },
                 { "次日打开率", Tables.PlanReportStatis.AttributionNextDayOpenRatio },
                 { "授权登录数（次）（30日归因）", Tables.PlanReportStatis.AttributionWechatLogin30dCount },
                 { "授权登录数（次）", Tables.PlanReportStatis.WechatLoginCount },
                 { "直播间成交金额（元）", Tables.PlanReportStatis.LubanLivePayOrderStatCost },
                 { "直播间成交订单数（个）", Tables.PlanReportStatis.LubanLivePayOrderCount },
                 { "直播间商品点击数（次）", Tables.PlanReportStatis.LubanLiveClickProductCnt },
                 { "直播间商品讲解点击数（次）", Tables.PlanReportStatis.LubanLiveSlidecartClickCnt },
                 { "直播间礼物抖币数（个）", Tables.PlanReportStatis.LubanLiveGiftAmount },
                 { "直播间礼物个数（个）", Tables.PlanReportStatis.LubanLiveGiftCnt },
                 { "直播间分享数（次）", Tables.PlanReportStatis.LubanLiveShareCnt },
                 { "直播间评论数（次）", Tables.PlanReportStatis.LubanLiveCommentCnt },
                 { "直播间加团人数（人）", Tables.PlanReportStatis.LiveFansClubJoinCnt },
                 { "直播间关注数（次）", Tables.PlanReportStatis.LubanLiveFollowCnt },
                 { "直播间一分钟观看人数（人）", Tables.PlanReportStatis.LiveWatchOneMinuteCount },
                 { "直播间进入次数（次）", Tables.PlanReportStatis.LubanLiveEnterCnt },
                 { "直播间投入产出比", Tables.PlanReportStatis.LubanOrderRoi },
                 { "直播间订单成交金额（元）", Tables.PlanReportStatis.LubanOrderStatAmount },
                 { "直播间订单成交笔数（笔）", Tables.PlanReportStatis.LubanOrderCnt },
                 { "门店导航数", Tables.PlanReportStatis.PoiAddressClick },
                 { "门店收藏数", Tables.PlanReportStatis.PoiCollect },
                 { "原生组件门店点击数", Tables.PlanReportStatis.RedirectToShop },
                 { "游戏付费次数（次）（7日归因）", Tables.PlanReportStatis.AttributionGamePay7dCount },
                 { "游戏付费成本（元）（7日归因）", Tables.PlanReportStatis.AttributionGamePay7dCost },
                 { "游戏付费人均次数（次）（7日归因）", Tables.PlanReportStatis.AttributionActivePay7dPerCount },
                 { "游戏成瘾成本", Tables.PlanReportStatis.GameAddictionCost },
                 { "游戏成瘾率", Tables.PlanReportStatis.GameAddictionRation },
                 { "游戏内付费成本", Tables.PlanReportStatis.ActivePayCost },
                 { "游戏内付费率", Tables.PlanReportStatis.ActivePayRatio },
                 { "贷款完件成本", Tables.PlanReportStatis.LoanCompletionCost },
                 { "贷款完件率", Tables.PlanReportStatis.LoanCompletionRatio },
                 { "预授信额度成本", Tables.PlanReportStatis.PreLoanCreditCost },
                 { "成交授信额度成本", Tables.PlanReportStatis.LoanCreditCost },
                 { "成交授信额度比", Tables.PlanReportStatis.LoanCreditRatio },
                 { "游戏付费成本", Tables.PlanReportStatis.GamePayCost },
                 { "游戏付费次数（次）", Tables.PlanReportStatis.GamePayCount },
                 { "授权登录成本", Tables.PlanReportStatis.WechatLoginCost },
                 { "授权登录成本（30日归因）", Tables.PlanReportStatis.AttributionWechatLogin30dCost },
                 { "首次支付金额（次）", Tables.PlanReportStatis.WechatFirstPayCount },
                 { "首次支付金额（次，30日归因）", Tables.PlanReportStatis.AttributionWechatFirstPay30dCount },
                 { "首次支付金额成本", Tables.PlanReportStatis.WechatFirstPayCost },
                 { "首次支付金额成本（30日归因）", Tables.PlanReportStatis.AttributionWechatFirstPay30dCost },
                 { "首次支付率", Tables.PlanReportStatis.WechatFirstPayRatio },
                 { "首次支付金额率（30日归因）", Tables.PlanReportStatis.AttributionWechatFirstPay30dRatio },
                 { "支付金额", Tables.PlanReportStatis.WechatPayAmount },
                 { "支付金额（30日归因）", Tables.PlanReportStatis.AttributionWechatPay30dAmount },
                 { "支付金额回收比（30日归因）", Tables.PlanReportStatis.AttributionWechatPay30dRoi },
                 { "电话拨打次数", Tables.PlanReportStatis.PhoneEffective },
                 { "有效播放成本", Tables.PlanReportStatis.ValidPlayCost },
                 { "有效播放-率", Tables.PlanReportStatis.ValidPlayRatio },
                 { "Wifi播放率", Tables.PlanReportStatis.WifiPlayRatio },
                 { "播放大于6s比", Tables.PlanReportStatis.PlayOverRatio },
                 { "高级创意立即预约提交数", Tables.PlanReportStatis.AdvancedCreativeFormSubmit },
                 { "广告展示数", Tables.PlanReportStatis.CardShow },
                 { "组件触发私信数", Tables.PlanReportStatis.MessageAction },
                 { "详情页点击数", Tables.PlanReportStatis.ClickLandingPage },
                 { "橱窗点击数", Tables.PlanReportStatis.ClickShopwindow },
                 { "外链点击数", Tables.PlanReportStatis.ClickWebsite },
                 { "下载点击数", Tables.PlanReportStatis.ClickDownload },
                 { "点击拨打数量", Tables.PlanReportStatis.ClickCallDy },
                 { "直播组件点击数", Tables.PlanReportStatis.LiveComponentClickCount },
                 { "直播间组件点击成本", Tables.PlanReportStatis.LiveComponentClickCost },
                 { "直播组件点击率", Tables.PlanReportStatis.LiveComponentClickRate },
                 { "视频通过审核数", Tables.PlanReportStatis.ApprovalCount },
                 { "商品租赁拼团订单支付成功数", Tables.PlanReportStatis.FirstRentalOrderCount },
                 { "订单支付成功的A端去重数", Tables.PlanReportStatis.FirstOrderCount },
                 { "电商支付ROI", Tables.PlanReportStatis.CommuteFirstPayCount },
                 { "预约组件提交数", Tables.PlanReportStatis.SubmitCertificationCount }
            };

            // Report detail columns: first the day, then the account, group and plan ids and
            // names, then metric columns from PlanReport. The statistics entries in DisplayColumn
            // read PlanReportStatis instead, so adding a metric to one list does not add it to the
            // other.
            ColumnsReportDetails = new List<SqlColumn>() {
                 Tables.PlanReport.Day,
                 Tables.Account.AccountId,
                 Tables.Account.AccountName,
                 Tables.GroupList.GroupId,
                 Tables.GroupList.GroupName,
                 Tables.PlanList.PlanId,
                 Tables.PlanList.PlanName,
                 Tables.PlanReport.Display,
                 Tables.PlanReport.Click,
                 Tables.PlanReport.Cost,
                 Tables.PlanReport.DownloadFinish,
                 Tables.PlanReport.Active,
                 Tables.PlanReport.Form,
                 Tables.PlanReport.Install,
                 Tables.PlanReport.Register,
                 Tables.PlanReport.Conv,
                 Tables.PlanReport.DeepConv,
                 Tables.PlanReport.UpdateTime,
                 Tables.PlanReport.Share,
                 Tables.PlanReport.Comment,
                 Tables.PlanReport.Like,
                 Tables.PlanReport.Follow,
                 Tables.PlanReport.DownloadStart,
                 Tables.PlanReport.ClickInstall,
                 Tables.PlanReport.AttributionNextDayOpenCnt,
                 Tables.PlanReport.GameAddiction,
                 Tables.PlanReport.PayCount,
                 Tables.PlanReport.LoanCompletion,
                 Tables.PlanReport.PreLoanCredit,
                 Tables.PlanReport.LoanCredit,
                 Tables.PlanReport.InAppUv,
                 Tables.PlanReport.InAppDetailUv,
                 Tables.PlanReport.InAppCart,
                 Tables.PlanReport.InAppPay,
                 Tables.PlanReport.InAppOrder,
                 Tables.PlanReport.Phone,
                 Tables.PlanReport.MapSearch,
                 Tables.PlanReport.Button,
                 Tables.PlanReport.View,
                 Tables.PlanReport.Download,
                 Tables.PlanReport.Qq,
                 Tables.PlanReport.Lottery,
                 Tables.PlanReport.Vote,
                 Tables.PlanReport.Message,
                 Tables.PlanReport.Redirect,
                 Tables.PlanReport.Consult,
                 Tables.PlanReport.Wechat,
                 Tables.PlanReport.PhoneConfirm,
                 Tables.PlanReport.PhoneConnect,
                 Tables.PlanReport.ConsultEffective,
                 Tables.PlanReport.Coupon,
                 Tables.PlanReport.CouponSinglePage,
                 Tables.PlanReport.TotalPlay,
                 Tables.PlanReport.ValidPlay,
                 Tables.PlanReport.Play25FeedBreak,
                 Tables.PlanReport.Play50FeedBreak,
                 Tables.PlanReport.Play75FeedBreak,
                 Tables.PlanReport.Play100FeedBreak,
                 Tables.PlanReport.AveragePlayTimePerPlay,
                 Tables.PlanReport.WifiPlay,
                 Tables.PlanReport.PlayDurationSum,
                 Tables.PlanReport.AdvancedCreativePhoneClick,
                 Tables.PlanReport.AdvancedCreativeCounselClick,
                 Tables.PlanReport.AdvancedCreativeFormClick,
                 Tables.PlanReport.AdvancedCreativeCouponAddition,
                 Tables.PlanReport.HomeVisited,
                 Tables.PlanReport.IesChallengeClick,
                 Tables.PlanReport.IesMusicClick,
                 Tables.PlanReport.LocationClick,
                 Tables.PlanReport.Shopping,
                 Tables.PlanReport.CTR,
                 Tables.PlanReport.CPC,
                 Tables.PlanReport.CPM,
                 Tables.PlanReport.ConvCost,
                 Tables.PlanReport.ConvRatio,
                 Tables.PlanReport.ActiveCost,
                 Tables.PlanReport.RegisterCost,
                 Tables.PlanReport.RegisterRatio,
                 Tables.PlanReport.ShoppingCost,
                 Tables.PlanReport.ShoppingRatio,
                 Tables.PlanReport.DeepConvRatio,
                 Tables.PlanReport.DeepConvCost,
                 Tables.PlanReport.DownloadStartRatio,
                 Tables.PlanReport.DownloadStartCost,
                 Tables.PlanReport.DownloadRatio,
                 Tables.PlanReport.DownloadCost,
                 Tables.PlanReport.InstallCost,
                 Tables.PlanReport.InstallRatio,
                 Tables.PlanReport.ActiveRatio,
                 Tables.PlanReport.AttributionConvert,
                 Tables.PlanReport.AttributionDeepConvert,
                 Tables.PlanReport.AttributionConvertCost,
                 Tables.PlanReport.AttributionDeepConvertCost,
                 Tables.PlanReport.AttributionNextDayOpenCost,
                 Tables.PlanReport.AttributionNextDayOpenRatio,
                 Tables.PlanReport.AttributionWechatLogin30dCount,
                 Tables.PlanReport.WechatLoginCount,
                 Tables.PlanReport.LubanLivePayOrderStatCost,
                 Tables.PlanReport.LubanLivePayOrderCount,
                 Tables.PlanReport.LubanLiveClickProductCnt,
                 Tables.PlanReport.LubanLiveSlidecartClickCnt,
                 Tables.PlanReport.LubanLiveGiftAmount,
                 Tables.PlanReport.LubanLiveGiftCnt,
                 Tables.PlanReport.LubanLiveShareCnt,
                 Tables.PlanReport.LubanLiveCommentCnt,
                 Tables.PlanReport.LiveFansClubJoinCnt,
                 Tables.PlanReport.LubanLiveFollowCnt,
                 Tables.PlanReport.LiveWatchOneMinuteCount,
                 Tables.PlanReport.LubanLiveEnterCnt,
                 Tables.PlanReport.LubanOrderRoi,
                 Tables.PlanReport.LubanOrderStatAmount,
                 Tables.PlanReport.LubanOrderCnt,
                 Tables.PlanReport.PoiAddressClick,
                 Tables.PlanReport.PoiCollect,
                 Tables.PlanReport.RedirectToShop,
                 Tables.PlanReport.AttributionGamePay7dCount,
                 Tables.PlanReport.AttributionGamePay7dCost,
                 Tables.PlanReport.AttributionActivePay7dPerCount,
                 Tables.PlanReport.GameAddictionCost,
                 Tables.PlanReport.GameAddictionRation,
                 Tables.PlanReport.ActivePayCost,
                 Tables.PlanReport.ActivePayRatio,
                 Tables.PlanReport.LoanCompletionCost,
                 Tables.PlanReport.LoanCompletionRatio,
                 Tables.PlanReport.PreLoanCreditCost,
                 Tables.PlanReport.LoanCreditCost,
                 Tables.PlanReport.LoanCreditRatio,
                 Tables.PlanReport.GamePayCost,
                 Tables.PlanReport.GamePayCount,
                 Tables.PlanReport.WechatLoginCost,
                 Tables.PlanReport.AttributionWechatLogin30dCost,
                 Tables.PlanReport.WechatFirstPayCount,
                 Tables.PlanReport.AttributionWechatFirstPay30dCount,
                 Tables.PlanReport.WechatFirstPayCost,
                 Tables.PlanReport.AttributionWechatFirstPay30dCost,
                 Tables.PlanReport.WechatFirstPayRatio,
                 Tables.PlanReport.AttributionWechatFirstPay30dRatio,
                 Tables.PlanReport.WechatPayAmount,
                 Tables.PlanReport.AttributionWechatPay30dAmount,
                 Tables.PlanReport.AttributionWechatPay30dRoi,
                 Tables.PlanReport.PhoneEffective,
                 Tables.PlanReport.ValidPlayCost,
                 Tables.PlanReport.ValidPlayRatio,
                 Tables.PlanReport.WifiPlayRatio,
                 Tables.PlanReport.PlayOverRatio,
                 Tables.PlanReport.AdvancedCreativeFormSubmit,
                 Tables.PlanReport.CardShow,
                 Tables.PlanReport.MessageAction,
                 Tables.PlanReport.ClickLandingPage,
                 Tables.PlanReport.ClickShopwindow,
                 Tables.PlanReport.ClickWebsite,
                 Tables.PlanReport.ClickDownload,
                 Tables.PlanReport.ClickCallDy,
                 Tables.PlanReport.LiveComponentClickCount,
                 Tables.PlanReport.LiveComponentClickCost,
                 Tables.PlanReport.LiveComponentClickRate,
                 Tables.PlanReport.ApprovalCount,
                 Tables.PlanReport.FirstRentalOrderCount,
                 Tables.PlanReport.FirstOrderCount,
                 Tables.PlanReport.CommuteFirstPayCount,
                 Tables.PlanReport.SubmitCertificationCount
            };
        }

        /// <summary>
        /// Static and publicly settable, so a value set here is shared by every caller in the
        /// process. It starts as null, and nothing in this class assigns it.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get; set; }

        /// <summary>
        /// readonly fixes only the reference: any caller can still add, remove or replace entries,
        /// and every other caller sees the change.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        /// <summary>
        /// Not readonly, so any caller can change both the list's contents and the reference
        /// itself, and the change is shared across the whole process.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails;
    }
}
