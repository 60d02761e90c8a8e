/*
 * Holds the column sets and lookup tables for reading and editing ad groups, plus one lookup that
 * finds a local group by plan and Repeat value. The static lists are prebuilt column selections
 * that differ mainly in which plan-level columns they carry and whether they end with the plan id.
 * DisplayColumn maps a display label to the column to read: fixed Chinese labels for group, plan
 * and account fields, and ReportConvertStatis labels for the matching GroupReportConvertStatis
 * report columns. GetGroupByName selects from GroupEditor where both Repeat and PlanId match and
 * returns the first row or null. Every alias below it just forwards to GetGroupByName.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.Ellanix;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Caching;
using System.Web;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BGroup
    {
        static readonly string mTitle = "";

        /// <summary>
        /// Group editor columns followed by GroupList.GroupId and GroupList.PlanId; mTarUrlColumn
        /// is this same list in the same order with PlanEditor.PlanName put in front.
        /// </summary>
        public static List<SqlColumn> mAllSource = new List<SqlColumn> {
            GroupEditor.Tag,GroupEditor.GroupName,GroupEditor.MaxPrice,GroupEditor.NegativeWords,GroupEditor.NegativeWordsCount,GroupEditor.ExactNegativeWords,GroupEditor.ExactNegativeWordsCount,GroupEditor.PriceRatio,GroupEditor.Pause,GroupEditor.RepeatTag,GroupEditor.Repeat,GroupEditor.LocalStatus,GroupEditor.PcPriceRatio,GroupList.GroupId,GroupList.PlanId,
        };

        /// <summary>
        /// Identical to mAllSource except for the leading PlanEditor.PlanName, so each position
        /// after the first is one higher than in mAllSource.
        /// </summary>
        public static List<SqlColumn> mTarUrlColumn = new List<SqlColumn> {
            PlanEditor.PlanName,GroupEditor.Tag,GroupEditor.GroupName,GroupEditor.MaxPrice,GroupEditor.NegativeWords,GroupEditor.NegativeWordsCount,GroupEditor.ExactNegativeWords,GroupEditor.ExactNegativeWordsCount,GroupEditor.PriceRatio,GroupEditor.Pause,GroupEditor.RepeatTag,GroupEditor.Repeat,GroupEditor.LocalStatus,GroupEditor.PcPriceRatio,GroupList.GroupId,GroupList.PlanId
        };

        /// <summary>
        /// Matches mAllSource up to GroupList.GroupId but drops GroupList.PlanId and adds plan
        /// columns. The plan's two ratio columns are aliased because GroupEditor has columns named
        /// PriceRatio and PcPriceRatio in the same select. The alias texts are the same strings
        /// used as DisplayColumn keys, so they must change together.
        /// </summary>
        public static List<SqlColumn> mImportSource = new List<SqlColumn> {
            GroupEditor.Tag,GroupEditor.GroupName,GroupEditor.MaxPrice,GroupEditor.NegativeWords,GroupEditor.NegativeWordsCount,GroupEditor.ExactNegativeWords,GroupEditor.ExactNegativeWordsCount,GroupEditor.PriceRatio,GroupEditor.Pause,GroupEditor.RepeatTag,GroupEditor.Repeat,GroupEditor.LocalStatus,GroupEditor.PcPriceRatio,GroupList.GroupId,PlanEditor.PcPriceRatio.As("pc计划出价比例"),PlanEditor.PriceRatio.As("计划出价比例"),PlanEditor.BidPrefer,
        };

        /// <summary>
        /// Only the two id columns, in group-then-plan order.
        /// </summary>
        static List<SqlColumn> mIdColumn = new List<SqlColumn>() { GroupList.GroupId, GroupList.PlanId };

        /// <summary>
        /// Starts with the plan id and name, then the group id and name, Pause, price and
        /// negative-word columns. It carries no Tag, LocalStatus, Repeat or RepeatTag.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>
        {
            PlanList.PlanId,PlanEditor.PlanName,GroupList.GroupId,GroupEditor.GroupName, GroupEditor.Pause,
            GroupEditor.MaxPrice,GroupEditor.NegativeWords,GroupEditor.NegativeWordsCount,GroupEditor.ExactNegativeWords,GroupEditor.ExactNegativeWordsCount,GroupEditor.PcPriceRatio,GroupEditor.PriceRatio,
        };

        /// <summary>
        /// Reads from Group rather than GroupEditor for most fields, and adds Status and
        /// UpdateTime, which no other list here includes. Only the name comes from GroupList. The
        /// list has twelve columns.
        /// </summary>
        static List<SqlColumn> mGroupColumn = new List<SqlColumn> { GroupList.GroupName, Group.MaxPrice, Group.NegativeWords, Group.ExactNegativeWords, Group.PriceRatio, Group.Pause, Group.Status, Group.Repeat, Group.NegativeWordsCount, Group.ExactNegativeWordsCount, Group.UpdateTime, Group.PcPriceRatio };

        /// <summary>
        /// Mixes tables: PlanId comes from GroupList while GroupId, Tag, LocalStatus, RepeatTag and
        /// GroupName come from GroupEditor.
        /// </summary>
        static List<SqlColumn> mKeyColumn = new List<SqlColumn> { GroupEditor.Tag, GroupList.PlanId, GroupEditor.GroupId, GroupEditor.LocalStatus, GroupEditor.RepeatTag, GroupEditor.GroupName };

        public static readonly string GroupInfoSavedHint = "GroupInfo 存还是没存";

        public static readonly string CodeFlagKey = "CodeFlag010";

        public static readonly string RecentGroupIdListKey = "BGroup_recentAdgroupIdList";

        /// <summary>
        /// Named with a fresh Guid string, so each process start creates a cache with a name no
        /// other MemoryCache shares. Being static readonly, one instance is shared by every user of
        /// BGroup.
        /// </summary>
        public static readonly MemoryCache Cache = new MemoryCache(Guid.NewGuid().ToString());

        public static readonly string NewGroupText = "新建组";

        public static readonly string CurrentPlanText = "当前计划";

        /// <summary>
        /// Keyed by display label; the value is the column read for that label. Entries use indexer
        /// syntax, so a repeated key does not throw and the later entry overwrites the earlier one.
        /// If two ReportConvertStatis constants ever held the same text, only the last mapping
        /// would remain. The two plan ratio entries use the same aliased columns as mImportSource.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            ["组推广"] = GroupEditor.RepeatTag,
            ["所属组"] = GroupEditor.LocalStatus,
            ["组标签"] = GroupEditor.Tag,
            ["账户ID"] = Account.PlatId,
            ["账户"] = Account.AccountId,
            ["账户名称"] = Account.AccountName,
            ["计划ID"] = PlanEditor.PlanId,
            ["计划名称"] = PlanEditor.PlanName,
            ["推广组ID"] = GroupEditor.GroupId,
            ["组名称"] = GroupEditor.GroupName,
            ["推广组状态"] = GroupEditor.Pause,
            ["实际状态"] = GroupEditor.Status,
            ["组出价(PC/移动)"] = GroupEditor.MaxPrice,
            ["组级否定关键词"] = GroupEditor.NegativeWords,
            ["组级否定组合关键词"] = GroupEditor.ExactNegativeWords,
            ["组智投价格系数(移动)"] = GroupEditor.PriceRatio,
            ["组智投价格系数(PC)"] = GroupEditor.PcPriceRatio,
            ["计划出价比例"] = PlanEditor.PriceRatio.As("计划出价比例"),
            ["pc计划出价比例"] = PlanEditor.PcPriceRatio.As("pc计划出价比例"),
            ["计划移动偏好"] = PlanEditor.BidPrefer,
            ["计划级否定关键词数+组级否定关键词数"] = GroupEditor.NegativeWordsCount,
            ["计划级否定关键词数+组级否定组合关键词数"] = GroupEditor.ExactNegativeWordsCount,

            //ReportConvertStatis
            [ReportConvertStatis.Display] = GroupReportConvertStatis.Display,
            [ReportConvertStatis.Click] = GroupReportConvertStatis.Click,
            [ReportConvertStatis.Cost] = GroupReportConvertStatis.Cost,
            [ReportConvertStatis.CTR] = GroupReportConvertStatis.CTR,
            [ReportConvertStatis.CPC] = GroupReportConvertStatis.CPC,
            [ReportConvertStatis.Conv] = GroupReportConvertStatis.Conv,
            [ReportConvertStatis.ConvCost] = GroupReportConvertStatis.ConvCost,
            [ReportConvertStatis.Dialogue] = GroupReportConvertStatis.Dialogue,
            [ReportConvertStatis.DialogueCost] = GroupReportConvertStatis.DialogueCost,
            [ReportConvertStatis.Guest] = GroupReportConvertStatis.Guest,
            [ReportConvertStatis.GuestCost] = GroupReportConvertStatis.GuestCost,
            [ReportConvertStatis.Fleave] = GroupReportConvertStatis.Fleave,
            [ReportConvertStatis.FleaveCost] = GroupReportConvertStatis.FleaveCost,
            [ReportConvertStatis.ITR] = GroupReportConvertStatis.ITR,
            [ReportConvertStatis.WSR] = GroupReportConvertStatis.WSR,
            [ReportConvertStatis.CAR] = GroupReportConvertStatis.CAR,
            [ReportConvertStatis.DeepConv] = GroupReportConvertStatis.DeepConv,
            [ReportConvertStatis.DeepConvCost] = GroupReportConvertStatis.DeepConvCost,
            [ReportConvertStatis.InvalidConv] = GroupReportConvertStatis.InvalidConv,
            [ReportConvertStatis.KfConv1] = GroupReportConvertStatis.KfConv1,
            [ReportConvertStatis.KfConv2] = GroupReportConvertStatis.KfConv2,
            [ReportConvertStatis.KfConv3] = GroupReportConvertStatis.KfConv3,
            [ReportConvertStatis.KfConv4] = GroupReportConvertStatis.KfConv4,
            [ReportConvertStatis.KfConv5] = GroupReportConvertStatis.KfConv5,
            [ReportConvertStatis.KfConv6] = GroupReportConvertStatis.KfConv6,
            [ReportConvertStatis.KfConv1Cost] = GroupReportConvertStatis.KfConv1Cost,
            [ReportConvertStatis.KfConv2Cost] = GroupReportConvertStatis.KfConv2Cost,
            [ReportConvertStatis.KfConv3Cost] = GroupReportConvertStatis.KfConv3Cost,
            [ReportConvertStatis.KfConv4Cost] = GroupReportConvertStatis.KfConv4Cost,
            [ReportConvertStatis.KfConv5Cost] = GroupReportConvertStatis.KfConv5Cost,
            [ReportConvertStatis.KfConv6Cost] = GroupReportConvertStatis.KfConv6Cost,
            [ReportConvertStatis.ClickWx] = GroupReportConvertStatis.ClickWx,
            [ReportConvertStatis.ClickWxCost] = GroupReportConvertStatis.ClickWxCost,
            [ReportConvertStatis.ClickBtnWx] = GroupReportConvertStatis.ClickBtnWx,
            [ReportConvertStatis.ClickBtnWxCost] = GroupReportConvertStatis.ClickBtnWxCost,
            [ReportConvertStatis.CopyWx] = GroupReportConvertStatis.CopyWx,
            [ReportConvertStatis.CopyWxCost] = GroupReportConvertStatis.CopyWxCost,
            [ReportConvertStatis.OpenWx] = GroupReportConvertStatis.OpenWx,
            [ReportConvertStatis.OpenWxCost] = GroupReportConvertStatis.OpenWxCost,
            [ReportConvertStatis.ScanWx] = GroupReportConvertStatis.ScanWx,
            [ReportConvertStatis.ScanWxCost] = GroupReportConvertStatis.ScanWxCost,
            [ReportConvertStatis.Submit] = GroupReportConvertStatis.Submit,
            [ReportConvertStatis.SubmitCost] = GroupReportConvertStatis.SubmitCost,
            [ReportConvertStatis.Phone] = GroupReportConvertStatis.Phone,
            [ReportConvertStatis.PhoneCost] = GroupReportConvertStatis.PhoneCost,
            [ReportConvertStatis.Download] = GroupReportConvertStatis.Download,
            [ReportConvertStatis.DownloadCost] = GroupReportConvertStatis.DownloadCost,
            [ReportConvertStatis.Register] = GroupReportConvertStatis.Register,
            [ReportConvertStatis.RegisterCost] = GroupReportConvertStatis.RegisterCost,
            [ReportConvertStatis.Login] = GroupReportConvertStatis.Login,
            [ReportConvertStatis.LoginCost] = GroupReportConvertStatis.LoginCost,
            [ReportConvertStatis.DialogueZx] = GroupReportConvertStatis.DialogueZx,
            [ReportConvertStatis.DialogueZxCost] = GroupReportConvertStatis.DialogueZxCost,
            [ReportConvertStatis.Cart] = GroupReportConvertStatis.Cart,
            [ReportConvertStatis.CartCost] = GroupReportConvertStatis.CartCost,
            [ReportConvertStatis.Order] = GroupReportConvertStatis.Order,
            [ReportConvertStatis.OrderCost] = GroupReportConvertStatis.OrderCost,
            [ReportConvertStatis.Payment] = GroupReportConvertStatis.Payment,
            [ReportConvertStatis.PaymentCost] = GroupReportConvertStatis.PaymentCost,
            [ReportConvertStatis.Signup] = GroupReportConvertStatis.Signup,
            [ReportConvertStatis.SignupCost] = GroupReportConvertStatis.SignupCost,
            [ReportConvertStatis.Activity] = GroupReportConvertStatis.Activity,
            [ReportConvertStatis.ActivityCost] = GroupReportConvertStatis.ActivityCost,
            [ReportConvertStatis.TConv1] = GroupReportConvertStatis.TConv1,
            [ReportConvertStatis.TConv1Cost] = GroupReportConvertStatis.TConv1Cost,
            [ReportConvertStatis.TConv2] = GroupReportConvertStatis.TConv2,
            [ReportConvertStatis.TConv2Cost] = GroupReportConvertStatis.TConv2Cost,
            [ReportConvertStatis.TConv3] = GroupReportConvertStatis.TConv3,
            [ReportConvertStatis.TConv3Cost] = GroupReportConvertStatis.TConv3Cost,

            [ReportConvertStatis.OcpcConversionsDetail19Cost] = GroupReportConvertStatis.OcpcConversionsDetail19Cost,
            [ReportConvertStatis.OcpcConversionsDetail17Cost] = GroupReportConvertStatis.OcpcConversionsDetail17Cost,
            [ReportConvertStatis.OcpcConversionsDetail3Cost] = GroupReportConvertStatis.OcpcConversionsDetail3Cost,
            [ReportConvertStatis.OcpcConversionsDetail1] = GroupReportConvertStatis.OcpcConversionsDetail1,
            [ReportConvertStatis.OcpcConversionsDetail19] = GroupReportConvertStatis.OcpcConversionsDetail19,
            [ReportConvertStatis.OcpcConversionsDetail17] = GroupReportConvertStatis.OcpcConversionsDetail17,
            [ReportConvertStatis.OcpcConversionsDetail18] = GroupReportConvertStatis.OcpcConversionsDetail18,
            [ReportConvertStatis.OcpcConversionsDetail43] = GroupReportConvertStatis.OcpcConversionsDetail43,
            [ReportConvertStatis.OcpcConversionsDetail51] = GroupReportConvertStatis.OcpcConversionsDetail51,
            [ReportConvertStatis.OcpcConversionsDetail5] = GroupReportConvertStatis.OcpcConversionsDetail5,
            [ReportConvertStatis.OcpcConversionsDetail16] = GroupReportConvertStatis.OcpcConversionsDetail16,
            [ReportConvertStatis.OcpcConversionsDetail3] = GroupReportConvertStatis.OcpcConversionsDetail3,
            [ReportConvertStatis.OcpcConversionsDetail2] = GroupReportConvertStatis.OcpcConversionsDetail2,
            [ReportConvertStatis.OcpcConversionsDetail30] = GroupReportConvertStatis.OcpcConversionsDetail30,
            [ReportConvertStatis.OcpcConversionsDetail35] = GroupReportConvertStatis.OcpcConversionsDetail35,
            [ReportConvertStatis.OcpcConversionsDetail32] = GroupReportConvertStatis.OcpcConversionsDetail32,
            [ReportConvertStatis.OcpcConversionsDetail7] = GroupReportConvertStatis.OcpcConversionsDetail7,
            [ReportConvertStatis.OcpcConversionsDetail10] = GroupReportConvertStatis.OcpcConversionsDetail10,
            [ReportConvertStatis.OcpcConversionsDetail20] = GroupReportConvertStatis.OcpcConversionsDetail20,
            [ReportConvertStatis.OcpcConversionsDetail6] = GroupReportConvertStatis.OcpcConversionsDetail6,
            [ReportConvertStatis.OcpcConversionsDetail50] = GroupReportConvertStatis.OcpcConversionsDetail50,
            [ReportConvertStatis.OcpcConversionsDetail41] = GroupReportConvertStatis.OcpcConversionsDetail41,
            [ReportConvertStatis.OcpcConversionsDetail42] = GroupReportConvertStatis.OcpcConversionsDetail42,
            [ReportConvertStatis.OcpcConversionsDetail8] = GroupReportConvertStatis.OcpcConversionsDetail8,
            [ReportConvertStatis.OcpcConversionsDetail31] = GroupReportConvertStatis.OcpcConversionsDetail31,
            [ReportConvertStatis.OcpcConversionsDetail33] = GroupReportConvertStatis.OcpcConversionsDetail33,
            [ReportConvertStatis.OcpcConversionsDetail12] = GroupReportConvertStatis.OcpcConversionsDetail12,
            [ReportConvertStatis.OcpcConversionsDetail34] = GroupReportConvertStatis.OcpcConversionsDetail34,
            [ReportConvertStatis.OcpcConversionsDetail36] = GroupReportConvertStatis.OcpcConversionsDetail36,
            [ReportConvertStatis.OcpcConversionsDetail40] = GroupReportConvertStatis.OcpcConversionsDetail40,
            [ReportConvertStatis.OcpcConversionsDetail15] = GroupReportConvertStatis.OcpcConversionsDetail15,
            [ReportConvertStatis.OcpcConversionsDetail9] = GroupReportConvertStatis.OcpcConversionsDetail9,
            [ReportConvertStatis.OcpcConversionsDetail14] = GroupReportConvertStatis.OcpcConversionsDetail14,
            [ReportConvertStatis.OcpcConversionsDetail27] = GroupReportConvertStatis.OcpcConversionsDetail27,
            [ReportConvertStatis.OcpcLandingPageConversionsDetail99] = GroupReportConvertStatis.OcpcLandingPageConversionsDetail99,
            [ReportConvertStatis.OcpcConversionsDetail4] = GroupReportConvertStatis.OcpcConversionsDetail4,
            [ReportConvertStatis.OcpcConversionsDetail25] = GroupReportConvertStatis.OcpcConversionsDetail25,
            [ReportConvertStatis.OcpcConversionsDetail26] = GroupReportConvertStatis.OcpcConversionsDetail26,
            [ReportConvertStatis.OcpcConversionsDetail52] = GroupReportConvertStatis.OcpcConversionsDetail52,
            [ReportConvertStatis.OcpcConversionsDetail28] = GroupReportConvertStatis.OcpcConversionsDetail28,
            [ReportConvertStatis.OcpcConversionsDetail49] = GroupReportConvertStatis.OcpcConversionsDetail49,
            [ReportConvertStatis.OcpcAppConversionsDetail99] = GroupReportConvertStatis.OcpcAppConversionsDetail99,
            [ReportConvertStatis.OcpcConversionsDetail57] = GroupReportConvertStatis.OcpcConversionsDetail57,
            [ReportConvertStatis.OcpcConversionsDetail61] = GroupReportConvertStatis.OcpcConversionsDetail61,
            [ReportConvertStatis.OcpcConversionsDetail67] = GroupReportConvertStatis.OcpcConversionsDetail67,
            [ReportConvertStatis.OcpcConversionsDetail68] = GroupReportConvertStatis.OcpcConversionsDetail68,
            [ReportConvertStatis.OcpcConversionsDetail78] = GroupReportConvertStatis.OcpcConversionsDetail78,
            [ReportConvertStatis.OcpcConversionsDetail46] = GroupReportConvertStatis.OcpcConversionsDetail46,
        };
    
        /// <summary>
        /// The local group of the plan whose Repeat is the given name tag (BTag.GetRepeat of the
        /// group name), or null. GroupId, LocalStatus and Tag are always read, then the given columns.
        /// </summary>
        public static DataReaderItem? GetGroupByName(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns)
        {
            // The three fixed columns go first, so they take the first three result positions
            // whatever the caller passes. AddRange keeps duplicates, so a caller passing
            // GroupEditor.GroupId again selects it twice.
            var columns = new List<SqlColumn> { GroupEditor.GroupId, GroupEditor.LocalStatus, GroupEditor.Tag };
            // A null column list is allowed, and IsExist relies on it; the select then has only
            // the three fixed columns.
            if (aColumns != null)
            {
                columns.AddRange(aColumns);
            }
            // ToArray takes a snapshot, so the command is built from the columns as they stand at
            // this point.
            var command = GroupEditor.Select(columns.ToArray());
            // Assigning first and then calling And gives the filter "Repeat equals aRepeat and
            // PlanId equals aPlanId". The same Repeat value in a different plan is not matched.
            // For example, with aPlanId 7 and aRepeat 42, a group in plan 8 with Repeat 42 is not
            // returned.
            command.WhereBuilder = GroupEditor.Repeat == aRepeat;
            command.WhereBuilder.And(GroupEditor.PlanId == aPlanId);
            // Runs against the database selected by aIndex.
            var reader = command.ExecuteDataReader(aIndex);
            // A null reader is treated the same as "no such group", so callers cannot tell a
            // failed query from a missing row.
            if (reader == null)
            {
                return null;
            }
            // Returns inside the loop, so only the first row is read and any others are ignored.
            // The command sets no ordering, so if two rows in one plan share a Repeat, which one
            // comes back is not fixed by this code.
            foreach (var item in reader.Read())
            {
                return item;
            }
            // Reached when the reader yields no rows.
            return null;
        }

        // The same lookup under the names the imports and BBatchWorkData call it by.
        public static DataReaderItem? SelectByGroupNameAndPlanID(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        /// <summary>
        /// Same result as GetGroupByName for the same arguments; the name adds no existence-only
        /// behavior.
        /// </summary>
        public static DataReaderItem? GetGroupExist(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        public static DataReaderItem? GetDataByName(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        /// <summary>
        /// Passes null columns, so the row holds only GroupId, LocalStatus and Tag. Callers test
        /// the result for null to learn whether the group exists.
        /// </summary>
        public static DataReaderItem? IsExist(DBIndex aIndex, long aPlanId, long aRepeat) => GetGroupByName(aIndex, aPlanId, aRepeat, null);
        /// <summary>
        /// Forwards unchanged, so an import sees the same first-row-or-null result and the same
        /// three leading columns.
        /// </summary>
        public static DataReaderItem? GetImportGroup(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        public static DataReaderItem? ExistName(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        public static DataReaderItem? HasCSVImport(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
        /// <summary>
        /// Like every alias here, changing GetGroupByName changes this method too, because none of
        /// them adds filtering or columns of its own.
        /// </summary>
        public static DataReaderItem? SelectLocalGroup(DBIndex aIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns) => GetGroupByName(aIndex, aPlanId, aRepeat, aColumns);
}
}
