/*
 * Builds database parameter rows for ad plans and their creative ideas, and writes batches of
 * ideas to several tables. BuildPlanParameters turns one PlanTtInfo into the parameters of a main
 * Plan row, and returns the related rows through out parameters: a plan-list entry, DPA product
 * targets, a targeting record and geolocations. The targeting, geolocation and Plan rows share one
 * fingerprint string. Plan_IdeaInfo_AddArrayEvent first reads each idea's group id from PlanList
 * in one query, then collects the rows that BuildPlanIdeaParameters produces for each idea. It
 * then inserts them table by table through GetDataBase(auth) and stops at the first insert that
 * affects no rows.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
	public partial class DataMethods : IDataMethods
	{
		/// <summary>
		/// Returns the parameters of the main Plan row. The out parameters hand back the rows for
		/// the other tables, which the caller must write itself. isNullValue is passed unchanged to
		/// every Add call, so one flag governs how every column treats its value. The targeting
		/// array is null and the geolocation list is empty whenever info.Audience is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameter[] BuildPlanParameters(Auth auth, PlanTtInfo info, out Parameter[] ParameterArray_Material_Revision, out List<Parameter[]> ParameterArray_Plan_DpaProductTargetList, out Parameter[] ParameterArray_Material_Targeting, out List<Parameter[]> ParameterArray_Plan_GeolocationList, bool isNullValue = false)
		{
			// Both are set at the start because the audience branch below may never run. A null
			// targeting array then tells the caller there is no targeting row to write, and the
			// empty geolocation list means there are no geolocation rows.
			ParameterArray_Material_Targeting = null;
			ParameterArray_Plan_GeolocationList = new List<Parameter[]>();
			ParameterArray parameterArray = new ParameterArray();
			// The plan-list row holds only the id, name and group id. It is returned through the
			// out parameter named for material revision, not as the main result.
			parameterArray.Add(FeedToutiao.PlanList.PlanId, info.PlanId, isNullValue);
			parameterArray.Add(FeedToutiao.PlanList.PlanName, info.PlanName, isNullValue);
			parameterArray.Add(FeedToutiao.PlanList.GroupId, info.GroupId, isNullValue);
			ParameterArray_Material_Revision = parameterArray.ToArray();
			// The list is created even when there are no product targets, so callers get an empty
			// list and never null.
			ParameterArray_Plan_DpaProductTargetList = new List<Parameter[]>();
			if (info.DpaProductTarget != null)
			{
				for (int num = 0; num < info.DpaProductTarget.Count; num++)
				{
					ParameterArray parameterArray2 = new ParameterArray();
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.PlanId, info.PlanId, isNullValue);
					// ArrIndex is the target's position in the source list, so the third target of
					// a plan gets 2. This keeps rows with the same PlanId distinct and preserves
					// their order.
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.ArrIndex, num, isNullValue);
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.Title, info.DpaProductTarget[num].Title, isNullValue);
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.Rule, info.DpaProductTarget[num].Rule, isNullValue);
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.Type, info.DpaProductTarget[num].Type, isNullValue);
					parameterArray2.Add(FeedToutiao.Plan_DpaProductTarget.Value, info.DpaProductTarget[num].Value, isNullValue);
					ParameterArray_Plan_DpaProductTargetList.Add(parameterArray2.ToArray());
				}
			}
			// Stays null when there is no audience. The null is then written as the Plan row's
			// TargetMd5, and no targeting or geolocation rows refer to it.
			string text = null;
			if (info.Audience != null)
			{
				// The audience is serialized with null members skipped, and that text is passed to
				// MyMD5.Encrypt. The same resulting string goes into the targeting row, every
				// geolocation row and the Plan row, and it is the only value linking them. The
				// plan id is not stored on the targeting or geolocation rows.
				text = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Audience));
				ParameterArray parameterArray3 = new ParameterArray();
				parameterArray3.Add(FeedToutiao.Material_Targeting.TargetMd5, text, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.District, info.Audience.District, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.City, info.Audience.City, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.BusinessIds, info.Audience.BusinessIds, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.Gender, info.Audience.Gender, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.LocationType, info.Audience.LocationType, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.Age, info.Audience.Age, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.RetargetingTagsInclude, info.Audience.RetargetingTagsInclude, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.RetargetingTagsExclude, info.Audience.RetargetingTagsExclude, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.InterestActionMode, info.Audience.InterestActionMode, isNullValue);
				// When Actions is null, the four action columns are left out of the array entirely
				// rather than added with null values. The targeting row then carries fewer
				// parameters than usual.
				if (info.Audience.Actions != null)
				{
					parameterArray3.Add(FeedToutiao.Material_Targeting.ActionScene, info.Audience.Actions.ActionScene, isNullValue);
					parameterArray3.Add(FeedToutiao.Material_Targeting.ActionDays, info.Audience.Actions.ActionDays, isNullValue);
					parameterArray3.Add(FeedToutiao.Material_Targeting.ActionCategories, info.Audience.Actions.ActionCategories, isNullValue);
					parameterArray3.Add(FeedToutiao.Material_Targeting.ActionWords, info.Audience.Actions.ActionWords, isNullValue);
				}
				parameterArray3.Add(FeedToutiao.Material_Targeting.InterestCategories, info.Audience.InterestCategories, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.InterestWords, info.Audience.InterestWords, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AdTag, info.Audience.AdTag, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.InterestTags, info.Audience.InterestTags, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AppBehaviorTarget, info.Audience.AppBehaviorTarget, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AppCategory, info.Audience.AppCategory, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AppIds, info.Audience.AppIds, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AwemeFanBehaviors, info.Audience.AwemeFanBehaviors, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AwemeFanCategories, info.Audience.AwemeFanCategories, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AwemeFanAccounts, info.Audience.AwemeFanAccounts, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AwemeFansNumbers, info.Audience.AwemeFansNumbers, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.FilterAwemeAbnormalActive, info.Audience.FilterAwemeAbnormalActive, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.FilterAwemeFansCount, info.Audience.FilterAwemeFansCount, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.FilterOwnAwemeFans, info.Audience.FilterOwnAwemeFans, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.SuperiorPopularityType, info.Audience.SuperiorPopularityType, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.FlowPackage, info.Audience.FlowPackage, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.ExcludeFlowPackage, info.Audience.ExcludeFlowPackage, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.Platform, info.Audience.Platform, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AndroidOsv, info.Audience.AndroidOsv, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.IosOsv, info.Audience.IosOsv, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.DeviceType, info.Audience.DeviceType, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.Ac, info.Audience.Ac, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.Carrier, info.Audience.Carrier, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.ActivateType, info.Audience.ActivateType, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.ArticleCategory, info.Audience.ArticleCategory, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.DeviceBrand, info.Audience.DeviceBrand, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.LaunchPrice, info.Audience.LaunchPrice, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AutoExtendEnabled, info.Audience.AutoExtendEnabled, isNullValue);
				parameterArray3.Add(FeedToutiao.Material_Targeting.AutoExtendTargets, info.Audience.AutoExtendTargets, isNullValue);
				// The targeting array is assigned before the geolocation loop. Geolocations are
				// only read when an audience exists, so a plan with no audience never yields
				// geolocation rows even if other data holds locations.
				ParameterArray_Material_Targeting = parameterArray3.ToArray();
				if (info.Audience.Geolocation != null && info.Audience.Geolocation.Count > 0)
				{
					for (int num = 0; num < info.Audience.Geolocation.Count; num++)
					{
						ParameterArray parameterArray4 = new ParameterArray();
						// Each geolocation row is keyed by the fingerprint instead of PlanId. Two
						// rows built from the same audience therefore carry the same TargetMd5.
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.TargetMd5, text, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Radius, info.Audience.Geolocation[num].Radius, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Name, info.Audience.Geolocation[num].Name, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Long, info.Audience.Geolocation[num].Long, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Lat, info.Audience.Geolocation[num].Lat, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.City, info.Audience.Geolocation[num].City, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.StreetNumber, info.Audience.Geolocation[num].StreetNumber, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Street, info.Audience.Geolocation[num].Street, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.District, info.Audience.Geolocation[num].District, isNullValue);
						parameterArray4.Add(FeedToutiao.Plan_Geolocation.Province, info.Audience.Geolocation[num].Province, isNullValue);
						ParameterArray_Plan_GeolocationList.Add(parameterArray4.ToArray());
					}
				}
			}
			// This is the main Plan row. Several columns take properties with other names:
			// AdModifyTime fills GroupUpdateTime, AdCreateTime fills GroupAddTime, OptStatus fills
			// Pause, Pricing fills BidType, and StartTime and EndTime fill StartDate and EndDate.
			ParameterArray parameterArray5 = new ParameterArray();
			parameterArray5.Add(FeedToutiao.Plan.PlanId, info.PlanId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GroupUpdateTime, info.AdModifyTime, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GroupAddTime, info.AdCreateTime, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Pause, info.OptStatus, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Status, info.Status, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DeliveryRange, info.DeliveryRange, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.UnionVideoType, info.UnionVideoType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DownloadType, info.DownloadType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DownloadUrl, info.DownloadUrl, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.QuickAppUrl, info.QuickAppUrl, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ExternalUrl, info.ExternalUrl, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AppType, info.AppType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DownloadMode, info.DownloadMode, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ExternalActions, info.ExternalActions, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.OpenUrl, info.OpenUrl, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AdvancedCreativeType, info.AdvancedCreativeType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GamePackageDesc, info.GamePackageDesc, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GamePackageBatchId, info.GamePackageBatchId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GamePackageThumbnails, info.GamePackageThumbnailIds, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.GamePackageThumbnailIds, info.GamePackageThumbnailIds, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.StoreproUnit, info.StoreproUnit, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.StoreType, info.StoreType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AdvertiserStoreIds, info.AdvertiserStoreIds, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.StoreproPackId, info.StoreproPackId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ProductPlatformId, info.ProductPlatformId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ProductId, info.ProductId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.CategoryType, info.CategoryType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaCategories, info.DpaCategories, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaProducts, info.DpaProducts, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaAdtype, info.DpaAdtype, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ParamsType, info.ParamsType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaExternalUrls, info.DpaExternalUrls, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaExternalUrlField, info.DpaExternalUrlField, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Package, info.Package, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.InventoryType, info.InventoryType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.PromotionType, info.PromotionType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.SubscribeUrl, info.SubscribeUrl, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AppDesc, info.AppDesc, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AppIntroduction, info.AppIntroduction, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AppThumbnails, info.AppThumbnails, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaOpenUrlType, info.DpaOpenUrlType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaOpenUrlField, info.DpaOpenUrlField, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaOpenUrls, info.DpaOpenUrls, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ExternalUrlParams, info.ExternalUrlParams, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.OpenUrlParams, info.OpenUrlParams, isNullValue);
			// AudiencePackageId fills TargetingPackageId. The next column carries the fingerprint
			// computed above, or null when there is no audience.
			parameterArray5.Add(FeedToutiao.Plan.TargetingPackageId, info.AudiencePackageId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.TargetMd5, text, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.HideIfExists, info.HideIfExists, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.HideIfConverted, info.HideIfConverted, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ConvertedTimeDuration, info.ConvertedTimeDuration, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaLbs, info.DpaLbs, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaCity, info.DpaCity, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaProvince, info.DpaProvince, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaLocalAudience, info.DpaLocalAudience, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.IncludeCustomActions, info.IncludeCustomActions, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ExcludeCustomActions, info.ExcludeCustomActions, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DpaRecommendType, info.DpaRecommendType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.SmartBidType, info.SmartBidType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.AdjustCpa, info.AdjustCpa, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.FlowControlMode, info.FlowControlMode, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.BudgetMode, info.BudgetMode, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Budget, info.Budget, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ScheduleType, info.ScheduleType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Speed, info.UnionVideoType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.StartDate, info.StartTime, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Schedule, info.ScheduleTime, isNullValue);
			// Bid is written both to Bids here and to MaxPrice further down, so both columns hold
			// the same value.
			parameterArray5.Add(FeedToutiao.Plan.BidType, info.Pricing, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.Bids, info.Bid, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.CpaBid, info.CpaBid, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DeepBidType, info.DeepBidType, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.LubanRoiGoal, info.LubanRoiGoal, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.RoiGoal, info.RoiGoal, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.UniqueFk, info.UniqueFk, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.DeepCpabid, info.DeepCpabid, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.FormId, info.FormId, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.FormIndex, info.FormIndex, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.EndDate, info.EndTime, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.MaxPrice, info.Bid, isNullValue);
			parameterArray5.Add(FeedToutiao.Plan.ConvertId, info.ConvertId, isNullValue);
			// Only the Plan row is returned. Every other row reaches the caller through the out
			// parameters, which are all assigned on every path by this point.
			return parameterArray5.ToArray();
		}

		/// <summary>
		/// Returns the rows affected by the final Plan_Idea insert, or -1 when any earlier
		/// non-empty batch insert affected zero rows. Rows already written by earlier steps stay in
		/// place when a later step reports zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Plan_IdeaInfo_AddArrayEvent(Auth auth, IdeaTtInfo[] infoArray)
		{
			// list holds one main row per idea for Plan_Idea. list4 is for IdeaList, list2 for
			// images, list3 for titles, list5 for commerce cards, list6 for promotion cards and
			// list7 for Idea.
			List<Parameter[]> list = new List<Parameter[]>();
			List<Parameter[]> list2 = new List<Parameter[]>();
			List<Parameter[]> list3 = new List<Parameter[]>();
			List<Parameter[]> list4 = new List<Parameter[]>();
			List<Parameter[]> list5 = new List<Parameter[]>();
			List<Parameter[]> list6 = new List<Parameter[]>();
			List<Parameter[]> list7 = new List<Parameter[]>();
			ParameterBuilder parameterBuilder = new ParameterBuilder();
			// Every plan id in the batch goes into one array condition, so a single query fetches
			// the group ids for the whole batch instead of one query per idea.
			parameterBuilder.And(FeedToutiao.PlanList.PlanId == infoArray.Select<IdeaTtInfo, Value>((IdeaTtInfo x) => x.PlanId).ToArray());
			// Only the PlanId and GroupId columns are read, which is all the dictionary below
			// needs.
			List<DataRow> list8 = FeedToutiao.PlanList.Select(GetDataBase(auth), new Column[2]
			{
				FeedToutiao.PlanList.PlanId,
				FeedToutiao.PlanList.GroupId
			}, parameterBuilder).ExecuteDataRows();
			// Maps each plan id to a one-element array holding its group id. If PlanList returns
			// several rows with the same plan id, the later row overwrites the earlier one.
			Dictionary<long, long[]> dictionary = new Dictionary<long, long[]>();
			foreach (DataRow item in list8)
			{
				dictionary[item[FeedToutiao.PlanList.PlanId].ToLong()] = new long[1]
				{
					item[FeedToutiao.PlanList.GroupId].ToLong()
				};
			}
			IdeaTtInfo[] array = infoArray;
			foreach (IdeaTtInfo ideaTtInfo in array)
			{
				long[] value;
				// An idea whose plan is not found in PlanList keeps whatever GroupId it already
				// had. No error is raised for it.
				if (dictionary.TryGetValue(ideaTtInfo.PlanId.Value, out value))
				{
					// The group id is set on the idea before its rows are built, so the call below
					// sees the looked-up value.
					ideaTtInfo.GroupId = value[0];
				}
				List<Parameter[]> ParameterArray_IdeaList;
				List<Parameter[]> ParameterArray_Plan_IdeaList_ImageList;
				List<Parameter[]> ParameterArray_Plan_IdeaList_TitleList;
				List<Parameter[]> ParameterArray_Plan_IdeaList_CommerceCardList;
				List<Parameter[]> ParameterArray_Plan_IdeaList_PromotionCardList;
				List<Parameter[]> ParameterArray_Idea;
				// Each idea yields one main row plus six lists of detail rows. The lists are added
				// to batch-wide collections, so each table later gets a single multi-row insert.
				list.Add(BuildPlanIdeaParameters(ideaTtInfo, out ParameterArray_IdeaList, out ParameterArray_Plan_IdeaList_ImageList, out ParameterArray_Plan_IdeaList_TitleList, out ParameterArray_Plan_IdeaList_CommerceCardList, out ParameterArray_Plan_IdeaList_PromotionCardList, out ParameterArray_Idea, false));
				list4.AddRange(ParameterArray_IdeaList);
				list2.AddRange(ParameterArray_Plan_IdeaList_ImageList);
				list3.AddRange(ParameterArray_Plan_IdeaList_TitleList);
				list5.AddRange(ParameterArray_Plan_IdeaList_CommerceCardList);
				list6.AddRange(ParameterArray_Plan_IdeaList_PromotionCardList);
				list7.AddRange(ParameterArray_Idea);
			}
			// flag starts true so an empty batch is skipped without counting as a failure. For
			// example, with no commerce cards list5 is empty, that insert never runs, and the
			// later inserts still proceed.
			bool flag = true;
			if (list4.Count > 0)
			{
				// An insert counts as successful only when it affects at least one row. An insert
				// that runs but writes nothing stops every later step.
				flag = (FeedToutiao.IdeaList.Insert(GetDataBase(auth), list4.ToArray()).ExecuteNonQuery() > 0);
			}
			// Each later insert runs only if every earlier one succeeded or was skipped. The fixed
			// order writes the detail tables first, then Idea, and Plan_Idea last.
			if (flag && list2.Count > 0)
			{
				flag = (FeedToutiao.Plan_Idea_ImageList.Insert(GetDataBase(auth), list2.ToArray()).ExecuteNonQuery() > 0);
			}
			if (flag && list3.Count > 0)
			{
				flag = (FeedToutiao.Plan_Idea_TitleList.Insert(GetDataBase(auth), list3.ToArray()).ExecuteNonQuery() > 0);
			}
			if (flag && list5.Count > 0)
			{
				flag = (FeedToutiao.Plan_Idea_CommerceCards.Insert(GetDataBase(auth), list5.ToArray()).ExecuteNonQuery() > 0);
			}
			if (flag && list6.Count > 0)
			{
				flag = (FeedToutiao.Plan_Idea_PromotionCard.Insert(GetDataBase(auth), list6.ToArray()).ExecuteNonQuery() > 0);
			}
			if (flag && list7.Count > 0)
			{
				// Idea rows are inserted after all the card, title and image tables. A failure
				// here prevents the Plan_Idea rows from being written.
				flag = (FeedToutiao.Idea.Insert(GetDataBase(auth), list7.ToArray()).ExecuteNonQuery() > 0);
			}
			if (flag)
			{
				// The return value is the raw affected-row count of this last insert. It can be
				// zero, which callers can tell apart from the -1 returned for an earlier failure.
				return FeedToutiao.Plan_Idea.Insert(GetDataBase(auth), list.ToArray()).ExecuteNonQuery();
			}
			// Reached only when one of the earlier non-empty inserts affected zero rows. None of
			// the Plan_Idea rows were written.
			return -1;
		}
	}
}
