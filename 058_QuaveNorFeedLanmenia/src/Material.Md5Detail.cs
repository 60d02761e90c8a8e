using System;
using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia.Model;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// 素材管理
	/// </summary>
	public partial class Material : BasicApi
	{
		static Material()
		{
			// The single instance is created once, before the first access to any static member of
			// this class.
			_instance = new Material();
		}

		#region 素材管理
		
		/// <summary>
		/// 获取Logo详情
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<ImageFileInfo> GetLogoMd5Detail(Auth auth, params object[] datas)
		{
			// A null array skips every handler and returns an empty list, so handlers never see a
			// null datas; an empty array is still passed through.
			if (datas == null) return new List<ImageFileInfo>();
			// With no handler registered the invocation yields null, and a handler that returns
			// null is treated the same, so callers never get a null list.
			return getLogoMd5DetailEvent?.Invoke(auth, datas) ?? new List<ImageFileInfo>();
		}
		
		/// <summary>
		/// 获取图片详情
		/// </summary>
		public static event Func<Auth, object[], List<ImageFileInfo>> GetImageMd5DetailEvent
		{
			// Handlers are held in one multicast delegate; removing a handler that was never added
			// leaves the list unchanged.
			add { getImageMd5DetailEvent += value; }
			remove { getImageMd5DetailEvent -= value; }
		}
		/// <summary>
		/// 获取图片详情
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<ImageFileInfo> GetImageMd5Detail(Auth auth, params object[] datas)
		{
			if (datas == null) return new List<ImageFileInfo>();
			// When several handlers are attached, only the return value of the last one invoked is
			// kept; earlier results are discarded.
			return getImageMd5DetailEvent?.Invoke(auth, datas) ?? new List<ImageFileInfo>();
		}
		
		/// <summary>
		/// 获取视频详情
		/// </summary>
		public static event Func<Auth, object[], List<VideoFileInfo>> GetVideoMd5DetailEvent
		{
			add { getVideoMd5DetailEvent += value; }
			remove { getVideoMd5DetailEvent -= value; }
		}
		/// <summary>
		/// 获取视频详情
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<VideoFileInfo> GetVideoMd5Detail(Auth auth, params object[] datas)
		{
			if (datas == null) return new List<VideoFileInfo>();
			return getVideoMd5DetailEvent?.Invoke(auth, datas) ?? new List<VideoFileInfo>();
		}
		
		/// <summary>
		/// 通过Logo查询Logo的md5
		/// </summary>
		public static event Func<Auth, long[], List<LogoMd5Info>> GetLogoMd5ByLogoIdEvent
		{
			add { getLogoMd5ByLogoIdEvent += value; }
			remove { getLogoMd5ByLogoIdEvent -= value; }
		}
		/// <summary>
		/// 通过Logo查询Logo的md5
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<LogoMd5Info> GetLogoMd5ByLogoId(Auth auth, params long[] datas)
		{
			if (datas == null) return new List<LogoMd5Info>();
			return getLogoMd5ByLogoIdEvent?.Invoke(auth, datas) ?? new List<LogoMd5Info>();
		}
		
		/// <summary>
		/// 通过图片查询图片的md5
		/// </summary>
		public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent
		{
			add { getImageMd5ByImageIdEvent += value; }
			remove { getImageMd5ByImageIdEvent -= value; }
		}
		/// <summary>
		/// 通过图片查询图片的md5
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<ImageMd5Info> GetImageMd5ByImageId(Auth auth, params long[] datas)
		{
			if (datas == null) return new List<ImageMd5Info>();
			return getImageMd5ByImageIdEvent?.Invoke(auth, datas) ?? new List<ImageMd5Info>();
		}
		
		/// <summary>
		/// 通过视频查询视频的md5
		/// </summary>
		public static event Func<Auth, long[], List<VideoMd5Info>> GetVideoMd5ByVideoIdEvent
		{
			add { getVideoMd5ByVideoIdEvent += value; }
			remove { getVideoMd5ByVideoIdEvent -= value; }
		}
		/// <summary>
		/// 通过视频查询视频的md5
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <returns></returns>
		public static List<VideoMd5Info> GetVideoMd5ByVideoId(Auth auth, params long[] datas)
		{
			if (datas == null) return new List<VideoMd5Info>();
			return getVideoMd5ByVideoIdEvent?.Invoke(auth, datas) ?? new List<VideoMd5Info>();
		}
		
		/// <summary>
		/// 删除Logo的md5信息
		/// </summary>
		public static event Func<Auth, long[], bool, int> DeleteLogoMd5Event
		{
			add { deleteLogoMd5Event += value; }
			remove { deleteLogoMd5Event -= value; }
		}
		/// <summary>
		/// 删除Logo的md5信息
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <param name="isEq">为true: md5 = $md5; 为false: md5 != $md5</param>
		/// <returns></returns>
		public static int DeleteLogoMd5(Auth auth, long[] datas, bool isEq = true) => (datas == null) ? (0) : (deleteLogoMd5Event?.Invoke(auth, datas, isEq) ?? 0);
		
		/// <summary>
		/// 删除图片的md5信息
		/// </summary>
		public static event Func<Auth, long[], bool, int> DeleteImageMd5Event
		{
			add { deleteImageMd5Event += value; }
			remove { deleteImageMd5Event -= value; }
		}
		/// <summary>
		/// 删除图片的md5信息
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <param name="isEq">为true: md5 = $md5; 为false: md5 != $md5</param>
		/// <returns></returns>
		public static int DeleteImageMd5(Auth auth, long[] datas, bool isEq = true) => (datas == null) ? (0) : (deleteImageMd5Event?.Invoke(auth, datas, isEq) ?? 0);
		
		/// <summary>
		/// 删除视频的md5信息
		/// </summary>
		public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event
		{
			add { deleteVideoMd5Event += value; }
			remove { deleteVideoMd5Event -= value; }
		}
		/// <summary>
		/// 删除视频的md5信息
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		/// <param name="isEq">为true: md5 = $md5; 为false: md5 != $md5</param>
		/// <returns></returns>
		public static int DeleteVideoMd5(Auth auth, long[] datas, bool isEq = true) => (datas == null) ? (0) : (deleteVideoMd5Event?.Invoke(auth, datas, isEq) ?? 0);
		#endregion 素材管理

		#region 素材治理

		/// <summary>
		/// 批量查询违规图片
		/// </summary>
		public static event Func<Auth, string[], Dictionary<string, DeletedImageInfo>> GetDeletedImageEvent
		{
			add { getDeletedImageEvent += value; }
			remove { getDeletedImageEvent -= value; }
		}
		/// <summary>
		/// 批量查询违规图片
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		public static Dictionary<string, DeletedImageInfo> GetDeletedImage(Auth auth, string[] datas)
		{
			if (datas == null) return new Dictionary<string, DeletedImageInfo>();
			// A null result from the handler becomes an empty dictionary, so the single-id
			// overload can call TryGetValue without a null check.
			return getDeletedImageEvent?.Invoke(auth, datas) ?? new Dictionary<string, DeletedImageInfo>();
		}
		
		/// <summary>
		/// 单个查询违规图片
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="data"></param>
		public static DeletedImageInfo GetDeletedImage(Auth auth, string data)
		{
			// Wraps the single id in a one-element array so the batch handler serves both
			// overloads; a null data still makes a non-null array, so the null guard of the batch
			// call never fires.
			var datas = GetDeletedImage(auth, new string[] { data });
			// The lookup key must equal data exactly; a handler that returns the entry under a
			// differently cased or trimmed key yields null here, as does no handler or a null
			// data.
			return datas.TryGetValue(data, out var info) ? info : null;
		}

		/// <summary>
		/// 批量提交违规图片
		/// </summary>
		public static event Func<Auth, DeletedImageInfo[], int> ListDeletedImageEvent
		{
			add { listDeletedImageEvent += value; }
			remove { listDeletedImageEvent -= value; }
		}
		/// <summary>
		/// 批量提交违规图片
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="datas"></param>
		public static int ListDeletedImage(Auth auth, params DeletedImageInfo[] datas)
		{
			// Zero means nothing was submitted; with no handler attached the images are silently
			// dropped.
			if (datas == null) return 0;
			return listDeletedImageEvent?.Invoke(auth, datas) ?? 0;
		}
		#endregion 素材治理
	}
}
