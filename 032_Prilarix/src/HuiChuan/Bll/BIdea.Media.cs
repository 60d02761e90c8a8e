/*
 * Media and creative helpers for one ad account, connecting local database tables with the remote
 * material service in Material. Images are uploaded and each returned ID is registered with its
 * MD5 and extension, so later lookups can find an uploaded copy by content instead of uploading
 * again. Video, logo and pub-edit lookups read either the remote lists or local tables, and most
 * return the first match or null/0 when there is none. Add builds creative rows and relies on
 * ConvertToOnliePath to turn each local image into an online URL before it is stored. Database
 * access always goes through DBKeyHelper.GetDBIndex for the account, so every query is scoped to
 * that account's database.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Auth = QuaveNor.Auth;
using MFileItem = Prilarix.LanmeNia.MFileItem;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Media.Imaging;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
	public partial class BIdea
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ReturnArray<UploadImage> UploadImageInfo(long accountId, string[] imageUrls)
		{
			// Parallel lists of MD5 and extension, one entry per input file in input order. Every
			// file is checked before anything is uploaded, so one unreadable file stops the whole
			// batch with code -9.
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			foreach (string imageFile in imageUrls)
			{
				MFileItem imageFileItem = GetImageFileItem(accountId, imageFile);
				if (imageFileItem == null)
				{
					ReturnArray<UploadImage> returnm = new ReturnArray<UploadImage>();
					returnm.Code = -9L;
					returnm.Message = "上传图片失败";
					return returnm;
				}
				list.Add(imageFileItem.FileMd5);
				list2.Add(imageFileItem.Extension);
			}
			// Results are paired with the MD5 lists by position, so the j-th returned image is
			// registered with the j-th input file's MD5 and extension. Each ID is registered in
			// its own ListImageMd5 call.
			ReturnArray<UploadImage> returnArray = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, imageUrls);
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				for (int j = 0; j < returnArray.Datas.Length; j++)
				{
					QuaveNor.Feed.Lanmenia.Material.ListImageMd5(Auth.GetAuth(EPlatform.Huichuan, accountId), new ImageMd5Info[1]
					{
						new ImageMd5Info
						{
							Id = returnArray.Datas[j].Id.Value,
							Md5 = list[j],
							Extension = list2[j]
						}
					});
				}
			}
			return returnArray;
		}

		/// <summary>
		/// Same flow as the two-argument overload, except that the upload goes through
		/// Material.UploadImage instead of UploadImageByFile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ReturnArray<UploadImage> UploadImageInfo(long accountId, long ideaid, string[] imageUrls)
		{
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			foreach (string imageFile in imageUrls)
			{
				MFileItem imageFileItem = GetImageFileItem(accountId, imageFile);
				if (imageFileItem == null)
				{
					ReturnArray<UploadImage> returnm = new ReturnArray<UploadImage>();
					returnm.Code = -9L;
					returnm.Message = "上传图片失败";
					return returnm;
				}
				list.Add(imageFileItem.FileMd5);
				list2.Add(imageFileItem.Extension);
			}
			ReturnArray<UploadImage> returnArray = QuaveNor.Feed.Lanmenia.Material.UploadImage(accountId, imageUrls);
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				for (int j = 0; j < returnArray.Datas.Length; j++)
				{
					QuaveNor.Feed.Lanmenia.Material.ListImageMd5(Auth.GetAuth(EPlatform.Huichuan, accountId), new ImageMd5Info[1]
					{
						new ImageMd5Info
						{
							Id = returnArray.Datas[j].Id.Value,
							Md5 = list[j],
							Extension = list2[j]
						}
					});
				}
			}
			return returnArray;
		}

		/// <summary>
		/// Returns the tail from the last slash, including the slash itself: "a/b/c.png" gives
		/// "/c.png". Null or empty input gives string.Empty, while a string with no slash, or whose
		/// only slash is at index 0, gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetImageKey(string hcurl)
		{
			if (string.IsNullOrEmpty(hcurl))
			{
				return string.Empty;
			}
			int num = hcurl.LastIndexOf("/");
			if (num <= 0)
			{
				return null;
			}
			return hcurl.Substring(num);
		}

		/// <summary>
		/// Finds the stored upload row for an online image URL, left-joined to its MD5 record so
		/// that MD5 and Extension come back null when no record exists. Returns null for an empty
		/// URL or when no row matches, never an empty reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetImageId(long accId, string hcimageUrl)
		{
			if (string.IsNullOrEmpty(hcimageUrl))
			{
				return null;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			Command command = MaterialUploadImage.Select(MaterialUploadImage.Id, MaterialUploadImage.HcImageUrl, ImagesMd5.MD5, ImagesMd5.Extension);
			command.WhereBuilder = MaterialUploadImage.HcImageUrl == hcimageUrl;
			command.LeftJoin(MaterialUploadImage, ImagesMd5, new ColumnPair(MaterialUploadImage.Id, ImagesMd5.Id));
			DataReader result = command.ExecuteDataReader(dBIndex);
			if (result == null || result.Count <= 0)
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Asks the remote video list for a single ID and returns the first entry, or null when the
		/// call fails or returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VideoFileInfo GetVideoFileItem(long accId, long videoId)
		{
			ReturnArray<VideoFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.VideoList(accId, new List<long>
			{
				videoId
			});
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				return returnArray.Datas[0];
			}
			return null;
		}

		/// <summary>
		/// Hashes the local file and looks the hash up remotely, so an already uploaded video is
		/// found by content. Returns 0 when nothing matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetVideoId(long accId, string fullFile)
		{
			string fileMD = MyMD5.GetFileMD5(fullFile);
			ReturnArray<VideoFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.VideoList(accId, new List<string>
			{
				fileMD
			});
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				return returnArray.Datas[0].Id;
			}
			return 0L;
		}

		/// <summary>
		/// Only URIs of type Belnodex that carry an account ID are resolved, and every other URI
		/// gives 0. The stored video ID is read from the account's MaterialMcVideo row with the
		/// same URL, and 0 is returned when there is no row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetVideoId(MyUriEx uri)
		{
			if (uri == null || uri.Type != EMyUriType.Belnodex || !uri.AccountId.HasValue)
			{
				return 0L;
			}
			Command command = MaterialMcVideo.Select(MaterialMcVideo.HcVideoId);
			command.WhereBuilder = MaterialMcVideo.VideoUrl == uri.Uri;
			object val = command.ExecuteScalar(DBKeyHelper.GetDBIndex(uri.AccountId.Value));
			return MyConvert.ToLong(val, 0L);
		}

		/// <summary>
		/// A null filter list is passed to LogoList, and the first logo returned is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ImageFileInfo GetIdeaLogo(long accId)
		{
			ReturnArray<ImageFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.LogoList(accId, (List<long>)null);
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				return returnArray.Datas[0];
			}
			return null;
		}

		/// <summary>
		/// Prefers a locally stored logo whose AuditState is not 2. When the local query finds
		/// nothing, it falls back to the first remote logo's ID, and returns null if that is
		/// missing too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long? GetIdeaLogoDefaultFirst(long accId)
		{
			Command command = MaterialMcLogo.Select(MaterialMcLogo.LogoId);
			command.WhereBuilder = MaterialMcLogo.AuditState != 2;
			object obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
			if (obj == null)
			{
				return GetIdeaLogo(accId)?.Id;
			}
			return MyConvert.ToLong(obj, 0L);
		}

		/// <summary>
		/// Every column is selected. If several rows match, each one overwrites the fields, so the
		/// last row wins. With no rows, an McLogo with default field values is returned rather than
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static McLogo GetIdeaLogoDatas(long accid, long logoid)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accid);
			Command command = MaterialMcLogo.Select(Array.Empty<SqlColumn>());
			command.WhereBuilder = (MaterialMcLogo.LogoId == logoid);
			command.GetSqlText(dBIndex);
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			McLogo mcLogo = new McLogo();
			foreach (DataReaderItem item in dataReader.Read())
			{
				mcLogo.LogoId = (long?)item[MaterialMcLogo.LogoId];
				mcLogo.LogoUrl = (string)item[MaterialMcLogo.LogoUrl];
				mcLogo.LogoName = (string)item[MaterialMcLogo.LogoName];
				// AuditState is read as a string and parsed to an int before the cast to
				// EAuditStatus.
				mcLogo.AuditState = (EAuditStatus)MyConvert.ToInt((string)item[MaterialMcLogo.AuditState]);
			}
			return mcLogo;
		}

		/// <summary>
		/// Returns null, not an empty list, when the call fails or no logos exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<ImageFileInfo> GetIdeaLogos(long accId)
		{
			List<ImageFileInfo> list = new List<ImageFileInfo>();
			ReturnArray<ImageFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.LogoList(accId, (List<long>)null);
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				ImageFileInfo[] datas = returnArray.Datas;
				foreach (ImageFileInfo item in datas)
				{
					list.Add(item);
				}
				return list;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MIdeaPubEditor GetIdeaPubEdit(DBIndex dBIndex, long planid)
		{
			// The item.Data indexes below follow this column order: 0 ClickMonitorUrl, 1 Industry,
			// 2 Label, 3 LogoId. Label and Industry are stored as JSON arrays.
			Command command = IdeaPubEdit.Select(IdeaPubEdit.ClickMonitorUrl, IdeaPubEdit.Industry, IdeaPubEdit.Label, IdeaPubEdit.LogoId);
			command.WhereBuilder = (IdeaPubEdit.PlanId == planid);
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			// Only the first matching row is used. Null is returned when the plan has no pub-edit
			// row.
			foreach (DataReaderItem item in dataReader.Read())
			{
				return new MIdeaPubEditor
				{
					ClickMonitorUrl = (string)item.Data[0],
					LogoId = (long)item.Data[3],
					Label = MyJson.Deserialize<string[]>((string)item.Data[2]),
					Industry = MyJson.Deserialize<int[]>((string)item.Data[1])
				};
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static VideoFileInfo GetVideoFileItem(long accId, string md5)
		{
			ReturnArray<VideoFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.VideoList(accId, new List<string>
			{
				md5
			});
			if (returnArray.Status == EStatus.Ok && returnArray.Datas != null && returnArray.Datas.Length != 0)
			{
				return returnArray.Datas[0];
			}
			return null;
		}

		/// <summary>
		/// An account ID of 0 returns an empty string without any lookup. Setting isCache to false
		/// skips the cache read but still refreshes the cache after the database read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetIdeaName(long accId, long ideaId, bool isCache = true)
		{
			if (accId == 0L)
			{
				return string.Empty;
			}
			// Key format is platform-enum-int_account_idea, for example "{platform}_12_345", so
			// the same idea ID under different accounts never collides.
			string cacheKey = (int)EPlatform.Huichuan + "_" + accId + "_" + ideaId;
			object val;
			if (isCache)
			{
				val = ideaCache.Get(cacheKey);
				if (val != null)
				{
					return val.ToString();
				}
			}
			Command command = IdeaList.Select(IdeaList.Title);
			command.WhereBuilder = (IdeaList.IdeaId == ideaId);
			val = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
			if (val != null)
			{
				// Sliding expiration measured in seconds from AppConfig.CacheTimeout, so titles
				// that are read often stay cached.
				ideaCache.Set(cacheKey, val, new System.Runtime.Caching.CacheItemPolicy
				{
					SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout)
				}, null);
				return val.ToString();
			}
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetIdeaReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
		{
			// An empty search gives an empty DataReader rather than null, so callers can iterate
			// the result without a null check.
			if (searchKey.keys == null || searchKey.keys.Count <= 0)
			{
				return new DataReader();
			}
			// Both dates are converted to the integer day form stored in IdeaReport.Day. The range
			// is inclusive at both ends.
			int day = Prilarix.Data.V3.Tools.GetDay(beginDate);
			int day2 = Prilarix.Data.V3.Tools.GetDay(endDate);
			List<Value> list = new List<Value>();
			foreach (long key in searchKey.keys)
			{
				list.Add(key);
			}
			Command command = IdeaList.Select(columns);
			command.InnerJoin(IdeaReport, new ColumnPair(IdeaList.IdeaId, IdeaReport.IdeaId));
			command.WhereBuilder = (IdeaList.IdeaId == list.ToArray() & IdeaReport.Day >= day & IdeaReport.Day <= day2);
			return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
		}

		/// <summary>
		/// aValues is enumerated up to three times (First, the loop and ToList), so pass a
		/// materialized collection. An empty sequence makes First throw, which the catch turns into
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Add(long acc, IEnumerable<MIdea> aValues)
		{
			try
			{
				int num = 0;
				// The error status is built from the first idea only and is written on every idea
				// in the batch.
				string localStatus = BuildIdeaErrors(acc, aValues.First());
				DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
				foreach (MIdea aValue in aValues)
				{
					// Each idea gets a fresh local material ID, which links the editor, list, tag
					// and pub-edit rows.
					long addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
					string value = ConvertToOnliePath(acc, aValue.Image1);
					int num2 = IdeaBigPicEditor.Insert(IdeaBigPicEditor.IdeaId == addID, IdeaBigPicEditor.Title == aValue.IdeaTitle, IdeaBigPicEditor.Source == aValue.Source, IdeaBigPicEditor.Pic1Img == value, IdeaBigPicEditor.Pause == (int)aValue.Pause, IdeaBigPicEditor.Wildcards == aValue.Wildcards, IdeaBigPicEditor.EditorTag == 1, IdeaBigPicEditor.Style == 1, IdeaBigPicEditor.LocalStatus == localStatus).ExecuteNonQuery(dBIndex);
					// A negative insert result skips this idea entirely, which also makes the
					// final count fall short and the method return false.
					if (num2 < 0)
					{
						continue;
					}
					num2 = BIdeaList.Insert(dBIndex, addID, aValue.GroupId, aValue.PlanId, aValue.IdeaTitle, (int)ETagType.None);
					// The plan ID is read back from the row just inserted and used for the
					// pub-edit step instead of aValue.PlanId.
					Command command = IdeaList.Select(IdeaList.PlanId);
					command.WhereBuilder = (IdeaList.IdeaId == addID);
					long num3 = MyConvert.ToLong(command.ExecuteScalar(dBIndex));
					List<long> planIds = GetPlanIds(dBIndex);
					ImageFileInfo ideaLogo = GetIdeaLogo(acc);
					// A plan not yet in GetPlanIds gets a new pub-edit row using the first remote
					// logo. An existing plan only has its CommonSource updated.
					if (!planIds.Contains(num3))
					{
						IdeaPubEdit.Insert(IdeaPubEdit.PlanId == num3, IdeaPubEdit.EditorTag == 0, IdeaPubEdit.ShowMode == 1, IdeaPubEdit.LogoId == ideaLogo.Id, IdeaPubEdit.CommonSource == aValue.CommonSource).ExecuteNonQuery(dBIndex);
					}
					else
					{
						Command command2 = IdeaPubEdit.Update(IdeaPubEdit.CommonSource == aValue.CommonSource);
						command2.WhereBuilder = (IdeaPubEdit.PlanId == num3);
						command2.ExecuteNonQuery(dBIndex);
					}
					if (num2 >= 0)
					{
						num2 = BTag.InsertTag(dBIndex, addID, aValue.PlanId, aValue.GroupId, ETagType.Add, ELocalMateriayType.Idea, localStatus);
						// Only a positive tag insert counts as success.
						if (num2 > 0)
						{
							Interlocked.Increment(ref num);
						}
					}
				}
				// True only when every idea reached a successful tag insert.
				return num == aValues.ToList().Count;
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("添加创意失败", ex);
				return false;
			}
		}

		/// <summary>
		/// Returns an online image URL for aUrl, and falls back to aUrl itself when the upload
		/// yields nothing or any step throws. A null aUrl throws in StartsWith and ends in the
		/// catch, which returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConvertToOnliePath(long aAccountID, string aUrl, bool isHor = false)
		{
			try
			{
				// Paths under UserFiles count as already resolved and are returned unchanged.
				if (aUrl.StartsWith("/UserFiles/") || aUrl.StartsWith("UserFiles/"))
				{
					return aUrl;
				}
				// If the cloud file's MD5 was uploaded before, the recorded online URL is reused
				// and no new upload is made.
				QuaveNor.Ellanix.Cloud.MFileInfo fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(aUrl);
				if (fileInfo != null)
				{
					Command command = ImagesMd5.Select(ImagesMd5.Id);
					command.WhereBuilder = ImagesMd5.MD5 == fileInfo.MD5;
					long id = MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID)));
					Command command2 = MaterialUploadImage.Select(MaterialUploadImage.HcImageUrl);
					command2.WhereBuilder = MaterialUploadImage.Id == id;
					object obj = command2.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID));
					if (obj != null)
					{
						return obj.ToString();
					}
				}
				string @base = QuaveNor.Config.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, EForderType.Image);
				string text = aUrl;
				// For horizontal use, an image that is not exactly 640x360 is replaced by a
				// 640x360 PNG copy before upload.
				if (text != "" && isHor)
				{
					BitmapImage bitmapImage = new BitmapImage(new Uri(text));
					if (bitmapImage.Width != 640.0 || bitmapImage.Height != 360.0)
					{
						Bitmap thumbnail = MaterialHelper.GetThumbnail(text);
						if (thumbnail != null)
						{
							string text2 = Path.Combine(@base, "TempImgHor640");
							if (!Directory.Exists(text2))
							{
								Directory.CreateDirectory(text2);
							}
							// The cached file is named by MD5 plus extension, so identical source
							// images share one resized copy and later calls reuse it.
							string text3 = Path.Combine(text2, fileInfo != null ? fileInfo.MD5 + fileInfo.Extension : MyMD5.GetFileMD5(text) + Path.GetExtension(text));
							if (File.Exists(text3))
							{
								text = text3;
							}
							else
							{
								MaterialHelper.SaveBitmap(MaterialHelper.ResizeImage(thumbnail, 640, 360, InterpolationMode.HighQualityBicubic), text3, ImageFormat.Png);
								text = text3;
							}
						}
					}
				}
				Return<QuaveNor.MFileInfo> returnm = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(aAccountID, text);
				if (returnm == null || returnm.Data == null)
				{
					return aUrl;
				}
				return returnm.Data.FileUrl;
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("转换文件到巨量上失败", ex);
				return aUrl;
			}
		}

		/// <summary>
		/// Maps a remote video ID to the locally recorded video ID for the same MD5. If any step
		/// throws, the original videoId is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long ConvertToOnliePathVideo(long aAccountID, long videoId)
		{
			try
			{
				VideoFileInfo videoFileItem = GetVideoFileItem(aAccountID, videoId);
				if (videoFileItem != null)
				{
					Command command = VideosMd5.Select(VideosMd5.HcVideoId);
					command.WhereBuilder = (VideosMd5.MD5 == videoFileItem.Md5);
					long num = MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID)));
					return num;
				}
				Return<QuaveNor.MFileInfo> returnArray = QuaveNor.Feed.Lanmenia.Material.UploadVideo(aAccountID, videoFileItem?.FullFile);
				return MyConvert.ToLong(returnArray.Data.Id);
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("转换视频到巨量", ex);
				return videoId;
			}
		}
	}
}
