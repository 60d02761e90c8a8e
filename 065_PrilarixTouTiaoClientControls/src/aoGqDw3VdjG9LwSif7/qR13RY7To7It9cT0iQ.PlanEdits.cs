/*
 * Loads the plans of one ad group for one account from the database and turns each row into a
 * PlanEdit model. A single query selects plan settings from Plan, the plan name from PlanList and
 * audience settings from MaterialTargeting, joining the three tables and filtering on the group
 * id. Each row's raw column values go through small conversion helpers into typed, nullable or
 * array-valued properties. A few cross-field rules are then applied after the object is built. Any
 * failure is logged and yields an empty list, so callers always get a non-null list, though an
 * empty one may mean either no plans or an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Helper;
using QuaveNor.Toutiao;
using Prilarix.Common;
using Data = Prilarix.Data;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;

namespace aoGqDw3VdjG9LwSif7
{
    internal partial class qR13RY7To7It9cT0iQ
    {
        /// <summary>
        ///     获取计划数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="groupId"></param>
        internal static List<PlanEdit> GetPlanEdits(long accountId,
            long groupId)
        {
            // The try covers the query and every row's conversion. An exception on any one row,
            // such as a bad cast, discards all plans already built, and the method returns an
            // empty list instead of a partial one.
            try
            {
                // Created before the query so the early return for an empty result can hand back
                // this same empty, non-null list.
                var planEdits = new List<PlanEdit>();
                // This list fixes which columns the reader returns, and every item[...] lookup
                // below must name one of them. A new PlanEdit property read from the row needs its
                // column added here too. Most columns come from Plan, PlanName comes from
                // PlanList, and the targeting fields come from MaterialTargeting.
                var columns = new SqlColumn[]
                {
                    Data.V3.TouTiao.Plan.PlanId,
                    Data.V3.TouTiao.PlanList.PlanName,
                    Data.V3.TouTiao.Plan.Pause,
                    Data.V3.TouTiao.Plan.DownloadType,
                    Data.V3.TouTiao.Plan.DownloadUrl,
                    Data.V3.TouTiao.Plan.AppType,
                    Data.V3.TouTiao.Plan.Package,
                    Data.V3.TouTiao.Plan.DownloadMode,
                    Data.V3.TouTiao.Plan.OpenUrl,
                    Data.V3.TouTiao.Plan.PromotionType,
                    Data.V3.TouTiao.Plan.AwemeAccount,
                    Data.V3.TouTiao.Plan.DeliveryRange,
                    Data.V3.TouTiao.Plan.InventoryCatalog,
                    Data.V3.TouTiao.Plan.InventoryType,
                    Data.V3.TouTiao.Plan.SmartInventory,
                    Data.V3.TouTiao.Plan.UnionVideoType,
                    Data.V3.TouTiao.Plan.ConvertId,
                    Data.V3.TouTiao.Plan.ExternalAction,
                    Data.V3.TouTiao.Plan.DeepExternalAction,
                    Data.V3.TouTiao.Plan.ExternalActions,
                    Data.V3.TouTiao.Plan.AssetIds,
                    Data.V3.TouTiao.Plan.ValueOptimizedType,
                    Data.V3.TouTiao.Plan.ValueOptimizedOpen,
                    Data.V3.TouTiao.Plan.ProductPlatformId,
                    Data.V3.TouTiao.Plan.ProductPlatformIdNew,
                    Data.V3.TouTiao.Plan.ProductId,
                    Data.V3.TouTiao.Plan.ProductIdNew,
                    Data.V3.TouTiao.Plan.AssetId,
                    Data.V3.TouTiao.Plan.FeedDeliverySearch,
                    Data.V3.TouTiao.Plan.TargetingPackageId,
                    Data.V3.TouTiao.MaterialTargeting.District,
                    Data.V3.TouTiao.MaterialTargeting.City,
                    Data.V3.TouTiao.MaterialTargeting.RegionVersion,
                    Data.V3.TouTiao.MaterialTargeting.BusinessIds,
                    Data.V3.TouTiao.MaterialTargeting.LocationType,
                    Data.V3.TouTiao.MaterialTargeting.Gender,
                    Data.V3.TouTiao.MaterialTargeting.Age,
                    Data.V3.TouTiao.MaterialTargeting.Career,
                    Data.V3.TouTiao.MaterialTargeting.RetargetingTagsInclude,
                    Data.V3.TouTiao.MaterialTargeting.RetargetingTagsExclude,
                    Data.V3.TouTiao.MaterialTargeting.InterestActionMode,
                    Data.V3.TouTiao.MaterialTargeting.ActionCategories,
                    Data.V3.TouTiao.MaterialTargeting.ActionDays,
                    Data.V3.TouTiao.MaterialTargeting.ActionScene,
                    Data.V3.TouTiao.MaterialTargeting.ActionWords,
                    Data.V3.TouTiao.MaterialTargeting.InterestCategories,
                    Data.V3.TouTiao.MaterialTargeting.InterestWords,
                    Data.V3.TouTiao.MaterialTargeting.AwemeFanBehaviors,
                    Data.V3.TouTiao.MaterialTargeting.AwemeFanTimeScope,
                    Data.V3.TouTiao.MaterialTargeting.AwemeFanAccounts,
                    Data.V3.TouTiao.MaterialTargeting.AwemeFanCategories,
                    Data.V3.TouTiao.MaterialTargeting.FilterAwemeAbnormalActive,
                    Data.V3.TouTiao.MaterialTargeting.FilterAwemeFansCount,
                    Data.V3.TouTiao.MaterialTargeting.FilterOwnAwemeFans,
                    Data.V3.TouTiao.MaterialTargeting.SuperiorPopularityType,
                    Data.V3.TouTiao.MaterialTargeting.FlowPackage,
                    Data.V3.TouTiao.MaterialTargeting.ExcludeFlowPackage,
                    Data.V3.TouTiao.MaterialTargeting.Platform,
                    Data.V3.TouTiao.MaterialTargeting.AndroidOsv,
                    Data.V3.TouTiao.MaterialTargeting.IosOsv,
                    Data.V3.TouTiao.MaterialTargeting.DeviceType,
                    Data.V3.TouTiao.MaterialTargeting.Ac,
                    Data.V3.TouTiao.MaterialTargeting.Carrier,
                    Data.V3.TouTiao.Plan.HideIfExists,
                    Data.V3.TouTiao.Plan.ConvertedTimeDuration,
                    Data.V3.TouTiao.Plan.HideIfConverted,
                    Data.V3.TouTiao.MaterialTargeting.ActivateType,
                    Data.V3.TouTiao.MaterialTargeting.ArticleCategory,
                    Data.V3.TouTiao.MaterialTargeting.DeviceBrand,
                    Data.V3.TouTiao.MaterialTargeting.LaunchPrice,
                    Data.V3.TouTiao.MaterialTargeting.AutoExtendEnabled,
                    Data.V3.TouTiao.MaterialTargeting.AutoExtendTargets,
                    Data.V3.TouTiao.Plan.SmartBidType,
                    Data.V3.TouTiao.Plan.AdjustCpa,
                    Data.V3.TouTiao.Plan.FlowControlMode,
                    Data.V3.TouTiao.Plan.BudgetMode,
                    Data.V3.TouTiao.Plan.Budget,
                    Data.V3.TouTiao.Plan.ScheduleType,
                    Data.V3.TouTiao.Plan.StartDate,
                    Data.V3.TouTiao.Plan.EndDate,
                    Data.V3.TouTiao.Plan.Schedule,
                    Data.V3.TouTiao.Plan.BidType,
                    Data.V3.TouTiao.Plan.Bids,
                    Data.V3.TouTiao.Plan.CpaBid,
                    Data.V3.TouTiao.Plan.DeepBidType,
                    Data.V3.TouTiao.Plan.DeepCpabid,
                    Data.V3.TouTiao.Plan.LubanRoiGoal,
                    Data.V3.TouTiao.Plan.RoiGoal,
                    Data.V3.TouTiao.Plan.TrackUrl,
                    Data.V3.TouTiao.Plan.ActionTrackUrl,
                    Data.V3.TouTiao.Plan.VideoPlayEffectiveTrackUrl,
                    Data.V3.TouTiao.Plan.VideoPlayDoneTrackUrl,
                    Data.V3.TouTiao.Plan.VideoPlayTrackUrl,
                    Data.V3.TouTiao.Plan.TrackUrlSendType,
                    Data.V3.TouTiao.Plan.TrackUrlGroupType,
                    Data.V3.TouTiao.Plan.TrackUrlGroupId,
                    Data.V3.TouTiao.Plan.IntelligentFlowSwitch
                };
                // The select starts from the Plan table. The other two tables are brought in by
                // the joins below so their columns in the list above can be resolved.
                var command = Data.V3.TouTiao.Plan.Select(columns);
                // The filter is on PlanList.GroupId, not on Plan. It only works because PlanList
                // is joined in on the next call, so this condition and that join have to stay
                // together.
                command.WhereBuilder = Data.V3.TouTiao.PlanList.GroupId == groupId;
                // Inner join on PlanId. A plan with no PlanList row is left out of the result,
                // because its name and group membership come only from PlanList.
                command.InnerJoin(Data.V3.TouTiao.PlanList,
                    new ColumnPair(Data.V3.TouTiao.Plan.PlanId, Data.V3.TouTiao.PlanList.PlanId));
                // Inner join on TargetMd5, so plans share targeting rows by hash. A plan whose
                // TargetMd5 has no matching MaterialTargeting row is dropped entirely rather than
                // returned with empty targeting.
                command.InnerJoin(Data.V3.TouTiao.Plan, Data.V3.TouTiao.MaterialTargeting,
                    new ColumnPair(Data.V3.TouTiao.Plan.TargetMd5, Data.V3.TouTiao.MaterialTargeting.TargetMd5));
                // The connection is chosen from the account id through DBKeyHelper.GetDBIndex. The
                // accountId parameter therefore decides which database is queried as well as being
                // copied into each PlanEdit, while the group filter alone decides which rows
                // match.
                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // A null reader and a reader with zero rows are handled alike: the caller gets an
                // empty list and nothing is logged.
                if (reader == null || reader.Count <= 0)
                {
                    return planEdits;
                }

                // Each enumerated item is one joined row, indexed by the SqlColumn objects from
                // the column list. One PlanEdit is added per row, in the order the reader yields
                // them.
                foreach (var item in reader.Read())
                {
                    // The plan id comes from the Plan side of the join and is read as a
                    // string. Text that does not parse becomes 0 rather than throwing.
                    var planId = MyConvert.ToLong((string)item[Data.V3.TouTiao.Plan.PlanId], 0L);
                    // Start and end dates are stored as text and converted with
                    // MyConvert.ToDateTime. What an empty or unparsable value turns into depends
                    // on that helper, and the result is assigned as-is.
                    var startTime = MyConvert.ToDateTime((string)item[Data.V3.TouTiao.Plan.StartDate]);
                    var endTime = MyConvert.ToDateTime((string)item[Data.V3.TouTiao.Plan.EndDate]);
                    // AccountId and GroupId come from the parameters, not the row. Every other
                    // property is read from the joined row. Enum properties are produced by
                    // casting the helper results to the matching enum type, and list-like
                    // properties by calling ToArray or ToList on helper results behind a
                    // null-conditional, so a null helper result stays null instead of becoming an
                    // empty array. Age, ExternalActions, AssetIds and the track URL properties
                    // take the helper result directly without ToArray. DeliveryRange defaults to 0
                    // when its text does not parse, and ScheduleTime is JSON text deserialized
                    // into a PlanSchedule array. DownloadUrl maps an empty string to null, so
                    // consumers see either null or a non-empty URL. RegionVersion,
                    // TrackUrlGroupType and TrackUrlGroupId are direct casts of the raw value with
                    // no helper in between.
                    var planEdit = new PlanEdit
                    {
                        AccountId = accountId,
                        GroupId = groupId,
                        PlanId = planId,
                        PlanName = item[Data.V3.TouTiao.PlanList.PlanName].ToString(),
                        DeliveryRange = (ELaunchRange)MyConvert.ToInt((string)item[Data.V3.TouTiao.Plan.DeliveryRange], 0),
                        UnionVideoType = (EFlowVideoIdeaType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.UnionVideoType]),
                        BudgetMode = (EBudgetType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.BudgetMode]),
                        Budget = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.Budget]),
                        StartTime = startTime,
                        EndTime = endTime,
                        ScheduleType =
                            (EGroupPutInTimeType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.ScheduleType]),
                        ScheduleTime =
                            MyJson.Deserialize<PlanSchedule[]>((string)item[Data.V3.TouTiao.Plan.Schedule]),
                        Pricing = (EPlanBidType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.BidType]),
                        Bid = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.Bids]),
                        CpaBid = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.CpaBid]),
                        FlowControlMode =
                            (EGroupPutInSpeedType)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.FlowControlMode]),
                        ConvertId = VQrPD5qLhi2(item[Data.V3.TouTiao.Plan.ConvertId]),
                        DeepBidType = (EDeepOpt?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.DeepBidType]),
                        DeepCpabid = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.DeepCpabid]),
                        HideIfConverted =
                            (EFilterConvUserType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.HideIfConverted]),
                        HideIfExists = P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.HideIfExists]),
                        SmartBidType = (EAutoBidType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.SmartBidType]),
                        AdjustCpa = P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.AdjustCpa]),
                        RoiGoal = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.RoiGoal]),
                        OpenUrl = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.OpenUrl]),
                        DownloadType = (EDownloadType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.DownloadType]),
                        DownloadUrl = string.IsNullOrEmpty(sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.DownloadUrl]))
                            ? null
                            : sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.DownloadUrl]),
                        AppType = (EGroupAppDownloadType?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.AppType]),
                        Package = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.Package]),
                        DownloadMode = (EDownloadMode?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.DownloadMode]),
                        ProductPlatformId = VQrPD5qLhi2(item[Data.V3.TouTiao.Plan.ProductPlatformId]),
                        AudiencePackageId = VQrPD5qLhi2(item[Data.V3.TouTiao.Plan.TargetingPackageId]),
                        AwemeFanAccounts = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.AwemeFanAccounts])?.ToArray(),
                        AwemeFanCategories =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.AwemeFanCategories])?.ToList(),
                        AwemeFanBehaviors =
                            vlqPDCsQTR6<EBehaviors>(item[Data.V3.TouTiao.MaterialTargeting.AwemeFanBehaviors])?.ToArray(),
                        ActionCategories = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.ActionCategories])
                            ?.ToArray(),
                        ActionDays = P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.ActionDays]),
                        ActionScene = vlqPDCsQTR6<EActionScene>(item[Data.V3.TouTiao.MaterialTargeting.ActionScene])
                            ?.ToArray(),
                        ActionWords = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.ActionWords])?.ToArray(),
                        AndroidOsv = (EAndroidVersion?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.AndroidOsv]),
                        IosOsv = (EIosVersion?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.IosOsv]),
                        Platform = vlqPDCsQTR6<EPlatformType>(item[Data.V3.TouTiao.MaterialTargeting.Platform])
                            ?.ToArray(),
                        RetargetingTagsInclude =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.RetargetingTagsInclude])?.ToArray(),
                        RetargetingTagsExclude =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.RetargetingTagsExclude])?.ToArray(),
                        Gender = (EGender?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.Gender]),
                        Age = vlqPDCsQTR6<EAge>(item[Data.V3.TouTiao.MaterialTargeting.Age]),
                        Carrier = vlqPDCsQTR6<ECarrierType>(item[Data.V3.TouTiao.MaterialTargeting.Carrier])?.ToArray(),
                        Ac = vlqPDCsQTR6<ENetType>(item[Data.V3.TouTiao.MaterialTargeting.Ac])?.ToArray(),
                        DeviceBrand = vlqPDCsQTR6<EDeviceBrand>(item[Data.V3.TouTiao.MaterialTargeting.DeviceBrand])
                            ?.ToArray(),
                        ArticleCategory =
                            vlqPDCsQTR6<EArticleCategory>(item[Data.V3.TouTiao.MaterialTargeting.ArticleCategory])
                                ?.ToArray(),
                        ActivateType = vlqPDCsQTR6<EFirstActive>(item[Data.V3.TouTiao.MaterialTargeting.ActivateType])
                            ?.ToArray(),
                        District = (EDistrict?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.District]),
                        City = vlqPDCsQTR6<int>(item[Data.V3.TouTiao.MaterialTargeting.City])?.ToArray(),
                        RegionVersion = (string)item[Data.V3.TouTiao.MaterialTargeting.RegionVersion],
                        BusinessIds = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.BusinessIds])
                            ?.ToArray(),
                        LocationType =
                            (ELocationType?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.LocationType]),
                        SuperiorPopularityType =
                            (EMediaAudience?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.SuperiorPopularityType]),
                        FlowPackage = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.FlowPackage])?.ToArray(),
                        ExcludeFlowPackage =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.ExcludeFlowPackage])?.ToArray(),
                        DeviceType =
                            vlqPDCsQTR6<EDeviceType>(item[Data.V3.TouTiao.MaterialTargeting.DeviceType])?.ToArray(),
                        AutoExtendEnabled =
                            P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.AutoExtendEnabled]),
                        AutoExtendTargets =
                            vlqPDCsQTR6<ECanOpenAudience>(item[Data.V3.TouTiao.MaterialTargeting.AutoExtendTargets])
                                ?.ToArray(),
                        LaunchPrice =
                            vlqPDCsQTR6<int>(item[Data.V3.TouTiao.MaterialTargeting.LaunchPrice])?.ToArray(),
                        InterestActionMode =
                            (EActionInterestType?)P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.InterestActionMode]),
                        InterestCategories =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.InterestCategories])?.ToArray(),
                        InterestWords =
                            vlqPDCsQTR6<long>(item[Data.V3.TouTiao.MaterialTargeting.InterestWords])?.ToArray(),
                        FilterAwemeAbnormalActive =
                            P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.FilterAwemeAbnormalActive]),
                        FilterAwemeFansCount =
                            P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.FilterAwemeFansCount]),
                        FilterOwnAwemeFans = P1rPDbu9FLP(item[Data.V3.TouTiao.MaterialTargeting.FilterOwnAwemeFans]),
                        Operation = (EOptStatus?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.Pause]),
                        PromotionType = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.PromotionType]),
                        AwemeAccount = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.AwemeAccount]),
                        InventoryCatalog =
                            (EInventoryCatalog?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.InventoryCatalog]),
                        SmartInventory = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.SmartInventory]),
                        ExternalAction = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.ExternalAction]),
                        DeepExternalAction = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.DeepExternalAction]),
                        ExternalActions = vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.ExternalActions]),
                        AssetIds = vlqPDCsQTR6<long>(item[Data.V3.TouTiao.Plan.AssetIds]),
                        ValueOptimizedOpen = P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.ValueOptimizedOpen]),
                        ValueOptimizedType = P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.ValueOptimizedType]),
                        ProductId = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.ProductId]),
                        AssetId = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.AssetId]),
                        FeedDeliverySearch = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.FeedDeliverySearch]),
                        Career = vlqPDCsQTR6<ECareer>(item[Data.V3.TouTiao.MaterialTargeting.Career])?.ToArray(),
                        AwemeFanTimeScope = sTLPDfCCM4V(item[Data.V3.TouTiao.MaterialTargeting.AwemeFanTimeScope]),
                        ConvertedTimeDuration =
                            (EFilterTimeRange?)P1rPDbu9FLP(item[Data.V3.TouTiao.Plan.ConvertedTimeDuration]),
                        LubanRoiGoal = hxgPDMmiBZe(item[Data.V3.TouTiao.Plan.LubanRoiGoal]),
                        TrackUrl = vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.TrackUrl]),
                        ActionTrackUrl = vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.ActionTrackUrl]),
                        VideoPlayEffectiveTrackUrl =
                            vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.VideoPlayEffectiveTrackUrl]),
                        VideoPlayDoneTrackUrl = vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.VideoPlayDoneTrackUrl]),
                        VideoPlayTrackUrl = vlqPDCsQTR6<string>(item[Data.V3.TouTiao.Plan.VideoPlayTrackUrl]),
                        TrackUrlSendType = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.TrackUrlSendType]),
                        TrackUrlGroupType = (string)item[Data.V3.TouTiao.Plan.TrackUrlGroupType],
                        TrackUrlGroupId = (long?)item[Data.V3.TouTiao.Plan.TrackUrlGroupId],
                        IntelligentFlowSwitch = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.IntelligentFlowSwitch])
                    };
                    // This runs after the initializer and replaces the ProductPlatformId and
                    // ProductId it set from the older columns. The ProductPlatformIdNew and
                    // ProductIdNew columns always win, even when their converted value is null or
                    // empty.
                    planEdit.ProductPlatformId = VQrPD5qLhi2(item[Data.V3.TouTiao.Plan.ProductPlatformIdNew]);
                    planEdit.ProductId = sTLPDfCCM4V(item[Data.V3.TouTiao.Plan.ProductIdNew]);

                    // Inventory types are read outside the initializer because both
                    // InventoryCatalog and InventoryType depend on them together, and
                    // InventoryCatalog must be settled before InventoryType is assigned.
                    var inventoryTypes = vlqPDCsQTR6<EInventoryType>(item[Data.V3.TouTiao.Plan.InventoryType])?.ToArray();
                    // A stored catalog is kept as-is. The catalog is inferred only when none was
                    // stored and at least one inventory type exists. For example, a null catalog
                    // with two stored types becomes Manual, while a null catalog with an empty or
                    // missing type list stays null.
                    if (!planEdit.InventoryCatalog.HasValue && inventoryTypes != null && inventoryTypes.Length != 0)
                    {
                        // A row with explicit inventory types but no recorded catalog is treated
                        // as a manual inventory selection.
                        planEdit.InventoryCatalog = EInventoryCatalog.Manual;
                    }

                    // When the catalog is Smart, any stored inventory types are dropped to null so
                    // a smart-catalog plan never carries a manual type list. In every other case,
                    // including a null catalog, the parsed types are kept unchanged.
                    planEdit.InventoryType = planEdit.InventoryCatalog == EInventoryCatalog.Smart
                        ? null
                        : inventoryTypes;

                    // This rule runs after the initializer, so it overrides whatever AdjustCpa
                    // value the row held.
                    if (planEdit.SmartBidType == EAutoBidType.OpenWithoutLowCost)
                    {
                        // For OpenWithoutLowCost, AdjustCpa is forced to 1. For example, a stored
                        // AdjustCpa of 0 or null comes out as 1. Other smart bid types keep the
                        // value read from the row.
                        planEdit.AdjustCpa = 1;
                    }


                    // The plan is added only after the product, inventory and bid adjustments
                    // above, so every returned PlanEdit already has them applied.
                    planEdits.Add(planEdit);
                }

                // Rows are returned in reader order, with no sorting or de-duplication. If several
                // PlanList rows matched the same plan within the group, that plan would appear
                // more than once.
                return planEdits;
            }
            catch (Exception ex)
            {
                // The exception is passed to the logger together with a message fetched by numeric
                // key. The caller is not told about the failure beyond receiving an empty list.
                SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN.AyxLMgijV.Error(
                    t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(107324), ex);
                // A fresh empty list is returned rather than planEdits, so rows converted before
                // the failure are never exposed to the caller.
                return new List<PlanEdit>();
            }
        }
    }
}
