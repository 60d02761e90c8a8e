/*
 * Helpers that turn configured accounts and per-account database rows (plans, groups, ideas,
 * videos) into KeyValueItem lists, and that look up, upload and crop videos through the feed
 * service. Every database query first resolves a DB or table index from the account id, then reads
 * rows and maps selected columns into Key, Value and Tag. Most list methods swallow exceptions,
 * log them and return whatever was collected before the failure. The upload and crop paths share a
 * static MD5 cache keyed by file path or request string, and consume its entries with TryRemove.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Cloud;
using Account = QuaveNor.Ellanix.Account;
using LogHelper = Prilarix.Baidu.Feed.LogHelper;
using MFileInfo = QuaveNor.MFileInfo;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;

namespace FeedHelpers
{
	// Inside the namespace so that the table properties win over the QuaveNor Plan/Group/Idea types.
	using static Prilarix.Data.V3.BaiduFeed;

	internal partial class FeedDataHelper
	{
		/// <summary>
		/// Maps a local path or request string to a precomputed MD5. Entries are removed when read,
		/// so each cached hash is used by at most one upload or crop.
		/// </summary>
		private static ConcurrentDictionary<string, string> videoMd5Cache;

		/// <summary>
		/// Creates the dictionary on first use and returns the same instance afterwards.
		/// </summary>
		private static ConcurrentDictionary<string, string> GetVideoMd5Cache()
		{
			return videoMd5Cache ?? (videoMd5Cache = new ConcurrentDictionary<string, string>());
		}

		/// <summary>
			/// 获取账户列表
			/// </summary>
			/// <returns></returns>
			[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetNativeAccountItems()
		{
			// Unlike GetAccountItems, this applies no account filter and no status check; every
			// configured account is listed.
			List<KeyValueItem> lst = new List<KeyValueItem>();
			if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
			{
				return lst;
			}
			foreach (Account.AccItem item in AppConfig.AccountList)
			{
				// The Tag holds a new AccItem with only Aid, AName, Plat, ANote and CmpId set.
				// Value joins the id, two spaces, the name and a fixed suffix.
				lst.Add(new KeyValueItem
				{
					Key = item.Aid.ToString(),
					Value = item.Aid + "  " + item.AName + " 原生",
					Tag = new Account.AccItem
					{
						Aid = item.Aid,
						AName = item.AName,
						Plat = item.Plat,
						ANote = item.ANote,
						CmpId = item.CmpId,
					},
				});
			}
			return lst;
		}

		/// <summary>
		/// 获取账户列表
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetAccountItems(bool bAllStatus = true)
		{
			List<KeyValueItem> lst = new List<KeyValueItem>();
			if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
			{
				return lst;
			}
			foreach (Account.AccItem item in AppConfig.AccountList)
			{
				// Accounts rejected by the configured platform/account filter are left out
				// entirely.
				if (AppConfig.IsFilterAcc((int)item.Plat, item.Aid) == false)
				{
					continue;
				}
				// When only active accounts are wanted, an account is skipped only if its stored
				// status is exactly 0. A null status (no record) still keeps the account.
				if (bAllStatus == false)
				{
					int? accStatus = BAccount.SelectAccStatus(item.Aid);
					if (accStatus == 0)
					{
						continue;
					}
				}
				lst.Add(new KeyValueItem
				{
					Key = item.Aid.ToString(),
					Value = string.Format("{0}-{1}", item.Aid, item.AName),
					Tag = item,
				});
			}
			return lst;
		}

		/// <summary>
		/// 获取现有的推广计划
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="subject"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetPlansWithGroups(long aid, int? subject = null)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0)
				{
					return list;
				}

				// Both queries below run against the same DB index, which is derived from the
				// account id.
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(aid);
				// Collects the plan id of every group that has a matching GroupList row. A plan
				// with several groups contributes its id once per group, and a plan with no groups
				// is not collected.
				var cmd = Group.Select(GroupList.PlanId);
				if (subject != null)
				{
					// The subject filter is set on a Plan column although the command selects from
					// Group and joins GroupList only.
					cmd.WhereBuilder = (WhereBuilder)(Plan.Subject == subject);
				}

				cmd.InnerJoin(GroupList, new ColumnPair(Group.GroupId, GroupList.GroupId));
				var lstTmp = cmd.ExecuteDataReader(dBIndex)?.Read();
				if (lstTmp == null || lstTmp.Count() < 0)
				{
					return new List<KeyValueItem>();
				}

				var infoTmp = PlanList.Select(PlanList.PlanId, PlanList.PlanName);
				// The second query keeps only PlanList rows whose id matches any of the plan ids
				// gathered above.
				infoTmp.WhereBuilder = PlanList.PlanId == lstTmp.Select(x => (long)x[GroupList.PlanId]).ToArray();
				foreach (var item in infoTmp.ExecuteDataReader(dBIndex).Read())
				{
					var PlanIdTmp = item[Plan.PlanId];
					var PlanNameTmp = item[PlanList.PlanName];
					list.Add(new KeyValueItem
					{
						Key = PlanIdTmp.ToString(),
						Value = string.Format("{0}-{1}", PlanIdTmp, PlanNameTmp),
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 获取现有的推广计划
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="subject"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetPlans(long aid, int? subject = null, int sType = 1)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0)
				{
					return list;
				}
				// The where object is only captured for the subject case; with no subject the
				// command runs unfiltered.
				WhereBuilder where = new WhereBuilder();
				Command cmdTmp = Plan.Select(Plan.PlanId, Plan.CampaignType, PlanList.PlanName);
				cmdTmp.Sort = new Sort(Plan.PlanId);
				if (subject != null)
				{
					cmdTmp.WhereBuilder = where = (WhereBuilder)(Plan.Subject == subject);
				}
				var tmpList = cmdTmp.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid))?.Read();
				if (tmpList == null)
				{
					return list;
				}

				foreach (var item in tmpList)
				{
					// CampaignType is read as a string and parsed, with 0 passed as the fallback
					// argument.
					int cType = MyConvert.ToInt((string)item[Plan.CampaignType], 0);
					// sType selects the campaign type to keep, and 3 means keep all. For example,
					// sType = 1 keeps only rows whose CampaignType parses to 1, while sType = 3
					// keeps every row.
					if (cType == sType || sType == 3)
					{
						var planIdTmp = item[Plan.PlanId];
						var planNameTmp = item[PlanList.PlanName];
						list.Add(new KeyValueItem
						{
							Key = planIdTmp.ToString(),
							Value = string.Format("{0}-{1}", planIdTmp, planNameTmp),
						});
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 获取现有的推广单元
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="groupId"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetGroupNames(long aid, long? groupId)
		{
			// Returns null when aid is not positive or the read yields null, but an empty list
			// when no rows match. Callers must handle both.
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0)
				{
					return null;
				}

				var cmd = GroupList.Select(GroupList.PlanId, GroupList.GroupName);
				// Comparing against a null groupId is passed straight to the where builder; its
				// meaning depends on that library.
				cmd.WhereBuilder = (WhereBuilder)(GroupList.GroupId == groupId);
				var lstTmp = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid))?.Read();
				if (lstTmp == null) { return null; }

				foreach (var item in lstTmp)
				{
					var PlanIdTmp = item[GroupList.PlanId];
					// GroupName is read from rows that selected PlanId and GroupName.
					var planNameTmp = item[GroupList.GroupName];
					// Each item has no Key. Value holds the group name and Tag holds the owning
					// plan id.
					list.Add(new KeyValueItem
					{
						Value = planNameTmp.ToString(),
						Tag = PlanIdTmp,
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 推广单元的列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="planId"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetGroups(long aid, long planId, List<int> outType = null)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0)
				{
					return list;
				}

				// Base filter: groups belonging to the given plan. The outType branch below may
				// replace or extend it.
				WhereBuilder whereObj = (WhereBuilder)(GroupList.PlanId == planId);

				IEnumerable<DataReaderItem> lstTmp = null;
				// outType lists idea types to exclude. A group that owns any idea of one of these
				// types is removed from the result.
				if (outType != null)
				{
					List<long> outIds = new List<long>();
					var whereObjOut = new WhereBuilder();

					foreach (var item in outType)
					{
						// Builds an OR across the requested idea types, e.g. {0, 2} gives IdeaType
						// == 0 OR IdeaType == 2.
						whereObjOut.Or(Idea.IdeaType == item);
					}
					// A leading 0 also restricts the base filter to rows whose joined idea id is
					// null, i.e. groups without ideas. It depends on the joins added in the type-0
					// query below.
					if (outType.Count > 0 && outType[0] == 0)
					{
						whereObj = GroupList.PlanId == planId & Idea.IdeaId == new Value(null);
					}
					var cmdOut = Idea.Select(IdeaList.GroupId);
					cmdOut.WhereBuilder = whereObjOut;
					var lstOut = cmdOut.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid))?.Read();

					if (lstOut != null)
					{
						foreach (var item in lstOut)
						{
							// Group ids are stored as strings and parsed, with 0 passed as the
							// fallback argument.
							outIds.Add(MyConvert.ToLong((string)item[IdeaList.GroupId], 0));
						}

						// Several ideas can share a group, so duplicates are removed before the
						// exclusion is built.
						outIds = outIds.Distinct().ToList();

						// One id uses a plain inequality; otherwise the array form is used. When
						// no ideas match, outIds is empty and the array form receives an empty
						// array.
						if (outIds.Count == 1)
						{
							whereObj.And(Group.GroupId != outIds[0]);
						}
						else
						{
							whereObj.And(Group.GroupId != outIds.ToArray());
						}
					}
				}

				if (outType != null && outType.Count > 0)
				{
					// The type-0 case needs GroupList, IdeaList and Idea joined so the null-idea
					// condition can be evaluated. Grouping by GroupId collapses the extra rows
					// that the left joins produce for groups with several ideas.
					if (outType[0] == 0)
					{
						var cmdA = Group.Select(Group.GroupId, GroupList.GroupName, Group.Bidtype);
						cmdA.WhereBuilder = whereObj;
						cmdA.Sort = new Sort(Plan.PlanId);
						cmdA.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, Group.GroupId));
						cmdA.LeftJoin(GroupList, IdeaList, new ColumnPair(GroupList.GroupId, IdeaList.GroupId));
						cmdA.LeftJoin(IdeaList, Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
						cmdA.Group = Prilarix.Data.V3.BaiduFeed.GroupList.GroupId;
						// Every group query uses the table index computed from the fixed value 9
						// and the account id, not GetDBIndex.
						lstTmp = cmdA.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
					}
					else
					{
						var cmdB = Group.Select(Group.GroupId, GroupList.GroupName, Group.Bidtype);
						cmdB.WhereBuilder = whereObj;
						cmdB.Sort = new Sort(Plan.PlanId);
						lstTmp = cmdB.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
					}
				}
				else
				{
					var cmdC = Group.Select(Group.GroupId, GroupList.GroupName, Group.Bidtype);
					cmdC.WhereBuilder = whereObj;
					cmdC.Sort = new Sort(Plan.PlanId);
					lstTmp = cmdC.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
				}

				if (lstTmp == null)
				{
					return list;
				}

				foreach (var item in lstTmp)
				{
					var groupIdTmp = item[GroupList.GroupId];
					var groupNameTmp = item[GroupList.GroupName];
					var bidTypeTmp = item[Group.Bidtype];
					// Tag carries the group's bid type as read from the row.
					list.Add(new KeyValueItem
					{
						Key = groupIdTmp.ToString(),
						Value = string.Format("{0}-{1}", groupIdTmp, groupNameTmp),
						Tag = bidTypeTmp,
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 视频列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="sizeLst"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetVideos(long aid, Size[] sizeLst = null)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				if (aid <= 0)
				{
					return list;
				}
				// With no sizes given, the where builder stays empty and every video row is
				// selected. Otherwise a row matches if it has any one of the listed width/height
				// pairs.
				WhereBuilder where = new WhereBuilder();
				if (sizeLst != null)
				{
					foreach (var item in sizeLst)
					{
						WhereBuilder whereObj = Video.Width == item.Width & Video.Height == item.Height;
						where.Or(whereObj);
					}
				}

				var cmdTmp = Video.Select(Video.VideoName, Video.Duration, Video.Url, Video.Thumbnail, Video.VideoId, Video.Width, Video.Height);
				cmdTmp.WhereBuilder = where;

				var tmpList = cmdTmp.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
				if (tmpList == null)
				{
					// A null read yields null, but a non-positive aid yields an empty list.
					return null;
				}

				foreach (var item in tmpList)
				{
					var videoIdTmp = item[Video.VideoId];
					var videoNameTmp = item[Video.VideoName];
					var videoDuraTmp = item[Video.Duration];
					var videoThumTmp = item[Video.Thumbnail];

					// Width and height come back as strings; the value 0 is passed as the fallback
					// argument.
					double widthTmp = MyConvert.ToDouble((string)item[Video.Width], 0d);
					double heightTmp = MyConvert.ToDouble((string)item[Video.Height], 0d);

					// Value is a bracketed duration label followed by the video name.
					string strName = "[时长:" + (string)videoDuraTmp + " ]" + (string)videoNameTmp;

					// The inner item carries the thumbnail in Key. Its Tag flags portrait
					// orientation, true only when height exceeds width: 720x1280 gives true, while
					// 1280x720 and 1080x1080 give false.
					KeyValueItem itmTmp = new KeyValueItem
					{
						Key = videoThumTmp.ToString(),
					};
					if (heightTmp > widthTmp)
					{
						itmTmp.Tag = true;
					}
					else
					{
						itmTmp.Tag = false;
					}

					// Outer item: Key is the video id, Value the label, and Tag the inner
					// thumbnail/orientation item.
					list.Add(new KeyValueItem
					{
						Key = videoIdTmp.ToString(),
						Value = strName,
						Tag = itmTmp,
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 视频缩略图列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="videoId"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetVideoThumbnails(long aid, long? videoId)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				// A non-positive aid or a null read returns null; no matching rows returns an
				// empty list.
				if (aid <= 0) { return null; }

				WhereBuilder whereObj = (WhereBuilder)(Video.VideoId == videoId);

				var cmd = Video.Select(Video.Thumbnail, Video.PreviewUrl);
				cmd.WhereBuilder = whereObj;

				var lstTmp = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
				if (lstTmp == null)
				{
					return null;
				}

				foreach (var item in lstTmp)
				{
					var videoIdTmp = videoId;
					var videoThumTmp = item[Video.Thumbnail];
					var videoPreviewUrl = item[Video.PreviewUrl];
					// Key holds the preview URL, Value the thumbnail, and Tag the requested video
					// id (not a value read from the row).
					list.Add(new KeyValueItem
					{
						Value = videoThumTmp.ToString(),
						Tag = videoIdTmp,
						Key = videoPreviewUrl.ToString()
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 视频地址列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="videoId"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<KeyValueItem> GetVideoUrls(long aid, long? videoId)
		{
			List<KeyValueItem> list = new List<KeyValueItem>();
			try
			{
				// Same null versus empty-list rules as GetVideoThumbnails; each item carries the
				// stored URL in Value and the requested id in Tag.
				if (aid <= 0) { return null; }
				WhereBuilder whereObj = (WhereBuilder)(Video.VideoId == videoId);

				var cmd = Video.Select(Video.Url);
				cmd.WhereBuilder = whereObj;

				var lstTmp = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, aid))?.Read();
				if (lstTmp == null)
				{
					return null;
				}

				foreach (var item in lstTmp)
				{
					var videoIdTmp = videoId;
					var videoThumTmp = item[Video.Url];
					list.Add(new KeyValueItem
					{
						Value = videoThumTmp.ToString(),
						Tag = videoIdTmp,
					});
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("获取推广计划错误", ex);
			}
			return list;
		}

		/// <summary>
		/// 裁切视频
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="requestTask"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static KeyValueItem CropVideo(long aid, MyUriEx requestTask)
		{
			string md5;
			// Consumes any cached hash for this request. md5 stays null on a miss and is passed to
			// the crop call as is.
			GetVideoMd5Cache().TryRemove((string)requestTask, out md5);
			VideoSimpleInfo videoInfo = MaterialStyleHelper.SmartCropVideo(aid, requestTask, md5);
			if (videoInfo == null)
			{
				return null;
			}
			// A null VideoId becomes 0; the item also carries the thumbnail path.
			return new KeyValueItem(videoInfo.VideoId ?? 0, videoInfo.ThumbnailPath, null);
		}

		/// <summary>
		/// 上传视频
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="localPath"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static KeyValueItem UploadVideo(long aid, string localPath, out string strError)
		{
			strError = null;
			// Only on a cache miss does this check whether a video with the same file hash is
			// already on the service. A match is returned without uploading again.
			if (!GetVideoMd5Cache().TryRemove(localPath, out var md5))
			{
				KeyValueItem videoInfoTmp1 = GetUploadedVideo(aid, localPath);
				if (videoInfoTmp1 != null)
				{
					return videoInfoTmp1;
				}
			}

			// On a cache miss md5 is null here, so the upload call receives no precomputed hash.
			Return<MFileInfo> returnValue = QuaveNor.Baidu.Feed.Video.UploadVideo(aid, localPath, md5);
			if (returnValue.Status != 0)
			{
				return null;
			}
			// strError is assigned only when the upload status is 0; a failed upload returns null
			// and leaves it null.
			strError = returnValue.Message;
			// After uploading, the result is looked up by file hash, which hashes the local file a
			// second time.
			return GetUploadedVideo(aid, localPath);
		}

		/// <summary>
		/// 视频列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static KeyValueItem GetLocalVideoByUrl(long aid, string url)
		{
			KeyValueItem item = null;
			var cmd = Video.Select(Video.VideoId, Video.VideoName);
			cmd.WhereBuilder = (WhereBuilder)(Video.Url == url);
			// There is no guard on aid here; the DB index is computed from whatever aid is passed,
			// and Read() is called without a null check.
			IEnumerable<DataReaderItem> lstTmp = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
			if (lstTmp != null && lstTmp.Count() > 0)
			{
				// Only the first row is used when several videos share the URL.
				DataReaderItem itemTmp = lstTmp.First();
				item = new KeyValueItem()
				{
					Key = (string)itemTmp[Video.VideoId],
					Value = (string)itemTmp[Video.VideoName],
				};
			}
			return item;
		}

		/// <summary>
		/// 视频列表
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static KeyValueItem GetUploadedVideo(long aid, string url)
		{
			if (aid == 0 || string.IsNullOrEmpty(url))
			{
				return null;
			}

			// The url argument is hashed as a file, so it must be a readable local path.
			// UploadVideo passes its localPath here.
			string md5Url = Prilarix.Common.MyMD5.GetFileMD5(url);

			// Asks the service for videos whose MD5 column matches the file hash. A non-zero
			// status, null data or no match all yield null.
			ReturnArray<VideoFileInfo> videoInfos = QuaveNor.Baidu.Feed.Video.VideoList(aid, QuaveNor.Feed.Baidu.EGetMaterialColumnType.Md5, new List<object> { md5Url });
			if (videoInfos.Status == 0 && videoInfos.Datas != null && videoInfos.Datas.Length > 0)
			{
				// Only the first match is used; Key is its video id and Value its thumbnail image
				// path.
				VideoFileInfo videoInfoTmp = videoInfos.Datas[0];
				return new KeyValueItem()
				{
					Key = videoInfoTmp.VideoId.ToString(),
					Value = videoInfoTmp.ThumbnailImagePath,
				};
			}
			return null;
		}
	}
}
