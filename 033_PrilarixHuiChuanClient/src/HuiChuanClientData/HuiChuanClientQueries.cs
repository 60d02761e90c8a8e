/*
 * Reads Android and iOS app material, Android channel packages and group editor rows for one
 * account, and turns them into key/value lists or model objects for the client. Each query builds
 * a Command from selected columns, an optional WhereBuilder and a Sort. It then runs the Command
 * against the database index that DBKeyHelper derives from the account id. Eight of the ten
 * methods catch any exception, log it and return an empty list, zero or null, so callers see a
 * failure the same way as no data; GetAccountCopyItem and GetGroupEdits let exceptions through.
 * GetObjective chains two queries: it picks an Android app first, then uses that app's id to
 * choose one of its channel packages.
 */
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using GroupEdit = QuaveNor.Feed.Lanmenia.Model.GroupEdit;
using Objective = QuaveNor.Feed.Lanmenia.Model.Objective;

namespace HuiChuanClientData
{
	internal partial class HuiChuanClientQueries
	{
		/// <summary>
		/// Lists the account's Android apps, highest AppId first, with Key as the id, Value as the
		/// name and Tag as a ModuleAndroidIOSAppItem holding icon, version, developer, privacy,
		/// package name and permission link. A non-positive account id returns an empty list
		/// without querying. An empty or null appName leaves the WhereBuilder null, so no name
		/// filter is set; otherwise only exact name matches are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAndroidApps(long accountId, string appName = "")
		{
			List<KeyValueItem> apps = new List<KeyValueItem>();
			try
			{
				if (accountId <= 0)
				{
					return apps;
				}
				WhereBuilder whereBuilder = null;
				if (!string.IsNullOrEmpty(appName))
				{
					whereBuilder = HuiChuan.MaterialAndroidApp.AppName == appName;
				}
				Command command = HuiChuan.MaterialAndroidApp.Select(HuiChuan.MaterialAndroidApp.AppId, HuiChuan.MaterialAndroidApp.AppName, HuiChuan.MaterialAndroidApp.AppType, HuiChuan.MaterialAndroidApp.PpState, HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl, HuiChuan.MaterialAndroidApp.Developers, HuiChuan.MaterialAndroidApp.PackageName, HuiChuan.MaterialAndroidApp.PackageVersion, HuiChuan.MaterialAndroidApp.AppIcon, HuiChuan.MaterialAndroidApp.PermissionDetailUrl);
				command.Sort = new Sort(HuiChuan.MaterialAndroidApp.AppId, isAsc: false);
				command.WhereBuilder = whereBuilder;
				command.GetSqlText(DBKeyHelper.GetDBIndex(accountId));
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				// Each row becomes one entry, and the order of the Sort is kept, so callers that
				// take the first entry get the highest id.
				foreach (DataReaderItem item in dataReader.Read())
				{
					ModuleAndroidIOSAppItem appItem = new ModuleAndroidIOSAppItem();
					string appId = MyConvert.ToString(item[HuiChuan.MaterialAndroidApp.AppId]);
					string name = MyConvert.ToString(item[HuiChuan.MaterialAndroidApp.AppName]);
					appItem.appName = name.ToString();
					appItem.appLogo = item[HuiChuan.MaterialAndroidApp.AppIcon].ToString() ?? string.Empty;
					appItem.versionName = item[HuiChuan.MaterialAndroidApp.PackageVersion].ToString() ?? string.Empty;
					appItem.developer = item[HuiChuan.MaterialAndroidApp.Developers].ToString() ?? string.Empty;
					appItem.privacy = item[HuiChuan.MaterialAndroidApp.PrivacyPolicyUrl].ToString() ?? string.Empty;
					appItem.packageName = item[HuiChuan.MaterialAndroidApp.PackageName].ToString() ?? string.Empty;
					appItem.permission = item[HuiChuan.MaterialAndroidApp.PermissionDetailUrl].ToString() ?? string.Empty;
					apps.Add(new KeyValueItem
					{
						Key = appId.ToString(),
						Value = name.ToString(),
						Tag = appItem
					});
				}
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8306), ex);
			}
			return apps;
		}

		/// <summary>
		/// Lists the channel packages of one Android app, highest PackageKey first. Key is the
		/// package key and Value is the channel name. Tag is a four-string list in fixed order:
		/// Android target url, Android download url, online time, icon. Callers must index it by
		/// that position. TargetUrl is selected, but only AndroidTargetUrl goes into the Tag. A
		/// non-positive account id gives an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAndroidChannelPackages(long accountId, long appId)
		{
			List<KeyValueItem> packages = new List<KeyValueItem>();
			try
			{
				if (accountId <= 0)
				{
					return packages;
				}
				Command command = HuiChuan.MaterialAndroidAppChannelPackage.Select(HuiChuan.MaterialAndroidAppChannelPackage.ChannelApkId, HuiChuan.MaterialAndroidAppChannelPackage.PackageKey, HuiChuan.MaterialAndroidAppChannelPackage.ChannelName, HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl, HuiChuan.MaterialAndroidAppChannelPackage.AndroidTargetUrl, HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl, HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime, HuiChuan.MaterialAndroidAppChannelPackage.AppIcon);
				command.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.AppId == appId;
				command.Sort = new Sort(HuiChuan.MaterialAndroidAppChannelPackage.PackageKey, isAsc: false);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				foreach (DataReaderItem item in dataReader.Read())
				{
					// Package key text that does not parse becomes 0, so such rows still appear,
					// with key "0".
					long packageKey = MyConvert.ToLong((string)item[HuiChuan.MaterialAndroidAppChannelPackage.PackageKey], 0L);
					string channelName = MyConvert.ToString(item[HuiChuan.MaterialAndroidAppChannelPackage.ChannelName]);
					string targetUrl = MyConvert.ToString(item[HuiChuan.MaterialAndroidAppChannelPackage.AndroidTargetUrl]);
					string downloadUrl = MyConvert.ToString(item[HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl]);
					DataReaderValue onlineTime = item[HuiChuan.MaterialAndroidAppChannelPackage.OnlineTime];
					string appicon = (string)item[HuiChuan.MaterialAndroidAppChannelPackage.AppIcon];
					packages.Add(new KeyValueItem
					{
						Key = packageKey.ToString(),
						Value = channelName.ToString(),
						Tag = new List<string>
						{
							targetUrl.ToString(),
							downloadUrl.ToString(),
							onlineTime.ToString(),
							appicon
						}
					});
				}
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8350), ex);
			}
			return packages;
		}

		/// <summary>
		/// Finds the app id whose channel package has exactly this Android download url. The loop
		/// overwrites result on every row, so with several matches the last row read wins. No
		/// match, a non-positive account id or an error all return 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetAndroidAppIdByDownloadUrl(long accountId, string downloadUrl)
		{
			long result = 0L;
			try
			{
				if (accountId > 0)
				{
					Command command = HuiChuan.MaterialAndroidAppChannelPackage.Select(HuiChuan.MaterialAndroidAppChannelPackage.AppId);
					command.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl == downloadUrl;
					foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
					{
						result = MyConvert.ToLong((string)item[HuiChuan.MaterialAndroidAppChannelPackage.AppId], 0L);
					}
				}
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8350), ex);
			}
			return result;
		}

		/// <summary>
		/// Finds an Android app id by exact name, or null when nothing matches or the query fails;
		/// the account id is not checked here. With one row, that row's id is returned. With
		/// several rows, the id whose text is longest wins, and on equal length the first row read
		/// is kept. For example, rows "987" then "1024" give 1024, because "1024" has four
		/// characters, while rows "500" then "300" stay at 500.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long? GetAndroidAppIdByName(long accountId, string appName)
		{
			try
			{
				Command command = HuiChuan.MaterialAndroidApp.Select(HuiChuan.MaterialAndroidApp.AppId);
				command.WhereBuilder = (HuiChuan.MaterialAndroidApp.AppName == appName);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (dataReader == null || dataReader.Count == 0)
				{
					return null;
				}
				string appId = (string)dataReader.Read().First()[HuiChuan.MaterialAndroidApp.AppId];
				if (dataReader.Count == 1)
				{
					return MyConvert.ToLong(appId, 0L);
				}
				// Read() is walked a second time here, so the first row comes round again; the
				// Equals check keeps it from counting twice.
				foreach (DataReaderItem item in dataReader.Read())
				{
					string candidate = (string)item[HuiChuan.MaterialAndroidApp.AppId];
					if (!candidate.Equals(appId) && candidate.Length > appId.Length)
					{
						appId = candidate;
					}
				}
				return MyConvert.ToLong(appId, 0L);
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8402), ex);
				return null;
			}
		}

		/// <summary>
		/// Lists the account's iOS apps, highest AppId first, with Key as the id and Value as the
		/// name. Tag is a three-string list ordered icon, target url, download url, which differs
		/// from the Android package Tag order. A non-positive account id gives an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetIosApps(long accountId)
		{
			List<KeyValueItem> apps = new List<KeyValueItem>();
			try
			{
				if (accountId <= 0)
				{
					return apps;
				}
				Command command = HuiChuan.MaterialIosApp.Select(HuiChuan.MaterialIosApp.AppId, HuiChuan.MaterialIosApp.AppName, HuiChuan.MaterialIosApp.AppIcon, HuiChuan.MaterialIosApp.IosTargetUrl, HuiChuan.MaterialIosApp.IosDownloadUrl);
				command.Sort = new Sort(HuiChuan.MaterialIosApp.AppId, isAsc: false);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				foreach (DataReaderItem item in dataReader.Read())
				{
					List<string> details = new List<string>();
					string appId = MyConvert.ToString(item[HuiChuan.MaterialIosApp.AppId]);
					string appName = MyConvert.ToString(item[HuiChuan.MaterialIosApp.AppName]);
					string appIcon = MyConvert.ToString(item[HuiChuan.MaterialIosApp.AppIcon]);
					string targetUrl = MyConvert.ToString(item[HuiChuan.MaterialIosApp.IosTargetUrl]);
					string downloadUrl = MyConvert.ToString(item[HuiChuan.MaterialIosApp.IosDownloadUrl]);
					details.Add(appIcon.ToString());
					details.Add(targetUrl.ToString());
					details.Add(downloadUrl.ToString());
					apps.Add(new KeyValueItem
					{
						Key = appId.ToString(),
						Value = appName.ToString(),
						Tag = details
					});
				}
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8448), ex);
			}
			return apps;
		}

		/// <summary>
		/// Returns the first raw row whose iOS app name matches exactly, carrying only AppId,
		/// IosDownloadUrl and PpIosDetailUrl, so callers must read those columns by key. It returns
		/// null when no row matches or an error is logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DataReaderItem? GetIosAppByName(long accountId, string appName)
		{
			try
			{
				Command command = HuiChuan.MaterialIosApp.Select(HuiChuan.MaterialIosApp.AppId, HuiChuan.MaterialIosApp.IosDownloadUrl, HuiChuan.MaterialIosApp.PpIosDetailUrl);
				command.WhereBuilder = (HuiChuan.MaterialIosApp.AppName == appName);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (dataReader == null || dataReader.Count == 0)
				{
					return null;
				}
				return dataReader.Read().First();
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8484), ex);
				return null;
			}
		}

		/// <summary>
		/// Looks up an iOS app's name and download url by id. iosDownloadUrl is set to "" first, so
		/// every return path, including the error path, leaves it assigned. A non-positive appId
		/// returns null without a query. When the local table has no row, the result comes from
		/// BPlan.GetIosApp instead; if that also gives nothing, the result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetIosAppName(long accountId, long appId, out string iosDownloadUrl)
		{
			iosDownloadUrl = "";
			try
			{
				if (appId <= 0)
				{
					return null;
				}
				Command command = HuiChuan.MaterialIosApp.Select(HuiChuan.MaterialIosApp.AppName, HuiChuan.MaterialIosApp.IosDownloadUrl);
				command.WhereBuilder = (HuiChuan.MaterialIosApp.AppId == appId);
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				if (dataReader == null || dataReader.Count == 0)
				{
					IosAppInfo iosApp = Prilarix.HuiChuan.Bll.BPlan.GetIosApp(accountId, appId);
					if (iosApp != null)
					{
						iosDownloadUrl = iosApp.IosDownloadUrl;
						return iosApp.AppName;
					}
					return null;
				}
				DataReaderItem dataReaderItem = dataReader.Read().First();
				iosDownloadUrl = (string)dataReaderItem[HuiChuan.MaterialIosApp.IosDownloadUrl];
				return (string)dataReaderItem[HuiChuan.MaterialIosApp.AppName];
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8484), ex);
				return null;
			}
		}

		/// <summary>
		/// Builds a copy item from the in-memory AppConfig.AccountList, not the database. The
		/// filter's IsAccount method is the predicate, and the name of the first match is used. It
		/// returns null when no account matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleAccountCopyItem GetAccountCopyItem(long accountId)
		{
			AccountCopyFilter filter = new AccountCopyFilter();
			filter.accountId = accountId;
			List<AccItem> list = AppConfig.AccountList.FindAll(filter.IsAccount);
			if (list != null && list.Count > 0)
			{
				return new ModuleAccountCopyItem
				{
					AccountId = filter.accountId,
					AccountName = list[0].AName
				};
			}
			return null;
		}

		/// <summary>
		/// Resolves an app name and channel name into an Objective with app key, package key,
		/// channel name and the two urls. It returns null on error, on a non-positive app key, or
		/// when the app has no channel package. When builderApp is empty, the WhereBuilder stays
		/// the fresh instance rather than a name match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Objective GetObjective(long accountId, string builderApp, string builderChannel)
		{
			try
			{
				Objective objective = new Objective();
				WhereBuilder whereBuilder = new WhereBuilder();
				if (!string.IsNullOrEmpty(builderApp))
				{
					whereBuilder = HuiChuan.MaterialAndroidApp.AppName == builderApp;
				}
				Command command = HuiChuan.MaterialAndroidApp.Select(HuiChuan.MaterialAndroidApp.AppId, HuiChuan.MaterialAndroidApp.AppName, HuiChuan.MaterialAndroidApp.AppIcon);
				command.Sort = new Sort(HuiChuan.MaterialAndroidApp.AppId, isAsc: false);
				command.WhereBuilder = whereBuilder;
				// Only the first row is used, because of the break. With the descending AppId
				// sort, this is the matching app with the highest id.
				foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
				{
					string appName = MyConvert.ToString(item[HuiChuan.MaterialAndroidApp.AppName]);
					objective.AppKey = MyConvert.ToLong((string)item[HuiChuan.MaterialAndroidApp.AppId], 0L);
					objective.AppName = appName.ToString();
					break;
				}
				long? appKey = objective.AppKey;
				long num = 0L;
				// Only a present key of 0 or below stops here. An unset AppKey goes on to the
				// package query.
				if (appKey.GetValueOrDefault() <= num && appKey.HasValue)
				{
					return null;
				}
				Command command2 = HuiChuan.MaterialAndroidAppChannelPackage.Select(HuiChuan.MaterialAndroidAppChannelPackage.ChannelApkId, HuiChuan.MaterialAndroidAppChannelPackage.PackageKey, HuiChuan.MaterialAndroidAppChannelPackage.ChannelName, HuiChuan.MaterialAndroidAppChannelPackage.TargetUrl, HuiChuan.MaterialAndroidAppChannelPackage.AndroidTargetUrl, HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl);
				command2.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.AppId == objective.AppKey;
				command2.Sort = new Sort(HuiChuan.MaterialAndroidAppChannelPackage.PackageKey, isAsc: false);
				DataReader dataReader = command2.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					long packageKey = MyConvert.ToLong((string)item2[HuiChuan.MaterialAndroidAppChannelPackage.PackageKey], 0L);
					string channelName = MyConvert.ToString(item2[HuiChuan.MaterialAndroidAppChannelPackage.ChannelName]);
					string targetUrl = MyConvert.ToString(item2[HuiChuan.MaterialAndroidAppChannelPackage.AndroidTargetUrl]);
					string downloadUrl = MyConvert.ToString(item2[HuiChuan.MaterialAndroidAppChannelPackage.AndroidDownloadUrl]);
					// The first row read while PackageKey has no value becomes the default, which
					// is the highest PackageKey. A later row replaces it only when its channel
					// name equals builderChannel ignoring case, and the loop then stops. For
					// example, with packages 30 "Main", 20 "Promo" and 10 "Store" and
					// builderChannel "promo", row 30 sets the default, row 20 matches and is kept,
					// and the loop stops; with "other" the result stays 30 "Main". The first row
					// itself is never compared.
					appKey = objective.PackageKey;
					if (!appKey.HasValue)
					{
						objective.PackageKey = packageKey;
						objective.PackageName = channelName.ToString();
						objective.TargetUrl = targetUrl.ToString();
						objective.DownloadUrl = downloadUrl.ToString();
					}
					else if (channelName.ToString().ToLower() == builderChannel.ToLower())
					{
						objective.PackageKey = packageKey;
						objective.PackageName = channelName.ToString();
						objective.TargetUrl = targetUrl.ToString();
						objective.DownloadUrl = downloadUrl.ToString();
						break;
					}
				}
				appKey = objective.PackageKey;
				// PackageKey can only be unset here if no package row was read.
				if (!appKey.HasValue)
				{
					return null;
				}
				return objective;
			}
			catch (Exception ex)
			{
				Prilarix.HuiChuan.Client.ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8522), ex);
				return null;
			}
		}

		/// <summary>
		/// Loads the group editor rows for the given group ids, highest GroupId first, and maps
		/// each row to a GroupEdit for this account. GroupId is compared against an array built
		/// from editIds; a null or empty editIds list gives an empty array. There is no try/catch,
		/// so a failing query or a failing cast in a row goes up to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<GroupEdit> GetGroupEdits(long accountId, List<long> editIds)
		{
			List<Value> groupIds = new List<Value>();
			if (editIds != null && editIds.Count > 0)
			{
				foreach (long editId in editIds)
				{
					groupIds.Add(editId);
				}
			}
			List<GroupEdit> groupEdits = new List<GroupEdit>();
			Command command = HuiChuan.GroupEditor.Select();
			command.WhereBuilder = (HuiChuan.GroupEditor.GroupId == groupIds.ToArray());
			command.Sort = new Sort(HuiChuan.GroupEditor.GroupId, isAsc: false);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
			foreach (DataReaderItem item in dataReader.Read())
			{
				// Group id or objective text that does not parse becomes 0; for the objective,
				// that is 0 cast to EObjectiveType. A Pause value counts as paused only when it
				// parses to exactly 1.
				long groupId = MyConvert.ToLong((string)item[HuiChuan.GroupEditor.GroupId], 0L);
				DataReaderValue groupNameValue = item[HuiChuan.GroupList.GroupName];
				string groupName = groupNameValue.ToString();
				bool pause = MyConvert.ToInt((string)item[HuiChuan.GroupEditor.Pause], 0) == 1;
				// Budget text that does not parse becomes 0.0.
				double? budget = MyConvert.ToDouble((string)item[HuiChuan.GroupEditor.Budget], 0.0);
				EObjectiveType objectiveType = (EObjectiveType)MyConvert.ToInt((string)item[HuiChuan.GroupEditor.ObjectiveType], 0);
				ScheduleType scheduleType = new ScheduleType();
				scheduleType.Schedule = MyJson.Deserialize<PlanSchedule[]>((string)item[HuiChuan.GroupEditor.Schedule]);
				scheduleType.StartDate = (DateTime?)item[HuiChuan.GroupEditor.StartDate];
				DateTime? startDate = scheduleType.StartDate;
				DateTime now = DateTime.Now;
				// A start date earlier than today is moved to today at midnight, so a group saved
				// a few days ago starts today. A null or future start date is left as it is. The
				// end date below is copied without any check.
				if (startDate.HasValue ? (startDate.GetValueOrDefault() < now.Date) : false)
				{
					scheduleType.StartDate = DateTime.Now.Date;
				}
				scheduleType.EndDate = (DateTime?)item[HuiChuan.GroupEditor.EndDate];
				// NegativeWords and NegativeQuerys pass an empty array as the second Deserialize
				// argument. DeliveryMode and AllRegion are cast from the stored int into their
				// enums, and Regions is deserialized from JSON with no fallback argument.
				GroupEdit groupEdit = new GroupEdit
				{
					AccountId = accountId,
					GroupId = groupId,
					GroupName = groupName,
					ObjectiveType = objectiveType,
					Pause = pause,
					Budget = budget,
					NegativeWords = MyJson.Deserialize((string)item[HuiChuan.GroupEditor.NegativeWords], new string[0]),
					NegativeQuerys = MyJson.Deserialize((string)item[HuiChuan.GroupEditor.NegativeQuerys], new string[0]),
					DeliveryMode = (EDeliveryMode)(int)item[HuiChuan.GroupEditor.DeliveryMode],
					Schedule = scheduleType,
					AllRegion = (ERegionType)(int)item[HuiChuan.GroupEditor.AllRegion],
					Regions = MyJson.Deserialize<int[]>((string)item[HuiChuan.GroupEditor.Regions])
				};
				groupEdits.Add(groupEdit);
			}
			return groupEdits;
		}
	}
}
