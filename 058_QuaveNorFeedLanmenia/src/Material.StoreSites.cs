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
			// These explicit accessors add to and remove from the static delegate that
			// ListSitePage invokes. Subscriptions are static, so they apply to every caller in the
			// process.
			add { Yy64wro4kJ += value; }
			remove { Yy64wro4kJ -= value; }
		}
		/// <summary>
		/// 批量新增创建模板
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListSitePage( Auth auth, params SitePage[] datas )
		{
			// Null and empty batches both return 0 without calling the handler, so a caller cannot
			// tell them apart from a handler that processed nothing.
			if( null == datas || datas.Length == 0 )
				return 0;
			// If several handlers are subscribed, every one runs in subscription order, but only
			// the last handler's count is returned.
			return null == Yy64wro4kJ ? 0 : Yy64wro4kJ( auth, datas );
		}
		/// <summary>
		/// 批量删除模板
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteSitePageEvent
		{
			add { jly42RN9HT += value; }
			remove { jly42RN9HT -= value; }
		}
		/// <summary>
		/// 批量删除模板
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteSitePage( Auth auth, params long[] datas )
		{
			// Only null is rejected here, so an empty array still reaches the handler, unlike the
			// List methods, which return 0 for an empty array without calling it.
			if( null == datas )
				return 0;
			return null == jly42RN9HT ? 0 : jly42RN9HT( auth, datas );
		}

		#endregion

		#region 定向包管理

		/// <summary>
		/// 批量新增创建定向包
		/// </summary>
		public static event DataRoutedEventHandler<TargetingPackageType> ListTargetingPackageEvent
		{
			add { e9346lmXNG += value; }
			remove { e9346lmXNG -= value; }
		}
		/// <summary>
		/// 批量新增创建定向包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListTargetingPackage( Auth auth, params TargetingPackageType[] datas )
		{
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == e9346lmXNG ? 0 : e9346lmXNG( auth, datas );
		}
		/// <summary>
		/// 批量删除定向包
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<String> DeleteTargetingPackageEvent
		{
			add { tl34GvMpNe += value; }
			remove { tl34GvMpNe -= value; }
		}
		/// <summary>
		/// 批量删除定向包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteTargetingPackage( Auth auth, params String[] datas )
		{
			// An empty array of strings still reaches the handler. Any null or empty strings
			// inside the array are passed through unchecked.
			if( null == datas )
				return 0;
			return null == tl34GvMpNe ? 0 : tl34GvMpNe( auth, datas );
		}

		#endregion

		#region 综合图片管理

		/// <summary>
		/// 上传综合图片（批量）(备注：用于轮播组件图片)
		/// </summary>
		public static event DataRoutedEventHandler<UploadImage> ListImageEvent
		{
			add { qaN4OE3XgQ += value; }
			remove { qaN4OE3XgQ -= value; }
		}
		/// <summary>
		/// 上传综合图片（批量）(备注：用于轮播组件图片)
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListImage( Auth auth, params UploadImage[] datas )
		{
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == qaN4OE3XgQ ? 0 : qaN4OE3XgQ( auth, datas );
		}
		/// <summary>
		/// 删除综合图片(备注：MC图片删除)
		/// </summary>
		/// <returns></returns>
		public static event Func<Auth, long[], int> DeleteImageEvent
		{
			add { KEr4Mgl3U5 += value; }
			remove { KEr4Mgl3U5 -= value; }
		}
		/// <summary>
		/// 删除综合图片(备注：MC图片删除)
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteMcImage( Auth auth, long[] datas )
		{
			if( null == datas )
				return 0;
			// Only null is rejected here, so an empty array is passed through to the handler. With
			// no subscriber the result is 0.
			return null == KEr4Mgl3U5 ? 0 : KEr4Mgl3U5( auth, datas );
		}

		#endregion

		#region 创编词包管理

		/// <summary>
		/// 批量新增词包
		/// </summary>
		public static event DataRoutedEventHandler<WordPackageType> ListWordPackageEvent
		{
			add { hL34gcK4He += value; }
			remove { hL34gcK4He -= value; }
		}
		/// <summary>
		/// 批量新增词包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListWordPackage( Auth auth, params WordPackageType[] datas )
		{
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == hL34gcK4He ? 0 : hL34gcK4He( auth, datas );
		}
		/// <summary>
		/// 批量删除词包
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteWordPackageEvent
		{
			add { Ir44A0di0r += value; }
			remove { Ir44A0di0r -= value; }
		}
		/// <summary>
		/// 批量删除词包
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteWordPackage( Auth auth, params long[] datas )
		{
			if( null == datas )
				return 0;
			return null == Ir44A0di0r ? 0 : Ir44A0di0r( auth, datas );
		}

		#endregion

		#region 创编推广计划管理

		/// <summary>
		/// 批量新增创编推广计划
		/// </summary>
		public static event DataRoutedEventHandler<RecommendType> ListRecommendEvent
		{
			add { pLT4THugis += value; }
			remove { pLT4THugis -= value; }
		}
		/// <summary>
		/// 批量新增创编推广计划
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListRecommend( Auth auth, params RecommendType[] datas )
		{
			if( null == datas || datas.Length == 0 )
				return 0;
			return null == pLT4THugis ? 0 : pLT4THugis( auth, datas );
		}
		/// <summary>
		/// 批量删除创编推广计划
		/// </summary>
		/// <returns></returns>
		public static event DataRoutedEventHandler<long> DeleteRecommendEvent
		{
			add { VJE4D9WwK8 += value; }
			remove { VJE4D9WwK8 -= value; }
		}
		/// <summary>
		/// 批量删除创编推广计划
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int DeleteRecommend( Auth auth, params long[] datas )
		{
			if( null == datas )
				return 0;
			return null == VJE4D9WwK8 ? 0 : VJE4D9WwK8( auth, datas );
		}

		#endregion

		#region 构建后可用创意图,视频,Logo

		/// <summary>
		/// 批量导入图片Md5
		/// </summary>
		public static event Func<Auth, ImageMd5Info[], int> ListImageMd5Event
		{
			add { wuM4nbn09L += value; }
			remove { wuM4nbn09L -= value; }
		}
		/// <summary>
		/// 批量导入图片Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListImageMd5( Auth auth, ImageMd5Info[] datas )
		{
			// This method takes no params array, so the caller must pass an array. Only null is
			// rejected, and an empty array still reaches the handler.
			if( null == datas )
				return 0;
			return null == wuM4nbn09L ? 0 : wuM4nbn09L( auth, datas );
		}
		/// <summary>
		/// 批量导入视频Md5
		/// </summary>
		public static event Func<Auth, VideoMd5Info[], int> ListVideoMd5Event
		{
			add { bkw430cuq6 += value; }
			remove { bkw430cuq6 -= value; }
		}
		/// <summary>
		/// 批量导入视频Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListVideoMd5( Auth auth, VideoMd5Info[] datas )
		{
			// Same rule as ListImageMd5: only null is rejected, and an empty array reaches the
			// handler.
			if( null == datas )
				return 0;
			return null == bkw430cuq6 ? 0 : bkw430cuq6( auth, datas );
		}
		/// <summary>
		/// 批量导入Logo Md5
		/// </summary>
		public static event Func<Auth, LogoMd5Info[], int> ListLogoMd5Event
		{
			add { noC4pt67dO += value; }
			remove { noC4pt67dO -= value; }
		}
		/// <summary>
		/// 批量导入Logo Md5
		/// </summary>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int ListLogoMd5( Auth auth, LogoMd5Info[] datas )
		{
			// Same rule as ListImageMd5: only null is rejected, and an empty array reaches the
			// handler.
			if( null == datas )
				return 0;
			return null == noC4pt67dO ? 0 : noC4pt67dO( auth, datas );
		}
		/// <summary>
		/// 查询Logo Md5 所有系列尺寸具体信息,如没有查询到就库中新增
		/// </summary>
		public static event Func<Auth, object[], List<ImageFileInfo>> GetLogoMd5DetailEvent
		{
			add { VtD4doF1HS += value; }
			remove { VtD4doF1HS -= value; }
		}

		#endregion
	}

	#endregion
}
