/*
 * Converts between the feed's own edit and info models and the API's snake_case request and
 * response models, with one static method per type pair and direction. The write side
 * (ToCreateModel, ToUpdateModel, ToApiModel, ToApiModelHostProject) turns decimal money into
 * integers scaled by 1000 and turns times into formatted strings or millisecond timestamps. The
 * read side (ToModel, ToModelFromApiModel, ToModelHostProject) divides money by 1000 and parses
 * times back. Nested objects pass through the matching overload, and most overloads return null
 * for a null input, so optional sections stay null. The methods share no state and need no
 * particular call order.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static lMobHZJtxp3LxAKMZL.XLWyHBjuvPFp7g8CQg;

namespace QuaveNor.Feed.Kuaishou
{
	/// <summary>
	/// Static mapping helpers only. Overloads are picked by parameter type, so ToModel and
	/// ToApiModel each have many unrelated targets, and adding a new pair means choosing argument
	/// types that do not clash with the ones already here.
	/// </summary>
	internal class Model2ApiModel
	{
		/// <summary>
		/// Builds AccountInfo from advertiser data. user_id is wrapped as a non-null long?,
		/// corporation_name becomes CompanyName and user_name becomes AccountName. The input is
		/// dereferenced without a null check, so callers must pass a real object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AccountInfo ToAccountModel(QuaveNor.Kuaishou.Advertiser.Info.Data o)
		{
			return new AccountInfo
			{
				UserId = new long?(o.user_id),
				CompanyName = o.corporation_name,
				AccountName = o.user_name
			};
		}

		/// <summary>
		/// Builds the unit create request from a GroupEdit; a null edit gives null. Ids and plain
		/// integer settings drop a missing value to 0 through GetValueOrDefault. Money and most
		/// optional fields keep null, so an unset price is left null rather than becoming 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Unit.Create.Model ToCreateModel(GroupEdit o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Unit.Create.Model result;
			if (flag)
			{
				result = null;
			}
			else
			{
				QuaveNor.Kuaishou.Unit.Create.Model model = new QuaveNor.Kuaishou.Unit.Create.Model();
				long? accountId = o.AccountId;
				// A missing AccountId or PlanId is sent as 0, because GetValueOrDefault replaces
				// null with the type default.
				model.advertiser_id = accountId.GetValueOrDefault();
				accountId = o.PlanId;
				model.campaign_id = accountId.GetValueOrDefault();
				model.unit_name = o.GroupName;
				EPutStatus? putStatus = o.PutStatus;
				// The enum goes out as its underlying integer, and null stays null when no status
				// was chosen. For example, an EPutStatus member whose value is 2 is sent as 2.
				model.put_status = ((putStatus == null) ? default(int?) : new int?((int)putStatus.GetValueOrDefault()));
				model.template_id = o.TemplateId;
				int? intValue = o.BidType;
				// BidType, UseAppMarket, DeepConversionType, UnitType and ShowMode all collapse
				// null to 0 in this request.
				model.bid_type = intValue.GetValueOrDefault();
				intValue = o.UseAppMarket;
				model.use_app_market = intValue.GetValueOrDefault();
				model.app_store = o.AppStore;
				double? num2 = o.Bid;
				// Money is multiplied by 1000 and the long cast truncates toward zero. A Bid of
				// 12.3456 becomes 12345.6 and is sent as 12345. CpaBid, DeepConversionBid and
				// DayBudget below follow the same rule, and a null amount stays null.
				model.bid = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				num2 = o.CpaBid;
				model.cpa_bid = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				model.smart_bid = o.SmartBid;
				model.ocpx_action_type = o.OcpxActionType;
				intValue = o.DeepConversionType;
				model.deep_conversion_type = intValue.GetValueOrDefault();
				model.roi_ratio = o.RoiRatio;
				num2 = o.DeepConversionBid;
				model.deep_conversion_bid = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				model.scene_id = o.SceneId;
				intValue = o.UnitType;
				model.unit_type = intValue.GetValueOrDefault();
				DateTime? beginTime = o.BeginTime;
				// Begin and end times are rendered with the format string returned by
				// PbRrElXiqB(2208). ToUpdateModel(GroupEdit) uses the same lookup, so create and
				// update share one time format. A missing time stays null.
				model.begin_time = ((beginTime != null) ? o.BeginTime.Value.ToString(PbRrElXiqB(2208)) : null);
				beginTime = o.EndTime;
				model.end_time = ((beginTime != null) ? o.EndTime.Value.ToString(PbRrElXiqB(2208)) : null);
				model.schedule_time = o.ScheduleTime;
				num2 = o.DayBudget;
				model.day_budget = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				// Each schedule entry is scaled and truncated on its own, so [10.5, 20] becomes
				// [10500, 20000]. A null schedule stays null and an empty one becomes an empty
				// array.
				model.day_budget_schedule = ((o.DayBudgetSchedule == null) ? null : o.DayBudgetSchedule.Select((double i) => (long)(i * 1000.0)).ToArray<long>());
				model.convert_id = o.ConvertId;
				model.url_type = o.UrlType;
				model.web_uri_type = o.WebUriType;
				model.url = o.Url;
				model.schema_uri = o.SchemaUri;
				model.app_id = o.AppId;
				intValue = o.ShowMode;
				model.show_mode = intValue.GetValueOrDefault();
				model.site_type = o.SiteType;
				// GiftData and Target go through the ToApiModel overloads below, which return null
				// for null input, so these optional sections are simply left null on the request.
				model.gift_data = ToApiModel(o.GiftData);
				model.video_landing_page = o.VideoLandingPage;
				model.auto_target = o.AutoTarget;
				model.auto_create_photo = o.AutoCreatePhoto;
				model.smart_cover = o.SmartCover;
				model.asset_mining = o.AssetMining;
				model.intention_target = o.IntentionTarget;
				// The edit's PageGroupId is what fills group_id here.
				model.group_id = o.PageGroupId;
				model.target = ToApiModel(o.Target);
				result = model;
			}
			return result;
		}

		/// <summary>
		/// Maps a unit read from the API back to GroupInfo, roughly the reverse of
		/// ToCreateModel(GroupEdit). The input is not null-checked. Integer money is divided by
		/// 1000, so a bid of 12345 reads as 12.345. Pause is true for any put_status other than 1.
		/// Status is cast to EGroupStatus with no range check. Schedule is set to null, while
		/// ScheduleTime carries the raw value. template_id is widened to long only when present.
		/// Times go through ToNullableDateTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GroupInfo ToModelFromApiModel(QuaveNor.Kuaishou.Unit.UnitInfo o)
		{
			return new GroupInfo
			{
				PlanId = new long?(o.campaign_id),
				GroupId = new long?(o.unit_id),
				GroupName = o.unit_name,
				Status = new EGroupStatus?((EGroupStatus)o.status),
				Pause = new bool?(o.put_status != 1),
				CreateChannel = new int?(o.create_channel),
				ReviewDetail = o.review_detail,
				BidType = new int?(o.bid_type),
				Bid = new double?((double)o.bid / 1000.0),
				CpaBid = new double?((double)o.cpa_bid / 1000.0),
				OcpxActionType = new int?(o.ocpx_action_type),
				DeepConversionType = new int?(o.deep_conversion_type),
				DeepConversionBid = new double?((double)o.deep_conversion_bid / 1000.0),
				DayBudget = new double?((double)o.day_budget / 1000.0),
				DayBudgetSchedule = ((o.day_budget_schedule == null) ? null : o.day_budget_schedule.Select((long i) => (double)i / 1000.0).ToArray<double>()),
				Speed = new int?(o.speed),
				BeginTime = o.begin_time.ToNullableDateTime(),
				EndTime = o.end_time.ToNullableDateTime(),
				Schedule = null,
				ScheduleTime = o.schedule_time,
				SceneId = o.scene_id,
				ShowMode = new int?(o.show_mode),
				UnitType = new int?(o.unit_type),
				ConvertId = new int?(o.convert_id),
				UseAppMarket = new int?(o.use_app_market),
				AppStore = o.app_store,
				UrlType = new int?(o.url_type),
				WebUriType = o.web_uri_type,
				Url = o.url,
				AppId = new long?(o.app_id),
				AppIconUrl = o.app_icon_url,
				DiverseData = ToModel(o.diverse_data),
				Target = ToModel(o.target),
				GiftData = ToModel(o.gift_data),
				SmartBid = o.smart_bid,
				RoiRatio = o.roi_ratio,
				SiteType = o.site_type,
				VideoLandingPage = o.video_landing_page,
				AutoCreatePhoto = o.auto_create_photo,
				AutoTarget = new bool?(o.auto_target),
				SmartCover = new bool?(o.smart_cover),
				AssetMining = new bool?(o.asset_mining),
				TemplateId = (o.template_id != null) ? new long?((long)o.template_id.GetValueOrDefault()) : default(long?),
				SchemaUri = o.schema_uri,
				IntentionTarget = o.intention_target,
				PageGroupDetail = ToModel(o.page_group_detail),
				CreateTime = o.create_time.ToNullableDateTime(),
				UpdateTime = o.update_time.ToNullableDateTime()
			};
		}

		/// <summary>
		/// Copies a page group and its review entries. A null detail or a null review list stays
		/// null. Each review entry becomes a new PageReviewDetail holding the page id, the review
		/// status and the review detail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PageGroupDetail ToModel(QuaveNor.Kuaishou.Unit.PageGroupDetail o)
		{
			bool flag = o == null;
			PageGroupDetail result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new PageGroupDetail
				{
					GroupId = o.group_id,
					GroupName = o.group_name,
					PageReviewDetail = ((o.page_review_detail == null) ? null : o.page_review_detail.Select(delegate (QuaveNor.Kuaishou.Unit.PageReviewDetail i)
					{
						return new PageReviewDetail
						{
							PageId = i.page_id,
							ReviewStatus = i.review_status,
							ReviewDetail = i.review_detail
						};
					}).ToArray<PageReviewDetail>())
				};
			}
			return result;
		}

		/// <summary>
		/// Read-side gift mapping: the target action type and the code are copied one to one. It is
		/// the inverse of ToApiModel(GiftData) further down.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GiftData ToModel(QuaveNor.Kuaishou.Unit.GiftData o)
		{
			bool flag = o == null;
			GiftData result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new GiftData
				{
					TargetActionType = o.target_action_type,
					Code = o.code
				};
			}
			return result;
		}

		/// <summary>
		/// Copies the app name, package name and device OS type from the API shape, returning null
		/// for a null input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DiverseData ToModel(QuaveNor.Kuaishou.Unit.DiverseData o)
		{
			bool flag = o == null;
			DiverseData result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new DiverseData
				{
					AppName = o.app_name,
					AppPackageName = o.app_package_name,
					DeviceOsType = o.device_os_type
				};
			}
			return result;
		}

		/// <summary>
		/// Translates targeting from the API shape field by field. Most values and lists are
		/// assigned directly. Age, IntelliExtend and BehaviorInterest are rebuilt through their own
		/// ToModel overloads, so each nested part may independently be null. ToApiModel(Target)
		/// maps the same fields in the other direction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.Target ToModel(QuaveNor.Kuaishou.Target o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.Target result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.Target
				{
					Region = o.region,
					DistrictIds = o.district_ids,
					UserType = o.user_type,
					Age = ToModel(o.age),
					AgesRange = o.ages_range,
					Gender = o.gender,
					PlatformOs = o.platform_os,
					AndroidOsv = o.android_osv,
					IosOsv = o.ios_osv,
					Network = o.network,
					DeviceBrand = o.device_brand,
					DevicePrice = o.device_price,
					BusinessInterestType = o.business_interest_type,
					BusinessInterest = o.business_interest,
					FansStar = o.fans_star,
					InterestVideo = o.interest_video,
					AppInterest = o.app_interest,
					AppInterestIds = o.app_interest_ids,
					AppIds = o.app_ids,
					AppNames = o.app_names,
					Population = o.population,
					ExcludePopulation = o.exclude_population,
					PaidAudience = o.paid_audience,
					IntelliExtend = ToModel(o.intelli_extend),
					FilterConvertedLevel = o.filter_converted_level,
					BehaviorInterest = ToModel(o.behavior_interest),
					Media = o.media,
					ExcludeMedia = o.exclude_media,
					MediaSourceType = o.media_source_type
				};
			}
			return result;
		}

		/// <summary>
		/// Copies min and max unchanged. No range check is made, so whatever bounds the API
		/// returned are kept as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.Age ToModel(QuaveNor.Kuaishou.Age o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.Age result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.Age
				{
					Min = o.min,
					Max = o.max
				};
			}
			return result;
		}

		/// <summary>
		/// Copies the open switch and the three no-break switches one to one. The write-side
		/// counterpart is ToApiModel(IntelliExtend).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntelliExtend ToModel(QuaveNor.Kuaishou.IntelliExtend o)
		{
			bool flag = o == null;
			IntelliExtend result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new IntelliExtend
				{
					IsOpen = o.is_open,
					NoAgeBreak = o.no_age_break,
					NoGenderBreak = o.no_gender_break,
					NoAreaBreak = o.no_area_break
				};
			}
			return result;
		}

		/// <summary>
		/// Rebuilds both halves through their own overloads. A BehaviorInterest with only behavior
		/// set yields a result whose Interest is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static BehaviorInterest ToModel(QuaveNor.Kuaishou.BehaviorInterest o)
		{
			bool flag = o == null;
			BehaviorInterest result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new BehaviorInterest
				{
					Behavior = ToModel(o.behavior),
					Interest = ToModel(o.interest)
				};
			}
			return result;
		}

		/// <summary>
		/// Only the label is carried across. The result type is InterestKs, which
		/// ToApiModel(InterestKs) turns back into an Interest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static InterestKs ToModel(QuaveNor.Kuaishou.Interest o)
		{
			bool flag = o == null;
			InterestKs result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new InterestKs
				{
					Label = o.label
				};
			}
			return result;
		}

		/// <summary>
		/// Keywords go through ToModelKeyword and are then turned into an array. The
		/// null-conditional keeps a null keyword list null instead of calling ToArray on it. The
		/// label, time, strength and scene types are copied as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.Behavior ToModel(QuaveNor.Kuaishou.Behavior o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.Behavior result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.Behavior
				{
					Keyword = ToModelKeyword(o.keyword)?.ToArray(),
					Label = o.label,
					TimeType = o.time_type,
					StrengthType = o.strength_type,
					SceneType = o.scene_type
				};
			}
			return result;
		}

		/// <summary>
		/// Builds a list with one Keyword per input element, in the same order, copying id and
		/// name. Null input gives null and an empty array gives an empty list. The caller in
		/// ToModel(Behavior) converts the list to an array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<QuaveNor.Feed.Kuaishou.Model.Keyword> ToModelKeyword(QuaveNor.Kuaishou.Keyword[] o)
		{
			bool flag = o == null;
			List<QuaveNor.Feed.Kuaishou.Model.Keyword> result;
			if (flag)
			{
				result = null;
			}
			else
			{
				List<QuaveNor.Feed.Kuaishou.Model.Keyword> list = new List<QuaveNor.Feed.Kuaishou.Model.Keyword>();
				// Every element is dereferenced, so the array must not contain null entries.
				foreach (QuaveNor.Kuaishou.Keyword keyword in o)
				{
					list.Add(new QuaveNor.Feed.Kuaishou.Model.Keyword
					{
						Id = keyword.id,
						Name = keyword.name
					});
				}
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Write-side counterpart of ToModel(GiftData): the target action type and the code go back
		/// into the request shape, and null in gives null out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Unit.GiftData ToApiModel(QuaveNor.Feed.Kuaishou.Model.GiftData o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Unit.GiftData result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Unit.GiftData
				{
					target_action_type = o.TargetActionType,
					code = o.Code
				};
			}
			return result;
		}

		/// <summary>
		/// Inverse of ToModel(Target) over the same fields. Age, IntelliExtend and BehaviorInterest
		/// are rebuilt through the ToApiModel overloads below, and every other field is assigned
		/// directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Target ToApiModel(QuaveNor.Feed.Kuaishou.Model.Target o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Target result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Target
				{
					region = o.Region,
					district_ids = o.DistrictIds,
					user_type = o.UserType,
					age = ToApiModel(o.Age),
					ages_range = o.AgesRange,
					gender = o.Gender,
					platform_os = o.PlatformOs,
					android_osv = o.AndroidOsv,
					ios_osv = o.IosOsv,
					network = o.Network,
					device_brand = o.DeviceBrand,
					device_price = o.DevicePrice,
					business_interest_type = o.BusinessInterestType,
					business_interest = o.BusinessInterest,
					fans_star = o.FansStar,
					interest_video = o.InterestVideo,
					app_interest = o.AppInterest,
					app_interest_ids = o.AppInterestIds,
					app_ids = o.AppIds,
					app_names = o.AppNames,
					population = o.Population,
					exclude_population = o.ExcludePopulation,
					paid_audience = o.PaidAudience,
					intelli_extend = ToApiModel(o.IntelliExtend),
					filter_converted_level = o.FilterConvertedLevel,
					behavior_interest = ToApiModel(o.BehaviorInterest),
					media = o.Media,
					media_source_type = o.MediaSourceType,
					exclude_media = o.ExcludeMedia
				};
			}
			return result;
		}

		/// <summary>
		/// Copies min and max into the API age object with no range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Age ToApiModel(QuaveNor.Feed.Kuaishou.Model.Age o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Age result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Age
				{
					min = o.Min,
					max = o.Max
				};
			}
			return result;
		}

		/// <summary>
		/// Copies the open switch and the three no-break switches into the API shape.
		/// ToModel(IntelliExtend) is the matching read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.IntelliExtend ToApiModel(QuaveNor.Feed.Kuaishou.Model.IntelliExtend o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.IntelliExtend result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.IntelliExtend
				{
					is_open = o.IsOpen,
					no_age_break = o.NoAgeBreak,
					no_gender_break = o.NoGenderBreak,
					no_area_break = o.NoAreaBreak
				};
			}
			return result;
		}

		/// <summary>
		/// Converts behavior and interest separately, so either side can be null independently on
		/// the request.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.BehaviorInterest ToApiModel(QuaveNor.Feed.Kuaishou.Model.BehaviorInterest o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.BehaviorInterest result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.BehaviorInterest
				{
					behavior = ToApiModel(o.Behavior),
					interest = ToApiModel(o.Interest)
				};
			}
			return result;
		}

		/// <summary>
		/// The label is copied into a new string array by ToArray, so later changes to the request
		/// array do not touch the InterestKs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Interest ToApiModel(InterestKs o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Interest result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Interest
				{
					label = o.Label.ToArray<string>()
				};
			}
			return result;
		}

		/// <summary>
		/// Keywords go through ToApiModel(Keyword[]). The label, time, strength and scene types are
		/// passed as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Behavior ToApiModel(QuaveNor.Feed.Kuaishou.Model.Behavior o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Behavior result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Behavior
				{
					keyword = ToApiModel(o.Keyword),
					label = o.Label,
					time_type = o.TimeType,
					strength_type = o.StrengthType,
					scene_type = o.SceneType
				};
			}
			return result;
		}

		/// <summary>
		/// Produces a new array of the same length and order, with each keyword's id and name
		/// copied. Null input gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Keyword[] ToApiModel(QuaveNor.Feed.Kuaishou.Model.Keyword[] o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Keyword[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = o.Select((QuaveNor.Feed.Kuaishou.Model.Keyword i) => new QuaveNor.Kuaishou.Keyword
				{
					id = i.Id,
					name = i.Name
				}).ToArray<QuaveNor.Kuaishou.Keyword>();
			}
			return result;
		}

		/// <summary>
		/// Builds the unit update request. Unlike ToCreateModel(GroupEdit), it addresses the unit
		/// by GroupId, passes UseAppMarket and ShowMode through without defaulting them to 0, and
		/// carries only a subset of the create fields. Money uses the same multiply-by-1000
		/// truncation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Unit.Update.Model ToUpdateModel(GroupEdit o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Unit.Update.Model result;
			if (flag)
			{
				result = null;
			}
			else
			{
				QuaveNor.Kuaishou.Unit.Update.Model model = new QuaveNor.Kuaishou.Unit.Update.Model();
				long? accountId = o.AccountId;
				model.advertiser_id = accountId.GetValueOrDefault();
				accountId = o.GroupId;
				// A missing GroupId becomes 0.
				model.unit_id = accountId.GetValueOrDefault();
				model.unit_name = o.GroupName;
				model.use_app_market = o.UseAppMarket;
				model.app_store = ((o.AppStore != null) ? o.AppStore : null);
				double? num2 = o.Bid;
				// result and model refer to the same request object, so the result.bid assignment
				// below writes into model.
				result = model;
				long? num3;
				// A Bid of 0.5 is sent as 500, and no Bid sends null.
				if (num2 == null)
				{
					accountId = default(long?);
					num3 = accountId;
				}
				else
				{
					num2 = o.Bid;
					num3 = new long?((long)(num2.GetValueOrDefault() * 1000.0));
				}
				result.bid = num3;
				num2 = o.CpaBid;
				model.cpa_bid = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				num2 = o.DeepConversionBid;
				model.deep_conversion_bid = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				model.roi_ratio = o.RoiRatio;
				DateTime? beginTime = o.BeginTime;
				model.begin_time = ((beginTime != null) ? o.BeginTime.Value.ToString(PbRrElXiqB(2208)) : null);
				// End time has three cases. If EndTime is set, it is sent formatted. If only
				// BeginTime is set, end_time is an empty string. If neither is set, end_time is
				// null. So a begin time without an end time yields an empty end_time rather than
				// none.
				if (o.EndTime != null)
				{
					model.end_time = o.EndTime.Value.ToString(PbRrElXiqB(2208));
				}
				else
				{
					model.end_time = ((o.BeginTime != null) ? string.Empty : null);
				}
				model.schedule_time = o.ScheduleTime;
				num2 = o.DayBudget;
				model.day_budget = ((num2 != null) ? new long?((long)(num2.GetValueOrDefault() * 1000.0)) : default(long?));
				// Budget schedule entries are scaled one by one, as in create: 7.25 becomes 7250.
				model.day_budget_schedule = ((o.DayBudgetSchedule == null) ? null : o.DayBudgetSchedule.Select((double i) => (long)(i * 1000.0)).ToArray<long>());
				model.url_type = o.UrlType;
				model.web_uri_type = o.WebUriType;
				model.url = o.Url;
				model.app_id = o.AppId;
				model.show_mode = o.ShowMode;
				model.template_id = o.TemplateId;
				model.intention_target = o.IntentionTarget;
				model.target = ToApiModel(o.Target);
			}
			return result;
		}

		/// <summary>
		/// Builds the creative create request; a null edit gives null. Ids and texts are copied
		/// without defaulting. NewExposeTag items become request tags. PutStatus goes out as its
		/// enum integer, or as null when unset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.Create.Model ToCreateModel(IdeaEdit o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Creative.Create.Model result;
			if (flag)
			{
				result = null;
			}
			else
			{
				QuaveNor.Kuaishou.Creative.Create.Model model = new QuaveNor.Kuaishou.Creative.Create.Model
				{
					advertiser_id = o.AccountId,
					unit_id = o.GroupId,
					creative_name = o.IdeaName,
					photo_id = o.PhotoId,
					image_token = o.ImageToken,
					creative_material_type = o.CreativeMaterialType,
					image_tokens = o.ImageTokens,
					action_bar_text = o.ActionBarText,
					description = o.Description,
					short_slogan = o.ShortSlogan,
					sticker_title = o.StickerTitle,
					overlay_type = o.OverlayType,
					expose_tag = o.ExposeTag,
					site_id = o.SiteId,
					click_track_url = o.ClickTrackUrl,
					impression_url = o.ImpressionUrl,
					ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
					actionbar_click_url = o.ActionbarClickUrl,
					creative_category = o.CreativeCategory,
					creative_tag = o.CreativeTag
				};
				// Each tag keeps its text and url. A null tag list stays null and an empty one
				// becomes an empty list.
				model.new_expose_tag = ((o.NewExposeTag == null) ? null : o.NewExposeTag.Select(delegate (QuaveNor.Feed.Kuaishou.Model.NewExposeTag i)
				{
					return new QuaveNor.Kuaishou.Creative.NewExposeTag
					{
						text = i.Text,
						url = i.Url
					};
				}).ToList<QuaveNor.Kuaishou.Creative.NewExposeTag>());
				EPutStatus? putStatus = o.PutStatus;
				// result aliases model, so the put_status assignment lands on the same request.
				result = model;
				int? num;
				if (putStatus == null)
				{
					num = default(int?);
				}
				else
				{
					num = new int?((int)putStatus.GetValueOrDefault());
				}
				result.put_status = num;
			}
			return result;
		}

		/// <summary>
		/// Builds the batch creative update. Tracking URLs sit once at batch level, and
		/// per-creative content comes from ToApiModel(IdeaBatchEditItem[]). A null edit gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.Batch.Update.Model ToUpdateModel(IdeaBatchEdit o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Creative.Batch.Update.Model result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Creative.Batch.Update.Model
				{
					advertiser_id = o.AccountId,
					unit_id = o.GroupId,
					click_track_url = o.ClickTrackUrl,
					impression_url = o.ImpressionUrl,
					ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
					actionbar_click_url = o.ActionbarClickUrl,
					creatives = ToApiModel(o.Creatives)
				};
			}
			return result;
		}

		/// <summary>
		/// Builds one BatchAddInfo per item, index for index, so output position i always matches
		/// input item i. Null input gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.BatchAddInfo[] ToApiModel(IdeaBatchEditItem[] o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Creative.BatchAddInfo[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				QuaveNor.Kuaishou.Creative.BatchAddInfo[] array = new QuaveNor.Kuaishou.Creative.BatchAddInfo[o.Length];
				for (int i = 0; i < o.Length; i++)
				{
					// IdeaId is sent as its decimal string, so 42 becomes "42" and null stays
					// null. A missing CreativeMaterialType becomes 0. Items must not be null,
					// since each one is dereferenced.
					array[i] = new QuaveNor.Kuaishou.Creative.BatchAddInfo
					{
						creative_name = o[i].IdeaName,
						creative_id = o[i].IdeaId?.ToString(),
						photo_id = o[i].PhotoId,
						image_token = o[i].ImageToken,
						creative_material_type = o[i].CreativeMaterialType.GetValueOrDefault(),
						image_tokens = o[i].ImageTokens,
						action_bar_text = o[i].ActionBarText,
						description = o[i].Description,
						short_slogan = o[i].ShortSlogan,
						sticker_title = o[i].StickerTitle,
						overlay_type = o[i].OverlayType,
						site_id = o[i].SiteId,
						new_expose_tag = ((o[i].NewExposeTag == null) ? null : o[i].NewExposeTag.Select(delegate (QuaveNor.Feed.Kuaishou.Model.NewExposeTag j)
						{
							return new QuaveNor.Kuaishou.Creative.NewExposeTag
							{
								text = j.Text,
								url = j.Url
							};
						}).ToList<QuaveNor.Kuaishou.Creative.NewExposeTag>())
					};
				}
				result = array;
			}
			return result;
		}

		/// <summary>
		/// Builds the programmatic creative create request; the input is not null-checked. Each
		/// PhotoList entry's ImageToken fills cover_image_token. The SmartCover and AssetMining
		/// switches are included, and every other field is copied as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.Advanced.Program.Create.Model ToCreateModel(ProgramIdeaEdit o)
		{
			return new QuaveNor.Kuaishou.Creative.Advanced.Program.Create.Model
			{
				advertiser_id = o.AccountId,
				unit_id = o.GroupId,
				package_name = o.PackageName,
				photo_list = ((o.PhotoList == null) ? null : o.PhotoList.Select(delegate (QuaveNor.Feed.Kuaishou.Model.PhotoList i)
				{
					return new QuaveNor.Kuaishou.Creative.PhotoList
					{
						photo_id = i.PhotoId,
						cover_image_token = i.ImageToken,
						creative_material_type = i.CreativeMaterialType
					};
				}).ToArray<QuaveNor.Kuaishou.Creative.PhotoList>()),
				horizontal_photo_ids = o.HorizontalPhotoIds,
				vertical_photo_ids = o.VerticalPhotoIds,
				cover_image_tokens = o.CoverImageTokens,
				site_id = o.SiteId,
				sticker_styles = o.StickerStyles,
				cover_slogans = o.CoverSlogans,
				action_bar = o.ActionBar,
				captions = o.Captions,
				click_url = o.ClickUrl,
				actionbar_click_url = o.ActionbarClickUrl,
				creative_category = o.CreativeCategory,
				creative_tag = o.CreativeTag,
				smart_cover = o.SmartCover,
				asset_mining = o.AssetMining
			};
		}

		/// <summary>
		/// Builds the programmatic creative update request, mirroring the create mapping. The
		/// differences are that SiteId collapses to 0 when missing and that no smart_cover or
		/// asset_mining value is set. The input is not null-checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.Advanced.Program.Update.Model ToUpdateModel(ProgramIdeaEdit o)
		{
			return new QuaveNor.Kuaishou.Creative.Advanced.Program.Update.Model
			{
				advertiser_id = o.AccountId,
				unit_id = o.GroupId,
				package_name = o.PackageName,
				photo_list = ((o.PhotoList == null) ? null : o.PhotoList.Select(delegate (QuaveNor.Feed.Kuaishou.Model.PhotoList i)
				{
					return new QuaveNor.Kuaishou.Creative.PhotoList
					{
						photo_id = i.PhotoId,
						cover_image_token = i.ImageToken,
						creative_material_type = i.CreativeMaterialType
					};
				}).ToArray<QuaveNor.Kuaishou.Creative.PhotoList>()),
				horizontal_photo_ids = o.HorizontalPhotoIds,
				vertical_photo_ids = o.VerticalPhotoIds,
				cover_image_tokens = o.CoverImageTokens,
				site_id = o.SiteId.GetValueOrDefault(),
				sticker_styles = o.StickerStyles,
				cover_slogans = o.CoverSlogans,
				action_bar = o.ActionBar,
				captions = o.Captions,
				click_url = o.ClickUrl,
				actionbar_click_url = o.ActionbarClickUrl,
				creative_category = o.CreativeCategory,
				creative_tag = o.CreativeTag
			};
		}

		/// <summary>
		/// Builds the single creative update request, addressed by IdeaId, which is 0 when missing.
		/// It carries no unit id, material type, expose_tag or put status, unlike
		/// ToCreateModel(IdeaEdit). The input is not null-checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Creative.Update.Model ToUpdateCreativeModel(IdeaEdit o)
		{
			return new QuaveNor.Kuaishou.Creative.Update.Model
			{
				advertiser_id = o.AccountId,
				creative_id = o.IdeaId.GetValueOrDefault(),
				creative_name = o.IdeaName,
				photo_id = o.PhotoId,
				image_token = o.ImageToken,
				image_tokens = o.ImageTokens,
				action_bar_text = o.ActionBarText,
				description = o.Description,
				short_slogan = o.ShortSlogan,
				sticker_title = o.StickerTitle,
				overlay_type = o.OverlayType,
				site_id = o.SiteId,
				click_track_url = o.ClickTrackUrl,
				impression_url = o.ImpressionUrl,
				ad_photo_played_t3s_url = o.AdPhotoPlayedT3sUrl,
				actionbar_click_url = o.ActionbarClickUrl,
				creative_category = o.CreativeCategory,
				creative_tag = o.CreativeTag,
				new_expose_tag = ((o.NewExposeTag == null) ? null : o.NewExposeTag.Select(delegate (QuaveNor.Feed.Kuaishou.Model.NewExposeTag i)
				{
					return new QuaveNor.Kuaishou.Creative.NewExposeTag
					{
						text = i.Text,
						url = i.Url
					};
				}).ToList<QuaveNor.Kuaishou.Creative.NewExposeTag>())
			};
		}

		/// <summary>
		/// Maps a creative from the API to IdeaInfo; the input must be non-null. Status is cast to
		/// EIdeaStatus with no range check, and Pause is true unless put_status is 1. Display info
		/// and programmed material go through their ToModel overloads, which return null for
		/// missing parts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IdeaInfo ToModel(QuaveNor.Kuaishou.Creative.CreativeInfo o)
		{
			IdeaInfo ideaInfo = new IdeaInfo
			{
				PlanId = new long?(o.campaign_id),
				GroupId = new long?(o.unit_id),
				IdeaId = new long?(o.creative_id),
				IdeaName = o.creative_name,
				CreativeMaterialType = new int?(o.creative_material_type),
				PhotoId = o.photo_id,
				MaterialUrl = o.material_url,
				ImageTokens = o.image_tokens,
				Status = new EIdeaStatus?((EIdeaStatus)o.status)
			};
			ideaInfo.Pause = new bool?(o.put_status != 1);
			ideaInfo.CreateChannel = new int?(o.create_channel);
			ideaInfo.ReviewDetail = o.review_detail;
			ideaInfo.CoverUrl = o.cover_url;
			ideaInfo.ImageToken = o.image_token;
			ideaInfo.FirstFrameType = new int?(o.first_frame_type);
			ideaInfo.CoverWidth = o.cover_width;
			ideaInfo.CoverHeight = o.cover_height;
			ideaInfo.OverlayBgUrl = o.overlay_bg_url;
			ideaInfo.OverlayBgImageToken = o.overlay_bg_image_token;
			ideaInfo.StickerTitle = o.sticker_title;
			ideaInfo.OverlayType = o.overlay_type;
			ideaInfo.DisplayInfo = ToModel(o.display_info);
			ideaInfo.ShortSlogan = o.short_slogan;
			ideaInfo.ExposeTag = o.expose_tag;
			ideaInfo.SiteId = new long?(o.site_id);
			ideaInfo.ClickTrackUrl = o.click_track_url;
			ideaInfo.ImpressionUrl = o.impression_url;
			ideaInfo.AdPhotoPlayedT3sUrl = o.ad_photo_played_t3s_url;
			ideaInfo.ActionbarClickUrl = o.actionbar_click_url;
			ideaInfo.ProgrammedCreativeMaterial = ToModel(o.programmed_creative_material);
			// Creation and update times go through ToDateTime and are wrapped as non-null values
			// here, whereas the unit mapping uses ToNullableDateTime.
			ideaInfo.CreateTime = new DateTime?(o.create_time.ToDateTime());
			ideaInfo.UpdateTime = new DateTime?(o.update_time.ToDateTime());
			ideaInfo.CreativeCategory = o.creative_category;
			// CreativeTag is copied into a new array and RejectVideoSnapshot into a new list, and
			// each keeps null as null.
			ideaInfo.CreativeTag = ((o.creative_tag == null) ? null : o.creative_tag.ToArray<string>());
			IdeaInfo ideaInfo2 = ideaInfo;
			string[] reject_video_snapshot = o.reject_video_snapshot;
			ideaInfo2.RejectVideoSnapshot = ((reject_video_snapshot != null) ? reject_video_snapshot.ToList<string>() : null);
			// Expose tags are mapped back from the API's text and url into new feed-side tags, and
			// a null list stays null.
			ideaInfo.NewExposeTag = ((o.new_expose_tag == null) ? null : o.new_expose_tag.Select(delegate (QuaveNor.Kuaishou.Creative.NewExposeTag i)
			{
				return new QuaveNor.Feed.Kuaishou.Model.NewExposeTag
				{
					Text = i.text,
					Url = i.url
				};
			}).ToList<QuaveNor.Feed.Kuaishou.Model.NewExposeTag>());
			return ideaInfo;
		}

		/// <summary>
		/// Copies the description and action bar text of the display block; null in gives null out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DisplayInfo ToModel(QuaveNor.Kuaishou.Creative.DisplayInfo o)
		{
			bool flag = o == null;
			DisplayInfo result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new DisplayInfo
				{
					Description = o.description,
					ActionBarText = o.action_bar_text
				};
			}
			return result;
		}

		/// <summary>
		/// Wraps the material list, converted through ToModel(Materials[]), together with the
		/// sticker style ids and the description and sticker titles. A null block gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ProgrammedCreativeMaterial ToModel(QuaveNor.Kuaishou.Creative.ProgrammedCreativeMaterial o)
		{
			bool flag = o == null;
			ProgrammedCreativeMaterial result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new ProgrammedCreativeMaterial
				{
					Materials = ToModel(o.materials),
					StickerStyleIds = o.sticker_style_ids,
					DescriptionTitles = o.description_titles,
					StickerTitles = o.sticker_titles
				};
			}
			return result;
		}

		/// <summary>
		/// Builds one Materials per input entry in the same order, copying the photo id, image
		/// tokens and material type. Entries must be non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Materials[] ToModel(QuaveNor.Kuaishou.Creative.Materials[] o)
		{
			bool flag = o == null;
			Materials[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				Materials[] array = new Materials[o.Length];
				for (int i = 0; i < o.Length; i++)
				{
					array[i] = new Materials
					{
						PhotoId = o[i].photo_id,
						ImageTokens = o[i].image_tokens,
						CreativeMaterialType = o[i].creative_material_type
					};
				}
				result = array;
			}
			return result;
		}

		/// <summary>
		/// Maps programmatic creative list items to ProgramIdeaInfo index for index. Null input
		/// gives null, and an empty array gives an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ProgramIdeaInfo[] ToModel(QuaveNor.Kuaishou.Creative.Advanced.Program.List.Item[] o)
		{
			bool flag = o == null;
			ProgramIdeaInfo[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				ProgramIdeaInfo[] array = new ProgramIdeaInfo[o.Length];
				for (int i = 0; i < o.Length; i++)
				{
					// put_status is cast to EPutStatus with no range check, while view_status is
					// wrapped as an int?. photo_list entries map cover_image_token back to
					// ImageToken, the inverse of the create mapping.
					array[i] = new ProgramIdeaInfo
					{
						GroupId = new long?(o[i].unit_id),
						PackageName = o[i].package_name,
						HorizontalPhotoIds = o[i].horizontal_photo_ids,
						VerticalPhotoIds = o[i].vertical_photo_ids,
						CoverImageTokens = o[i].cover_image_tokens,
						CoverImageUrls = o[i].cover_image_urls,
						SiteId = new long?(o[i].site_id),
						StickerStyles = o[i].sticker_styles,
						CoverSlogans = o[i].cover_slogans,
						ActionBar = o[i].action_bar,
						Captions = o[i].captions,
						ClickUrl = o[i].click_url,
						ActionbarClickUrl = o[i].actionbar_click_url,
						PutStatus = (EPutStatus)o[i].put_status,
						ViewStatus = new int?(o[i].view_status),
						ViewStatusReason = o[i].view_status_reason,
						CreativeCategory = o[i].creative_category,
						CreativeTag = o[i].creative_tag,
						PhotoList = ((o[i].photo_list == null) ? null : o[i].photo_list.Select(delegate (QuaveNor.Kuaishou.Creative.PhotoList j)
						{
							return new QuaveNor.Feed.Kuaishou.Model.PhotoList
							{
								PhotoId = j.photo_id,
								ImageToken = j.cover_image_token,
								CreativeMaterialType = j.creative_material_type
							};
						}).ToArray<QuaveNor.Feed.Kuaishou.Model.PhotoList>())
					};
				}
				result = array;
			}
			return result;
		}

		/// <summary>
		/// Builds the campaign create request. DayBudget is multiplied by 1000 and truncated, so
		/// 100.25 is sent as 100250. A missing PlanType becomes 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Campaign.Create.Model ToCreateModel(PlanEdit o)
		{
			QuaveNor.Kuaishou.Campaign.Create.Model model = new QuaveNor.Kuaishou.Campaign.Create.Model
			{
				advertiser_id = o.AccountId,
				campaign_name = o.PlanName
			};
			double? dayBudget = o.DayBudget;
			double num = 1000.0;
			model.day_budget = (long)(dayBudget * num);
			// Schedule entries are scaled individually, so [1.5, 2] becomes [1500, 2000].
			model.day_budget_schedule = ((o.DayBudgetSchedule == null) ? null : o.DayBudgetSchedule.Select((double i) => (long)(i * 1000.0)).ToArray<long>());
			model.type = o.PlanType.GetValueOrDefault();
			return model;
		}

		/// <summary>
		/// Builds the campaign update request. A missing DayBudget is sent as null; otherwise 80.5
		/// becomes 80500. PlanType is not part of this request.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Campaign.Update.Model ToUpdateModel(PlanEdit o)
		{
			QuaveNor.Kuaishou.Campaign.Update.Model model = new QuaveNor.Kuaishou.Campaign.Update.Model
			{
				advertiser_id = o.AccountId,
				campaign_id = o.PlanId,
				campaign_name = o.PlanName
			};
			double? dayBudget = o.DayBudget;
			// result aliases model, so day_budget set through result ends up on the returned
			// request.
			QuaveNor.Kuaishou.Campaign.Update.Model result = model;
			long? num;
			if (dayBudget != null)
			{
				dayBudget = o.DayBudget;
				double num2 = 1000.0;
				double? num3 = dayBudget * num2;
				num = (long?)num3;
			}
			else
			{
				num = default(long?);
			}
			result.day_budget = num;
			model.day_budget_schedule = ((o.DayBudgetSchedule == null) ? null : o.DayBudgetSchedule.Select((double i) => (long)(i * 1000.0)).ToArray<long>());
			return model;
		}

		/// <summary>
		/// Maps a campaign from the API. AccountId is set to null explicitly. Budgets divide by
		/// 1000, so 100250 reads as 100.25, and each schedule entry is divided the same way. Pause
		/// is true unless put_status is 1. Times go through ToDateTime and are wrapped as non-null
		/// values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PlanInfo ToModel(QuaveNor.Kuaishou.Campaign.CampaignInfo o)
		{
			return new PlanInfo
			{
				AccountId = default(long?),
				PlanId = new long?(o.campaign_id),
				PlanName = o.campaign_name,
				PlanType = new int?(o.campaign_type),
				Status = new EPlanStatus?((EPlanStatus)o.status),
				Pause = new bool?(o.put_status != 1),
				CreateChannel = new int?(o.create_channel),
				CreateTime = new DateTime?(o.create_time.ToDateTime()),
				UpdateTime = new DateTime?(o.update_time.ToDateTime()),
				DayBudget = new double?((double)o.day_budget / 1000.0),
				DayBudgetSchedule = ((o.day_budget_schedule == null) ? null : o.day_budget_schedule.Select((long i) => (double)i / 1000.0).ToArray<double>())
			};
		}

		/// <summary>
		/// Converts a label tree recursively. Every item records the id of the item it came under,
		/// and the recursion ends where children is null. Null input gives null; an empty array
		/// gives an empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static BehaviorInterestItem[] ToModelBehaviorRelevantItem(QuaveNor.Kuaishou.Tool.Label.BehaviorInterest.ItemLevel2[] o, long? parentId = null)
		{
			bool flag = o == null;
			BehaviorInterestItem[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = o.Select(delegate (QuaveNor.Kuaishou.Tool.Label.BehaviorInterest.ItemLevel2 i)
				{
					// Children are converted with this item's id as their parent. A root item 10
					// with child 11 yields child.ParentId = 10, while the root takes the parentId
					// passed in, which is null by default.
					return new BehaviorInterestItem
					{
						Id = i.id,
						Name = i.name,
						Level = i.level,
						Des = i.des,
						Children = Model2ApiModel.ToModelBehaviorRelevantItem(i.children, new long?(i.id)),
						Count = i.count,
						ParentId = parentId
					};
				}).ToArray<BehaviorInterestItem>();
			}
			return result;
		}

		/// <summary>
		/// Maps related units one to one, in the same order. The unit and campaign ids are wrapped
		/// as non-null long?, as are the media using flag and the media type. Null input gives
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RelateUnits[] ToModelRelateUnits(QuaveNor.Kuaishou.Media.RelateUnits[] o)
		{
			bool flag = o == null;
			RelateUnits[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = o.Select((QuaveNor.Kuaishou.Media.RelateUnits i) => new RelateUnits
				{
					GroupId = new long?(i.unit_id),
					GroupName = i.unit_name,
					PlanId = new long?(i.campaign_id),
					PlanType = i.campaign_type,
					PutStatus = i.put_status,
					ReviewStatus = i.review_status,
					MediaUsing = new bool?(i.media_using),
					MediaType = new int?(i.media_type)
				}).ToArray<RelateUnits>();
			}
			return result;
		}

		/// <summary>
		/// Builds the hosting project request; the input is not null-checked. A missing AccountId
		/// is sent as 0. Money is multiplied by 1000 and truncated, so a CpaBid of 3.5 becomes
		/// 3500, and a null CpaBid or DeepConversionBid stays null. Target, fiction infos, photo
		/// infos and the name rule go through their ToApiModel overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.ProjectInfo ToApiModelHostProject(QuaveNor.Feed.Kuaishou.Model.HostingProjectInfo o)
		{
			// Pause maps to put_status as follows: true becomes 2, false becomes 1 and null stays
			// null. ToModelHostProject reads 2 back as paused. Times become millisecond timestamps
			// through ToTimeStampMillisecond. Schedule is serialized to a JSON string with
			// MyJson.SerializeObject.
			return new QuaveNor.Kuaishou.Hosting.ProjectInfo
			{
				advertiser_id = new long?(o.AccountId.GetValueOrDefault()),
				project_id = o.ProjectId,
				name = o.ProjectName,
				hosting_scene = o.HostingScene,
				scene_ids = o.SceneIds,
				put_status = ((o.Pause != null) ? new int?((o.Pause.GetValueOrDefault() == true) ? 2 : 1) : default(int?)),
				campaign_type = o.PlanType,
				app_id = o.AppId,
				web_uri = o.WebUri,
				use_app_market = o.UseAppMarket,
				app_store = o.AppStore,
				sticker_styles = o.StickerStyles,
				cover_slogans = o.CoverSlogans,
				action_bar = o.ActionBar,
				captions = o.Captions,
				click_url = o.ClickUrl,
				actionbar_click_url = o.ActionbarClickUrl,
				auto_create_photo = o.AutoCreatePhoto,
				begin_time = ((o.BeginTime != null) ? new long?(o.BeginTime.Value.ToTimeStampMillisecond()) : default(long?)),
				end_time = ((o.EndTime != null) ? new long?(o.EndTime.Value.ToTimeStampMillisecond()) : default(long?)),
				schedule = MyJson.SerializeObject(o.Schedule, ""),
				day_budget = (long)((o.DayBudget != null) ? new double?(o.DayBudget.GetValueOrDefault() * 1000.0) : default(double?)),
				ocpx_action_type = o.OcpxActionType,
				cpa_bid = ((o.CpaBid != null) ? new long?((long)((o.CpaBid != null) ? new double?(o.CpaBid.GetValueOrDefault() * 1000.0) : default(double?))) : default(long?)),
				deep_conversion_type = o.DeepConversionType,
				deep_conversion_bid = ((o.DeepConversionBid != null) ? new long?((long)((o.DeepConversionBid != null) ? new double?(o.DeepConversionBid.GetValueOrDefault() * 1000.0) : default(double?))) : default(long?)),
				site_id = o.SiteId,
				smart_cover = o.SmartCover,
				roi_ratio = o.RoiRatio,
				consult_id = o.ConsultId,
				merchandise_id = o.MerchandiseId,
				merchandise_type = o.MerchandiseType,
				asset_mining = o.AssetMining,
				fiction_id = o.FictionId,
				web_uri_type = o.WebUriType,
				ad_dsp_target = ToApiModel(o.Target),
				fiction_infos = ((o.FictionInfos == null) ? null : o.FictionInfos.Select((QuaveNor.Feed.Kuaishou.Model.FictionInfos i) => ToApiModel(i)).ToArray<QuaveNor.Kuaishou.Hosting.FictionInfos>()),
				photo_infos = ((o.PhotoInfos == null) ? null : o.PhotoInfos.Select((QuaveNor.Feed.Kuaishou.Model.PhotoInfos i) => Model2ApiModel.ToApiModel(i)).ToArray<QuaveNor.Kuaishou.Hosting.PhotoInfos>()),
				name_rule = ToApiModel(o.NameRule)
			};
		}

		/// <summary>
		/// Maps hosting targeting without a null check on o. Each Age goes through ToApiModel(Age),
		/// Regions fills region_ids, and intelli_extend and platform use the hosting overloads
		/// below, which also expect non-null input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.AdDspTarget ToApiModel(QuaveNor.Feed.Kuaishou.Model.AdDspTarget o)
		{
			return new QuaveNor.Kuaishou.Hosting.AdDspTarget
			{
				age = ((o.Age == null) ? null : o.Age.Select((QuaveNor.Feed.Kuaishou.Model.Age i) => ToApiModel(i)).ToArray<QuaveNor.Kuaishou.Age>()),
				population = o.Population,
				exclude_population = o.ExcludePopulation,
				paid_audience = o.PaidAudience,
				gender = o.Gender,
				region_ids = o.Regions,
				user_type = o.UserType,
				intelli_extend = ToApiModel(o.IntelliExtend),
				platform = ToApiModel(o.Platform),
				filter_converted_level = o.FilterConvertedLevel
			};
		}

		/// <summary>
		/// Copies the three no-break switches. This hosting type has no open switch, unlike the
		/// plain IntelliExtend.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.IntelliExtendType ToApiModel(QuaveNor.Feed.Kuaishou.Model.IntelliExtendType o)
		{
			return new QuaveNor.Kuaishou.Hosting.IntelliExtendType
			{
				no_age_break = o.NoAgeBreak,
				no_gender_break = o.NoGenderBreak,
				no_area_break = o.NoAreaBreak
			};
		}

		/// <summary>
		/// Builds each platform side only when it is present, copying just its Min.
		/// ToModel(PlatformType) also reads a Max on the way back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.PlatformType ToApiModel(QuaveNor.Feed.Kuaishou.Model.PlatformType o)
		{
			return new QuaveNor.Kuaishou.PlatformType
			{
				android = ((o.Android != null) ? new QuaveNor.Kuaishou.PlatformMinVersion
				{
					min = o.Android.Min
				} : null),
				ios = ((o.Ios != null) ? new QuaveNor.Kuaishou.PlatformMinVersion
				{
					min = o.Ios.Min
				} : null)
			};
		}

		/// <summary>
		/// Maps one fiction entry, with its nested photo infos converted item by item. A null photo
		/// list stays null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.FictionInfos ToApiModel(QuaveNor.Feed.Kuaishou.Model.FictionInfos o)
		{
			return new QuaveNor.Kuaishou.Hosting.FictionInfos
			{
				fiction_id = o.FictionId,
				photo_infos = ((o.PhotoInfos == null) ? null : o.PhotoInfos.Select((QuaveNor.Feed.Kuaishou.Model.PhotoInfos i) => Model2ApiModel.ToApiModel(i)).ToArray<QuaveNor.Kuaishou.Hosting.PhotoInfos>()),
				smart_cover = o.SmartCover,
				action_bar = o.ActionBar,
				captions = o.Captions,
				click_url = o.ClickUrl,
				actionbar_click_url = o.ActionbarClickUrl,
				web_uri = o.WebUri,
				site_id = o.SiteId,
				web_uri_type = o.WebUriType
			};
		}

		/// <summary>
		/// Copies the photo id, orientation and cover image token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.PhotoInfos ToApiModel(QuaveNor.Feed.Kuaishou.Model.PhotoInfos o)
		{
			return new QuaveNor.Kuaishou.Hosting.PhotoInfos
			{
				photo_id = o.PhotoId,
				photo_orientation = o.PhotoOrientation,
				cover_image_token = o.CoverImageToken
			};
		}

		/// <summary>
		/// The plan, group and idea name rules map to the campaign, unit and creative rules, along
		/// with the enable flag. A null rule gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Kuaishou.Hosting.NameRule ToApiModel(QuaveNor.Feed.Kuaishou.Model.NameRule o)
		{
			bool flag = o == null;
			QuaveNor.Kuaishou.Hosting.NameRule result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Kuaishou.Hosting.NameRule
				{
					rule_enable = o.RuleEnable,
					campaign_name_rule = o.PlanNameRule,
					unit_name_rule = o.GroupNameRule,
					creative_name_rule = o.IdeaNameRule
				};
			}
			return result;
		}

		/// <summary>
		/// Maps a hosting project from the API back to HostingProjectInfo, reversing
		/// ToApiModelHostProject. The input must be non-null. Nested targeting, fiction, photo and
		/// name-rule parts go through their ToModel overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static HostingProjectInfo ToModelHostProject(QuaveNor.Kuaishou.Hosting.ProjectDetailInfo o)
		{
			HostingProjectInfo hostingProjectInfo = new HostingProjectInfo
			{
				AccountId = o.advertiser_id,
				ProjectId = o.project_id,
				ProjectName = o.name,
				HostingScene = o.hosting_scene,
				SceneIds = o.scene_ids,
				PlanId = new long?(o.campaign_id),
				PlanType = o.campaign_type
			};
			int? put_status = o.put_status;
			int value = 2;
			// Pause is true only when put_status is exactly 2, so both 1 and a missing status read
			// as not paused. The & combines the value test with the has-value test, which gives
			// the lifted form of put_status == 2.
			hostingProjectInfo.Pause = new bool?(put_status.GetValueOrDefault() == value & put_status != null);
			hostingProjectInfo.AppId = o.app_id;
			hostingProjectInfo.WebUri = o.web_uri;
			hostingProjectInfo.UseAppMarket = o.use_app_market;
			hostingProjectInfo.AppStore = o.app_store;
			hostingProjectInfo.StickerStyles = o.sticker_styles;
			hostingProjectInfo.CoverSlogans = o.cover_slogans;
			hostingProjectInfo.ActionBar = o.action_bar;
			hostingProjectInfo.Captions = o.captions;
			hostingProjectInfo.ClickUrl = o.click_url;
			hostingProjectInfo.ActionbarClickUrl = o.actionbar_click_url;
			hostingProjectInfo.AutoCreatePhoto = o.auto_create_photo;
			// Millisecond timestamps are turned back into dates with ToDateTimeByMillisecond, the
			// inverse of the conversion in ToApiModelHostProject.
			hostingProjectInfo.BeginTime = o.begin_time.ToDateTimeByMillisecond();
			hostingProjectInfo.EndTime = o.end_time.ToDateTimeByMillisecond();
			// A schedule that deserializes to null is replaced by an empty list, so Schedule is
			// non-null whenever Deserialize returns.
			hostingProjectInfo.Schedule = o.schedule.Deserialize<List<List<int>>>() ?? new List<List<int>>();
			// The integer budget is divided by 1000, so 50000 reads as 50.
			hostingProjectInfo.DayBudget = new double?((double)o.day_budget / 1000.0);
			hostingProjectInfo.OcpxActionType = o.ocpx_action_type;
			long? cpa_bid = o.cpa_bid;
			double? cpaBid;
			// A missing cpa_bid stays null, and 1500 reads as 1.5. The same variable is reused
			// below for deep_conversion_bid, which follows the same rule.
			if (cpa_bid == null)
			{
				cpaBid = default(double?);
			}
			else
			{
				cpaBid = new double?((double)cpa_bid.GetValueOrDefault() / 1000.0);
			}
			hostingProjectInfo.CpaBid = cpaBid;
			hostingProjectInfo.DeepConversionType = o.deep_conversion_type;
			cpa_bid = o.deep_conversion_bid;
			double? deepConversionBid;
			if (cpa_bid == null)
			{
				deepConversionBid = default(double?);
			}
			else
			{
				deepConversionBid = new double?((double)cpa_bid.GetValueOrDefault() / 1000.0);
			}
			hostingProjectInfo.DeepConversionBid = deepConversionBid;
			hostingProjectInfo.SiteId = o.site_id;
			hostingProjectInfo.SmartCover = o.smart_cover;
			hostingProjectInfo.RoiRatio = o.roi_ratio;
			hostingProjectInfo.ConsultId = o.consult_id;
			hostingProjectInfo.MerchandiseId = o.merchandise_id;
			hostingProjectInfo.MerchandiseType = o.merchandise_type;
			hostingProjectInfo.AssetMining = o.asset_mining;
			hostingProjectInfo.FictionId = o.fiction_id;
			hostingProjectInfo.WebUriType = o.web_uri_type;
			hostingProjectInfo.Target = ToModel(o.ad_dsp_target);
			HostingProjectInfo hostingProjectInfo2 = hostingProjectInfo;
			QuaveNor.Kuaishou.Hosting.FictionInfos[] fiction_infos = o.fiction_infos;
			QuaveNor.Feed.Kuaishou.Model.FictionInfos[] fictionInfos;
			// Each fiction entry goes through ToModel(FictionInfos), and a null list stays null.
			if (fiction_infos == null)
			{
				fictionInfos = null;
			}
			else
			{
				fictionInfos = fiction_infos.Select(delegate (QuaveNor.Kuaishou.Hosting.FictionInfos i)
				{
					return ToModel(i);
				}).ToArray<QuaveNor.Feed.Kuaishou.Model.FictionInfos>();
			}
			hostingProjectInfo2.FictionInfos = fictionInfos;
			HostingProjectInfo hostingProjectInfo3 = hostingProjectInfo;
			QuaveNor.Kuaishou.Hosting.PhotoInfos[] photo_infos = o.photo_infos;
			QuaveNor.Feed.Kuaishou.Model.PhotoInfos[] photoInfos;
			// Photo infos are converted one by one in the same way, and a null list stays null.
			if (photo_infos == null)
			{
				photoInfos = null;
			}
			else
			{
				photoInfos = photo_infos.Select(delegate (QuaveNor.Kuaishou.Hosting.PhotoInfos i)
				{
					return Model2ApiModel.ToModel(i);
				}).ToArray<QuaveNor.Feed.Kuaishou.Model.PhotoInfos>();
			}
			hostingProjectInfo3.PhotoInfos = photoInfos;
			// The name rule is mapped back, with the campaign, unit and creative rules becoming
			// the plan, group and idea rules.
			hostingProjectInfo.NameRule = ToModel(o.name_rule);
			return hostingProjectInfo;
		}

		/// <summary>
		/// Maps hosting targeting from the API without a null check on o. Each age entry goes
		/// through ToModel(Age), and a null IntelliExtend or Platform yields null through the
		/// guarded overloads below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.AdDspTarget ToModel(QuaveNor.Kuaishou.Hosting.AdDspTarget o)
		{
			return new QuaveNor.Feed.Kuaishou.Model.AdDspTarget
			{
				Age = ((o.age == null) ? null : o.age.Select((QuaveNor.Kuaishou.Age i) => ToModel(i)).ToArray<QuaveNor.Feed.Kuaishou.Model.Age>()),
				Population = o.population,
				ExcludePopulation = o.exclude_population,
				PaidAudience = o.paid_audience,
				Gender = o.gender,
				Regions = o.region_ids,
				UserType = o.user_type,
				IntelliExtend = ToModel(o.intelli_extend),
				Platform = ToModel(o.platform),
				FilterConvertedLevel = o.filter_converted_level
			};
		}

		/// <summary>
		/// Copies the three no-break switches back; null in gives null out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.IntelliExtendType ToModel(QuaveNor.Kuaishou.Hosting.IntelliExtendType o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.IntelliExtendType result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.IntelliExtendType
				{
					NoAgeBreak = o.no_age_break,
					NoGenderBreak = o.no_gender_break,
					NoAreaBreak = o.no_area_break
				};
			}
			return result;
		}

		/// <summary>
		/// Rebuilds each platform side only when present, copying both Min and Max into
		/// PlatformMinVersion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.PlatformType ToModel(QuaveNor.Kuaishou.PlatformType o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.PlatformType result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.PlatformType
				{
					Android = ((o.android != null) ? new QuaveNor.Feed.Kuaishou.Model.PlatformMinVersion
					{
						Min = o.android.min,
						Max = o.android.max
					} : null),
					Ios = ((o.ios != null) ? new QuaveNor.Feed.Kuaishou.Model.PlatformMinVersion
					{
						Min = o.ios.min,
						Max = o.ios.max
					} : null)
				};
			}
			return result;
		}

		/// <summary>
		/// Maps one fiction entry back, converting its photo infos item by item. A null entry or a
		/// null photo list stays null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.FictionInfos ToModel(QuaveNor.Kuaishou.Hosting.FictionInfos o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.FictionInfos result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.FictionInfos
				{
					FictionId = o.fiction_id,
					PhotoInfos = ((o.photo_infos == null) ? null : o.photo_infos.Select((QuaveNor.Kuaishou.Hosting.PhotoInfos i) => Model2ApiModel.ToModel(i)).ToArray<QuaveNor.Feed.Kuaishou.Model.PhotoInfos>()),
					SmartCover = o.smart_cover,
					ActionBar = o.action_bar,
					Captions = o.captions,
					ClickUrl = o.click_url,
					ActionbarClickUrl = o.actionbar_click_url,
					WebUri = o.web_uri,
					SiteId = o.site_id,
					WebUriType = o.web_uri_type
				};
			}
			return result;
		}

		/// <summary>
		/// Copies the photo id, orientation and cover image token back; null in gives null out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.PhotoInfos ToModel(QuaveNor.Kuaishou.Hosting.PhotoInfos o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.PhotoInfos result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.PhotoInfos
				{
					PhotoId = o.photo_id,
					PhotoOrientation = o.photo_orientation,
					CoverImageToken = o.cover_image_token
				};
			}
			return result;
		}

		/// <summary>
		/// Reverses ToApiModel(NameRule): the campaign, unit and creative rules become the plan,
		/// group and idea rules, and the enable flag is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static QuaveNor.Feed.Kuaishou.Model.NameRule ToModel(QuaveNor.Kuaishou.Hosting.NameRule o)
		{
			bool flag = o == null;
			QuaveNor.Feed.Kuaishou.Model.NameRule result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = new QuaveNor.Feed.Kuaishou.Model.NameRule
				{
					RuleEnable = o.rule_enable,
					PlanNameRule = o.campaign_name_rule,
					GroupNameRule = o.unit_name_rule,
					IdeaNameRule = o.creative_name_rule
				};
			}
			return result;
		}
	}
}
