/*
 * Turns a Toutiao plan object into database parameter arrays, looks up target keys for targeting
 * packages, and inserts or deletes image rows. BuildPlanV2Parameters splits one plan across
 * several tables: the plan list, DPA product targets, targeting, geolocations and the main PlanV2
 * row. A targetMd5 key computed from the plan's Audience is written into the targeting,
 * geolocation and PlanV2 rows so they can be matched to each other. Every query and command runs
 * on the connection from SqlForTt(auth). Image deletion first calls ImageTtMd5_DeleteArrayEvent
 * and stops with -1 if that call returns a negative count, before it deletes any image rows.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using ImageInfo = QuaveNor.Toutiao.Model.ImageInfo;
using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 计划
        //增加计划
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildPlanV2Parameters(Auth auth, PlanTtInfo plan, out Parameter[] planListParams, out List<Parameter[]> dpaTargetParams, out Parameter[] targetingParams, out List<Parameter[]> geolocationParams, bool ignoreNull = false)
        {
            // Every out parameter must be set before the method returns. targetingParams stays
            // null when the plan has no Audience. geolocationParams and dpaTargetParams start as
            // empty lists, so callers can loop over them without a null check.
            targetingParams = null;
            geolocationParams = new List<Parameter[]>();
            var pa = new ParameterArray();
            // The same ignoreNull flag goes to every Add call in this method, so all the returned
            // arrays follow one rule for null values. The flag defaults to false.
            pa.Add(FeedToutiao.PlanList.PlanId, plan.PlanId, ignoreNull);
            pa.Add(FeedToutiao.PlanList.PlanName, plan.PlanName, ignoreNull);
            pa.Add(FeedToutiao.PlanList.GroupId, plan.GroupId, ignoreNull);
            // planListParams holds only the three identity columns. The builder pa is not used
            // after this point.
            planListParams = pa.ToArray();

            // Each DPA product target becomes its own parameter array. When DpaProductTarget is
            // null or empty, the list stays empty and no rows are produced.
            dpaTargetParams = new List<Parameter[]>();
            if (plan.DpaProductTarget != null)
            {
                for (int j = 0; j < plan.DpaProductTarget.Count; j++)
                {
                    var pb = new ParameterArray();
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.PlanId, plan.PlanId, ignoreNull);
                    // ArrIndex stores the position in the source list, which tells apart rows that
                    // share a PlanId. For example, a plan with three targets gives three arrays
                    // with the same PlanId and ArrIndex values 0, 1 and 2.
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.ArrIndex, j, ignoreNull);
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.Title, plan.DpaProductTarget[j].Title, ignoreNull);
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.Rule, plan.DpaProductTarget[j].Rule, ignoreNull);
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.Type, plan.DpaProductTarget[j].Type, ignoreNull);
                    pb.Add(FeedToutiao.Plan_DpaProductTarget.Value, plan.DpaProductTarget[j].Value, ignoreNull);
                    dpaTargetParams.Add(pb.ToArray());
                }
            }

            // targetMd5 stays null when there is no Audience. That null value still reaches the
            // PlanV2.TargetMd5 column further down.
            string targetMd5 = null;
            if (plan.Audience != null)
            {
                // The key is computed from the serialized contents of the Audience, not from
                // PlanId. It is the only value that links this targeting row, each geolocation row
                // and the PlanV2 row. Any change to how the Audience is serialized changes the
                // key.
                targetMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(plan.Audience, ""));

                var pd = new ParameterArray();
                pd.Add(FeedToutiao.Material_Targeting.TargetMd5, targetMd5, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.District, plan.Audience.District, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.City, plan.Audience.City, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.BusinessIds, plan.Audience.BusinessIds, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.Gender, plan.Audience.Gender, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.LocationType, plan.Audience.LocationType, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.Age, plan.Audience.Age, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.RetargetingTagsInclude, plan.Audience.RetargetingTagsInclude, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.RetargetingTagsExclude, plan.Audience.RetargetingTagsExclude, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.InterestActionMode, plan.Audience.InterestActionMode, ignoreNull);
                // The four action columns are added only when Actions is non-null. Otherwise they
                // are left out of the array entirely instead of being added with a null value.
                if (plan.Audience.Actions != null)
                {
                    pd.Add(FeedToutiao.Material_Targeting.ActionScene, plan.Audience.Actions.ActionScene, ignoreNull);
                    pd.Add(FeedToutiao.Material_Targeting.ActionDays, plan.Audience.Actions.ActionDays, ignoreNull);
                    pd.Add(FeedToutiao.Material_Targeting.ActionCategories, plan.Audience.Actions.ActionCategories, ignoreNull);
                    pd.Add(FeedToutiao.Material_Targeting.ActionWords, plan.Audience.Actions.ActionWords, ignoreNull);
                }
                pd.Add(FeedToutiao.Material_Targeting.InterestCategories, plan.Audience.InterestCategories, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.InterestWords, plan.Audience.InterestWords, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AdTag, plan.Audience.AdTag, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.InterestTags, plan.Audience.InterestTags, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AppBehaviorTarget, plan.Audience.AppBehaviorTarget, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AppCategory, plan.Audience.AppCategory, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AppIds, plan.Audience.AppIds, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AwemeFanBehaviors, plan.Audience.AwemeFanBehaviors, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AwemeFanTimeScope, plan.Audience.AwemeFanTimeScope, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AwemeFanCategories, plan.Audience.AwemeFanCategories, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AwemeFanAccounts, plan.Audience.AwemeFanAccounts, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AwemeFansNumbers, plan.Audience.AwemeFansNumbers, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.FilterAwemeAbnormalActive, plan.Audience.FilterAwemeAbnormalActive, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.FilterAwemeFansCount, plan.Audience.FilterAwemeFansCount, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.FilterOwnAwemeFans, plan.Audience.FilterOwnAwemeFans, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.SuperiorPopularityType, plan.Audience.SuperiorPopularityType, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.FlowPackage, plan.Audience.FlowPackage, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.ExcludeFlowPackage, plan.Audience.ExcludeFlowPackage, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.Platform, plan.Audience.Platform, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AndroidOsv, plan.Audience.AndroidOsv, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.IosOsv, plan.Audience.IosOsv, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.DeviceType, plan.Audience.DeviceType, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.Ac, plan.Audience.Ac, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.Carrier, plan.Audience.Carrier, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.ActivateType, plan.Audience.ActivateType, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.ArticleCategory, plan.Audience.ArticleCategory, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.DeviceBrand, plan.Audience.DeviceBrand, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.LaunchPrice, plan.Audience.LaunchPrice, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AutoExtendEnabled, plan.Audience.AutoExtendEnabled, ignoreNull);
                pd.Add(FeedToutiao.Material_Targeting.AutoExtendTargets, plan.Audience.AutoExtendTargets, ignoreNull);

                // targetingParams is assigned only here, inside the Audience branch. This is why
                // it can be null on return while the list out parameters cannot.
                targetingParams = pd.ToArray();

                // Each geolocation entry becomes one array keyed by targetMd5. Unlike the DPA
                // targets, these rows carry no index column, so their list order is not stored.
                if (plan.Audience.Geolocation != null && plan.Audience.Geolocation.Count > 0)
                {
                    for (int j = 0; j < plan.Audience.Geolocation.Count; j++)
                    {
                        var pg = new ParameterArray();
                        pg.Add(FeedToutiao.Plan_Geolocation.TargetMd5, targetMd5, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Radius, plan.Audience.Geolocation[j].Radius, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Name, plan.Audience.Geolocation[j].Name, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Long, plan.Audience.Geolocation[j].Long, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Lat, plan.Audience.Geolocation[j].Lat, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.City, plan.Audience.Geolocation[j].City, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.StreetNumber, plan.Audience.Geolocation[j].StreetNumber, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Street, plan.Audience.Geolocation[j].Street, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.District, plan.Audience.Geolocation[j].District, ignoreNull);
                        pg.Add(FeedToutiao.Plan_Geolocation.Province, plan.Audience.Geolocation[j].Province, ignoreNull);

                        geolocationParams.Add(pg.ToArray());
                    }
                }
            }

            // This builds the main plan row and the method's return value. Several source
            // properties map to columns with different names: OptStatus goes to Pause,
            // AdModifyTime to PlanUpdateTime, AdCreateTime to PlanAddTime, AudiencePackageId to
            // TargetingPackageId, StartTime, ScheduleTime and EndTime to StartDate, Schedule and
            // EndDate, and Pricing and Bid to BidType and Bids.
            var pe = new ParameterArray();
            pe.Add(FeedToutiao.PlanV2.PlanId, plan.PlanId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.PlanUpdateTime, plan.AdModifyTime, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.PlanAddTime, plan.AdCreateTime, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Pause, plan.OptStatus, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Status, plan.Status, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DeliveryRange, plan.DeliveryRange, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.InventoryType, plan.InventoryType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.SmartInventory, plan.SmartInventory, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.SceneInventory, plan.SceneInventory, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.UnionVideoType, plan.UnionVideoType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.TrackUrl, plan.TrackUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ActionTrackUrl, plan.ActionTrackUrl, ignoreNull);
            
            pe.Add(FeedToutiao.PlanV2.VideoPlayEffectiveTrackUrl, plan.VideoPlayEffectiveTrackUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.VideoPlayDoneTrackUrl, plan.VideoPlayDoneTrackUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.VideoPlayTrackUrl, plan.VideoPlayTrackUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DownloadType, plan.DownloadType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DownloadUrl, plan.DownloadUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.QuickAppUrl, plan.QuickAppUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ExternalUrl, plan.ExternalUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AppType, plan.AppType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DownloadMode, plan.DownloadMode, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ConvertId, plan.ConvertId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ExternalAction, plan.ExternalAction, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ExternalActions, plan.ExternalActions, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DeepExternalAction, plan.DeepExternalAction, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.FeedDeliverySearch, plan.FeedDeliverySearch, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.IntelligentFlowSwitch, plan.IntelligentFlowSwitch, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.OpenUrl, plan.OpenUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AdvancedCreativeType, plan.AdvancedCreativeType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.GamePackageDesc, plan.GamePackageDesc, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.GamePackageBatchId, plan.GamePackageBatchId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.GamePackageThumbnailIds, plan.GamePackageThumbnailIds, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.StoreproUnit, plan.StoreproUnit, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.StoreType, plan.StoreType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AdvertiserStoreIds, plan.AdvertiserStoreIds, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.StoreproPackId, plan.StoreproPackId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ProductPlatformId, plan.ProductPlatformId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ProductId, plan.ProductId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.CategoryType, plan.CategoryType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaCategories, plan.DpaCategories, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaProducts, plan.DpaProducts, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaAdtype, plan.DpaAdtype, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ParamsType, plan.ParamsType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaExternalUrls, plan.DpaExternalUrls, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaExternalUrlField, plan.DpaExternalUrlField, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Package, plan.Package, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.InventoryType, plan.InventoryType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.PromotionType, plan.PromotionType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AwemeAccount, plan.AwemeAccount, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.SubscribeUrl, plan.SubscribeUrl, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.FormId, plan.FormId, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.FormIndex, plan.FormIndex, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AppDesc, plan.AppDesc, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AppIntroduction, plan.AppIntroduction, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AppThumbnails, plan.AppThumbnails, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaOpenUrlType, plan.DpaOpenUrlType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaOpenUrlField, plan.DpaOpenUrlField, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaOpenUrls, plan.DpaOpenUrls, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ExternalUrlParams, plan.ExternalUrlParams, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.OpenUrlParams, plan.OpenUrlParams, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.TargetingPackageId, plan.AudiencePackageId, ignoreNull);
            // The same targetMd5 as the targeting row above, so the plan can be joined to its
            // targeting and geolocation rows.
            pe.Add(FeedToutiao.PlanV2.TargetMd5, targetMd5, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.HideIfExists, plan.HideIfExists, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.HideIfConverted, plan.HideIfConverted, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ConvertedTimeDuration, plan.ConvertedTimeDuration, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaLbs, plan.DpaLbs, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaCity, plan.DpaCity, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaProvince, plan.DpaProvince, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaLocalAudience, plan.DpaLocalAudience, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.IncludeCustomActions, plan.IncludeCustomActions, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ExcludeCustomActions, plan.ExcludeCustomActions, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DpaRecommendType, plan.DpaRecommendType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.SmartBidType, plan.SmartBidType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.AdjustCpa, plan.AdjustCpa, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.FlowControlMode, plan.FlowControlMode, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.BudgetMode, plan.BudgetMode, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Budget, plan.Budget, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.ScheduleType, plan.ScheduleType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.StartDate, plan.StartTime, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Schedule, plan.ScheduleTime, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.EndDate, plan.EndTime, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.BidType, plan.Pricing, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.Bids, plan.Bid, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.CpaBid, plan.CpaBid, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DeepBidType, plan.DeepBidType, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.DeepCpabid, plan.DeepCpabid, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.LubanRoiGoal, plan.LubanRoiGoal, ignoreNull);
            pe.Add(FeedToutiao.PlanV2.RoiGoal, plan.RoiGoal, ignoreNull);

            // Only the PlanV2 row is returned. The other tables' arrays go out through the out
            // parameters, and this method does not write anything to the database itself.
            return pe.ToArray();
        }

        #endregion


        #region 定向包
        // 获取 targetMD5
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetTargetMd5(Auth auth, long packageId)
        {
            // Reuses the map query with a single id. For a packageId that has no row in the
            // targeting package table, the dictionary lacks the key and the method returns
            // string.Empty rather than null.
            string c;
            if (GetTargetMd5Map(auth, packageId).TryGetValue(packageId, out c))
            {
                return c;
            }
            return string.Empty;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetTargetMd5Map(Auth auth, params long[] packageIds)
        {
            // The result maps each package id to its TargetMd5 value. An empty dictionary is
            // returned when the query gives no rows.
            Dictionary<long, string> result = new Dictionary<long, string>();
            ParameterBuilder filter = new ParameterBuilder();
            // A filter condition is added only when ids are passed. A call with no ids adds no
            // condition and selects from the table with an empty filter.
            if (packageIds.Length > 0)
            {
                // Each id is wrapped in a Value and the column is compared with the whole array in
                // a single condition.
                filter.And(FeedToutiao.Material_TargetingPackage.TargetingPackageId == packageIds.Select(m => new Value(m)).ToArray());
            }

            // Only the two needed columns are selected. The two trailing null arguments are passed
            // as they stand.
            List<DataRow> list = FeedToutiao.Material_TargetingPackage.Select(SqlForTt(auth), new Column[]
            {
                FeedToutiao.Material_TargetingPackage.TargetMd5,
                FeedToutiao.Material_TargetingPackage.TargetingPackageId
            }, filter, null, null).ExecuteDataRows();
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    // A package id that MyConvert.ToLong cannot convert becomes 0. If two rows
                    // have the same package id, the later row overwrites the earlier one in the
                    // dictionary.
                    result[MyConvert.ToLong(item[FeedToutiao.Material_TargetingPackage.TargetingPackageId], 0L)] = item[FeedToutiao.Material_TargetingPackage.TargetMd5].ToString();
                }
            }
            return result;
        }

        #endregion

        #region  图片

        /// <summary>
        /// Builds one parameter array per ImageInfo, using the default ignoreNull of false, so
        /// every column is included. All rows are sent in one Insert command, and the method
        /// returns the value of ExecuteNonQuery for that command.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImagesInfo_AddArrayEvent(Auth auth, ImageInfo[] infoArray)
        {
            List<Parameter[]> list = new List<Parameter[]>();
            foreach (var model in infoArray)
            {
                list.Add(BuildImageParameters(model));
            }
            return FeedToutiao.Material_Image.Insert(SqlForTt(auth), list.ToArray()).ExecuteNonQuery();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageInfo_DeleteArrayEvent(Auth auth, params object[] ids)
        {
            // Calls for any platform other than Toutiao return 0 without running a query.
            if (auth.Plat != EPlatform.Toutiao)
            {
                return 0;
            }
            ParameterBuilder whereSql = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // The runtime type of the first id decides which column is matched. For example,
                // (auth, 5u, 6u) filters on Id, and (auth, "m1") filters on MaterialId. The whole
                // id array is used in that one condition.
                if (ids[0].GetType() == typeof(uint))
                {
                    whereSql.And(FeedToutiao.Material_Image.Id == ids.Select(m => new Value(m)).ToArray());
                }
                else if (ids[0].GetType() == typeof(string))
                {
                    whereSql.And(FeedToutiao.Material_Image.MaterialId == ids.Select(m => new Value(m)).ToArray());
                }
            }
            // The related records are deleted through ImageTtMd5_DeleteArrayEvent with the same
            // ids and true before the image rows. A negative result returns -1, and the image
            // delete is never run in that case.
            if (ids.Length > 0)
            {
                int num = ImageTtMd5_DeleteArrayEvent(auth, ids, true);
                if (num < 0)
                {
                    return -1;
                }
            }
            // Returns the row count from ExecuteNonQuery for the image delete, which uses the
            // filter built above.
            return FeedToutiao.Material_Image.Delete(SqlForTt(auth), whereSql).ExecuteNonQuery();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] BuildImageParameters(ImageInfo info, bool ignoreNull = false)
        {
            // Builds one Material_Image row with a column for each ImageInfo field, including Id.
            // It returns the array without touching the database. ImagesInfo_AddArrayEvent uses it
            // with the default ignoreNull.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_Image.Id, info.Id, ignoreNull);
            parameterArray.Add(FeedToutiao.Material_Image.Size, info.Size, ignoreNull);
            parameterArray.Add(FeedToutiao.Material_Image.Width, info.Width, ignoreNull);
            // 高度
            parameterArray.Add(FeedToutiao.Material_Image.Height, info.Height, ignoreNull);
            // 图片URL
            parameterArray.Add(FeedToutiao.Material_Image.Url, info.Url, ignoreNull);
            // 图片格式
            parameterArray.Add(FeedToutiao.Material_Image.Format, info.Format, ignoreNull);
            // 图片MD5
            parameterArray.Add(FeedToutiao.Material_Image.Signature, info.Signature, ignoreNull);
            // 素材ID
            parameterArray.Add(FeedToutiao.Material_Image.MaterialId, info.MaterialId, ignoreNull);
            // 添加时间
            parameterArray.Add(FeedToutiao.Material_Image.CreateTime, info.CreateTime, ignoreNull);
            // 文件名
            parameterArray.Add(FeedToutiao.Material_Image.Filename, info.Filename, ignoreNull);
            // The array holds the columns in the order they were added.
            return parameterArray.ToArray();
        }

        #endregion
    }
}
