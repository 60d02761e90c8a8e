/*
 * Reads one account's groups, ideas and programmatic idea packages from the local database and
 * turns them into editable models. Every query runs on the database index that
 * DBKeyHelper.GetDBIndex derives from aid, so the same aid has to be passed through each nested
 * call. The group loaders call GetGiftData and GetGroupTarget once per group row to attach gift
 * settings and targeting. An exception anywhere in those nested lookups is caught by the loader,
 * which then returns an empty list. ToIdeaContentValue turns one loaded IdeaEdit into an
 * MIdeaContentValue and fills in its video and cover files through BIdea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.KuaiShou;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Prilarix.KuaiShou.Helper;
// Target stands in QuaveNor.Feed.Kuaishou (the targeting API) and its Model (the targeting itself): the helper builds the model.
using Target = QuaveNor.Feed.Kuaishou.Model.Target;

namespace KuaiShouClient.Data
{
	internal partial class KuaiShouDataHelper
	{
		/// <summary>
		/// Loads every group of one plan with its list name, targeting template id, gift data,
		/// targeting and page group id. The loaded list is returned on success; any failure is
		/// logged and gives a new empty list, so the result is never null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<GroupEdit> GetGroupEditsByPlanId(long aid, long planId)
		{
			List<GroupEdit> result;
			try
			{
				List<GroupEdit> list = new List<GroupEdit>();
				SqlColumn[] array = new SqlColumn[]
				{
					KuaiShou.Group.GroupId,
					KuaiShou.GroupList.GroupName,
					KuaiShou.GroupTargeting.TemplateId,
					KuaiShou.Group.AppId,
					KuaiShou.Group.AssetMining,
					KuaiShou.Group.AutoCreatePhoto,
					KuaiShou.Group.AutoTarget,
					KuaiShou.Group.BeginTime,
					KuaiShou.Group.Bid,
					KuaiShou.Group.BidType,
					KuaiShou.Group.ConvertId,
					KuaiShou.Group.CpaBid,
					KuaiShou.Group.DayBudget,
					KuaiShou.Group.DayBudgetSchedule,
					KuaiShou.Group.DeepConversionBid,
					KuaiShou.Group.DeepConversionType,
					KuaiShou.Group.EndTime,
					KuaiShou.Group.OcpxActionType,
					KuaiShou.Group.Pause,
					KuaiShou.Group.RoiRatio,
					KuaiShou.Group.SceneId,
					KuaiShou.Group.ScheduleTime,
					KuaiShou.Group.SchemaUri,
					KuaiShou.Group.ShowMode,
					KuaiShou.Group.SiteType,
					KuaiShou.Group.SmartBid,
					KuaiShou.Group.SmartCover,
					KuaiShou.Group.Speed,
					KuaiShou.Group.UnitType,
					KuaiShou.Group.Url,
					KuaiShou.Group.UrlType,
					KuaiShou.Group.UseAppMarket,
					KuaiShou.Group.VideoLandingPage,
					KuaiShou.Group.WebUriType,
					KuaiShou.Group.IntentionTarget,
					KuaiShou.Group.PageGroupDetail
				};
				// The inner join with GroupList keeps only groups that have a list entry. The left
				// join with GroupTargeting keeps groups that have no targeting row, and for those
				// TemplateId is read from an empty column.
				Command command = KuaiShou.Group.Select(array);
				command.InnerJoin(KuaiShou.GroupList, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId)
				});
				command.LeftJoin(KuaiShou.GroupTargeting, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupTargeting.GroupId)
				});
				// The plan filter sits on GroupList, which carries PlanId, while Group is matched
				// to it by GroupId.
				command.WhereBuilder = KuaiShou.GroupList.PlanId == planId;
				IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
				// A null or empty read returns the empty list built above, so callers can always
				// iterate the result.
				if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
				{
					result = list;
				}
				else
				{
					foreach (DataReaderItem dataReaderItem in enumerable)
					{
						long groupId = (long)dataReaderItem[KuaiShou.Group.GroupId];
						// The joins can yield more than one row for the same group. Only the first
						// row for each group id becomes a GroupEdit, so each group appears once.
						// The check scans the list already built, so the cost grows with the
						// square of the row count.
						if (!list.Any((GroupEdit p) => p.GroupId == groupId))
						{
							// Each new group costs two more queries. Either lookup returns null
							// when the group has no matching row, and that null is stored as is.
							GiftData giftData = KuaiShouDataHelper.GetGiftData(aid, groupId);
							Target target = KuaiShouDataHelper.GetGroupTarget(aid, groupId);
							// The page group detail is stored as JSON. Only its GroupId is kept,
							// as PageGroupId, and a null detail leaves PageGroupId null.
							PageGroupDetail pageGroupDetail = MyJson.Deserialize<PageGroupDetail>((string)dataReaderItem[KuaiShou.Group.PageGroupDetail]);
							// PlanId comes from the argument, not the row. BeginTime is stored as
							// text and parsed through MyConvert.ToDateTime, while EndTime is read
							// directly as a date. DayBudgetSchedule and SceneId are JSON arrays.
							// PutStatus is the Pause integer cast to EPutStatus.
							GroupEdit groupEdit = new GroupEdit
							{
								PlanId = new long?(planId),
								GroupId = new long?(groupId),
								GroupName = (string)dataReaderItem[KuaiShou.GroupList.GroupName],
								TemplateId = (long?)dataReaderItem[KuaiShou.GroupTargeting.TemplateId],
								AppId = (long?)dataReaderItem[KuaiShou.Group.AppId],
								AutoTarget = (bool?)dataReaderItem[KuaiShou.Group.AutoTarget],
								AssetMining = (bool?)dataReaderItem[KuaiShou.Group.AssetMining],
								AutoCreatePhoto = (bool?)dataReaderItem[KuaiShou.Group.AutoCreatePhoto],
								BeginTime = new DateTime?(MyConvert.ToDateTime((string)dataReaderItem[KuaiShou.Group.BeginTime])),
								EndTime = (DateTime?)dataReaderItem[KuaiShou.Group.EndTime],
								ConvertId = (int?)dataReaderItem[KuaiShou.Group.ConvertId],
								Bid = (double?)dataReaderItem[KuaiShou.Group.Bid],
								BidType = (int?)dataReaderItem[KuaiShou.Group.BidType],
								CpaBid = (double?)dataReaderItem[KuaiShou.Group.CpaBid],
								DayBudget = (double?)dataReaderItem[KuaiShou.Group.DayBudget],
								DayBudgetSchedule = MyJson.Deserialize<double[]>((string)dataReaderItem[KuaiShou.Group.DayBudgetSchedule]),
								DeepConversionBid = (double?)dataReaderItem[KuaiShou.Group.DeepConversionBid],
								DeepConversionType = (int?)dataReaderItem[KuaiShou.Group.DeepConversionType],
								OcpxActionType = (int?)dataReaderItem[KuaiShou.Group.OcpxActionType],
								PutStatus = (EPutStatus?)((int?)dataReaderItem[KuaiShou.Group.Pause]),
								RoiRatio = (double?)dataReaderItem[KuaiShou.Group.RoiRatio],
								SceneId = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.Group.SceneId]),
								ScheduleTime = (string)dataReaderItem[KuaiShou.Group.ScheduleTime],
								SchemaUri = (string)dataReaderItem[KuaiShou.Group.SchemaUri],
								ShowMode = (int?)dataReaderItem[KuaiShou.Group.ShowMode],
								SiteType = (int?)dataReaderItem[KuaiShou.Group.SiteType],
								SmartBid = (int?)dataReaderItem[KuaiShou.Group.SmartBid],
								SmartCover = (bool?)dataReaderItem[KuaiShou.Group.SmartCover],
								Speed = (int?)dataReaderItem[KuaiShou.Group.Speed],
								UnitType = (int?)dataReaderItem[KuaiShou.Group.UnitType],
								UseAppMarket = (int?)dataReaderItem[KuaiShou.Group.UseAppMarket],
								VideoLandingPage = (bool?)dataReaderItem[KuaiShou.Group.VideoLandingPage],
								WebUriType = (int?)dataReaderItem[KuaiShou.Group.WebUriType],
								Url = (string)dataReaderItem[KuaiShou.Group.Url],
								GiftData = giftData,
								IntentionTarget = (bool?)dataReaderItem[KuaiShou.Group.IntentionTarget],
								PageGroupId = ((pageGroupDetail != null) ? new long?(pageGroupDetail.GroupId) : null),
								Target = target
							};
							list.Add(groupEdit);
						}
					}
					result = list;
				}
			}
			catch (Exception exception)
			{
				// This also catches failures from GetGiftData and GetGroupTarget. The groups
				// already built are dropped and a new empty list is returned.
				AppLog.Log.Error("获取计划内单元列表数据", exception);
				result = new List<GroupEdit>();
			}
			return result;
		}

		/// <summary>
		/// Has the same shape as GetGroupEditsByPlanId, but selects by group id and adds
		/// GroupList.PlanId to the columns so that each result carries its own plan. Errors are
		/// logged and give an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<GroupEdit> GetGroupEditsByUnitId(long aid, long unitId)
		{
			List<GroupEdit> result;
			try
			{
				List<GroupEdit> list = new List<GroupEdit>();
				SqlColumn[] array = new SqlColumn[]
				{
					KuaiShou.GroupList.PlanId,
					KuaiShou.Group.GroupId,
					KuaiShou.GroupList.GroupName,
					KuaiShou.GroupTargeting.TemplateId,
					KuaiShou.Group.AppId,
					KuaiShou.Group.AssetMining,
					KuaiShou.Group.AutoCreatePhoto,
					KuaiShou.Group.AutoTarget,
					KuaiShou.Group.BeginTime,
					KuaiShou.Group.Bid,
					KuaiShou.Group.BidType,
					KuaiShou.Group.ConvertId,
					KuaiShou.Group.CpaBid,
					KuaiShou.Group.DayBudget,
					KuaiShou.Group.DayBudgetSchedule,
					KuaiShou.Group.DeepConversionBid,
					KuaiShou.Group.DeepConversionType,
					KuaiShou.Group.EndTime,
					KuaiShou.Group.OcpxActionType,
					KuaiShou.Group.Pause,
					KuaiShou.Group.RoiRatio,
					KuaiShou.Group.SceneId,
					KuaiShou.Group.ScheduleTime,
					KuaiShou.Group.SchemaUri,
					KuaiShou.Group.ShowMode,
					KuaiShou.Group.SiteType,
					KuaiShou.Group.SmartBid,
					KuaiShou.Group.SmartCover,
					KuaiShou.Group.Speed,
					KuaiShou.Group.UnitType,
					KuaiShou.Group.Url,
					KuaiShou.Group.UrlType,
					KuaiShou.Group.UseAppMarket,
					KuaiShou.Group.VideoLandingPage,
					KuaiShou.Group.WebUriType,
					KuaiShou.Group.IntentionTarget,
					KuaiShou.Group.PageGroupDetail
				};
				Command command = KuaiShou.Group.Select(array);
				command.InnerJoin(KuaiShou.GroupList, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId)
				});
				command.LeftJoin(KuaiShou.GroupTargeting, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupTargeting.GroupId)
				});
				// The filter is on Group.GroupId. There is no de-duplication in this loop, so each
				// row the joins return becomes its own GroupEdit.
				command.WhereBuilder = KuaiShou.Group.GroupId == unitId;
				IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
				if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
				{
					result = list;
				}
				else
				{
					foreach (DataReaderItem dataReaderItem in enumerable)
					{
						// The group id read from the row keys the gift and targeting lookups, just
						// as in the plan loader.
						long num = (long)dataReaderItem[KuaiShou.Group.GroupId];
						GiftData giftData = KuaiShouDataHelper.GetGiftData(aid, num);
						Target target = KuaiShouDataHelper.GetGroupTarget(aid, num);
						PageGroupDetail pageGroupDetail = MyJson.Deserialize<PageGroupDetail>((string)dataReaderItem[KuaiShou.Group.PageGroupDetail]);
						GroupEdit groupEdit = new GroupEdit
						{
							PlanId = (long?)dataReaderItem[KuaiShou.GroupList.PlanId],
							GroupId = new long?(num),
							GroupName = (string)dataReaderItem[KuaiShou.GroupList.GroupName],
							TemplateId = (long?)dataReaderItem[KuaiShou.GroupTargeting.TemplateId],
							AppId = (long?)dataReaderItem[KuaiShou.Group.AppId],
							AutoTarget = (bool?)dataReaderItem[KuaiShou.Group.AutoTarget],
							AssetMining = (bool?)dataReaderItem[KuaiShou.Group.AssetMining],
							AutoCreatePhoto = (bool?)dataReaderItem[KuaiShou.Group.AutoCreatePhoto],
							BeginTime = new DateTime?(MyConvert.ToDateTime((string)dataReaderItem[KuaiShou.Group.BeginTime])),
							EndTime = (DateTime?)dataReaderItem[KuaiShou.Group.EndTime],
							ConvertId = (int?)dataReaderItem[KuaiShou.Group.ConvertId],
							Bid = (double?)dataReaderItem[KuaiShou.Group.Bid],
							BidType = (int?)dataReaderItem[KuaiShou.Group.BidType],
							CpaBid = (double?)dataReaderItem[KuaiShou.Group.CpaBid],
							DayBudget = (double?)dataReaderItem[KuaiShou.Group.DayBudget],
							DayBudgetSchedule = MyJson.Deserialize<double[]>((string)dataReaderItem[KuaiShou.Group.DayBudgetSchedule]),
							DeepConversionBid = (double?)dataReaderItem[KuaiShou.Group.DeepConversionBid],
							DeepConversionType = (int?)dataReaderItem[KuaiShou.Group.DeepConversionType],
							OcpxActionType = (int?)dataReaderItem[KuaiShou.Group.OcpxActionType],
							PutStatus = (EPutStatus?)((int?)dataReaderItem[KuaiShou.Group.Pause]),
							RoiRatio = (double?)dataReaderItem[KuaiShou.Group.RoiRatio],
							SceneId = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.Group.SceneId]),
							ScheduleTime = (string)dataReaderItem[KuaiShou.Group.ScheduleTime],
							SchemaUri = (string)dataReaderItem[KuaiShou.Group.SchemaUri],
							ShowMode = (int?)dataReaderItem[KuaiShou.Group.ShowMode],
							SiteType = (int?)dataReaderItem[KuaiShou.Group.SiteType],
							SmartBid = (int?)dataReaderItem[KuaiShou.Group.SmartBid],
							SmartCover = (bool?)dataReaderItem[KuaiShou.Group.SmartCover],
							Speed = (int?)dataReaderItem[KuaiShou.Group.Speed],
							UnitType = (int?)dataReaderItem[KuaiShou.Group.UnitType],
							UseAppMarket = (int?)dataReaderItem[KuaiShou.Group.UseAppMarket],
							VideoLandingPage = (bool?)dataReaderItem[KuaiShou.Group.VideoLandingPage],
							WebUriType = (int?)dataReaderItem[KuaiShou.Group.WebUriType],
							Url = (string)dataReaderItem[KuaiShou.Group.Url],
							GiftData = giftData,
							IntentionTarget = (bool?)dataReaderItem[KuaiShou.Group.IntentionTarget],
							PageGroupId = ((pageGroupDetail != null) ? new long?(pageGroupDetail.GroupId) : null),
							Target = target
						};
						list.Add(groupEdit);
					}
					result = list;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取计划内单元列表数据", exception);
				result = new List<GroupEdit>();
			}
			return result;
		}

		/// <summary>
		/// Returns the gift settings of one group from its first GroupGiftData row, or null when
		/// there is no row. There is no try/catch here, so a failure reaches the caller; inside the
		/// group loaders that turns the whole result into an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GiftData GetGiftData(long aid, long unitId)
		{
			SqlColumn[] array = new SqlColumn[]
			{
				KuaiShou.GroupGiftData.TargetActionType,
				KuaiShou.GroupGiftData.Code
			};
			Command command = KuaiShou.GroupGiftData.Select(array);
			command.WhereBuilder = KuaiShou.GroupGiftData.GroupId == unitId;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
			if (enumerable != null && enumerable.Count<DataReaderItem>() > 0)
			{
				// Only the first row is used if several rows share the group id.
				DataReaderItem dataReaderItem = enumerable.First<DataReaderItem>();
				return new GiftData
				{
					TargetActionType = (int)dataReaderItem[KuaiShou.GroupGiftData.TargetActionType],
					Code = (string)dataReaderItem[KuaiShou.GroupGiftData.Code]
				};
			}
			return null;
		}

		/// <summary>
		/// Builds the Target for one group. GroupTargeting links the group to a GroupTarget row
		/// through TargetMd5, so groups with identical targeting can point at the same GroupTarget
		/// row. The join is inner, so a group missing either row gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Target GetGroupTarget(long aid, long unitId)
		{
			SqlColumn[] array = new SqlColumn[]
			{
				KuaiShou.GroupTargeting.TemplateId,
				KuaiShou.GroupTarget.AgesRange,
				KuaiShou.GroupTarget.Age_Max,
				KuaiShou.GroupTarget.Age_Min,
				KuaiShou.GroupTarget.AndroidOsv,
				KuaiShou.GroupTarget.AppIds,
				KuaiShou.GroupTarget.AppInterest,
				KuaiShou.GroupTarget.AppNames,
				KuaiShou.GroupTarget.BehaviorInterest,
				KuaiShou.GroupTarget.BusinessInterest,
				KuaiShou.GroupTarget.BusinessInterestType,
				KuaiShou.GroupTarget.DeviceBrand,
				KuaiShou.GroupTarget.DevicePrice,
				KuaiShou.GroupTarget.DistrictIds,
				KuaiShou.GroupTarget.ExcludePopulation,
				KuaiShou.GroupTarget.FansStar,
				KuaiShou.GroupTarget.FilterConvertedLevel,
				KuaiShou.GroupTarget.Gender,
				KuaiShou.GroupTarget.IntelliExtend_IsOpen,
				KuaiShou.GroupTarget.IntelliExtend_NoAgeBreak,
				KuaiShou.GroupTarget.IntelliExtend_NoAreaBreak,
				KuaiShou.GroupTarget.IntelliExtend_NoGenderBreak,
				KuaiShou.GroupTarget.InterestVideo,
				KuaiShou.GroupTarget.IosOsv,
				KuaiShou.GroupTarget.Network,
				KuaiShou.GroupTarget.PaidAudience,
				KuaiShou.GroupTarget.PlatformOs,
				KuaiShou.GroupTarget.Population,
				KuaiShou.GroupTarget.Region,
				KuaiShou.GroupTarget.UserType,
				KuaiShou.GroupTarget.Media,
				KuaiShou.GroupTarget.ExcludeMedia,
				KuaiShou.GroupTarget.MediaSourceType
			};
			Command command = KuaiShou.GroupTargeting.Select(array);
			command.InnerJoin(KuaiShou.GroupTarget, new ColumnPair[]
			{
				new ColumnPair(KuaiShou.GroupTargeting.TargetMd5, KuaiShou.GroupTarget.TargetMd5)
			});
			command.WhereBuilder = KuaiShou.GroupTargeting.GroupId == unitId;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
			if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
			{
				return null;
			}
			DataReaderItem dataReaderItem = enumerable.First<DataReaderItem>();
			// List-valued targeting options are stored as JSON text and deserialized into arrays.
			// Scalar options are read as nullable ints.
			Target target = new Target
			{
				AgesRange = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.GroupTarget.AgesRange]),
				AndroidOsv = (int?)dataReaderItem[KuaiShou.GroupTarget.AndroidOsv],
				AppIds = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.AppIds]),
				AppInterest = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.AppInterest]),
				BehaviorInterest = MyJson.Deserialize<BehaviorInterest>((string)dataReaderItem[KuaiShou.GroupTarget.BehaviorInterest]),
				BusinessInterest = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.BusinessInterest]),
				BusinessInterestType = (int?)dataReaderItem[KuaiShou.GroupTarget.BusinessInterestType],
				DeviceBrand = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.GroupTarget.DeviceBrand]),
				DevicePrice = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.GroupTarget.DevicePrice]),
				DistrictIds = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.DistrictIds]),
				ExcludePopulation = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.ExcludePopulation]),
				FansStar = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.FansStar]),
				FilterConvertedLevel = (int?)dataReaderItem[KuaiShou.GroupTarget.FilterConvertedLevel],
				Gender = (int?)dataReaderItem[KuaiShou.GroupTarget.Gender],
				InterestVideo = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.InterestVideo]),
				IosOsv = (int?)dataReaderItem[KuaiShou.GroupTarget.IosOsv],
				Network = (int?)dataReaderItem[KuaiShou.GroupTarget.Network],
				PaidAudience = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.PaidAudience]),
				PlatformOs = (int?)dataReaderItem[KuaiShou.GroupTarget.PlatformOs],
				Population = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.Population]),
				Region = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.Region]),
				UserType = (int?)dataReaderItem[KuaiShou.GroupTarget.UserType],
				Media = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.Media]),
				ExcludeMedia = MyJson.Deserialize<long[]>((string)dataReaderItem[KuaiShou.GroupTarget.ExcludeMedia]),
				MediaSourceType = (int?)dataReaderItem[KuaiShou.GroupTarget.MediaSourceType]
			};
			int? num = (int?)dataReaderItem[KuaiShou.GroupTarget.Age_Max];
			int? num2 = (int?)dataReaderItem[KuaiShou.GroupTarget.Age_Min];
			// Age is built only when both bounds are present. For example, Min 18 with Max null
			// leaves target.Age unset rather than passing on a half-filled range.
			if (num != null && num2 != null)
			{
				target.Age = new Age
				{
					Max = new int?(num.Value),
					Min = new int?(num2.Value)
				};
			}
			// IntelliExtend is always created, with its four switches read as plain ints from the
			// row.
			target.IntelliExtend = new IntelliExtend
			{
				IsOpen = (int)dataReaderItem[KuaiShou.GroupTarget.IntelliExtend_IsOpen],
				NoAgeBreak = (int)dataReaderItem[KuaiShou.GroupTarget.IntelliExtend_NoAgeBreak],
				NoAreaBreak = (int)dataReaderItem[KuaiShou.GroupTarget.IntelliExtend_NoAreaBreak],
				NoGenderBreak = (int)dataReaderItem[KuaiShou.GroupTarget.IntelliExtend_NoGenderBreak]
			};
			return target;
		}

		/// <summary>
		/// Loads a targeting template whose Target column holds a whole Target serialized as JSON.
		/// Returns null when no row has this template id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Target GetTemplateTarget(long aid, long targetTempId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialTargetTemplate.Select(new SqlColumn[]
			{
				KuaiShou.MaterialTargetTemplate.Target,
				KuaiShou.MaterialTargetTemplate.IntentionTarget
			});
			command.WhereBuilder = KuaiShou.MaterialTargetTemplate.TemplateId == targetTempId;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(dBIndex).Read();
			if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
			{
				return null;
			}
			DataReaderItem dataReaderItem = enumerable.First<DataReaderItem>();
			Target target = MyJson.Deserialize<Target>((string)dataReaderItem[KuaiShou.MaterialTargetTemplate.Target]);
			bool? flag = (bool?)dataReaderItem[KuaiShou.MaterialTargetTemplate.IntentionTarget];
			bool v = true;
			// This test is equivalent to flag == true, so both null and false skip the block. A
			// set IntentionTarget is copied into BehaviorInterest, which is created first when the
			// JSON carried none.
			if (flag.GetValueOrDefault() == v && flag != null)
			{
				if (target.BehaviorInterest == null)
				{
					target.BehaviorInterest = new BehaviorInterest();
				}
				target.BehaviorInterest.IntentionTarget = new bool?(true);
			}
			return target;
		}

		/// <summary>
		/// Returns the raw rows for groups in one plan whose name matches exactly, with GroupId,
		/// GroupName and UnitType. The left join keeps list entries that have no Group row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IEnumerable<DataReaderItem> GetGroupsByName(long aid, long planId, string name)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(KuaiShou.GroupList.PlanId == planId);
			whereBuilder.And(KuaiShou.GroupList.GroupName == name);
			DBIndex dbindex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.GroupList.Select(new SqlColumn[]
			{
				KuaiShou.GroupList.GroupId,
				KuaiShou.GroupList.GroupName,
				KuaiShou.Group.UnitType
			});
			command.LeftJoin(KuaiShou.Group, new ColumnPair[]
			{
				new ColumnPair(KuaiShou.GroupList.GroupId, KuaiShou.Group.GroupId)
			});
			command.WhereBuilder = whereBuilder;
			return command.ExecuteDataReader(dbindex).Read();
		}

		/// <summary>
		/// Loads every idea of one unit for editing. Before the idea query it decides whether
		/// SiteId may be kept: only when the plan's type is 2 and the unit's app has platform 1. In
		/// every other case SiteId is set to 0. Errors are logged and give an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<IdeaEdit> GetIdeaEdits(long aid, long planId, long unitId)
		{
			List<IdeaEdit> result;
			try
			{
				List<IdeaEdit> list = new List<IdeaEdit>();
				bool flag = true;
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
				Command command = KuaiShou.Plan.Select(new SqlColumn[] { KuaiShou.Plan.PlanType });
				command.WhereBuilder = KuaiShou.Plan.PlanId == planId;
				// Scalar results pass through MyConvert with 0 as the fallback argument, so a plan
				// that returns nothing is not treated as type 2 and SiteId is cleared.
				if (MyConvert.ToInt(command.ExecuteScalar(dBIndex), 0) != 2)
				{
					flag = false;
				}
				else
				{
					command = KuaiShou.Group.Select(new SqlColumn[] { KuaiShou.Group.AppId });
					command.WhereBuilder = KuaiShou.Group.GroupId == unitId;
					// The unit's AppId selects the MaterialApp row whose Platform is checked next.
					// For example, plan type 2 with app platform 1 keeps SiteId from the row,
					// while plan type 2 with platform 3 gives SiteId 0.
					long num = MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
					command = KuaiShou.MaterialApp.Select(new SqlColumn[] { KuaiShou.MaterialApp.Platform });
					command.WhereBuilder = KuaiShou.MaterialApp.AppId == num;
					if (MyConvert.ToInt(command.ExecuteScalar(dBIndex), 0) != 1)
					{
						flag = false;
					}
				}
				SqlColumn[] array = new SqlColumn[]
				{
					KuaiShou.Idea.IdeaId,
					KuaiShou.IdeaList.Name,
					KuaiShou.Idea.AdPhotoPlayedT3sUrl,
					KuaiShou.Idea.ClickTrackUrl,
					KuaiShou.Idea.CreativeCategory,
					KuaiShou.Idea.CreativeMaterialType,
					KuaiShou.Idea.CreativeTag,
					KuaiShou.Idea.ExposeTag,
					KuaiShou.Idea.ImageToken,
					KuaiShou.Idea.ImpressionUrl,
					KuaiShou.Idea.NewExposeTag,
					KuaiShou.Idea.OverlayType,
					KuaiShou.Idea.Pause,
					KuaiShou.Idea.PhotoId,
					KuaiShou.Idea.SiteId,
					KuaiShou.Idea.StickerTitle,
					KuaiShou.Idea.OverlayBgImageToken,
					KuaiShou.IdeaDisplayInfo.ActionBarText,
					KuaiShou.IdeaDisplayInfo.Description,
					KuaiShou.Idea.CoverWidth,
					KuaiShou.Idea.CoverHeight,
					KuaiShou.Idea.CoverUrl
				};
				command = KuaiShou.Idea.Select(array);
				command.InnerJoin(KuaiShou.IdeaList, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.IdeaList.IdeaId, KuaiShou.Idea.IdeaId)
				});
				// Both joins are inner, so an idea missing its IdeaList row or its IdeaDisplayInfo
				// row is left out of the result.
				command.InnerJoin(KuaiShou.IdeaDisplayInfo, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.IdeaList.IdeaId, KuaiShou.IdeaDisplayInfo.IdeaId)
				});
				// The unit filter is on IdeaList.GroupId, the group each idea is listed under.
				command.WhereBuilder = KuaiShou.IdeaList.GroupId == unitId;
				IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(dBIndex).Read();
				if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
				{
					result = new List<IdeaEdit>();
				}
				else
				{
					foreach (DataReaderItem dataReaderItem in enumerable)
					{
						long num2 = (long)dataReaderItem[KuaiShou.Idea.IdeaId];
						// GroupId and PlanId are the arguments. CreativeTag and NewExposeTag are
						// JSON in the row, and PutStatus is the Pause integer cast to EPutStatus.
						IdeaEdit ideaEdit = new IdeaEdit
						{
							GroupId = unitId,
							PlanId = planId,
							IdeaId = new long?(num2),
							ActionBarText = (string)dataReaderItem[KuaiShou.IdeaDisplayInfo.ActionBarText],
							AdPhotoPlayedT3sUrl = (string)dataReaderItem[KuaiShou.Idea.AdPhotoPlayedT3sUrl],
							ClickTrackUrl = (string)dataReaderItem[KuaiShou.Idea.ClickTrackUrl],
							CreativeCategory = (int?)dataReaderItem[KuaiShou.Idea.CreativeCategory],
							CreativeMaterialType = (int)dataReaderItem[KuaiShou.Idea.CreativeMaterialType],
							CreativeTag = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.Idea.CreativeTag]),
							Description = (string)dataReaderItem[KuaiShou.IdeaDisplayInfo.Description],
							ExposeTag = (string)dataReaderItem[KuaiShou.Idea.ExposeTag],
							ImageToken = (string)dataReaderItem[KuaiShou.Idea.ImageToken],
							IdeaName = (string)dataReaderItem[KuaiShou.IdeaList.Name],
							ImpressionUrl = (string)dataReaderItem[KuaiShou.Idea.ImpressionUrl],
							NewExposeTag = MyJson.Deserialize<List<NewExposeTag>>((string)dataReaderItem[KuaiShou.Idea.NewExposeTag]),
							OverlayType = (string)dataReaderItem[KuaiShou.Idea.OverlayType],
							PutStatus = (EPutStatus?)((int?)dataReaderItem[KuaiShou.Idea.Pause]),
							PhotoId = (string)dataReaderItem[KuaiShou.Idea.PhotoId],
							SiteId = flag ? (long?)dataReaderItem[KuaiShou.Idea.SiteId] : new long?(0L),
							StickerTitle = (string)dataReaderItem[KuaiShou.Idea.StickerTitle],
							OverlayBgImageToken = (string)dataReaderItem[KuaiShou.Idea.OverlayBgImageToken],
							CoverWidth = (int?)dataReaderItem[KuaiShou.Idea.CoverWidth],
							CoverHeight = (int?)dataReaderItem[KuaiShou.Idea.CoverHeight],
							CoverUrl = (string)dataReaderItem[KuaiShou.Idea.CoverUrl]
						};
						list.Add(ideaEdit);
					}
					result = list;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取单元内创意列表数据", exception);
				result = new List<IdeaEdit>();
			}
			return result;
		}

		/// <summary>
		/// Loads ideas by idea id with the same columns and joins as GetIdeaEdits, taking GroupId
		/// from the IdeaList row. PlanId is not filled, and SiteId is copied from the row with no
		/// plan-type or platform check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<IdeaEdit> GetIdeaEditsById(long aid, long idedId)
		{
			List<IdeaEdit> result;
			try
			{
				List<IdeaEdit> list = new List<IdeaEdit>();
				SqlColumn[] array = new SqlColumn[]
				{
					KuaiShou.IdeaList.GroupId,
					KuaiShou.Idea.IdeaId,
					KuaiShou.IdeaList.Name,
					KuaiShou.Idea.AdPhotoPlayedT3sUrl,
					KuaiShou.Idea.ClickTrackUrl,
					KuaiShou.Idea.CreativeCategory,
					KuaiShou.Idea.CreativeMaterialType,
					KuaiShou.Idea.CreativeTag,
					KuaiShou.Idea.ExposeTag,
					KuaiShou.Idea.ImageToken,
					KuaiShou.Idea.ImpressionUrl,
					KuaiShou.Idea.NewExposeTag,
					KuaiShou.Idea.OverlayType,
					KuaiShou.Idea.Pause,
					KuaiShou.Idea.PhotoId,
					KuaiShou.Idea.SiteId,
					KuaiShou.Idea.StickerTitle,
					KuaiShou.Idea.OverlayBgImageToken,
					KuaiShou.IdeaDisplayInfo.ActionBarText,
					KuaiShou.IdeaDisplayInfo.Description,
					KuaiShou.Idea.CoverWidth,
					KuaiShou.Idea.CoverHeight,
					KuaiShou.Idea.CoverUrl
				};
				Command command = KuaiShou.Idea.Select(array);
				command.InnerJoin(KuaiShou.IdeaList, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.IdeaList.IdeaId, KuaiShou.Idea.IdeaId)
				});
				command.InnerJoin(KuaiShou.IdeaDisplayInfo, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.IdeaList.IdeaId, KuaiShou.IdeaDisplayInfo.IdeaId)
				});
				command.WhereBuilder = KuaiShou.Idea.IdeaId == idedId;
				IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
				if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
				{
					result = new List<IdeaEdit>();
				}
				else
				{
					foreach (DataReaderItem dataReaderItem in enumerable)
					{
						// GroupId is cast to a non-nullable long here, while IdeaId stays nullable
						// as in GetIdeaEdits.
						IdeaEdit item = new IdeaEdit
						{
							GroupId = (long)dataReaderItem[KuaiShou.IdeaList.GroupId],
							IdeaId = (long?)dataReaderItem[KuaiShou.Idea.IdeaId],
							ActionBarText = (string)dataReaderItem[KuaiShou.IdeaDisplayInfo.ActionBarText],
							AdPhotoPlayedT3sUrl = (string)dataReaderItem[KuaiShou.Idea.AdPhotoPlayedT3sUrl],
							ClickTrackUrl = (string)dataReaderItem[KuaiShou.Idea.ClickTrackUrl],
							CreativeCategory = (int?)dataReaderItem[KuaiShou.Idea.CreativeCategory],
							CreativeMaterialType = (int)dataReaderItem[KuaiShou.Idea.CreativeMaterialType],
							CreativeTag = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.Idea.CreativeTag]),
							Description = (string)dataReaderItem[KuaiShou.IdeaDisplayInfo.Description],
							ExposeTag = (string)dataReaderItem[KuaiShou.Idea.ExposeTag],
							ImageToken = (string)dataReaderItem[KuaiShou.Idea.ImageToken],
							IdeaName = (string)dataReaderItem[KuaiShou.IdeaList.Name],
							ImpressionUrl = (string)dataReaderItem[KuaiShou.Idea.ImpressionUrl],
							NewExposeTag = MyJson.Deserialize<List<NewExposeTag>>((string)dataReaderItem[KuaiShou.Idea.NewExposeTag]),
							OverlayType = (string)dataReaderItem[KuaiShou.Idea.OverlayType],
							PutStatus = (EPutStatus?)((int?)dataReaderItem[KuaiShou.Idea.Pause]),
							PhotoId = (string)dataReaderItem[KuaiShou.Idea.PhotoId],
							SiteId = (long?)dataReaderItem[KuaiShou.Idea.SiteId],
							StickerTitle = (string)dataReaderItem[KuaiShou.Idea.StickerTitle],
							OverlayBgImageToken = (string)dataReaderItem[KuaiShou.Idea.OverlayBgImageToken],
							CoverWidth = (int?)dataReaderItem[KuaiShou.Idea.CoverWidth],
							CoverHeight = (int?)dataReaderItem[KuaiShou.Idea.CoverHeight],
							CoverUrl = (string)dataReaderItem[KuaiShou.Idea.CoverUrl]
						};
						list.Add(item);
					}
					result = list;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取单元内创意列表数据", exception);
				result = new List<IdeaEdit>();
			}
			return result;
		}

		/// <summary>
		/// Loads the programmatic idea packages of one group from AdvProgramIdea. Most array fields
		/// are JSON text in the row. Errors are logged and give an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<ProgramIdeaEdit> GetProgramIdeaEdits(long aid, long groupId)
		{
			List<ProgramIdeaEdit> result;
			try
			{
				List<ProgramIdeaEdit> list = new List<ProgramIdeaEdit>();
				SqlColumn[] array = new SqlColumn[]
				{
					KuaiShou.AdvProgramIdea.IdeaId,
					KuaiShou.AdvProgramIdea.PackageName,
					KuaiShou.AdvProgramIdea.ActionBar,
					KuaiShou.AdvProgramIdea.ActionbarClickUrl,
					KuaiShou.AdvProgramIdea.Captions,
					KuaiShou.AdvProgramIdea.ClickUrl,
					KuaiShou.AdvProgramIdea.CoverImageTokens,
					KuaiShou.AdvProgramIdea.CoverSlogans,
					KuaiShou.AdvProgramIdea.CreativeCategory,
					KuaiShou.AdvProgramIdea.CreativeTag,
					KuaiShou.AdvProgramIdea.HorizontalPhotoIds,
					KuaiShou.AdvProgramIdea.VerticalPhotoIds,
					KuaiShou.AdvProgramIdea.Pause,
					KuaiShou.AdvProgramIdea.SiteId,
					KuaiShou.AdvProgramIdea.StickerStyles,
					KuaiShou.AdvProgramIdea.PhotoList
				};
				Command command = KuaiShou.AdvProgramIdea.Select(array);
				command.WhereBuilder = KuaiShou.AdvProgramIdea.GroupId == groupId;
				IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
				if (enumerable == null || enumerable.Count<DataReaderItem>() <= 0)
				{
					result = new List<ProgramIdeaEdit>();
				}
				else
				{
					foreach (DataReaderItem dataReaderItem in enumerable)
					{
						// GroupId is the argument. The selected IdeaId column is not copied into
						// the result.
						ProgramIdeaEdit programIdeaEdit = new ProgramIdeaEdit
						{
							GroupId = groupId,
							PackageName = (string)dataReaderItem[KuaiShou.AdvProgramIdea.PackageName],
							ActionBar = (string)dataReaderItem[KuaiShou.AdvProgramIdea.ActionBar],
							ActionbarClickUrl = (string)dataReaderItem[KuaiShou.AdvProgramIdea.ActionbarClickUrl],
							Captions = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.Captions]),
							ClickUrl = (string)dataReaderItem[KuaiShou.AdvProgramIdea.ClickUrl],
							CoverImageTokens = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.CoverImageTokens]),
							CoverSlogans = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.CoverSlogans]),
							CreativeCategory = (int?)dataReaderItem[KuaiShou.AdvProgramIdea.CreativeCategory],
							CreativeTag = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.CreativeTag]),
							HorizontalPhotoIds = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.HorizontalPhotoIds]),
							VerticalPhotoIds = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.VerticalPhotoIds]),
							SiteId = (long?)dataReaderItem[KuaiShou.AdvProgramIdea.SiteId],
							StickerStyles = MyJson.Deserialize<int[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.StickerStyles]),
							PhotoList = MyJson.Deserialize<PhotoList[]>((string)dataReaderItem[KuaiShou.AdvProgramIdea.PhotoList])
						};
						// When a package has a non-empty PhotoList, the horizontal and vertical
						// photo id arrays and the cover token array are replaced with empty
						// arrays, so PhotoList is the only media source. With a null or empty
						// PhotoList, those three arrays keep what the row held.
						if (programIdeaEdit.PhotoList != null && programIdeaEdit.PhotoList.Length != 0)
						{
							programIdeaEdit.HorizontalPhotoIds = new string[0];
							programIdeaEdit.VerticalPhotoIds = new string[0];
							programIdeaEdit.CoverImageTokens = new string[0];
						}
						list.Add(programIdeaEdit);
					}
					result = list;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取创意包列表数据", exception);
				result = new List<ProgramIdeaEdit>();
			}
			return result;
		}

		/// <summary>
		/// Converts one IdeaEdit into an MIdeaContentValue. The base fields are copied straight
		/// from the idea, and video and cover details are added only when BIdea finds a video file
		/// for the idea's PhotoId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MIdeaContentValue ToIdeaContentValue(IdeaEdit idea)
		{
			MIdeaContentValue mideaContentValue = new MIdeaContentValue
			{
				VideoAccountId = idea.AccountId,
				ImageAccountId = idea.AccountId,
				Style = (EIdeaMaterialType)idea.CreativeMaterialType,
				VideoId = idea.PhotoId,
				Content = new IdeaBatchEditItem
				{
					PhotoId = idea.PhotoId,
					ActionBarText = idea.ActionBarText,
					Description = idea.Description,
					IdeaName = idea.IdeaName,
					ImageToken = idea.ImageToken,
					SiteId = idea.SiteId,
					StickerTitle = idea.StickerTitle,
					OverlayType = idea.OverlayType
				}
			};
			// Only the first returned video file is used. With no match, VideoId stays the PhotoId
			// set above and the image fields stay unset.
			List<MVideoFileItem> videoFileItems = BIdea.GetVideoFileItems(idea.AccountId, new List<string> { idea.PhotoId });
			if (videoFileItems.Count > 0)
			{
				mideaContentValue.Image1Name = videoFileItems[0].VideoName;
				mideaContentValue.Image1 = videoFileItems[0].VideoThumbFullFile;
				mideaContentValue.VideoId = videoFileItems[0].VideoId;
				mideaContentValue.VideoName = videoFileItems[0].VideoName;
				mideaContentValue.VideoMD5 = videoFileItems[0].VideoFileMd5;
				mideaContentValue.VideoUri = videoFileItems[0].VideoFullFile;
				// The cover is looked up by OverlayBgImageToken when that is non-empty, otherwise
				// by ImageToken. For example, OverlayBgImageToken "" with ImageToken "t1" looks up
				// "t1".
				List<MCoverFileItem> coverFileItems = BIdea.GetCoverFileItems(idea.AccountId, new List<string>
				{
					(!string.IsNullOrEmpty(idea.OverlayBgImageToken)) ? idea.OverlayBgImageToken : idea.ImageToken
				});
				if (coverFileItems.Count > 0)
				{
					mideaContentValue.Image2Name = coverFileItems[0].ImageToken;
					mideaContentValue.Image2 = coverFileItems[0].CoverFullFile;
					mideaContentValue.Image2MD5 = coverFileItems[0].CoverFullFile;
				}
				else
				{
					// When no cover file is found, Image2 reuses the video thumbnail already
					// placed in Image1.
					mideaContentValue.Image2 = mideaContentValue.Image1;
				}
			}
			return mideaContentValue;
		}

		/// <summary>
		/// A public static mutable list of labels, so a change made through it is seen by every
		/// user of KuaiShouDataHelper.
		/// </summary>
		public static List<string> UnitAutoItems = new List<string>
		{
			"自动新增", "自动化模块", "自动化参数", "单元自动定向", "优化资产定向"
		};

		/// <summary>
		/// Also shared, public and mutable. Entries are plain strings, and their positions are
		/// whatever order is written here.
		/// </summary>
		public static List<string> IdeaAutoItems = new List<string>
		{
			"自动化素材", "视频", "自动创建视频", "自动化场景", "文案", "行动号召", "动态标题", "转化路径文案", "封面", "程序化", "素材偏好", "智能补量", "稀缺匹配", "高点击率", "构造意识补量",
			"时段投放", "展示方式", "加速方式", "深度转化目标", "深度转化出价", "发布时间", "高转化低出价", "页面", "创意类型", "视频片头", "专属封面", "智能视频封面", "图片判断", "视频判断",
			"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
		};
	}
}
