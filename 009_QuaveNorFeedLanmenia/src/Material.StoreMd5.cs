/*
 * Hands each material operation (targeting packages, images, word packages, phone libraries,
 * recommendations and MD5 lookups) to whatever handler is attached to the matching static event,
 * so this class does no work itself. Each method checks the array and invokes its event with the
 * same auth and array. It returns the handler's count or list, or 0 or an empty list when nothing
 * is attached. The events are static and shared by every caller, so handlers must be attached
 * before the methods run or the calls quietly do nothing. With several handlers attached, the
 * value returned comes from the last one invoked.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        #region 定向包
        public static event QuaveNor.DataRoutedEventHandler<string> DeleteTargetingPackageEvent;
        /// <summary>
        /// A null array returns 0 without raising the event, but an empty array is still passed on.
        /// So a call with no ids reaches the handler with a zero-length array.
        /// </summary>
        public static int DeleteTargetingPackage(Auth auth, params string[] datas)
        {
            if (datas == null) return 0;
            return DeleteTargetingPackageEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 图片
        public static event QuaveNor.DataRoutedEventHandler<UploadImage> ListImageEvent;
        public static int ListImage(Auth auth, params UploadImage[] datas)
        {
            // List methods, unlike the delete methods, also stop on an empty array. ListImage()
            // with no arguments returns 0 and never invokes ListImageEvent.
            if (datas == null || datas.Length == 0) return 0;
            return ListImageEvent?.Invoke(auth, datas) ?? 0;
        }

        public static event Func<Auth, long[], int> DeleteImageEvent;
        /// <summary>
        /// The ids are params: a call with none (058 Model.Download, before it saves the fresh list)
        /// hands the handler an empty array. A null array returns 0 and the event is not raised.
        /// </summary>
        public static int DeleteMcImage(Auth auth, params long[] datas)
        {
            if (datas == null) return 0;
            return DeleteImageEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 词包
        public static event QuaveNor.DataRoutedEventHandler<WordPackageType> ListWordPackageEvent;
        public static int ListWordPackage(Auth auth, params WordPackageType[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListWordPackageEvent?.Invoke(auth, datas) ?? 0;
        }

        public static event QuaveNor.DataRoutedEventHandler<long> DeleteWordPackageEvent;
        public static int DeleteWordPackage(Auth auth, params long[] datas)
        {
            if (datas == null) return 0;
            return DeleteWordPackageEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 电话库
        public static event QuaveNor.DataRoutedEventHandler<long> DeletePhoneLibEvent;
        public static int DeletePhoneLib(Auth auth, params long[] datas)
        {
            if (datas == null) return 0;
            return DeletePhoneLibEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 推荐包
        public static event QuaveNor.DataRoutedEventHandler<RecommendType> ListRecommendEvent;
        public static int ListRecommend(Auth auth, params RecommendType[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListRecommendEvent?.Invoke(auth, datas) ?? 0;
        }

        public static event QuaveNor.DataRoutedEventHandler<long> DeleteRecommendEvent;
        public static int DeleteRecommend(Auth auth, params long[] datas)
        {
            if (datas == null) return 0;
            return DeleteRecommendEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 图片库Md5
        public static event Func<Auth, ImageMd5Info[], int> ListImageMd5Event;
        /// <summary>
        /// The parameter is not params, so callers must pass an array or null. An empty array is
        /// forwarded to the handler, while null returns 0.
        /// </summary>
        public static int ListImageMd5(Auth auth, ImageMd5Info[] datas)
        {
            if (datas == null) return 0;
            return ListImageMd5Event?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 视频库Md5
        public static event Func<Auth, VideoMd5Info[], int> ListVideoMd5Event;
        /// <summary>
        /// Unlike ListImageMd5 and ListLogoMd5, this one takes params. ListVideoMd5(auth) therefore
        /// forwards an empty array rather than failing to compile.
        /// </summary>
        public static int ListVideoMd5(Auth auth, params VideoMd5Info[] datas)
        {
            if (datas == null) return 0;
            return ListVideoMd5Event?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 品牌PC Logo Md5
        public static event Func<Auth, LogoMd5Info[], int> ListLogoMd5Event;
        public static int ListLogoMd5(Auth auth, LogoMd5Info[] datas)
        {
            if (datas == null) return 0;
            return ListLogoMd5Event?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 通过Md5获取相应的素材信息
        /// auth
        /// datas Md5数据集合
        /// </summary>
        public static event Func<Auth, Object[], List<ImageFileInfo>> GetLogoMd5DetailEvent;
        /// <summary>
        /// The MD5 values arrive as plain objects, so their type is not checked here and is left to
        /// the handler.
        /// </summary>
        public static List<ImageFileInfo> GetLogoMd5Detail(Auth auth, params Object[] datas)
        {
            if (datas == null) return new List<ImageFileInfo>();
            // A fresh empty list is returned both for a null array and for a missing handler.
            // Callers can enumerate the result without a null check, but cannot tell those cases
            // from a lookup that found nothing.
            return GetLogoMd5DetailEvent?.Invoke(auth, datas) ?? new List<ImageFileInfo>();
        }
        #endregion

        #region 品牌PC Image Md5
        /// <summary>
        /// 通过Md5获取相应的素材信息
        /// auth
        /// datas Md5数据集合
        /// </summary>
        public static event Func<Auth, Object[], List<ImageFileInfo>> GetImageMd5DetailEvent;
        public static List<ImageFileInfo> GetImageMd5Detail(Auth auth, params Object[] datas)
        {
            if (datas == null) return new List<ImageFileInfo>();
            // Mirrors GetLogoMd5Detail but raises the separate image event. A handler attached
            // only to the logo event is never reached from here.
            return GetImageMd5DetailEvent?.Invoke(auth, datas) ?? new List<ImageFileInfo>();
        }
        #endregion
    }
}
