/*
 * Reads the stored settings of one plan for an account and returns them as PlanEdit objects.
 * GetPlanInfo builds a single select over the Plan table, joined to PlanList by plan id and to
 * MaterialTargeting by TargetMd5. It runs the query against the database index derived from the
 * account id and maps each returned row onto a new PlanEdit. After the main mapping, the
 * ProductIdNew and ProductPlatformIdNew columns override the earlier product values, and the
 * inventory catalog and inventory types are reconciled. Both an empty result and any exception
 * yield an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Helper;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;

namespace Prilarix.TouTiao.Client.SQL
{
	internal partial class TouTiao
	{
		/// <summary>
		/// NoInlining keeps this method as its own frame, so it shows up by name in stack traces,
		/// including those of the exception logged below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<PlanEdit> GetPlanInfo(long accountId, long planId)
		{
			// Everything, from query building to row mapping, runs inside this try. A failure at
			// any step is logged and turned into an empty list, so callers cannot tell an error
			// from a plan that has no rows.
			try
			{
				// This list is the result when rows are found. It is also returned empty when the
				// reader has nothing, so the method never returns null.
				var arr = new List<PlanEdit>();
				// The column list covers Plan, PlanList and MaterialTargeting. Every column read
				// from r in the mapping loop must appear here, and a column added to PlanEdit
				// needs an entry in both places.
				var data = Prilarix.Data
					.V3.TouTiao.Plan.Select(
						Prilarix.Data.V3.TouTiao.Plan.PlanId,
						PlanList.GroupId,
						PlanList.PlanName,
						Prilarix.Data.V3.TouTiao.Plan.Pause,
						Prilarix.Data.V3.TouTiao.Plan.DownloadType,
						Prilarix.Data.V3.TouTiao.Plan.DownloadUrl,
						Prilarix.Data.V3.TouTiao.Plan.AppType,
						Prilarix.Data.V3.TouTiao.Plan.Package,
						Prilarix.Data.V3.TouTiao.Plan.DownloadMode,
						Prilarix.Data.V3.TouTiao.Plan.OpenUrl,
						Prilarix.Data.V3.TouTiao.Plan.PromotionType,
						Prilarix.Data.V3.TouTiao.Plan.AwemeAccount,
						Prilarix.Data.V3.TouTiao.Plan.DeliveryRange,
						Prilarix.Data.V3.TouTiao.Plan.InventoryCatalog,
						Prilarix.Data.V3.TouTiao.Plan.InventoryType,
						Prilarix.Data.V3.TouTiao.Plan.SmartInventory,
						Prilarix.Data.V3.TouTiao.Plan.UnionVideoType,
						Prilarix.Data.V3.TouTiao.Plan.ConvertId,
						Prilarix.Data.V3.TouTiao.Plan.ExternalAction,
						Prilarix.Data.V3.TouTiao.Plan.DeepExternalAction,
						Prilarix.Data.V3.TouTiao.Plan.ExternalActions,
						Prilarix.Data.V3.TouTiao.Plan.AssetIds,
						Prilarix.Data.V3.TouTiao.Plan.ValueOptimizedType,
						Prilarix.Data.V3.TouTiao.Plan.ValueOptimizedOpen,
						Prilarix.Data.V3.TouTiao.Plan.ProductPlatformId,
						Prilarix.Data.V3.TouTiao.Plan.ProductPlatformIdNew,
						Prilarix.Data.V3.TouTiao.Plan.ProductId,
						Prilarix.Data.V3.TouTiao.Plan.ProductIdNew,
						Prilarix.Data.V3.TouTiao.Plan.AssetId,
						Prilarix.Data.V3.TouTiao.Plan.FeedDeliverySearch,
						Prilarix.Data.V3.TouTiao.Plan.TargetingPackageId,
						MaterialTargeting.District,
						MaterialTargeting.City,
						MaterialTargeting.RegionVersion,
						MaterialTargeting.BusinessIds,
						MaterialTargeting.LocationType,
						MaterialTargeting.Gender,
						MaterialTargeting.Age,
						MaterialTargeting.Career,
						MaterialTargeting.RetargetingTagsInclude,
						MaterialTargeting.RetargetingTagsExclude,
						MaterialTargeting.InterestActionMode,
						MaterialTargeting.ActionCategories,
						MaterialTargeting.ActionDays,
						MaterialTargeting.ActionScene,
						MaterialTargeting.ActionWords,
						MaterialTargeting.InterestCategories,
						MaterialTargeting.InterestWords,
						MaterialTargeting.AwemeFanBehaviors,
						MaterialTargeting.AwemeFanTimeScope,
						MaterialTargeting.AwemeFanAccounts,
						MaterialTargeting.AwemeFanCategories,
						MaterialTargeting.FilterAwemeAbnormalActive,
						MaterialTargeting.FilterAwemeFansCount,
						MaterialTargeting.FilterOwnAwemeFans,
						MaterialTargeting.SuperiorPopularityType,
						MaterialTargeting.FlowPackage,
						MaterialTargeting.ExcludeFlowPackage,
						MaterialTargeting.Platform,
						MaterialTargeting.AndroidOsv,
						MaterialTargeting.IosOsv,
						MaterialTargeting.DeviceType,
						MaterialTargeting.Ac,
						MaterialTargeting.Carrier,
						Prilarix.Data.V3.TouTiao.Plan.HideIfExists,
						Prilarix.Data.V3.TouTiao.Plan.ConvertedTimeDuration,
						Prilarix.Data.V3.TouTiao.Plan.HideIfConverted,
						MaterialTargeting.ActivateType,
						MaterialTargeting.ArticleCategory,
						MaterialTargeting.DeviceBrand,
						MaterialTargeting.LaunchPrice,
						MaterialTargeting.AutoExtendEnabled,
						MaterialTargeting.AutoExtendTargets,
						Prilarix.Data.V3.TouTiao.Plan.SmartBidType,
						Prilarix.Data.V3.TouTiao.Plan.AdjustCpa,
						Prilarix.Data.V3.TouTiao.Plan.FlowControlMode,
						Prilarix.Data.V3.TouTiao.Plan.BudgetMode,
						Prilarix.Data.V3.TouTiao.Plan.Budget,
						Prilarix.Data.V3.TouTiao.Plan.ScheduleType,
						Prilarix.Data.V3.TouTiao.Plan.StartDate,
						Prilarix.Data.V3.TouTiao.Plan.EndDate,
						Prilarix.Data.V3.TouTiao.Plan.Schedule,
						Prilarix.Data.V3.TouTiao.Plan.BidType,
						Prilarix.Data.V3.TouTiao.Plan.Bids,
						Prilarix.Data.V3.TouTiao.Plan.CpaBid,
						Prilarix.Data.V3.TouTiao.Plan.DeepBidType,
						Prilarix.Data.V3.TouTiao.Plan.DeepCpabid,
						Prilarix.Data.V3.TouTiao.Plan.LubanRoiGoal,
						Prilarix.Data.V3.TouTiao.Plan.RoiGoal,
						Prilarix.Data.V3.TouTiao.Plan.TrackUrl,
						Prilarix.Data.V3.TouTiao.Plan.ActionTrackUrl,
						Prilarix.Data.V3.TouTiao.Plan.VideoPlayEffectiveTrackUrl,
						Prilarix.Data.V3.TouTiao.Plan.VideoPlayDoneTrackUrl,
						Prilarix.Data.V3.TouTiao.Plan.VideoPlayTrackUrl,
						Prilarix.Data.V3.TouTiao.Plan.TrackUrlSendType,
						Prilarix.Data.V3.TouTiao.Plan.TrackUrlGroupType,
						Prilarix.Data.V3.TouTiao.Plan.TrackUrlGroupId,
						Prilarix.Data.V3.TouTiao.Plan.IntelligentFlowSwitch
					);

				// The filter is on PlanList.PlanId. The inner join below ties it to Plan.PlanId,
				// so only rows for the requested plan come back.
				data.WhereBuilder = PlanList.PlanId == planId;
				// Because this is an inner join, a Plan row with no matching PlanList row is
				// dropped from the result.
				data.InnerJoin(PlanList, new[] { new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.PlanId, PlanList.PlanId) });
				// MaterialTargeting is joined to Plan through TargetMd5. A plan whose TargetMd5
				// has no targeting row is excluded entirely, and several targeting rows with the
				// same TargetMd5 would produce several PlanEdit entries for one plan.
				data.InnerJoin(Prilarix.Data.V3.TouTiao.Plan, MaterialTargeting, new[] { new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.TargetMd5, MaterialTargeting.TargetMd5) });
				// The account id, not the plan id, decides which database index the query runs
				// against. Passing the wrong account therefore searches the wrong store and
				// returns no rows.
				var dbIndex = DBKeyHelper.GetDBIndex(accountId);
				// The reader's contents are checked for null and for a count of zero before any
				// row is read.
				var dr = data.ExecuteDataReader(dbIndex);
				// Both a null reader and a reader with no rows end here with the empty list.
				if (dr == null || dr.Count <= 0)
				{
					return arr;
				}

				// Each joined row becomes its own PlanEdit, so the returned list can hold more
				// than one entry for a single planId.
				foreach (var r in dr.Read())
				{
					// If the plan id text does not convert, PlanId falls back to 0L.
					var PlanId = MyConvert.ToLong((string)r[PlanList.PlanId], 0L);
					// Start and end dates are stored as strings and parsed here. They are computed
					// before the initializer and then assigned to StartTime and EndTime.
					var startTime = MyConvert.ToDateTime((string)r[Prilarix.Data.V3.TouTiao.Plan.StartDate]);
					var endTime = MyConvert.ToDateTime((string)r[Prilarix.Data.V3.TouTiao.Plan.EndDate]);
					// AccountId comes from the argument, not from a column. The ?.ToArray() and
					// ?.ToList() calls leave a property null when the helper returns null instead
					// of producing an empty collection. Age, ExternalActions, AssetIds and the
					// track URL properties take the helper result as returned. RegionVersion,
					// TrackUrlGroupType and TrackUrlGroupId use direct casts, and PlanName uses
					// ToString. Any exception raised by these reaches the catch below.
					var mod = new PlanEdit
					{
						AccountId = accountId,
						PlanId = PlanId,
						GroupId = Nu((object)r[PlanList.GroupId]),
						PlanName = r[PlanList.PlanName].ToString(),
						DeliveryRange = (ELaunchRange)MyConvert.ToInt((string)r[Prilarix.Data.V3.TouTiao.Plan.DeliveryRange], 0),
						UnionVideoType = (EFlowVideoIdeaType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.UnionVideoType]),
						BudgetMode = (EBudgetType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.BudgetMode]),
						Budget = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.Budget]),
						StartTime = startTime,
						EndTime = endTime,
						ScheduleType = (EGroupPutInTimeType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.ScheduleType]),
						ScheduleTime = MyJson.Deserialize<PlanSchedule[]>((string)r[Prilarix.Data.V3.TouTiao.Plan.Schedule]),
						Pricing = (EPlanBidType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.BidType]),
						Bid = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.Bids]),
						CpaBid = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.CpaBid]),
						FlowControlMode = (EGroupPutInSpeedType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.FlowControlMode]),
						ConvertId = Nu((object)r[Prilarix.Data.V3.TouTiao.Plan.ConvertId]),
						DeepBidType = (EDeepOpt?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.DeepBidType]),
						DeepCpabid = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.DeepCpabid]),
						HideIfConverted = (EFilterConvUserType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.HideIfConverted]),
						HideIfExists = Re((object)r[Prilarix.Data.V3.TouTiao.Plan.HideIfExists]),
						SmartBidType = (EAutoBidType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.SmartBidType]),
						AdjustCpa = Re((object)r[Prilarix.Data.V3.TouTiao.Plan.AdjustCpa]),
						RoiGoal = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.RoiGoal]),
						OpenUrl = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.OpenUrl]),
						DownloadType = (EDownloadType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.DownloadType]),
						DownloadUrl = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl]),
						AppType = (EGroupAppDownloadType?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.AppType]),
						Package = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.Package]),
						DownloadMode = (EDownloadMode?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.DownloadMode]),
						ProductPlatformId = Nu((object)r[Prilarix.Data.V3.TouTiao.Plan.ProductPlatformId]),
						AudiencePackageId = Nu((object)r[Prilarix.Data.V3.TouTiao.Plan.TargetingPackageId]),
						AwemeFanAccounts = Ie<long>((object)r[MaterialTargeting.AwemeFanAccounts])?.ToArray(),
						AwemeFanCategories = Ie<long>((object)r[MaterialTargeting.AwemeFanCategories])?.ToList(),
						AwemeFanBehaviors = Ie<EBehaviors>((object)r[MaterialTargeting.AwemeFanBehaviors])?.ToArray(),
						ActionCategories = Ie<long>((object)r[MaterialTargeting.ActionCategories])?.ToArray(),
						ActionDays = Re((object)r[MaterialTargeting.ActionDays]),
						ActionScene = Ie<EActionScene>((object)r[MaterialTargeting.ActionScene])?.ToArray(),
						ActionWords = Ie<long>((object)r[MaterialTargeting.ActionWords])?.ToArray(),
						AndroidOsv = (EAndroidVersion?)Re((object)r[MaterialTargeting.AndroidOsv]),
						IosOsv = (EIosVersion?)Re((object)r[MaterialTargeting.IosOsv]),
						Platform = Ie<EPlatformType>((object)r[MaterialTargeting.Platform])?.ToArray(),
						RetargetingTagsInclude = Ie<long>((object)r[MaterialTargeting.RetargetingTagsInclude])?.ToArray(),
						RetargetingTagsExclude = Ie<long>((object)r[MaterialTargeting.RetargetingTagsExclude])?.ToArray(),
						Gender = (EGender?)Re((object)r[MaterialTargeting.Gender]),
						Age = Ie<EAge>((object)r[MaterialTargeting.Age]),
						Carrier = Ie<ECarrierType>((object)r[MaterialTargeting.Carrier])?.ToArray(),
						Ac = Ie<ENetType>((object)r[MaterialTargeting.Ac])?.ToArray(),
						DeviceBrand = Ie<EDeviceBrand>((object)r[MaterialTargeting.DeviceBrand])?.ToArray(),
						ArticleCategory = Ie<EArticleCategory>((object)r[MaterialTargeting.ArticleCategory])?.ToArray(),
						ActivateType = Ie<EFirstActive>((object)r[MaterialTargeting.ActivateType])?.ToArray(),
						District = (EDistrict?)Re((object)r[MaterialTargeting.District]),
						City = Ie<int>((object)r[MaterialTargeting.City])?.ToArray(),
						RegionVersion = (string)r[MaterialTargeting.RegionVersion],
						BusinessIds = Ie<long>((object)r[MaterialTargeting.BusinessIds])?.ToArray(),
						LocationType = (ELocationType?)Re((object)r[MaterialTargeting.LocationType]),
						SuperiorPopularityType = (EMediaAudience?)Re((object)r[MaterialTargeting.SuperiorPopularityType]),
						FlowPackage = Ie<long>((object)r[MaterialTargeting.FlowPackage])?.ToArray(),
						ExcludeFlowPackage = Ie<long>((object)r[MaterialTargeting.ExcludeFlowPackage])?.ToArray(),
						DeviceType = Ie<EDeviceType>((object)r[MaterialTargeting.DeviceType])?.ToArray(),
						AutoExtendEnabled = Re((object)r[MaterialTargeting.AutoExtendEnabled]),
						AutoExtendTargets = Ie<ECanOpenAudience>((object)r[MaterialTargeting.AutoExtendTargets])?.ToArray(),
						LaunchPrice = Ie<int>((object)r[MaterialTargeting.LaunchPrice])?.ToArray(),
						InterestActionMode = (EActionInterestType?)Re((object)r[MaterialTargeting.InterestActionMode]),
						InterestCategories = Ie<long>((object)r[MaterialTargeting.InterestCategories])?.ToArray(),
						InterestWords = Ie<long>((object)r[MaterialTargeting.InterestWords])?.ToArray(),
						FilterAwemeAbnormalActive = Re((object)r[MaterialTargeting.FilterAwemeAbnormalActive]),
						FilterAwemeFansCount = Re((object)r[MaterialTargeting.FilterAwemeFansCount]),
						FilterOwnAwemeFans = Re((object)r[MaterialTargeting.FilterOwnAwemeFans]),
						Operation = (EOptStatus?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.Pause]),
						PromotionType = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.PromotionType]),
						AwemeAccount = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.AwemeAccount]),
						InventoryCatalog = (EInventoryCatalog?)Re(r[Prilarix.Data.V3.TouTiao.Plan.InventoryCatalog]),
						SmartInventory = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.SmartInventory]),
						ExternalAction = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.ExternalAction]),
						DeepExternalAction = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.DeepExternalAction]),
						ExternalActions = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.ExternalActions]),
						AssetIds = Ie<long>((object)r[Prilarix.Data.V3.TouTiao.Plan.AssetIds]),
						ValueOptimizedOpen = Re((object)r[Prilarix.Data.V3.TouTiao.Plan.ValueOptimizedOpen]),
						ValueOptimizedType = Re((object)r[Prilarix.Data.V3.TouTiao.Plan.ValueOptimizedType]),
						ProductId = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.ProductId]),
						AssetId = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.AssetId]),
						FeedDeliverySearch = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.FeedDeliverySearch]),
						Career = Ie<ECareer>((object)r[MaterialTargeting.Career])?.ToArray(),
						AwemeFanTimeScope = Ts((object)r[MaterialTargeting.AwemeFanTimeScope]),
						ConvertedTimeDuration = (EFilterTimeRange?)Re((object)r[Prilarix.Data.V3.TouTiao.Plan.ConvertedTimeDuration]),
						LubanRoiGoal = Tde((object)r[Prilarix.Data.V3.TouTiao.Plan.LubanRoiGoal]),
						TrackUrl = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.TrackUrl]),
						ActionTrackUrl = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.ActionTrackUrl]),
						VideoPlayEffectiveTrackUrl = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.VideoPlayEffectiveTrackUrl]),
						VideoPlayDoneTrackUrl = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.VideoPlayDoneTrackUrl]),
						VideoPlayTrackUrl = Ie<string>((object)r[Prilarix.Data.V3.TouTiao.Plan.VideoPlayTrackUrl]),
						TrackUrlSendType = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.TrackUrlSendType]),
						TrackUrlGroupType = (string)r[Prilarix.Data.V3.TouTiao.Plan.TrackUrlGroupType],
						TrackUrlGroupId = (long?)r[Prilarix.Data.V3.TouTiao.Plan.TrackUrlGroupId],
						IntelligentFlowSwitch = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.IntelligentFlowSwitch]),
					};

					// These two assignments run after the initializer, so the ProductPlatformIdNew
					// and ProductIdNew columns always replace the values just read from
					// ProductPlatformId and ProductId.
					mod.ProductPlatformId = Nu((object)r[Prilarix.Data.V3.TouTiao.Plan.ProductPlatformIdNew]);
					mod.ProductId = Ts((object)r[Prilarix.Data.V3.TouTiao.Plan.ProductIdNew]);

					// The inventory types are read after the object is built because keeping them
					// depends on the catalog value, which may be adjusted next.
					var inventoryTypes = Ie<EInventoryType>((object)r[Prilarix.Data.V3.TouTiao.Plan.InventoryType])?.ToArray();
					// A row with no stored catalog but with at least one inventory type is treated
					// as a manual selection. For example, a null catalog with two inventory types
					// becomes Manual. A null catalog with a null or empty type list stays null.
					if (!mod.InventoryCatalog.HasValue && inventoryTypes != null && inventoryTypes.Length != 0)
					{
						mod.InventoryCatalog = EInventoryCatalog.Manual;
					}

					// Inventory types are kept only under the Manual catalog. If the catalog is
					// any other value, InventoryType is set to null even when the column held
					// types, so the two properties stay consistent.
					mod.InventoryType = mod.InventoryCatalog == EInventoryCatalog.Manual ? inventoryTypes : null;

					// The finished object is added only after both the product override and the
					// inventory adjustments have been applied.
					arr.Add(mod);
				}

				return arr;
			}
			catch (Exception ex)
			{
				// The error is logged together with the exception. A fresh empty list is returned,
				// and any PlanEdit objects already built for earlier rows are discarded.
				AppLogger.Instance.Log.Error(Strings.Get(107324), ex);
				return new List<PlanEdit>();
			}
		}
	}
}
