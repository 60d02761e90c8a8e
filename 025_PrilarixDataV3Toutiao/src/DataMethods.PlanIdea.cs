/*
 * Turns Toutiao ad plan and creative objects into ParameterArray rows and writes creative data to
 * tables described by TouTiao. insertOne flattens one plan into a main plan row plus several kinds
 * of side row: a plan-list row, DPA product target rows, a targeting row keyed by a hash of the
 * audience's JSON, and geolocation rows carrying that same key. The shared key links the plan,
 * targeting and geolocation rows without a numeric ID. ListEvent drops null entries, refreshes
 * each entry's GroupId from the stored plan list, and has MakeParameterArray expand each entry
 * into rows for several child tables. It then inserts those rows table by table, with the
 * plan-idea rows last, and each insert runs only while every earlier one affected at least one
 * row.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
using PlanInfo = QuaveNor.Model.PlanTtInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3.Toutiao;
using System.Runtime.CompilerServices;


namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 数据库操作的方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// Builds the rows for one plan without writing anything. The main plan row is the return
        /// value and the side rows come back through the out parameters. Every out parameter is
        /// assigned on every path: targeting stays null and geo stays empty when the plan has no
        /// Audience, and geolocations stays empty when DpaProductTarget is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray insertOne(QuaveNor.Auth auth, PlanInfo o, out ParameterArray audience, out List<ParameterArray> geolocations, out ParameterArray targeting, out List<ParameterArray> geo)
        {
            // A null targeting tells the caller that no targeting row exists; it is replaced only
            // inside the Audience branch below.
            targeting = null;
            geo = new List<ParameterArray>();

            // The plan-list row holds only identity columns (plan, name, group); it is the same
            // table ListEvent later reads back to refresh GroupId.
            ParameterArray plan = new ParameterArray();
            {
                plan.Add(TouTiao.PlanList.PlanId, o.PlanId);
                plan.Add(TouTiao.PlanList.PlanName, o.PlanName);
                plan.Add(TouTiao.PlanList.GroupId, o.GroupId);
            }

            // The audience out parameter hands back this same plan-list object, so any later
            // change the caller makes through one is seen through the other.
            audience = plan;

            // This list receives the DPA product target rows built below, one per DpaProductTarget
            // entry; geographic point rows go to geo instead.
            geolocations = new List<ParameterArray>();

            #region planDpaProductTarget

            // No product target rows are made when DpaProductTarget is null, and an empty list
            // gives none either.
            if (o.DpaProductTarget != null)
            {
                for (int i = 0; i < o.DpaProductTarget.Count; i++)
                {
                    ParameterArray planDpaProductTarget = new ParameterArray();
                    {
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.PlanId, o.PlanId);
                        // ArrIndex records the entry's position in DpaProductTarget and is the
                        // only column here that tells apart the rows of one plan; three targets
                        // give rows with indexes 0, 1 and 2 under the same PlanId.
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.ArrIndex, i);
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.Title, o.DpaProductTarget[i].Title);
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.Rule, o.DpaProductTarget[i].Rule);
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.Type, o.DpaProductTarget[i].Type);
                        planDpaProductTarget.Add(TouTiao.PlanDpaProductTarget.Value, o.DpaProductTarget[i].Value);
                    }

                    geolocations.Add(planDpaProductTarget);
                }
            }

            #endregion

            #region materialTargeting

            // Stays null when the plan has no Audience, and that null is then written as the
            // plan's TargetMd5.
            var materialTargetingKey = (string)null;

#pragma warning disable CS0252 // 可能无意中使用了引用相等性；请考虑调用 "ReferenceEquals" 还是将左侧或右侧强制转换为 "object"
            // Only the presence of an Audience is tested; when it is null the key, targeting row
            // and geolocation rows are all skipped.
            if (o.Audience != null)
#pragma warning restore CS0252 // 可能无意中使用了引用相等性；请考虑调用 "ReferenceEquals" 还是将左侧或右侧强制转换为 "object"
            {
                // The key is computed by MyMD5.Encrypt from the audience's JSON with null members
                // left out, so it depends only on the audience content: two plans with equal
                // audience settings get the same key, while a change to any serialized audience
                // field gives a different one.
                materialTargetingKey = Prilarix.Common.MyMD5.Encrypt(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(o.Audience));

                ParameterArray materialTargeting = new ParameterArray();
                {
                    // TargetMd5 is the linking column: the same value goes on each geolocation row
                    // and on the final plan row.
                    materialTargeting.Add(TouTiao.MaterialTargeting.TargetMd5, materialTargetingKey);
                    materialTargeting.Add(TouTiao.MaterialTargeting.District, o.Audience.District);
                    materialTargeting.Add(TouTiao.MaterialTargeting.City, o.Audience.City);
                    materialTargeting.Add(TouTiao.MaterialTargeting.RegionVersion, o.Audience.RegionVersion);
                    materialTargeting.Add(TouTiao.MaterialTargeting.BusinessIds, o.Audience.BusinessIds);
                    materialTargeting.Add(TouTiao.MaterialTargeting.Gender, o.Audience.Gender);
                    materialTargeting.Add(TouTiao.MaterialTargeting.Career, o.Audience.Career);
                    materialTargeting.Add(TouTiao.MaterialTargeting.LocationType, o.Audience.LocationType);
                    materialTargeting.Add(TouTiao.MaterialTargeting.Age, o.Audience.Age);

                    materialTargeting.Add(TouTiao.MaterialTargeting.RetargetingTagsInclude, o.Audience.RetargetingTagsInclude);
                    materialTargeting.Add(TouTiao.MaterialTargeting.RetargetingTagsExclude, o.Audience.RetargetingTagsExclude);

                    materialTargeting.Add(TouTiao.MaterialTargeting.InterestActionMode, o.Audience.InterestActionMode);
                    // The four action columns are added only when Actions is present; otherwise
                    // this row has no entries for them at all.
                    if (o.Audience.Actions != null)
                    {
                        materialTargeting.Add(TouTiao.MaterialTargeting.ActionScene, o.Audience.Actions.ActionScene);
                        materialTargeting.Add(TouTiao.MaterialTargeting.ActionDays, o.Audience.Actions.ActionDays);
                        materialTargeting.Add(TouTiao.MaterialTargeting.ActionCategories, o.Audience.Actions.ActionCategories);
                        materialTargeting.Add(TouTiao.MaterialTargeting.ActionWords, o.Audience.Actions.ActionWords);
                    }

                    materialTargeting.Add(TouTiao.MaterialTargeting.InterestCategories, o.Audience.InterestCategories);
                    materialTargeting.Add(TouTiao.MaterialTargeting.InterestWords, o.Audience.InterestWords);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AdTag, o.Audience.AdTag);
                    materialTargeting.Add(TouTiao.MaterialTargeting.InterestTags, o.Audience.InterestTags);

                    materialTargeting.Add(TouTiao.MaterialTargeting.AppBehaviorTarget, o.Audience.AppBehaviorTarget);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AppCategory, o.Audience.AppCategory);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AppIds, o.Audience.AppIds);

                    materialTargeting.Add(TouTiao.MaterialTargeting.AwemeFanBehaviors, o.Audience.AwemeFanBehaviors);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AwemeFanTimeScope, o.Audience.AwemeFanTimeScope);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AwemeFanCategories, o.Audience.AwemeFanCategories);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AwemeFanAccounts, o.Audience.AwemeFanAccounts);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AwemeFansNumbers, o.Audience.AwemeFansNumbers);

                    materialTargeting.Add(TouTiao.MaterialTargeting.FilterAwemeAbnormalActive, o.Audience.FilterAwemeAbnormalActive);
                    materialTargeting.Add(TouTiao.MaterialTargeting.FilterAwemeFansCount, o.Audience.FilterAwemeFansCount);
                    materialTargeting.Add(TouTiao.MaterialTargeting.FilterOwnAwemeFans, o.Audience.FilterOwnAwemeFans);

                    materialTargeting.Add(TouTiao.MaterialTargeting.SuperiorPopularityType, o.Audience.SuperiorPopularityType);
                    materialTargeting.Add(TouTiao.MaterialTargeting.FlowPackage, o.Audience.FlowPackage);
                    materialTargeting.Add(TouTiao.MaterialTargeting.ExcludeFlowPackage, o.Audience.ExcludeFlowPackage);

                    materialTargeting.Add(TouTiao.MaterialTargeting.Platform, o.Audience.Platform);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AndroidOsv, o.Audience.AndroidOsv);
                    materialTargeting.Add(TouTiao.MaterialTargeting.IosOsv, o.Audience.IosOsv);
                    materialTargeting.Add(TouTiao.MaterialTargeting.DeviceType, o.Audience.DeviceType);
                    materialTargeting.Add(TouTiao.MaterialTargeting.Ac, o.Audience.Ac);
                    materialTargeting.Add(TouTiao.MaterialTargeting.Carrier, o.Audience.Carrier);
                    materialTargeting.Add(TouTiao.MaterialTargeting.ActivateType, o.Audience.ActivateType);

                    materialTargeting.Add(TouTiao.MaterialTargeting.ArticleCategory, o.Audience.ArticleCategory);
                    materialTargeting.Add(TouTiao.MaterialTargeting.DeviceBrand, o.Audience.DeviceBrand);
                    materialTargeting.Add(TouTiao.MaterialTargeting.LaunchPrice, o.Audience.LaunchPrice);

                    materialTargeting.Add(TouTiao.MaterialTargeting.AutoExtendEnabled, o.Audience.AutoExtendEnabled);
                    materialTargeting.Add(TouTiao.MaterialTargeting.AutoExtendTargets, o.Audience.AutoExtendTargets);

                    // This is the audience's own HideIfExists, separate from the plan-level
                    // HideIfExists written to the plan row later.
                    materialTargeting.Add(TouTiao.MaterialTargeting.HideIfExists, o.Audience.HideIfExists);
                }

                // targeting is set only here, so a non-null targeting always comes with a non-null
                // materialTargetingKey.
                targeting = materialTargeting;

                #region planGeolocation

                // The number of geolocation rows follows the audience's list; the plan's own
                // Geolocation can replace entries but never adds rows beyond it. With no audience
                // entries, no rows are made even if the plan lists points.
                if (o.Audience.Geolocation != null && o.Audience.Geolocation.Count > 0)
                {
                    for (int i = 0; i < o.Audience.Geolocation.Count; i++)
                    {
                        ParameterArray planGeolocation = new ParameterArray();
                        {
                            // Each row carries the targeting key instead of the plan ID, so it is
                            // tied to the audience content, and every plan call with that key adds
                            // its own copy of these rows.
                            planGeolocation.Add(TouTiao.PlanGeolocation.TargetMd5, materialTargetingKey);

                            // When the plan carries its own Geolocation array, its entries are
                            // used in place of the audience's entries at the same index, as far
                            // as the plan's array reaches.
                            if (o.Geolocation != null && i < o.Geolocation.Count)
                            {
                                // Worked case: the audience has 3 points and the plan has 2, so
                                // rows 0 and 1 take the plan's points and row 2 takes the
                                // audience's third point.
                                planGeolocation.Add(TouTiao.PlanGeolocation.Radius, o.Geolocation[i].Radius);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Name, o.Geolocation[i].Name);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Long, o.Geolocation[i].Long);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Lat, o.Geolocation[i].Lat);
                                planGeolocation.Add(TouTiao.PlanGeolocation.City, o.Geolocation[i].City);
                                planGeolocation.Add(TouTiao.PlanGeolocation.StreetNumber, o.Geolocation[i].StreetNumber);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Street, o.Geolocation[i].Street);
                                planGeolocation.Add(TouTiao.PlanGeolocation.District, o.Geolocation[i].District);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Province, o.Geolocation[i].Province);
                            }
                            else if (o.Audience.Geolocation != null)
                            {
                                // Fallback to the audience's entry at the same index, with the
                                // same nine columns as the plan branch.
                                planGeolocation.Add(TouTiao.PlanGeolocation.Radius, o.Audience.Geolocation[i].Radius);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Name, o.Audience.Geolocation[i].Name);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Long, o.Audience.Geolocation[i].Long);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Lat, o.Audience.Geolocation[i].Lat);
                                planGeolocation.Add(TouTiao.PlanGeolocation.City, o.Audience.Geolocation[i].City);
                                planGeolocation.Add(TouTiao.PlanGeolocation.StreetNumber, o.Audience.Geolocation[i].StreetNumber);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Street, o.Audience.Geolocation[i].Street);
                                planGeolocation.Add(TouTiao.PlanGeolocation.District, o.Audience.Geolocation[i].District);
                                planGeolocation.Add(TouTiao.PlanGeolocation.Province, o.Audience.Geolocation[i].Province);
                            }
                        }

                        // Rows are appended in index order, so geo ends with exactly
                        // Audience.Geolocation.Count rows.
                        geo.Add(planGeolocation);
                    }
                }

                #endregion
            }

            #endregion

            #region plan

            // Main plan row. Most column names mirror the model, but several columns are filled
            // from differently named properties, as noted below.
            ParameterArray planFinal = new ParameterArray();
            {
                planFinal.Add(TouTiao.Plan.PlanId, o.PlanId);

                // The group time columns are filled from the ad's modify and create times.
                planFinal.Add(TouTiao.Plan.GroupUpdateTime, o.AdModifyTime);
                planFinal.Add(TouTiao.Plan.GroupAddTime, o.AdCreateTime);

                // Pause takes OptStatus, while Status keeps the status as given.
                planFinal.Add(TouTiao.Plan.Pause, o.OptStatus);
                planFinal.Add(TouTiao.Plan.Status, o.Status);

                planFinal.Add(TouTiao.Plan.DeliveryRange, o.DeliveryRange);

                planFinal.Add(TouTiao.Plan.InventoryCatalog, o.InventoryCatalog);
                {
                    // For the 金牌联盟 catalog the stored inventory type is forced to a single 头条
                    // entry, whatever the plan's own InventoryType holds.
                    if (o.InventoryCatalog == EInventoryCatalog.金牌联盟)
                    {
                        planFinal.Add(TouTiao.Plan.InventoryType, new int[] { (int)EInventoryType.头条 });
                    }
                    else if (o.InventoryType != null)
                    {
                        // ToArray makes a copy, so sorting leaves the plan's own InventoryType in
                        // its original order. The stored value does not depend on input order: for
                        // example [3, 1, 2] is stored as [1, 2, 3].
                        var a = o.InventoryType.Select(t => t).ToArray();
                        Array.Sort(a);
                        planFinal.Add(TouTiao.Plan.InventoryType, a);
                    }
                    else
                    {
                        // An explicit null is added so the InventoryType entry exists on every
                        // branch; the cast gives that null the same int[] type as the other
                        // branches.
                        planFinal.Add(TouTiao.Plan.InventoryType, (int[])null);
                    }
                }

                planFinal.Add(TouTiao.Plan.SmartInventory, o.SmartInventory);
                planFinal.Add(TouTiao.Plan.SceneInventory, o.SceneInventory);

                planFinal.Add(TouTiao.Plan.UnionVideoType, o.UnionVideoType);

                planFinal.Add(TouTiao.Plan.TrackUrl, o.TrackUrl);
                planFinal.Add(TouTiao.Plan.ActionTrackUrl, o.ActionTrackUrl);
                planFinal.Add(TouTiao.Plan.VideoPlayEffectiveTrackUrl, o.VideoPlayEffectiveTrackUrl);
                planFinal.Add(TouTiao.Plan.VideoPlayDoneTrackUrl, o.VideoPlayDoneTrackUrl);
                planFinal.Add(TouTiao.Plan.VideoPlayTrackUrl, o.VideoPlayTrackUrl);

                planFinal.Add(TouTiao.Plan.TrackUrlSendType, o.TrackUrlSendType);
                planFinal.Add(TouTiao.Plan.TrackUrlGroupType, o.TrackUrlGroupType);
                planFinal.Add(TouTiao.Plan.TrackUrlGroupId, o.TrackUrlGroupId);

                planFinal.Add(TouTiao.Plan.DownloadType, o.DownloadType);
                planFinal.Add(TouTiao.Plan.DownloadUrl, o.DownloadUrl);
                planFinal.Add(TouTiao.Plan.QuickAppUrl, o.QuickAppUrl);
                planFinal.Add(TouTiao.Plan.ExternalUrl, o.ExternalUrl);
                planFinal.Add(TouTiao.Plan.AppType, o.AppType);
                planFinal.Add(TouTiao.Plan.DownloadMode, o.DownloadMode);
                planFinal.Add(TouTiao.Plan.ConvertId, o.ConvertId);
                planFinal.Add(TouTiao.Plan.ExternalAction, o.ExternalAction);
                planFinal.Add(TouTiao.Plan.ExternalActions, o.ExternalActions);
                planFinal.Add(TouTiao.Plan.DeepExternalAction, o.DeepExternalAction);
                planFinal.Add(TouTiao.Plan.FeedDeliverySearch, o.FeedDeliverySearch);
                planFinal.Add(TouTiao.Plan.IntelligentFlowSwitch, o.IntelligentFlowSwitch);

                planFinal.Add(TouTiao.Plan.OpenUrl, o.OpenUrl);

                planFinal.Add(TouTiao.Plan.AdvancedCreativeType, o.AdvancedCreativeType);

                planFinal.Add(TouTiao.Plan.GamePackageDesc, o.GamePackageDesc);
                planFinal.Add(TouTiao.Plan.GamePackageBatchId, o.GamePackageBatchId);
                planFinal.Add(TouTiao.Plan.GamePackageThumbnailIds, o.GamePackageThumbnailIds);

                planFinal.Add(TouTiao.Plan.StoreproUnit, o.StoreproUnit);
                planFinal.Add(TouTiao.Plan.StoreType, o.StoreType);
                planFinal.Add(TouTiao.Plan.AdvertiserStoreIds, o.AdvertiserStoreIds);
                planFinal.Add(TouTiao.Plan.StoreproPackId, o.StoreproPackId);
                planFinal.Add(TouTiao.Plan.ProductPlatformId, o.ProductPlatformId);
                // The old and new columns get the same value: ProductPlatformId fills both
                // ProductPlatformId and ProductPlatformIdNew, and the next pair does the same for
                // ProductId.
                planFinal.Add(TouTiao.Plan.ProductPlatformIdNew, o.ProductPlatformId);
                planFinal.Add(TouTiao.Plan.ProductId, o.ProductId);
                planFinal.Add(TouTiao.Plan.ProductIdNew, o.ProductId);
                planFinal.Add(TouTiao.Plan.AssetId, o.AssetId);

                planFinal.Add(TouTiao.Plan.CategoryType, o.CategoryType);
                planFinal.Add(TouTiao.Plan.DpaCategories, o.DpaCategories);
                planFinal.Add(TouTiao.Plan.DpaProducts, o.DpaProducts);
                planFinal.Add(TouTiao.Plan.DpaAdtype, o.DpaAdtype);
                planFinal.Add(TouTiao.Plan.ParamsType, o.ParamsType);
                planFinal.Add(TouTiao.Plan.DpaExternalUrls, o.DpaExternalUrls);
                planFinal.Add(TouTiao.Plan.DpaExternalUrlField, o.DpaExternalUrlField);

                planFinal.Add(TouTiao.Plan.Package, o.Package);
                planFinal.Add(TouTiao.Plan.PromotionType, o.PromotionType);
                planFinal.Add(TouTiao.Plan.AwemeAccount, o.AwemeAccount);
                planFinal.Add(TouTiao.Plan.SubscribeUrl, o.SubscribeUrl);

                planFinal.Add(TouTiao.Plan.FormId, o.FormId);
                planFinal.Add(TouTiao.Plan.FormIndex, o.FormIndex);
                planFinal.Add(TouTiao.Plan.AppDesc, o.AppDesc);
                planFinal.Add(TouTiao.Plan.AppIntroduction, o.AppIntroduction);
                planFinal.Add(TouTiao.Plan.AppThumbnails, o.AppThumbnails);

                planFinal.Add(TouTiao.Plan.DpaOpenUrlType, o.DpaOpenUrlType);
                planFinal.Add(TouTiao.Plan.DpaOpenUrlField, o.DpaOpenUrlField);
                planFinal.Add(TouTiao.Plan.DpaOpenUrls, o.DpaOpenUrls);

                planFinal.Add(TouTiao.Plan.ExternalUrlParams, o.ExternalUrlParams);
                planFinal.Add(TouTiao.Plan.OpenUrlParams, o.OpenUrlParams);

                // TargetingPackageId is filled from AudiencePackageId.
                planFinal.Add(TouTiao.Plan.TargetingPackageId, o.AudiencePackageId);
                // Null when the plan has no Audience; otherwise the same key as the one on the
                // targeting and geolocation rows.
                planFinal.Add(TouTiao.Plan.TargetMd5, materialTargetingKey);

                planFinal.Add(TouTiao.Plan.HideIfExists, o.HideIfExists);
                planFinal.Add(TouTiao.Plan.HideIfConverted, o.HideIfConverted);

                planFinal.Add(TouTiao.Plan.ConvertedTimeDuration, o.ConvertedTimeDuration);

                planFinal.Add(TouTiao.Plan.DpaLbs, o.DpaLbs);
                planFinal.Add(TouTiao.Plan.DpaCity, o.DpaCity);
                planFinal.Add(TouTiao.Plan.DpaProvince, o.DpaProvince);
                planFinal.Add(TouTiao.Plan.DpaLocalAudience, o.DpaLocalAudience);

                planFinal.Add(TouTiao.Plan.ValueOptimizedType, o.ValueOptimizedType);
                planFinal.Add(TouTiao.Plan.ValueOptimizedOpen, o.ValueOptimizedOpen);
                planFinal.Add(TouTiao.Plan.AssetIds, o.AssetIds);
                planFinal.Add(TouTiao.Plan.IncludeCustomActions, o.IncludeCustomActions);
                planFinal.Add(TouTiao.Plan.ExcludeCustomActions, o.ExcludeCustomActions);
                planFinal.Add(TouTiao.Plan.DpaRecommendType, o.DpaRecommendType);

                planFinal.Add(TouTiao.Plan.SmartBidType, o.SmartBidType);
                planFinal.Add(TouTiao.Plan.AdjustCpa, o.AdjustCpa);
                planFinal.Add(TouTiao.Plan.FlowControlMode, o.FlowControlMode);
                planFinal.Add(TouTiao.Plan.BudgetMode, o.BudgetMode);
                planFinal.Add(TouTiao.Plan.Budget, o.Budget);
                planFinal.Add(TouTiao.Plan.ScheduleType, o.ScheduleType);
                // The start, end and schedule columns take StartTime, EndTime and ScheduleTime.
                planFinal.Add(TouTiao.Plan.StartDate, o.StartTime);
                planFinal.Add(TouTiao.Plan.EndDate, o.EndTime);
                planFinal.Add(TouTiao.Plan.Schedule, o.ScheduleTime);
                // BidType comes from Pricing, and Bids from Bid.
                planFinal.Add(TouTiao.Plan.BidType, o.Pricing);
                planFinal.Add(TouTiao.Plan.Bids, o.Bid);
                planFinal.Add(TouTiao.Plan.CpaBid, o.CpaBid);

                planFinal.Add(TouTiao.Plan.DeepBidType, o.DeepBidType);
                planFinal.Add(TouTiao.Plan.LubanRoiGoal, o.LubanRoiGoal);
                planFinal.Add(TouTiao.Plan.RoiGoal, o.RoiGoal);
                planFinal.Add(TouTiao.Plan.DeepCpabid, o.DeepCpabid);
                // MaxPrice also takes Bid, so Bids and MaxPrice always hold the same value in this
                // row.
                planFinal.Add(TouTiao.Plan.MaxPrice, o.Bid);
            }

            #endregion

            // Only the main plan row is returned; the side rows reach the caller only through the
            // out parameters.
            return planFinal;
        }



        /// <summary>
        /// Stores creative data for a batch of plan-idea entries and returns the affected-row count
        /// of the final PlanIdea insert, or -1 when an earlier insert affected no rows. infoArray
        /// itself must not be null, and each non-null entry must have a PlanId, because
        /// PlanId.Value is read for each one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(QuaveNor.Auth auth, PlanIdeaInfo[] infoArray)
        {
            // There is one list per target table, and rows from all entries are gathered so each
            // table gets a single batch insert.
            List<Parameters> planIdea = new List<Parameters>();

            List<Parameters> idea = new List<Parameters>();
            List<Parameters> planIdeaImages = new List<Parameters>();
            List<Parameters> planIdeaTitles = new List<Parameters>();
            List<Parameters> planIdeaCommerceCards = new List<Parameters>();
            List<Parameters> planIdeaPromotionCards = new List<Parameters>();
            List<Parameters> ideaCreatives = new List<Parameters>();

            // Null entries are dropped up front so the query and loops below can read every
            // entry's members without checks.
            var new_infoArray = new List<PlanIdeaInfo>();
            foreach (var i in infoArray)
            {
                if (i != null)
                {
                    new_infoArray.Add(i);
                }
            }
            // From here infoArray holds only the non-null entries; an input of only nulls gives an
            // empty array, not null.
            infoArray = new_infoArray?.ToArray();


            #region 补充一部分的数据
            // A single query fetches the stored group of every plan in the batch rather than one
            // query per entry.
            var sql2 = TouTiao.PlanList.Select(TouTiao.PlanList.PlanId, TouTiao.PlanList.GroupId);
            // PlanId is compared against the whole array of batch plan IDs, so one condition
            // covers every entry.
            sql2.WhereBuilder = TouTiao.PlanList.PlanId == infoArray?.Select(item => item.PlanId).ToArray();


            var subDataTable = sql2.ExecuteDataReader(GetAuth(auth));
            // Maps a plan ID to a one-element array holding the stored GroupId. If the reader
            // returns a plan twice, the later row wins because the indexer overwrites.
            Dictionary<long, long[]> planIdToAdId = new Dictionary<long, long[]>();
            foreach (DataReaderItem i in subDataTable.Read())
            {
                planIdToAdId[i[TouTiao.PlanList.PlanId].ToLong()] = new long[]
                {
                    i[TouTiao.PlanList.GroupId].ToLong()
                };
            }
            // This runs after the query and before any row is built, so each entry's GroupId is
            // settled first.
            foreach (var i in infoArray)
            {
                // Entries whose plan is not found keep the GroupId they came with; found entries
                // are overwritten with the stored value.
                if (planIdToAdId.TryGetValue(i.PlanId.Value, out var arr))
                {
                    i.GroupId = arr[0];
                }
            }
            #endregion

            foreach (PlanIdeaInfo planIdeaInfo in infoArray)
            {
                // MakeParameterArray returns the plan-idea row and hands back the child rows
                // through out parameters; each child list is appended to the batch-wide list of
                // its table.
                planIdea.Add(MakeParameterArray(planIdeaInfo,
                    out var idImagesArr, out var idTitlesArr, out var idCommerceCardsArr, out var idIdeasArr, out var idPromotionCardsArr, out var idCreatives));

                // Each row is cast to Parameters so all rows of one table can go into a single
                // Insert call.
                idea.AddRange(idIdeasArr.Select(p => (Parameters)p));
                planIdeaImages.AddRange(idImagesArr.Select(p => (Parameters)p));
                planIdeaTitles.AddRange(idTitlesArr.Select(p => (Parameters)p));
                planIdeaCommerceCards.AddRange(idCommerceCardsArr.Select(p => (Parameters)p));
                planIdeaPromotionCards.AddRange(idPromotionCardsArr.Select(p => (Parameters)p));
                
                ideaCreatives.AddRange(idCreatives.Select(p => (Parameters)p));
            }

            // flag starts true so empty child lists are skipped without stopping the chain; it
            // turns false only when an executed insert affects zero rows.
            bool flag = true;
            if (idea.Count > 0)
            {
                // Ideas are inserted first, then images, titles, commerce cards, promotion cards
                // and creatives, each only while flag is still true.
                flag = TouTiao.IdeaList.Insert(idea.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
            }

            // Once flag is false every later block is skipped, so no further table is written
            // after a step that affected no rows.
            if (flag)
            {
                if (planIdeaImages.Count > 0)
                {
                    flag = TouTiao.PlanIdeaImageList.Insert(planIdeaImages.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
                }
            }

            if (flag)
            {
                if (planIdeaTitles.Count > 0)
                {
                    flag = TouTiao.PlanIdeaTitleList.Insert(planIdeaTitles.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
                }
            }

            if (flag)
            {
                if (planIdeaCommerceCards.Count > 0)
                {
                    flag = TouTiao.PlanIdeaCommerceCards.Insert(planIdeaCommerceCards.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
                }
            }

            if (flag)
            {
                if (planIdeaPromotionCards.Count > 0)
                {
                    flag = TouTiao.PlanIdeaPromotionCard.Insert(planIdeaPromotionCards.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
                }
            }

            if (flag)
            {
                if (ideaCreatives.Count > 0)
                {
                    flag = TouTiao.Idea.Insert(ideaCreatives.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
                }
            }

            if (flag)
            {
                // The plan-idea rows go in last, only after every executed child insert affected
                // at least one row; their affected-row count is the method's result.
                return TouTiao.PlanIdea.Insert(planIdea.ToArray()).ExecuteNonQuery(GetAuth(auth));
            }

            // -1 means some earlier insert affected no rows, so the plan-idea rows were not
            // inserted; the value does not say which table stopped the chain.
            return -1;
        }


    }
}
