/*
 * Stores, lists and deletes the picture, video, video-cover and MD5 records behind feed media,
 * using the table builders under the FBF alias. Each public method opens a connection with
 * DbConn(auth), builds filters with ParameterBuilder or value lists with ParameterArray, and runs
 * one command. The Get…Parameters helpers map one model object to a column list that both insert
 * and update reuse. The video and picture deletes first clear the matching MD5 rows and skip the
 * main delete if that step returns a negative count. Reads turn rows into model objects, and a
 * null row set gives an empty list.
 */
using ICSharpCode.SharpZipLib.Zip;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu.Feed.Model;
using log4net;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using FBF = Prilarix.Data.FeedBaiduFeed;
namespace QuaveNor
{
	public partial class DataMethods : IDataMethods
	{
		//视频
		//综合删除

		//删除基本信息，同时删除视频MD5信息
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VideoInfo_DeleteArrayEvent(Auth auth, params long[] datas)
		{
			// With an empty array no VideoId filter is added to the builder.
			var p = new ParameterBuilder();
			if (datas.Length > 0) p.And(FBF.Video.VideoId == datas.Select(x => (Value)x).ToArray());
			// The MD5 step is skipped when there are no ids. On platforms other than BaiduFeed it
			// returns 0 without touching the database, so the main delete still runs. Only a
			// negative count leads to the -1 result.
			if (datas.Length == 0 || VideoBfMd5_DeleteArrayEvent(auth, datas) >= 0)
			{
				return FBF.Video.Delete(DbConn(auth), p).ExecuteNonQuery();
			}
			return -1;
		}
		//基本信息表
		[MethodImpl(MethodImplOptions.NoInlining)]
		Parameter[] VideoInfo_Parameter(VideoInfo a, bool isUpdate = false)
		{
			// The isUpdate flag is passed unchanged to every Add, so insert and update share one
			// column list.
			var pi = new ParameterArray();

			pi.Add(FBF.Video.AddTime, a.AddTime, isUpdate);
			pi.Add(FBF.Video.AudioRate, a.AudioRate, isUpdate);
			pi.Add(FBF.Video.AuditContent, a.AuditContent, isUpdate);
			pi.Add(FBF.Video.BitRate, a.BitRate, isUpdate);
			pi.Add(FBF.Video.Capacity, a.Capacity, isUpdate);
			pi.Add(FBF.Video.Content, a.Content, isUpdate);
			pi.Add(FBF.Video.Duration, a.Duration, isUpdate);
			pi.Add(FBF.Video.Format, a.Format, isUpdate);
			pi.Add(FBF.Video.FrameRate, a.FrameRate, isUpdate);
			pi.Add(FBF.Video.Height, a.Height, isUpdate);
			pi.Add(FBF.Video.ModTime, a.ModTime, isUpdate);
			pi.Add(FBF.Video.Source, a.Source, isUpdate);
			pi.Add(FBF.Video.Thumbnail, a.Thumbnail, isUpdate);
			pi.Add(FBF.Video.Uploaded, a.Uploaded, isUpdate);
			pi.Add(FBF.Video.Url, a.Url, isUpdate);
			pi.Add(FBF.Video.UserId, a.UserId, isUpdate);
			pi.Add(FBF.Video.VideoCodec, a.VideoCodec, isUpdate);
			pi.Add(FBF.Video.VideoContentMd5, a.VideoContentMd5, isUpdate);
			pi.Add(FBF.Video.VideoId, a.VideoId, isUpdate);
			pi.Add(FBF.Video.VideoMd5, a.VideoMd5, isUpdate);
			pi.Add(FBF.Video.VideoName, a.VideoName, isUpdate);
			pi.Add(FBF.Video.VideoRate, a.VideoRate, isUpdate);
			pi.Add(FBF.Video.Width, a.Width, isUpdate);
			return pi.ToArray();
		}


		//图片
		//基本信息
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ImageInfo_AddArrayEvent(Auth auth, ImageInfo[] infoArray)
		{
			// Each image becomes one value row, and all rows go to a single Insert command.
			var ps = new List<Parameter[]>();
			foreach (var info in infoArray)
			{
				ps.Add(GetImageInfoParameters(info));
			}
			return FBF.Picture.Insert(DbConn(auth), ps.ToArray()).ExecuteNonQuery();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ImageInfo_UpdateArrayEvent(Auth auth, ImageInfo[] infoArray)
		{
			var cmds = new List<Command>();
			foreach (var info in infoArray)
			{
				// One Update per image, matched on its ImageId and carrying the same columns as
				// the insert with isUpdate set. A fresh DbConn(auth) is taken for each command.
				cmds.Add(FBF.Picture.Update(DbConn(auth), GetImageInfoParameters(info, true), FBF.Picture.ImageId == info.ImageId));
			}
			// All update commands run together, and the combined result is returned.
			return Operation.ExecuteNonQuery(cmds.ToArray());
		}
		//综合删除

		//删除基本信息，同时删除图片MD5信息
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ImageInfo_DeleteArrayEvent(Auth auth, params string[] datas)
		{
			var p = new ParameterBuilder();
			// The string ids are cast to Value so that the whole array forms one ImageId match.
			if (datas.Length > 0) p.And(FBF.Picture.ImageId == datas.Select(x => (Value)x).ToArray());
			// Same order as the video delete: image MD5 rows go first, and a negative count there
			// returns -1 and leaves Picture untouched.
			if (datas.Length == 0 || ImageBfMd5_DeleteArrayEvent(auth, datas) >= 0)
			{
				return FBF.Picture.Delete(DbConn(auth), p).ExecuteNonQuery();
			}
			return -1;
		}
		//基本信息表
		[MethodImpl(MethodImplOptions.NoInlining)]
		Parameter[] GetImageInfoParameters(ImageInfo a, bool isUpdate = false)
		{
			var pi = new ParameterArray();
			// The column list includes ImageId, which is also the key the update matches on.
			pi.Add(FBF.Picture.ImageId, a.ImageId, isUpdate);
			pi.Add(FBF.Picture.Url, a.Url, isUpdate);
			pi.Add(FBF.Picture.Width, a.Width, isUpdate);
			pi.Add(FBF.Picture.Height, a.Height, isUpdate);
			pi.Add(FBF.Picture.Size, a.Size, isUpdate);
			pi.Add(FBF.Picture.Format, a.Format, isUpdate);
			pi.Add(FBF.Picture.Date, a.Date, isUpdate);
			pi.Add(FBF.Picture.Desc, a.Desc, isUpdate);
			pi.Add(FBF.Picture.Signature, a.Signature, isUpdate);
			pi.Add(FBF.Picture.Source, a.Source, isUpdate);
			pi.Add(FBF.Picture.IsCollected, a.IsCollected, isUpdate);
			return pi.ToArray();
		}
		//封面提交表

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VideoCoverImage_AddArrayEvent(Auth auth, VideoCoverImage[] infoArray)
		{
			var ps = new List<Parameter[]>();
			foreach (var info in infoArray)
			{
				ps.Add(GetVideoCoverImageParameters(info));
			}
			return FBF.VideoCoverFeed.Insert(DbConn(auth), ps.ToArray()).ExecuteNonQuery();
		}
		//删除
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VideoCoverImage_DeleteArrayEvent(Auth auth, params long[] datas)
		{
			var ps = new ParameterBuilder();
			// Unlike the picture and video deletes, no MD5 table is touched here.
			if (datas.Length> 0) ps.And(FBF.VideoCoverFeed.VideoId == datas.Select(x => (Value)x).ToArray());
			return FBF.VideoCoverFeed.Delete(DbConn(auth), ps).ExecuteNonQuery();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		Parameter[] GetVideoCoverImageParameters(VideoCoverImage a, bool isUpdate = false)
		{
			var pi = new ParameterArray();
			// VideoId is part of the column list, so each cover row is tied to a video through it.
			pi.Add(FBF.VideoCoverFeed.Status, a.Status, isUpdate);
			pi.Add(FBF.VideoCoverFeed.VerticalCover, a.VerticalCover, isUpdate);
			pi.Add(FBF.VideoCoverFeed.HorizontalCover, a.HorizontalCover, isUpdate);
			pi.Add(FBF.VideoCoverFeed.FailReason, a.FailReason, isUpdate);
			pi.Add(FBF.VideoCoverFeed.VideoId, a.VideoId, isUpdate);
			return pi.ToArray();
		}
		//根据AtpFeedId，获取TargetMd5
		[MethodImpl(MethodImplOptions.NoInlining)]
		string GroupTargeting_getMd5(Auth a, long packageId)
		{
			// A package with no matching row yields string.Empty rather than null.
			if (XQYGetAtpFeedId(a, packageId).TryGetValue(packageId, out var m)) return m;
			return string.Empty;
		}
		//返回AtpFeedId和TargetMd5的字典
		[MethodImpl(MethodImplOptions.NoInlining)]
		Dictionary<long, string> XQYGetAtpFeedId(Auth a, params long[] packageIds)
		{
			var dict = new Dictionary<long, string>();
			var p = new ParameterBuilder();
			// Without ids no AtpFeedId filter is set.
			if (packageIds.Length > 0) p.And(FBF.MaterialAudiencePackage.AtpFeedId == packageIds.Select(x => (Value)x).ToArray());
			var rows = FBF.MaterialAudiencePackage.Select(DbConn(a), new Column[] { FBF.MaterialAudiencePackage.TargetMd5, FBF.MaterialAudiencePackage.AtpFeedId }, p).ExecuteDataRows();
			if (rows != null && rows.Count > 0)
			{
				foreach (var r in rows)
				{
					// The indexer overwrites earlier entries, so if two rows share an AtpFeedId
					// the last one read wins. For example, rows (5,"a") then (5,"b") leave dict[5]
					// = "b".
					dict[r[FBF.MaterialAudiencePackage.AtpFeedId].ToLong()] = r[FBF.MaterialAudiencePackage.TargetMd5].ToString();
				}
			}
			return dict;
		}
		//垫图相关
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ImageBfMd5_AddArrayEvent(Auth auth, Baidu.Feed.Model.ImageMd5Info[] infoArray)
		{
			var ps = new List<Parameter[]>();
			foreach (var info in infoArray)
			{
				ps.Add(GetImageMd5InfoParameters(info));
			}
			return FBF.ImagesMd5.Insert(DbConn(auth), ps.ToArray()).ExecuteNonQuery();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		Parameter[] GetImageMd5InfoParameters(ImageMd5Info a)
		{
			var p = new ParameterArray();
			p.Add(FBF.ImagesMd5.ImageId, a.ImageId);
			p.Add(FBF.ImagesMd5.MD5, a.Md5);
			p.Add(FBF.ImagesMd5.Extension, a.Extension);
			return p.ToArray();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ImageBfMd5_DeleteArrayEvent(Auth auth, string[] imageIds, bool isEqual = true)
		{
			// On platforms other than BaiduFeed this returns 0 and runs nothing, which the callers
			// read as success.
			if (auth.Plat != EPlatform.BaiduFeed) return 0;
			var p = new ParameterBuilder();
			// With isEqual false the filter uses the != form of the id list, so it targets
			// ImageIds other than the given ones rather than the given ones.
			if (imageIds.Length > 0)
				p.And(isEqual ? FBF.ImagesMd5.ImageId == imageIds.Select(x => (Value)x).ToArray()
					: FBF.ImagesMd5.ImageId != imageIds.Select(x => (Value)x).ToArray());
			return FBF.ImagesMd5.Delete(DbConn(auth), p).ExecuteNonQuery();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<ImageMd5Info> ImageBfMd5_ListArrayEvent(Auth auth, params string[] ids)
		{
			var p = new ParameterBuilder();
			if (ids.Length > 0) p.And(FBF.ImagesMd5.ImageId == ids.Select(x => (Value)x).ToArray());
			var rows = FBF.ImagesMd5.Select(DbConn(auth), new Column[] { FBF.ImagesMd5.ImageId, FBF.ImagesMd5.MD5, FBF.ImagesMd5.Extension }, p).ExecuteDataRows();
			// A null row set gives an empty list, so callers never receive null.
			if (rows == null) return new List<ImageMd5Info>();
			var list = new List<ImageMd5Info>();
			foreach (var r in rows)
			{
				list.Add(new ImageMd5Info()
				{
					ImageId = r[FBF.ImagesMd5.ImageId].ToString(),
					Md5 = r[FBF.ImagesMd5.MD5].ToString(),
					Extension = r[FBF.ImagesMd5.Extension].ToString()
				});
			}
			return list;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<ImageFileInfo> ImageBfMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids)
		{
			// Picture rows are joined to ImagesMd5 so that each result carries both the file data
			// and the display data.
			var tbs = new JoinTable[]
			{
				new JoinTable(FBF.Picture, FBF.ImagesMd5),
			};
			var p = new ParameterBuilder();
			if (ids.Length > 0)
			{
				// The ids are boxed objects. isMd5 chooses whether they are matched against MD5 or
				// against ImageId, and Value.New wraps each one whatever its type.
				if (isMd5)
				{
					p.And(FBF.ImagesMd5.MD5 == ids.Select(x => Value.New(x)).ToArray());
				}
				else
				{
					p.And(FBF.ImagesMd5.ImageId == ids.Select(x => Value.New(x)).ToArray());
				}

			}

			var rows = FBF.Picture.Select(DbConn(auth),
			new Column[]
			{
			FBF.ImagesMd5.ImageId,
			FBF.ImagesMd5.MD5,
			FBF.ImagesMd5.Extension,
			FBF.Picture.Width,
			FBF.Picture.Height,
			FBF.Picture.Date,
			FBF.Picture.Desc,
			FBF.Picture.Url,
			FBF.Picture.Size,
			},
			tbs,
			p, new Sort(FBF.Picture.Date, false)).ExecuteDataRows();
			if (rows == null) return new List<ImageFileInfo>();
			// The folder is always the BaiduFeed image material folder, whatever auth.Plat is.
			var folder = GetUserMaterialPath_Event(EPlatform.BaiduFeed, EForderType.Image);
			var list = new List<ImageFileInfo>();
			foreach (var r in rows)
			{
				var md5 = r[FBF.ImagesMd5.MD5].ToString();
				var ext = r[FBF.ImagesMd5.Extension].ToString();
				list.Add(new ImageFileInfo()
				{
					ImageId = r[FBF.Picture.ImageId].ToString(),
					Md5 = md5,
					Extension = ext,
					Height = r[FBF.Picture.Height].ToInt(),
					Width = r[FBF.Picture.Width].ToInt(),
					FullFile = Path.Combine(folder, md5 + "." + ext),
					ImageName = r[FBF.Picture.Desc].ToString(),
					Url = r[FBF.Picture.Url].ToString(),
					Size = r[FBF.Picture.Size].ToLong()
				});
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VideoBfMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray)
		{
			// The video counterpart of the image MD5 insert, with all rows in one Insert.
			var ps = new List<Parameter[]>();
			foreach (var info in infoArray)
			{
				ps.Add(GetVideoMd5InfoParameters(info));
			}
			return FBF.VideosMd5.Insert(DbConn(auth), ps.ToArray()).ExecuteNonQuery();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		Parameter[] GetVideoMd5InfoParameters(VideoMd5Info a)
		{
			var p = new ParameterArray();
			p.Add(FBF.VideosMd5.VideoId, a.VideoId);
			p.Add(FBF.VideosMd5.MD5, a.Md5);
			p.Add(FBF.VideosMd5.Extension, a.Extension);
			// The video MD5 row also stores the cover's extension next to the video's own.
			p.Add(FBF.VideosMd5.CoverExtension, a.CoverExtension);
			return p.ToArray();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int VideoBfMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true)
		{
			// The platform guard works as in the image variant: 0 is returned with nothing run,
			// and the video delete treats that as success.
			if (auth.Plat != EPlatform.BaiduFeed) return 0;
			var p = new ParameterBuilder();
			// isEqual false switches to the != form of the id list, the same as in
			// ImageBfMd5_DeleteArrayEvent.
			if (ids.Length > 0)
				p.And(isEqual ? FBF.VideosMd5.VideoId == ids.Select(x => (Value)x).ToArray()
					: FBF.VideosMd5.VideoId != ids.Select(x => (Value)x).ToArray());
			return FBF.VideosMd5.Delete(DbConn(auth), p).ExecuteNonQuery();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<VideoMd5Info> VideoBfMd5_ListArrayEvent(Auth auth, params long[] ids)
		{
			var p = new ParameterBuilder();
			// Without ids no VideoId filter is set.
			if (ids.Length > 0) p.And(FBF.VideosMd5.VideoId == ids.Select(x => (Value)x).ToArray());
			var rows = FBF.VideosMd5.Select(DbConn(auth),
				new Column[]
				{
				FBF.VideosMd5.VideoId,
				FBF.VideosMd5.MD5,
				FBF.VideosMd5.Extension,
				FBF.VideosMd5.CoverExtension,
				},
				p).ExecuteDataRows();
			if (rows == null) return new List<VideoMd5Info>();
			var list = new List<VideoMd5Info>();
			foreach (var r in rows)
			{
				list.Add(new VideoMd5Info()
				{
					VideoId = r[FBF.VideosMd5.VideoId].ToLong(),
					Md5 = r[FBF.VideosMd5.MD5].ToString(),
					Extension = r[FBF.VideosMd5.Extension].ToString(),
					CoverExtension = r[FBF.VideosMd5.CoverExtension].ToString(),
				});
			}
			return list;
		}
	}
}
