/*
 * Declares a static routing layer in which each batch operation on site pages, targeting packages,
 * images, word packages, recommend plans and media Md5 records is handed to whatever delegate a
 * host has attached through the matching static event. Each public method checks its input array,
 * then invokes the attached delegate with the caller's Auth and the array, returning the
 * delegate's int result. When no delegate is attached, or the input is rejected, the call returns
 * 0. A handler must therefore be subscribed before these methods do any work.
 */
namespace QuaveNor.Feed.Lanmenia
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using QuaveNor;
	using QuaveNor.Feed.Lanmenia.Model;

	#region 主API

    public partial class Material : BasicApi
    {
		#region 模版管理

		/// <summary>
		/// 批量新增创建模板
		/// </summary>
		public static event DataRoutedEventHandler<SitePage> ListSitePageEvent
		{
			// Subscribing combines the handler into a multicast delegate; if several are attached,
			// invoking it runs all of them but yields only the last handler's return value.
			add { listSitePageEvent += value; }
			remove { listSitePageEvent -= value; }
		}
		/// <summary>
		/// 批量新增创建模板
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListSitePage( Auth auth, params SitePage[] datas )
		{
			// Because datas is params, calling ListSitePage(auth) with no items arrives as an
			// empty array, which this check turns into 0 without reaching the handler.
			if( null == datas || datas.Length == 0 )
				return 0;
			// A return of 0 here cannot tell "no handler attached" apart from a handler that
			// reported zero items processed.
			return null == listSitePageEvent ? 0 : listSitePageEvent( auth, datas );
		}
		/// <summary>
		/// 批量删除模板
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteSitePageEvent
		{
			add { deleteSitePageEvent += value; }
			remove { deleteSitePageEvent -= value; }
		}
		/// <summary>
		/// 批量删除模板
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteSitePage( Auth auth, params long[] datas )
		{
			// Unlike the create methods, only null is rejected here, so DeleteSitePage(auth) with
			// no ids still invokes the handler with an empty array.
			if( null == datas )
				return 0;
			// The handler receives the same long[] the caller passed, so a caller-built array
			// reaches the handler by reference.
			return null == deleteSitePageEvent ? 0 : deleteSitePageEvent( auth, datas );
		}

		#endregion

		#region 定向包管理

		/// <summary>
		/// 批量新增创建定向包
		/// </summary>
		public static event DataRoutedEventHandler<TargetingPackageType> ListTargetingPackageEvent
		{
			add { listTargetingPackageEvent += value; }
			remove { listTargetingPackageEvent -= value; }
		}
		/// <summary>
		/// 批量新增创建定向包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListTargetingPackage( Auth auth, params TargetingPackageType[] datas )
		{
			// A null or zero-length array returns 0, for example ListTargetingPackage(auth) with
			// no arguments.
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == listTargetingPackageEvent ? 0 : listTargetingPackageEvent( auth, datas );
		}
		/// <summary>
		/// 批量删除定向包
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<String> DeleteTargetingPackageEvent
		{
			add { deleteTargetingPackageEvent += value; }
			remove { deleteTargetingPackageEvent -= value; }
		}
		/// <summary>
		/// 批量删除定向包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteTargetingPackage( Auth auth, params String[] datas )
		{
			// Only null is rejected, so an empty string array is still passed to the delete
			// handler.
			if( null == datas )
				return 0;
			// Targeting packages are deleted by String keys, unlike the long ids used for site
			// pages, word packages and recommend plans.
			return null == deleteTargetingPackageEvent ? 0 : deleteTargetingPackageEvent( auth, datas );
		}

		#endregion

		#region 综合图片管理

		/// <summary>
		/// 上传综合图片（批量）(备注：用于轮播组件图片)
		/// </summary>
		public static event DataRoutedEventHandler<UploadImage> ListImageEvent
		{
			add { listImageEvent += value; }
			remove { listImageEvent -= value; }
		}
		/// <summary>
		/// 上传综合图片（批量）(备注：用于轮播组件图片)
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListImage( Auth auth, params UploadImage[] datas )
		{
			// Empty or null uploads short-circuit to 0, leaving the handler uncalled.
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == listImageEvent ? 0 : listImageEvent( auth, datas );
		}
		/// <summary>
		/// 删除综合图片(备注：MC图片删除)
		/// </summary>
		/// <returns></returns>
		public static event Func<Auth, long[], int> DeleteImageEvent
		{
			// This event uses a plain Func<Auth, long[], int> rather than DataRoutedEventHandler,
			// so handlers attach with that signature.
			add { deleteImageEvent += value; }
			remove { deleteImageEvent -= value; }
		}
		/// <summary>
		/// 删除综合图片(备注：MC图片删除)
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteMcImage( Auth auth, long[] datas )
		{
			// DeleteMcImage takes a non-params array, so callers must always supply an array, and
			// only null is rejected; an empty array still reaches the handler.
			if( null == datas )
				return 0;
			return null == deleteImageEvent ? 0 : deleteImageEvent( auth, datas );
		}

		#endregion

		#region 创编词包管理

		/// <summary>
		/// 批量新增词包
		/// </summary>
		public static event DataRoutedEventHandler<WordPackageType> ListWordPackageEvent
		{
			add { listWordPackageEvent += value; }
			remove { listWordPackageEvent -= value; }
		}
		/// <summary>
		/// 批量新增词包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListWordPackage( Auth auth, params WordPackageType[] datas )
		{
			// Zero-length input returns 0 before the handler is consulted.
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == listWordPackageEvent ? 0 : listWordPackageEvent( auth, datas );
		}
		/// <summary>
		/// 批量删除词包
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteWordPackageEvent
		{
			add { deleteWordPackageEvent += value; }
			remove { deleteWordPackageEvent -= value; }
		}
		/// <summary>
		/// 批量删除词包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteWordPackage( Auth auth, params long[] datas )
		{
			// Only null is screened, so an empty id array is forwarded to the handler.
			if( null == datas )
				return 0;
			return null == deleteWordPackageEvent ? 0 : deleteWordPackageEvent( auth, datas );
		}

		#endregion

		#region 创编推广计划管理

		/// <summary>
		/// 批量新增创编推广计划
		/// </summary>
		public static event DataRoutedEventHandler<RecommendType> ListRecommendEvent
		{
			add { listRecommendEvent += value; }
			remove { listRecommendEvent -= value; }
		}
		/// <summary>
		/// 批量新增创编推广计划
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListRecommend( Auth auth, params RecommendType[] datas )
		{
			// ListRecommend(auth) with no plans yields an empty params array and returns 0 here.
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == listRecommendEvent ? 0 : listRecommendEvent( auth, datas );
		}
		/// <summary>
		/// 批量删除创编推广计划
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteRecommendEvent
		{
			add { deleteRecommendEvent += value; }
			remove { deleteRecommendEvent -= value; }
		}
		/// <summary>
		/// 批量删除创编推广计划
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteRecommend( Auth auth, params long[] datas )
		{
			// A null array returns 0, while an empty array is handed to the handler.
			if( null == datas )
				return 0;
			return null == deleteRecommendEvent ? 0 : deleteRecommendEvent( auth, datas );
		}

		#endregion

		#region 构建后可用创意图,视频,Logo

		/// <summary>
		/// 批量导入图片Md5
		/// </summary>
		public static event Func<Auth, ImageMd5Info[], int> ListImageMd5Event
		{
			add { listImageMd5Event += value; }
			remove { listImageMd5Event -= value; }
		}
		/// <summary>
		/// 批量导入图片Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListImageMd5( Auth auth, ImageMd5Info[] datas )
		{
			// The Md5 import methods check only for null, so an empty ImageMd5Info[] is forwarded
			// and its outcome depends on the handler.
			if( null == datas )
				return 0;
			return null == listImageMd5Event ? 0 : listImageMd5Event( auth, datas );
		}
		/// <summary>
		/// 批量导入视频Md5
		/// </summary>
		public static event Func<Auth, VideoMd5Info[], int> ListVideoMd5Event
		{
			add { listVideoMd5Event += value; }
			remove { listVideoMd5Event -= value; }
		}
		/// <summary>
		/// 批量导入视频Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListVideoMd5( Auth auth, VideoMd5Info[] datas )
		{
			// Null video input returns 0; any non-null array, empty or not, goes to the handler.
			if( null == datas )
				return 0;
			return null == listVideoMd5Event ? 0 : listVideoMd5Event( auth, datas );
		}
		/// <summary>
		/// 批量导入Logo Md5
		/// </summary>
		public static event Func<Auth, LogoMd5Info[], int> ListLogoMd5Event
		{
			add { listLogoMd5Event += value; }
			remove { listLogoMd5Event -= value; }
		}
		/// <summary>
		/// 批量导入Logo Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListLogoMd5( Auth auth, LogoMd5Info[] datas )
		{
			// Same null-only guard as the image and video imports; callers pass an explicit array
			// since this parameter is not params.
			if( null == datas )
				return 0;
			return null == listLogoMd5Event ? 0 : listLogoMd5Event( auth, datas );
		}
		/// <summary>
		/// 查询Logo Md5 所有系列尺寸具体信息,如没有查询到就库中新增
		/// </summary>
		public static event Func<Auth, object[], List<ImageFileInfo>> GetLogoMd5DetailEvent
		{
			// Handlers attached here take an object[] and return a List<ImageFileInfo>, unlike the
			// int-returning events above.
			add { getLogoMd5DetailEvent += value; }
			remove { getLogoMd5DetailEvent -= value; }
		}

		#endregion
	}

	#endregion
}
