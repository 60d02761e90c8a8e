/*
 * Supplies the client's pick lists and two-way name/id lookups for one account, mostly from the
 * local database chosen by DBKeyHelper.GetDBIndex(aid), plus three methods that fetch plans and
 * groups from the Kuaishou API. The list methods return KeyValueItem entries whose Key is the id
 * as text and whose Value is a display string. Most of them return an empty list for a
 * non-positive aid, and on failure they log and return what was collected before it. Lookup pairs
 * such as GetAppName and GetAppId use single-value queries and give an empty string, 0 or null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.KuaiShou;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Prilarix.KuaiShou.Helper;
// The white-list switch names stand with the client's screens.
using EWhiteListType = Prilarix.KuaiShou.Client.Controls.EWhiteListType;
// Plan and Group stand in QuaveNor and QuaveNor.Feed.Kuaishou: the helper calls the Kuaishou API's.
using Plan = QuaveNor.Feed.Kuaishou.Plan;
using Group = QuaveNor.Feed.Kuaishou.Group;

namespace KuaiShouClient.Data
{
	internal partial class KuaiShouDataHelper
	{
		/// <summary>
		/// Builds the account pick list from AppConfig.AccountList, with the name first. For
		/// example, aid 1001 named "Shop" gives Key "1001" and Value "Shop(1001)". A null or empty
		/// account list gives an empty result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAccountList()
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
			{
				return list;
			}
			foreach (QuaveNor.Ellanix.V4.Account.AccItem accItem in AppConfig.AccountList)
			{
				list.Add(new KeyValueItem
				{
					Key = accItem.Aid.ToString(),
					Value = accItem.AName + "(" + accItem.Aid.ToString() + ")",
				});
			}
			return list;
		}

		/// <summary>
		/// Lists plans of one type whose HostingProjectId is compared with a null Value. Value puts
		/// the id first, so plan 42 named "Spring" shows as "42(Spring)" and a null name as "42()".
		/// Errors are logged and the entries added before the failure are returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetPlanList(long aid, int projectType)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.Plan.Select(new SqlColumn[]
				{
					KuaiShou.Plan.PlanId,
					KuaiShou.PlanList.PlanName
				});
				WhereBuilder whereBuilder = KuaiShou.Plan.PlanType == projectType;
				whereBuilder.And(KuaiShou.Plan.HostingProjectId == new Value(null));
				command.WhereBuilder = whereBuilder;
				// Rows are ordered on PlanId, with false passed as the Sort flag.
				command.Sort = new Sort(KuaiShou.Plan.PlanId, false);
				using (IEnumerator<DataReaderItem> enumerator = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						DataReaderItem dataReaderItem = enumerator.Current;
						long? num = (long?)dataReaderItem[KuaiShou.Plan.PlanId];
						string text = (string)dataReaderItem[KuaiShou.PlanList.PlanName];
						list.Add(new KeyValueItem
						{
							Key = num.ToString(),
							Value = num.ToString() + "(" + ((text != null) ? text.ToString() : null) + ")",
						});
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取计划列表失败", exception);
			}
			return list;
		}

		/// <summary>
		/// Works like GetPlanList with no type or hosting filter, so every plan of the account is
		/// listed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAllPlanList(long aid)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.Plan.Select(new SqlColumn[]
				{
					KuaiShou.Plan.PlanId,
					KuaiShou.PlanList.PlanName
				});
				command.Sort = new Sort(KuaiShou.Plan.PlanId, false);
				using (IEnumerator<DataReaderItem> enumerator = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						DataReaderItem dataReaderItem = enumerator.Current;
						long? num = (long?)dataReaderItem[KuaiShou.Plan.PlanId];
						string text = (string)dataReaderItem[KuaiShou.PlanList.PlanName];
						list.Add(new KeyValueItem
						{
							Key = num.ToString(),
							Value = num.ToString() + "(" + ((text != null) ? text.ToString() : null) + ")",
						});
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取计划列表失败", exception);
			}
			return list;
		}

		/// <summary>
		/// Lists the groups of one plan and unit type for a picker. One extra count query per group
		/// decides whether that group is kept. Errors are logged and the groups kept so far are
		/// returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetGroupList(long aid, int unitType, long planId)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
				Command command = KuaiShou.Group.Select(new SqlColumn[]
				{
					KuaiShou.Group.GroupId,
					KuaiShou.GroupList.GroupName
				});
				command.InnerJoin(KuaiShou.GroupList, new ColumnPair[]
				{
					new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId)
				});
				WhereBuilder whereBuilder = new WhereBuilder();
				whereBuilder.And(KuaiShou.Group.UnitType == unitType);
				whereBuilder.And(KuaiShou.GroupList.PlanId == planId);
				command.WhereBuilder = whereBuilder;
				command.Sort = new Sort(KuaiShou.Group.GroupId, false);
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(dBIndex).Read())
				{
					long? num = (long?)dataReaderItem[KuaiShou.Group.GroupId];
					// For unit type 4, a group is skipped once it has 15 or more IdeaList rows: 14
					// keeps it and 15 drops it. For any other unit type, a group is skipped as
					// soon as it has a single AdvProgramIdea row.
					if (unitType == 4)
					{
						Command command2 = KuaiShou.IdeaList.SelectCount();
						command2.WhereBuilder = KuaiShou.IdeaList.GroupId == MyConvert.ToLong(num, 0L);
						if (MyConvert.ToInt(command2.ExecuteScalar(dBIndex), 0) >= 15)
						{
							continue;
						}
					}
					else
					{
						Command command3 = KuaiShou.AdvProgramIdea.SelectCount();
						command3.WhereBuilder = KuaiShou.AdvProgramIdea.GroupId == MyConvert.ToLong(num, 0L);
						if (MyConvert.ToInt(command3.ExecuteScalar(dBIndex), 0) > 0)
						{
							continue;
						}
					}
					string text = (string)dataReaderItem[KuaiShou.GroupList.GroupName];
					list.Add(new KeyValueItem
					{
						Key = num.ToString(),
						Value = num.ToString() + "(" + ((text != null) ? text.ToString() : null) + ")",
					});
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取单元/创意包列表失败", exception);
			}
			return list;
		}

		/// <summary>
		/// Collects the action bar texts for one plan type. Each row stores a JSON string array,
		/// and all arrays are flattened in row order with duplicates kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> GetActionBarTexts(long aid, EPlanType planType)
		{
			List<string> list = new List<string>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.MaterialActionBarText.Select(new SqlColumn[] { KuaiShou.MaterialActionBarText.ActionBarText });
				command.WhereBuilder = KuaiShou.MaterialActionBarText.PlanType == (int)planType;
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					string[] array = MyJson.Deserialize<string[]>((string)dataReaderItem[KuaiShou.MaterialActionBarText.ActionBarText]);
					for (int i = 0; i < array.Length; i++)
					{
						list.Add(array[i]);
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取文案库描述失败", exception);
			}
			return list;
		}

		/// <summary>
		/// Lists the targeting tags of one type, with the tag id as Key and the name as Value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetTargetingTags(long aid, ETargetTagType tagType)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.MaterialTargetingTags.Select(new SqlColumn[]
				{
					KuaiShou.MaterialTargetingTags.Id,
					KuaiShou.MaterialTargetingTags.Name
				});
				command.WhereBuilder = KuaiShou.MaterialTargetingTags.Type == (int)tagType;
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					long id = (long)dataReaderItem[KuaiShou.MaterialTargetingTags.Id];
					string name = (string)dataReaderItem[KuaiShou.MaterialTargetingTags.Name];
					list.Add(new KeyValueItem
					{
						Key = id.ToString(),
						Value = name.ToString(),
					});
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取标签成员", exception);
			}
			return list;
		}

		/// <summary>
		/// Lists apps, optionally for one platform. A stored Platform below 3 counts as Android and
		/// 3 or above as IOS, so 1 and 2 map to Android and 3 maps to IOS. Tag carries that
		/// EPlatType, and the display text uses the description of the raw number cast to EPlat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAppList(long aid, EPlatType platType = EPlatType.All)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				foreach (DataReaderItem dataReaderItem in KuaiShou.MaterialApp.Select(new SqlColumn[]
				{
					KuaiShou.MaterialApp.AppId,
					KuaiShou.MaterialApp.AppName,
					KuaiShou.MaterialApp.Platform
				}).ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					long appId = (long)dataReaderItem[KuaiShou.MaterialApp.AppId];
					string appName = (string)dataReaderItem[KuaiShou.MaterialApp.AppName];
					int num = (int)dataReaderItem[KuaiShou.MaterialApp.Platform];
					EPlatType platform;
					if (num < 3)
					{
						platform = EPlatType.Android;
					}
					else
					{
						platform = EPlatType.IOS;
					}
					// The default EPlatType.All keeps every app. Any other value keeps only apps
					// whose derived platform matches it.
					if (platType == EPlatType.All || platType == platform)
					{
						list.Add(new KeyValueItem
						{
							Key = appId.ToString(),
							Value = appName + "(" + ((EPlat)num).ToDesc(),
							Tag = platform,
						});
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取应用列表", exception);
			}
			return list;
		}

		/// <summary>
		/// Reads one whitelist switch from the first MaterialWhiteList row; the table is read with
		/// no filter. The switch column holds text that is converted to an int, and only a result
		/// of 1 counts as open. A missing row, an unlisted switch type, a non-positive aid or any
		/// error gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWhiteListOpen(long aid, EWhiteListType whiteListType)
		{
			try
			{
				if (aid <= 0L)
				{
					return false;
				}
				IEnumerable<DataReaderItem> enumerable = KuaiShou.MaterialWhiteList.Select(new SqlColumn[]
				{
					KuaiShou.MaterialWhiteList.AllianceAccount,
					KuaiShou.MaterialWhiteList.CreativeCategorySwitch,
					KuaiShou.MaterialWhiteList.ActionbarClickUrlSwitch
				}).ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
				if (enumerable != null && enumerable.Count<DataReaderItem>() > 0)
				{
					DataReaderItem dataReaderItem = enumerable.First<DataReaderItem>();
					switch (whiteListType)
					{
					case EWhiteListType.AllianceAccount:
						return MyConvert.ToInt((string)dataReaderItem[KuaiShou.MaterialWhiteList.AllianceAccount], 0) == 1;
					case EWhiteListType.CreativeCategory:
						return MyConvert.ToInt((string)dataReaderItem[KuaiShou.MaterialWhiteList.CreativeCategorySwitch], 0) == 1;
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取白名单配置", exception);
			}
			return false;
		}

		/// <summary>
		/// Returns only the leaf creative categories. All rows are loaded with ParentId as Tag, and
		/// an item is kept only when no item's Tag equals its Key. For example, rows 1 (parent 0)
		/// and 5 (parent 1) give just 5, because 1 is a parent. The check is quadratic in the
		/// number of categories.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetCreativeCategories(long aid)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			List<KeyValueItem> list2 = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				foreach (DataReaderItem dataReaderItem in KuaiShou.MaterialCreativeCategory.Select(new SqlColumn[]
				{
					KuaiShou.MaterialCreativeCategory.CategoryId,
					KuaiShou.MaterialCreativeCategory.CategoryName,
					KuaiShou.MaterialCreativeCategory.ParentId
				}).ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					int num = (int)dataReaderItem[KuaiShou.MaterialCreativeCategory.CategoryId];
					string text = (string)dataReaderItem[KuaiShou.MaterialCreativeCategory.CategoryName];
					int num2 = (int)dataReaderItem[KuaiShou.MaterialCreativeCategory.ParentId];
					list.Add(new KeyValueItem
					{
						Key = num.ToString(),
						Value = text.ToString(),
						Tag = num2.ToString(),
					});
				}
				using (List<KeyValueItem>.Enumerator enumerator2 = list.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						KeyValueItem item = enumerator2.Current;
						// Tag holds the parent id as text, so the comparison is string against
						// string.
						if (!list.Any((KeyValueItem p) => p.Tag.Equals(item.Key)))
						{
							list2.Add(item);
						}
					}
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("获取创意类型", exception);
			}
			return list2;
		}

		/// <summary>
		/// Fetches groups by id from the Kuaishou API and copies a subset of their fields into
		/// GroupEdit. Returns false on a non-Ok status, an empty answer or an exception. The out
		/// list is assigned first, so it is never null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetGroupInfoByIds(long aid, long[] ids, out List<GroupEdit> list)
		{
			list = new List<GroupEdit>();
			bool result;
			try
			{
				ReturnArray<GroupInfo> returnArray = Group.List(aid, new GroupList
				{
					Ids = ids
				}, DataOperation.View);
				if (returnArray.Status != EStatus.Ok || returnArray.Datas == null || returnArray.Datas.Length == 0)
				{
					// The whole response is serialized into the log so that its status and content
					// can be read there.
					AppLog.Log.Error("GetUnitInfoByProjectId" + MyJson.SerializeObject(returnArray, ""));
					result = false;
				}
				else
				{
					foreach (GroupInfo groupInfo in returnArray.Datas)
					{
						GroupEdit item = new GroupEdit
						{
							AccountId = groupInfo.AccountId,
							AppId = groupInfo.AppId,
							ConvertId = groupInfo.ConvertId,
							GroupId = groupInfo.GroupId,
							GroupName = groupInfo.GroupName,
							OcpxActionType = groupInfo.OcpxActionType,
							PlanId = groupInfo.PlanId,
							SceneId = groupInfo.SceneId,
							Target = groupInfo.Target,
							UnitType = groupInfo.UnitType
						};
						list.Add(item);
					}
					result = true;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("GetGroupInfoByIds", exception);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Fetches one plan from the API by id and fills planEdit from the first returned item.
		/// planEdit is null whenever false is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetProjectInfoByProjectId(long aid, long planId, out PlanEdit planEdit)
		{
			planEdit = null;
			bool result;
			try
			{
				ReturnArray<PlanInfo> returnArray = Plan.List(aid, new PlanList
				{
					Id = new long?(planId)
				}, true);
				if (returnArray.Status != EStatus.Ok || returnArray.Datas == null || returnArray.Datas.Length == 0)
				{
					AppLog.Log.Error("GetProjectInfoByProjectId" + planId.ToString() + "不存在" + MyJson.SerializeObject(returnArray, ""));
					result = false;
				}
				else
				{
					PlanInfo planInfo = returnArray.Datas[0];
					// AccountId, PlanId and PlanType use .Value, so a null in any of them throws
					// InvalidOperationException. The catch turns that into false, and planEdit
					// stays null.
					planEdit = new PlanEdit
					{
						AccountId = planInfo.AccountId.Value,
						DayBudget = planInfo.DayBudget,
						DayBudgetSchedule = planInfo.DayBudgetSchedule,
						PlanId = planInfo.PlanId.Value,
						PlanName = planInfo.PlanName,
						PlanType = new int?(planInfo.PlanType.Value)
					};
					result = true;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("GetProjectInfoByProjectId", exception);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Single-id form of GetGroupInfoByIds. Only the first returned group is used, and
		/// groupInfo stays null unless true is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetUnitInfoByUnitId(long aid, long unitId, out GroupEdit groupInfo)
		{
			groupInfo = null;
			bool result;
			try
			{
				long aid2 = aid;
				GroupList groupList = new GroupList();
				groupList.Ids = new long[] { unitId };
				ReturnArray<GroupInfo> returnArray = Group.List(aid2, groupList, DataOperation.View);
				if (returnArray.Status != EStatus.Ok || returnArray.Datas == null || returnArray.Datas.Length == 0)
				{
					AppLog.Log.Error("GetUnitInfoByProjectId" + unitId.ToString() + "不存在" + MyJson.SerializeObject(returnArray, ""));
					result = false;
				}
				else
				{
					GroupInfo groupInfo2 = returnArray.Datas[0];
					groupInfo = new GroupEdit
					{
						AccountId = groupInfo2.AccountId,
						AppId = groupInfo2.AppId,
						ConvertId = groupInfo2.ConvertId,
						GroupId = groupInfo2.GroupId,
						GroupName = groupInfo2.GroupName,
						OcpxActionType = groupInfo2.OcpxActionType,
						PlanId = groupInfo2.PlanId,
						SceneId = groupInfo2.SceneId,
						Target = groupInfo2.Target,
						UnitType = groupInfo2.UnitType
					};
					result = true;
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("GetUnitInfoByProjectId", exception);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Lists video materials. Value joins the duration and name with empty separators, turning
		/// null parts into empty text, and Tag holds the video URL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetVideoList(long aid)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.MaterialVideo.Select(new SqlColumn[]
				{
					KuaiShou.MaterialVideo.PhotoId,
					KuaiShou.MaterialVideo.PhotoName,
					KuaiShou.MaterialVideo.Duration,
					KuaiShou.MaterialVideo.Url
				});
				command.Sort = new Sort(KuaiShou.MaterialVideo.PhotoId, false);
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					string photoId = (string)dataReaderItem[KuaiShou.MaterialVideo.PhotoId];
					string photoName = (string)dataReaderItem[KuaiShou.MaterialVideo.PhotoName];
					string duration = (string)dataReaderItem[KuaiShou.MaterialVideo.Duration];
					string url = (string)dataReaderItem[KuaiShou.MaterialVideo.Url];
					string text = "" + (duration ?? string.Empty) + "" + (photoName ?? string.Empty);
					list.Add(new KeyValueItem
					{
						Key = photoId.ToString(),
						Value = text,
						Tag = url,
					});
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("", exception);
			}
			return list;
		}

		/// <summary>
		/// Looks up a video name by photo id and gives an empty string when the scalar is null.
		/// GetVideoId below is the reverse lookup, converted with 0 as the fallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetVideoName(long aid, long photoId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialVideo.Select(new SqlColumn[] { KuaiShou.MaterialVideo.PhotoName });
			command.WhereBuilder = KuaiShou.MaterialVideo.PhotoId == photoId;
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetVideoId(long aid, string photoName)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialVideo.Select(new SqlColumn[] { KuaiShou.MaterialVideo.PhotoId });
			command.WhereBuilder = KuaiShou.MaterialVideo.PhotoName == photoName;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// Lists images at least as large as every given size. Each size adds "width &gt;= w and
		/// height &gt;= h", and all of these are ANDed, so the largest bound in each dimension
		/// decides. For example, sizes 100x200 and 300x50 give width &gt;= 300 and height &gt;=
		/// 200. Sizes are truncated to int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetImageList(long aid, params System.Windows.Size[] sizeArray)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				WhereBuilder whereBuilder = new WhereBuilder();
				foreach (System.Windows.Size size in sizeArray)
				{
					WhereBuilder sizeWhere = KuaiShou.MaterialImage.Width >= (int)size.Width & KuaiShou.MaterialImage.Height >= (int)size.Height;
					whereBuilder.And(sizeWhere);
				}
				Command command = KuaiShou.MaterialImage.Select(new SqlColumn[]
				{
					KuaiShou.MaterialImage.ImageToken,
					KuaiShou.MaterialImage.Width,
					KuaiShou.MaterialImage.Height,
					KuaiShou.MaterialImage.Url
				});
				command.WhereBuilder = whereBuilder;
				command.Sort = new Sort(KuaiShou.MaterialImage.ImageToken, false);
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					string imageToken = (string)dataReaderItem[KuaiShou.MaterialImage.ImageToken];
					string width = (string)dataReaderItem[KuaiShou.MaterialImage.Width];
					string height = (string)dataReaderItem[KuaiShou.MaterialImage.Height];
					string url = (string)dataReaderItem[KuaiShou.MaterialImage.Url];
					// The display text joins width, height and token with no separators.
					string text = "" + (width ?? string.Empty) + "" + (height ?? string.Empty) + "" + (imageToken ?? string.Empty);
					list.Add(new KeyValueItem
					{
						Key = imageToken.ToString(),
						Value = text,
						Tag = url,
					});
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("", exception);
			}
			return list;
		}

		/// <summary>
		/// The app lookups form a name/id pair; GetAppId skips the query and returns 0 for a null
		/// or empty name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAppName(long aid, long appId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialApp.Select(new SqlColumn[] { KuaiShou.MaterialApp.AppName });
			command.WhereBuilder = KuaiShou.MaterialApp.AppId == appId;
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetAppId(long aid, string appName)
		{
			if (string.IsNullOrEmpty(appName))
			{
				return 0L;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialApp.Select(new SqlColumn[] { KuaiShou.MaterialApp.AppId });
			command.WhereBuilder = KuaiShou.MaterialApp.AppName == appName;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// The page lookups follow the same pattern as the app pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetPageName(long aid, long pageId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPage.Select(new SqlColumn[] { KuaiShou.MaterialPage.Name });
			command.WhereBuilder = KuaiShou.MaterialPage.Id == pageId;
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetPageId(long aid, string pageName)
		{
			if (string.IsNullOrEmpty(pageName))
			{
				return 0L;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPage.Select(new SqlColumn[] { KuaiShou.MaterialPage.Id });
			command.WhereBuilder = KuaiShou.MaterialPage.Name == pageName;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetPageGroupName(long aid, long pageGroupId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPageGroup.Select(new SqlColumn[] { KuaiShou.MaterialPageGroup.GroupName });
			// The page group GroupId is compared with the id's string form.
			command.WhereBuilder = KuaiShou.MaterialPageGroup.GroupId == pageGroupId.ToString();
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns null, not 0, for an empty name. The scalar is converted with ToNullableLong.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long? GetPageGroupId(long aid, string pageGroupName)
		{
			if (string.IsNullOrEmpty(pageGroupName))
			{
				return null;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPageGroup.Select(new SqlColumn[] { KuaiShou.MaterialPageGroup.GroupId });
			command.WhereBuilder = KuaiShou.MaterialPageGroup.GroupName == pageGroupName;
			return MyConvert.ToNullableLong(command.ExecuteScalar(dBIndex));
		}

		/// <summary>
		/// Lists the conversion targets of one type, restricted to rows whose Activation is 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<KeyValueItem> GetConvertList(long aid, EConvTargetType convTargetType)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0L)
				{
					return list;
				}
				Command command = KuaiShou.MaterialConvert.Select(new SqlColumn[]
				{
					KuaiShou.MaterialConvert.ConvertId,
					KuaiShou.MaterialConvert.ConvertName
				});
				WhereBuilder whereBuilder = KuaiShou.MaterialConvert.Type == (int)convTargetType;
				whereBuilder.And(KuaiShou.MaterialConvert.Activation == 1);
				command.WhereBuilder = whereBuilder;
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
				{
					long convertId = (long)dataReaderItem[KuaiShou.MaterialConvert.ConvertId];
					string convertName = (string)dataReaderItem[KuaiShou.MaterialConvert.ConvertName];
					list.Add(new KeyValueItem
					{
						Key = convertId.ToString(),
						Value = convertName,
					});
				}
			}
			catch (Exception exception)
			{
				AppLog.Log.Error("", exception);
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetConvertName(long aid, int convertId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialConvert.Select(new SqlColumn[] { KuaiShou.MaterialConvert.ConvertName });
			command.WhereBuilder = KuaiShou.MaterialConvert.ConvertId == convertId;
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns 0 for an empty name without querying; otherwise the scalar is converted to int
		/// with 0 as the fallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetConvertId(long aid, string convertName)
		{
			if (string.IsNullOrEmpty(convertName))
			{
				return 0;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialConvert.Select(new SqlColumn[] { KuaiShou.MaterialConvert.ConvertId });
			command.WhereBuilder = KuaiShou.MaterialConvert.ConvertName == convertName;
			return MyConvert.ToInt(command.ExecuteScalar(dBIndex), 0);
		}

		/// <summary>
		/// Template name and id lookups against MaterialTargetTemplate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetTargetTemplateName(long aid, long templateId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialTargetTemplate.Select(new SqlColumn[] { KuaiShou.MaterialTargetTemplate.TemplateName });
			command.WhereBuilder = KuaiShou.MaterialTargetTemplate.TemplateId == templateId;
			object obj = command.ExecuteScalar(dBIndex);
			if (obj != null)
			{
				return obj.ToString();
			}
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetTargetTemplateId(long aid, string templateName)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialTargetTemplate.Select(new SqlColumn[] { KuaiShou.MaterialTargetTemplate.TemplateId });
			command.WhereBuilder = KuaiShou.MaterialTargetTemplate.TemplateName == templateName;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// Maps orientation ids to names among populations with Status 4. isPaidAudience either
		/// keeps only PopulationType 7 or excludes it, so the same ids resolve differently for the
		/// two kinds. Unmatched ids add nothing, and names follow the order of the query rows, not
		/// the order of orientationIds. A null list gives an empty result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<string> GetPopulationNames(long aid, List<long> orientationIds, bool isPaidAudience = false)
		{
			if (orientationIds == null)
			{
				return new List<string>();
			}
			List<Value> values = new List<Value>();
			foreach (long orientationId in orientationIds)
			{
				values.Add(orientationId);
			}
			List<string> list = new List<string>();
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(KuaiShou.MaterialPopulation.Status == 4);
			if (isPaidAudience)
			{
				whereBuilder.And(KuaiShou.MaterialPopulation.PopulationType == 7);
			}
			else
			{
				whereBuilder.And(KuaiShou.MaterialPopulation.PopulationType != 7);
			}
			// The ids are passed as one array of values to the OrientationId comparison.
			whereBuilder.And(KuaiShou.MaterialPopulation.OrientationId == values.ToArray());
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPopulation.Select(new SqlColumn[] { KuaiShou.MaterialPopulation.OrientationName });
			command.WhereBuilder = whereBuilder;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(dBIndex).Read();
			if (enumerable != null)
			{
				foreach (DataReaderItem dataReaderItem in enumerable)
				{
					list.Add((string)dataReaderItem[KuaiShou.MaterialPopulation.OrientationName]);
				}
			}
			return list;
		}

		/// <summary>
		/// Reverse of GetPopulationNames, mapping names to ids under the same status and type
		/// filters. Ids that are zero or negative are left out of the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<long> GetPopulationIds(long aid, List<string> orientationNames, bool isPaidAudience = false)
		{
			List<long> list = new List<long>();
			if (orientationNames == null)
			{
				return list;
			}
			List<Value> values = new List<Value>();
			foreach (string orientationName in orientationNames)
			{
				values.Add(orientationName);
			}
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(KuaiShou.MaterialPopulation.Status == 4);
			if (isPaidAudience)
			{
				whereBuilder.And(KuaiShou.MaterialPopulation.PopulationType == 7);
			}
			else
			{
				whereBuilder.And(KuaiShou.MaterialPopulation.PopulationType != 7);
			}
			whereBuilder.And(KuaiShou.MaterialPopulation.OrientationName == values.ToArray());
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.MaterialPopulation.Select(new SqlColumn[] { KuaiShou.MaterialPopulation.OrientationId });
			command.WhereBuilder = whereBuilder;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(dBIndex).Read();
			if (enumerable != null)
			{
				foreach (DataReaderItem dataReaderItem in enumerable)
				{
					long orientationId = (long)dataReaderItem[KuaiShou.MaterialPopulation.OrientationId];
					if (orientationId > 0L)
					{
						list.Add(orientationId);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Finds an idea id by name within a group. A non-positive groupId returns 0 without a
		/// query.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetIdeaIdByName(long aid, long groupId, string ideaName)
		{
			if (groupId <= 0L)
			{
				return 0L;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.IdeaList.Select(new SqlColumn[] { KuaiShou.Idea.IdeaId });
			command.WhereBuilder = KuaiShou.IdeaList.Name == ideaName & KuaiShou.Group.GroupId == groupId;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// Finds a programmatic package id by package name within a group. A non-positive groupId
		/// returns 0 without a query.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetProgramIdeaIdByName(long aid, long groupId, string packageName)
		{
			if (groupId <= 0L)
			{
				return 0L;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.AdvProgramIdea.Select(new SqlColumn[] { KuaiShou.AdvProgramIdea.IdeaId });
			command.WhereBuilder = KuaiShou.AdvProgramIdea.PackageName == packageName & KuaiShou.AdvProgramIdea.GroupId == groupId;
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// Loads plans by id from the local database into PlanEdit, with AccountId taken from aid
		/// and DayBudgetSchedule read from JSON. There is no try/catch, so failures reach the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<PlanEdit> GetPlanEdits(long aid, List<long> planIds)
		{
			List<Value> values = new List<Value>();
			if (planIds != null && planIds.Count > 0)
			{
				foreach (long id in planIds)
				{
					values.Add(id);
				}
			}
			List<PlanEdit> list = new List<PlanEdit>();
			SqlColumn[] array = new SqlColumn[]
			{
				KuaiShou.Plan.PlanId,
				KuaiShou.PlanList.PlanName,
				KuaiShou.Plan.PlanType,
				KuaiShou.Plan.DayBudget,
				KuaiShou.Plan.DayBudgetSchedule
			};
			Command command = KuaiShou.Plan.Select(array);
			command.WhereBuilder = KuaiShou.Plan.PlanId == values.ToArray();
			foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read())
			{
				long planId = (long)dataReaderItem[KuaiShou.Plan.PlanId];
				string planName = (string)dataReaderItem[KuaiShou.PlanList.PlanName];
				int planType = (int)dataReaderItem[KuaiShou.Plan.PlanType];
				double dayBudget = (double)dataReaderItem[KuaiShou.Plan.DayBudget];
				double[] dayBudgetSchedule = MyJson.Deserialize<double[]>((string)dataReaderItem[KuaiShou.Plan.DayBudgetSchedule]);
				PlanEdit planEdit = new PlanEdit
				{
					AccountId = aid,
					PlanId = planId,
					PlanName = planName,
					PlanType = new int?(planType),
					DayBudget = new double?(dayBudget),
					DayBudgetSchedule = dayBudgetSchedule
				};
				list.Add(planEdit);
			}
			return list;
		}

		/// <summary>
		/// Returns the raw rows, with PlanId and PlanType, of plans whose name matches exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> GetPlansByName(long aid, string planName)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
			Command command = KuaiShou.Plan.Select(new SqlColumn[]
			{
				KuaiShou.Plan.PlanId,
				KuaiShou.Plan.PlanType
			});
			command.WhereBuilder = KuaiShou.PlanList.PlanName == planName;
			return command.ExecuteDataReader(dBIndex).Read();
		}
	}
}
