// The row readers PlanUtil's plan queries call (GetString, GetNullableInt, GetNullableLong, GetBudget) and
// the plan's bid and objective reads (GetBidValue, GetMaxObjective), which no file holds: written from
// those calls on the built plan editor tables.
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client
{
    internal partial class PlanUtil
    {
        // The group and list tables the queries read (the file's aliases and the Lanmenia types of the
        // same names would hide them).
        private static Prilarix.Data.V3.Huichuan.Group Group => Prilarix.Data.V3.HuiChuan.Group;
        private static Prilarix.Data.V3.Huichuan.PlanList PlanList => Prilarix.Data.V3.HuiChuan.PlanList;
        private static Prilarix.Data.V3.Huichuan.GroupList GroupList => Prilarix.Data.V3.HuiChuan.GroupList;

        private static string GetString(DataReaderValue value) => MyConvert.ToString(value.Value);

        private static int? GetNullableInt(DataReaderValue value) => MyConvert.ToNullableInt(value.Value);

        private static long? GetNullableLong(DataReaderValue value) => MyConvert.ToNullableLong(value.Value);

        private static double? GetBudget(DataReaderValue value) => MyConvert.ToNullableDouble(value.Value);

        /// <summary>
        /// The plan's bid row with the highest bid; an empty bid when the plan has none.
        /// </summary>
        private static BidType GetBidValue(long accountId, long planId)
        {
            Command command = PlanEditorBidType.Select();
            command.WhereBuilder = PlanEditorBidType.PlanId == planId;
            var row = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read()
                .OrderByDescending(a => MyConvert.ToNullableDouble(a[PlanEditorBidType.Bid].Value) ?? 0).FirstOrDefault();
            if (row.Equals(default(DataReaderItem)))
                return new BidType();
            return new BidType
            {
                Bid = MyConvert.ToNullableDouble(row[PlanEditorBidType.Bid].Value),
                OptBid = MyConvert.ToNullableDouble(row[PlanEditorBidType.OptBid].Value),
                BidStage = GetNullableInt(row[PlanEditorBidType.BidStage]),
                OperateNum = GetNullableInt(row[PlanEditorBidType.OperateNum]),
                Percentage = GetNullableInt(row[PlanEditorBidType.Percentage]),
                SlotBidding = GetNullableInt(row[PlanEditorBidType.SlotBidding]),
                DeepBid = MyConvert.ToNullableDouble(row[PlanEditorBidType.DeepBid].Value),
                DeepConvertStrategy = GetNullableInt(row[PlanEditorBidType.DeepConvertStrategy]),
                SkipFirstStage = GetNullableInt(row[PlanEditorBidType.SkipFirstStage]),
            };
        }

        /// <summary>
        /// The plan's objective row with the highest target index; an empty objective when the plan has none.
        /// </summary>
        private static Objective GetMaxObjective(long accountId, long planId)
        {
            Command command = PlanEditorObjective.Select();
            command.WhereBuilder = PlanEditorObjective.PlanId == planId;
            var row = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read()
                .OrderByDescending(a => GetNullableInt(a[PlanEditorObjective.TargetIndex]) ?? 0).FirstOrDefault();
            if (row.Equals(default(DataReaderItem)))
                return new Objective();
            return new Objective
            {
                TargetUrl = GetString(row[PlanEditorObjective.TargetUrl]),
                SchemeUrl = GetString(row[PlanEditorObjective.SchemeUrl]),
                SiteId = GetNullableLong(row[PlanEditorObjective.SiteId]),
                AppKey = GetNullableLong(row[PlanEditorObjective.AppKey]),
                PackageKey = GetNullableLong(row[PlanEditorObjective.PackageKey]),
                AppName = GetString(row[PlanEditorObjective.AppName]),
                ConvertType = GetNullableInt(row[PlanEditorObjective.ConvertType]),
                AdConvertId = GetNullableLong(row[PlanEditorObjective.AdConvertId]),
                DeepConvertType = GetNullableInt(row[PlanEditorObjective.DeepConvertType]),
                DownloadUrl = GetString(row[PlanEditorObjective.DownloadUrl]),
                PackageName = GetString(row[PlanEditorObjective.PackageName]),
                VersionName = GetString(row[PlanEditorObjective.VersionName]),
                Developer = GetString(row[PlanEditorObjective.Developer]),
            };
        }
    }
}
