/*
 * Reads one plan's saved editor settings (bid, objective and targeting) and its live targeting
 * from the database picked by account, and maps each into a Lanmenia model object. Every loader
 * follows the same steps: select named columns, set a where filter on the plan id (and a join
 * where needed), run it against the database index that GetDBIndex derives from accountId, then
 * map the first row through the ToNullable and ToStringValue converters or MyJson. Each method
 * returns null when the reader is null or has no rows. FindPlanByName returns the raw row rather
 * than a model. The methods are static and share no state, so they can be called in any order.
 */
using System;
using System.Linq;

namespace Prilarix.HuiChuan.Client.PlanEditorData
{
    partial class PlanEditorDataLoader
    {
        /// <summary>
        /// Builds a BidType from the PlanEditorBidType row for planId, or returns null when no row
        /// exists.
        /// </summary>
        static QuaveNor.Feed.Lanmenia.Model.BidType LoadEditorBidType(long accountId, long planId)
        {
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Select(Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Bid, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.BidStage, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepBid, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepConvertStrategy, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage, Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SlotBidding);
            // A single comparison is cast to WhereBuilder to serve as the whole filter; the filter
            // uses only planId.
            command.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.HuiChuan.PlanEditorBidType.PlanId == planId);
            // accountId plays no part in the filter; it only selects which database index the
            // query runs against.
            Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            // Only the first row is mapped; any further rows for the same plan are ignored.
            Prilarix.Data.V3.DataReaderItem item = reader.Read().FirstOrDefault();
            // BidStage is always 1 in the result; the other fields come from the row through the
            // nullable converters.
            var bidType = new QuaveNor.Feed.Lanmenia.Model.BidType
            {
                Bid = ToNullableDouble(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Bid]),
                BidStage = 1,
                DeepBid = ToNullableDouble(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepBid]),
                DeepConvertStrategy = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepConvertStrategy]),
                OptBid = ToNullableDouble(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid]),
                SkipFirstStage = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage]),
                SlotBidding = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SlotBidding])
            };
            // A stored zero deep bid counts as unset, so it becomes null. For example, 0 becomes
            // null and 1.5 stays 1.5, while null stays null because null == 0 is false in C#.
            bidType.DeepBid = bidType.DeepBid == 0 ? null : bidType.DeepBid;
            // OptBid gets the same rule, so a zero optimisation bid is not sent as a real value.
            bidType.OptBid = bidType.OptBid == 0 ? null : bidType.OptBid;
            return bidType;
        }
        /// <summary>
        /// Builds an Objective from the PlanEditorObjective row for planId, or returns null when
        /// there is none; the query and null handling match LoadEditorBidType.
        /// </summary>
        static QuaveNor.Feed.Lanmenia.Model.Objective LoadEditorObjective(long accountId, long planId)
        {
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Select(Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AdConvertId, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppName, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DeepConvertType, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageKey, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageName, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SchemeUrl, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SiteId, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.TargetUrl, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.GroupTargetUrl, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.VersionName, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Developer, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Permission, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Privacy, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppUpdateTime, Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo);
            command.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PlanId == planId);
            Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            Prilarix.Data.V3.DataReaderItem item = reader.Read().FirstOrDefault();
            // Most columns go through ToStringValue, ToNullableLong or ToNullableInt. Two columns
            // differ. GroupTargetUrl is cast straight to string and parsed as a JSON array of
            // UrlType. AppUpdateTime is cast to string, turned into an int count of seconds,
            // converted by ToDateTimeBySecond and formatted as "yyyy-MM-dd HH:mm:ss" into
            // UpdateTime, so the model carries the time as text and not as a number.
            var objective = new QuaveNor.Feed.Lanmenia.Model.Objective
            {
                AdConvertId = ToNullableLong(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AdConvertId]),
                AppKey = ToNullableLong(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey]),
                AppName = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppName]),
                ConvertType = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType]),
                DeepConvertType = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DeepConvertType]),
                DownloadUrl = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl]),
                PackageKey = ToNullableLong(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageKey]),
                PackageName = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageName]),
                SchemeUrl = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SchemeUrl]),
                SiteId = ToNullableLong(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SiteId]),
                TargetUrl = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.TargetUrl]),
                GroupTargetUrl = Prilarix.Common.MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.UrlType[]>((string)item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.GroupTargetUrl]),
                AppLogo = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo]),
                Developer = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Developer]),
                Permission = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Permission]),
                Privacy = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Privacy]),
                UpdateTime = Prilarix.Common.MyConvert.ToDateTimeBySecond(Prilarix.Common.MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppUpdateTime])).ToString("yyyy-MM-dd HH:mm:ss"),
                VersionName = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.VersionName])
            };
            return objective;
        }
        /// <summary>
        /// Builds a Targeting holding only the editor's targeting hash and package id for planId,
        /// or null when no row matches.
        /// </summary>
        static QuaveNor.Feed.Lanmenia.Model.Targeting LoadEditorTargeting(long accountId, long planId)
        {
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.Select(Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.PlanId, Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.TargetingMd5, Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.TargetingPackageId);
            // The & of two comparisons already yields a WhereBuilder, so no cast is needed.
            // TargetIndex == 0 restricts the match to the first targeting entry of the plan.
            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.PlanId == planId & Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.TargetIndex == 0;
            Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            Prilarix.Data.V3.DataReaderItem item = reader.Read().FirstOrDefault();
            // Only TargetMd5 and TargetingPackageId are filled here; every other Targeting field
            // keeps its default.
            var targeting = new QuaveNor.Feed.Lanmenia.Model.Targeting
            {
                TargetMd5 = ToStringValue(item[Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.TargetingMd5]),
                TargetingPackageId = ToNullableInt(item[Prilarix.Data.V3.HuiChuan.PlanEditorTargeting.TargetingPackageId])
            };
            return targeting;
        }
        /// <summary>
        /// Builds the full Targeting for planId from PlanTargeting, with the detailed criteria
        /// taken from the MaterialTargeting row that shares its TargetMd5. It returns null when the
        /// plan has no targeting row.
        /// </summary>
        static QuaveNor.Feed.Lanmenia.Model.Targeting LoadPlanTargeting(long accountId, long planId)
        {
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.PlanTargeting.Select(Prilarix.Data.V3.HuiChuan.PlanTargeting.PackageId, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Age, Prilarix.Data.V3.HuiChuan.MaterialTargeting.AllRegion, Prilarix.Data.V3.HuiChuan.MaterialTargeting.App, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Appcategory, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Audiences, Prilarix.Data.V3.HuiChuan.MaterialTargeting.AudienceTargeting, Prilarix.Data.V3.HuiChuan.MaterialTargeting.AutoExpand, Prilarix.Data.V3.HuiChuan.MaterialTargeting.ConvertFilter, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Gender, Prilarix.Data.V3.HuiChuan.MaterialTargeting.IntelliTargeting, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Interest, Prilarix.Data.V3.HuiChuan.MaterialTargeting.NetworkEnv, Prilarix.Data.V3.HuiChuan.MaterialTargeting.ObjectiveType, Prilarix.Data.V3.HuiChuan.MaterialTargeting.OptTarget, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Platform, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Region, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Url, Prilarix.Data.V3.HuiChuan.MaterialTargeting.Word);
            command.WhereBuilder = (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.HuiChuan.PlanTargeting.PlanId == planId);
            // A left join keeps the plan's row even when no MaterialTargeting row has the same
            // TargetMd5; in that case the material columns come back empty and the mapped fields
            // are built from those empty values.
            command.LeftJoin(Prilarix.Data.V3.HuiChuan.PlanTargeting, Prilarix.Data.V3.HuiChuan.MaterialTargeting, new Prilarix.Data.V3.ColumnPair[] { new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanTargeting.TargetMd5, Prilarix.Data.V3.HuiChuan.MaterialTargeting.TargetMd5) });
            Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            Prilarix.Data.V3.DataReaderItem item = reader.Read().FirstOrDefault();
            // Here the package id is read with ToNullableLong, while LoadEditorTargeting reads its
            // package id with ToNullableInt.
            var targeting = new QuaveNor.Feed.Lanmenia.Model.Targeting
            {
                TargetingPackageId = ToNullableLong(item[Prilarix.Data.V3.HuiChuan.PlanTargeting.PackageId]),
                Age = ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Age]),
                AllRegion = (QuaveNor.Feed.Lanmenia.ERegionType?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.AllRegion]),
                App = Prilarix.Common.MyJson.Deserialize<string[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.App])),
                Appcategory = Prilarix.Common.MyJson.Deserialize<long[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Appcategory])),
                Audiences = Prilarix.Common.MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.AudienceType[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Audiences])),
                AudienceTargeting = (QuaveNor.Feed.Lanmenia.EAudienceTargeting?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.AudienceTargeting]),
                AutoExpand = (QuaveNor.Feed.Lanmenia.EAutoExpand?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.AutoExpand]),
                ConvertFilter = (QuaveNor.Feed.Lanmenia.EConvertFilter?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.ConvertFilter]),
                Gender = (QuaveNor.Feed.Lanmenia.EGender?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Gender]),
                IntelliTargeting = (QuaveNor.Feed.Lanmenia.EIntelliTargeting?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.IntelliTargeting]),
                Interest = Prilarix.Common.MyJson.Deserialize<int[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Interest])),
                NetworkEnv = ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.NetworkEnv]),
                ObjectiveType = (QuaveNor.Feed.Lanmenia.EObjectiveType?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.ObjectiveType]),
                OptTarget = (QuaveNor.Feed.Lanmenia.EOptTarget?)ToNullableInt(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.OptTarget]),
                Platform = ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Platform]),
                Region = Prilarix.Common.MyJson.Deserialize<int[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Region])),
                Url = Prilarix.Common.MyJson.Deserialize<string[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Url])),
                Word = Prilarix.Common.MyJson.Deserialize<string[]>(ToStringValue(item[Prilarix.Data.V3.HuiChuan.MaterialTargeting.Word]))
            };
            return targeting;
        }
        /// <summary>
        /// Looks up a plan in groupId by exact name and returns the raw row with PlanId, the Plan
        /// table's Type and PlanName, or null when no plan matches. If several plans share the
        /// name, the first row the reader yields is returned.
        /// </summary>
        internal static Prilarix.Data.V3.DataReaderItem? FindPlanByName(long accountId, long groupId, string planName)
        {
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.PlanList.Select(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.Plan.Type, Prilarix.Data.V3.HuiChuan.PlanList.PlanName);
            // Joins PlanList to Plan on PlanId so the plan's Type can be returned with the list
            // entry. With a left join, a list entry that has no Plan row still matches, and its
            // Type column comes back empty.
            command.LeftJoin(Prilarix.Data.V3.HuiChuan.PlanList, Prilarix.Data.V3.HuiChuan.Plan, new Prilarix.Data.V3.ColumnPair[] { new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.Plan.PlanId) });
            // The filter needs both the group and the name to match, so plans with the same name
            // in other groups are not found.
            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanList.GroupId == groupId & Prilarix.Data.V3.HuiChuan.PlanList.PlanName == planName;
            Prilarix.Data.V3.DataReader reader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accountId));
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            // Callers read the PlanId, Type and PlanName columns from the returned item
            // themselves.
            return reader.Read().FirstOrDefault();
        }
    }
}
