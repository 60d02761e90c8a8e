using QuaveNor;
using QuaveNor.BelnoDex;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        #region 素材管理工具
        /// <summary>
        /// 批量上传图片素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageUrls">图片地址</param>
        /// <returns></returns>
        internal ReturnArray<UploadImage> UploadImageFile(Auth auth, string[] imageUrls)
        {
            // A null reply or a null list gives a null array rather than an empty one.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.UploadImageFile.Post(auth, imageUrls?.Select(_ => new QuaveNor.BelnoDex.Material.UploadImageFile.Model { imagePath = _ }).ToArray()), x => BelnoDexConvertUtil.ToUploadImage(x?.uploadImages));
        }

        /// <summary>
        /// 批量删除图片素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageIds">ID数组</param>
        /// <returns></returns>
        internal ReturnArray<DeleteReturnItem> DeleteImage(Auth auth, params long[] imageIds)
        {
            // The reply carries no list: a reply with data gives one DeleteReturnItem per requested
            // id; a reply without data gives a null array.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.DeleteImage.Post(auth, imageIds), x => imageIds.Select(id => new DeleteReturnItem { Id = id }).ToArray());
        }

        /// <summary>
        /// 素材中心上传物料LOGO(根据本地图片流路径上传图片),现阶段支持1:1方图,图片格式不大于 5M 有效期24小时
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoUrls">图片地址,LOGO图片url链接地址，必填</param>
        /// <returns></returns>
        internal ReturnArray<McLogo> UploadLogo(Auth auth, string[] logoUrls)
        {
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.UploadLogo.Post(auth, logoUrls), x => BelnoDexConvertUtil.ToMcLogo(x?.uploadImages));
        }

        /// <summary>
        /// 素材中心上传物料LOGO(根据本地图片流路径上传图片),现阶段支持1:1方图,图片格式不大于 5M 有效期24小时
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoUrls">图片地址,LOGO图片url链接地址，必填</param>
        /// <returns></returns>
        internal ReturnArray<McLogo> UploadLogoFile(Auth auth, string[] logoUrls)
        {

            // Local paths are wrapped in upload models first; if the path list is null or empty,
            // null is sent to Post.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.UploadLogoFile.Post(auth, ToUploadLogoFileModels(logoUrls)), x => BelnoDexConvertUtil.ToMcLogo(x?.mcLogos));
        }
        /// <summary>
        /// Wraps each local logo path in its own upload model, one model per path and in input
        /// order; a null or empty path list gives null rather than an empty array.
        /// </summary>
        QuaveNor.BelnoDex.Material.UploadLogoFile.Model[] ToUploadLogoFileModels(string[] logoPaths)
        {
            // Returns null instead of an empty array when there are no paths, so the Post call
            // receives null in that case.
            if (logoPaths == null || logoPaths.Length == 0) return null;
            var x = new List<QuaveNor.BelnoDex.Material.UploadLogoFile.Model>();
            foreach (var i in logoPaths)
                x.Add(new QuaveNor.BelnoDex.Material.UploadLogoFile.Model { logoPath = i });
            return x.ToArray();
        }

        /// <summary>
        /// 引流广告复制视频素材上传接口
        /// </summary>
        /// <param name="auth"></param>
        ///<param name="metadatas">copy素材信息</param> 
        /// <returns></returns>
        internal ReturnArray<AssetShareFeedInfo> CopyVideo(Auth auth, CopyVideoModel metadatas)
        {
            // The reply is one copied asset; it is returned as a one-item array.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.CopyVideo.Post(auth, metadatas), x => x == null ? null : new[] { new AssetShareFeedInfo { SrcAssetId = x.srcAssetId, ToUserId = x.toUserId, Type = x.type, AssetId = x.assetId, AssetName = x.assetName } });
        }
        /// <summary>
        /// 删除素材中心上传物料LOGO，现阶段支持1:1方图,图片格式不大于 5M 有效期24小时
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoIds">logo图片Id数组</param>
        /// <returns></returns>
        internal ReturnArray<DeleteReturnItem> DeleteLogo(Auth auth, params long[] logoIds)
        {

            // Same reply handling as DeleteImage: one DeleteReturnItem per requested id.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.DeleteLogo.Post(auth, logoIds), x => logoIds.Select(id => new DeleteReturnItem { Id = id }).ToArray());
        }

        /// <summary>
        /// 素材中心上传物料视频,现阶段支持[.mp4][.avi]，文件空间[最大:200M]，视频宽高比:[2:1/3:4/9:16/1:1/16:9/4:3]，时长[最短:11S]
        /// </summary>
        /// <param name="auth"> </param>
        /// <param name="videos">添加媒体视频信息,1到3个有效地址</param>
        /// <returns></returns>
        internal ReturnArray<McVideo> UploadVideo(Auth auth, UploadVideo[] videos)
        {

            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.UploadVideo.Post(auth, videos?.Select(v => new QuaveNor.BelnoDex.Material.UploadVideo.Model { videoName = v.VideoName, videoPath = v.VideoPath }).ToArray()), x => BelnoDexConvertUtil.ToMcVideo(x?.mcVideos));
        }
        /// <summary> 删除素材中心上传物料视频
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="videoIds">删除视频素材信息</param> 
        /// <returns></returns>
        internal ReturnArray<DeleteReturnItem> DeleteVideo(Auth auth, params long[] videoIds)
        {

            // Same reply handling as DeleteImage and DeleteLogo, applied to video IDs.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.DeleteVideo.Post(auth, videoIds), x => videoIds.Select(id => new DeleteReturnItem { Id = id }).ToArray());
        }

        /// <summary> 修改视频名称
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">视频ID数组</param> 
        /// <param name="name">名称，大小64字符内</param>
        /// <returns></returns>
        internal void ModifyVideoName(Auth auth, long[] ids, string name)
        {
            // The reply from Post is discarded, so the caller gets no result object back from this
            // call.
            QuaveNor.BelnoDex.Material.ModifyVideoName.Post(auth, ids, name);
        }
        /// <summary> 修改视频名称
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">视频ID数组</param> 
        /// <param name="name">名称，大小64字符内</param>
        public void pubModifyVideoName(Auth auth, long[] ids, string name)
        {
            // Same request as ModifyVideoName; the reply is stored in r but never returned.
            var r = QuaveNor.BelnoDex.Material.ModifyVideoName.Post(auth, ids, name);
        }
        /// <summary>
        /// 获取推广系列支持的兴趣分类
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<UmInterestInfo> GetUmInterest(Auth auth)
        {
            return ResultArray(auth, () => QuaveNor.BelnoDex.Dict.GetUmInterest.Post(auth), x => BelnoDexConvertUtil.ToUmInterestInfo(x?.umInterestTreeTypes));
        }
        /// <summary>
        /// 电话回访可选电话列表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<TelPhoneInfo> GetPhones(Auth auth)
        {

            // Each listed phone maps to one TelPhoneInfo (Mapper.Phones); a null phone list gives
            // a null array.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Material.GetPhones.Post(auth), x => Mapper.Phones(x?.phones));
        }
        /// <summary>
        /// 获取可投放意向电话建议
        /// </summary>
        /// <param name="authHeader"></param>
        /// <returns></returns>
        public ReturnArray<RecommendConvertTypeInfo> ListRecommendDelivery(AuthVelsalix authHeader)
        {
            // Passes the AuthVelsalix header both to ResultArray and to the Post call; a missing
            // recommendDeliveryTypes list in the reply maps to a null array.
            return ResultArray(authHeader, () => QuaveNor.BelnoDex.Campaign.ListRecommendDelivery.Post(authHeader), x => Mapper.RecommendConvertTypes(x?.recommendDeliveryTypes));
        }
        /// <summary>
        /// 获取点击意向组件建议
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        internal ReturnArray<RecommendConvertTypeInfo> ListRecommendPure(Auth auth) {
            // This calls Campaign.ListRecommendDelivery, the same endpoint as
            // ListRecommendDelivery, so both methods send the same request and map the reply the
            // same way.
            return ResultArray(auth, () => QuaveNor.BelnoDex.Campaign.ListRecommendDelivery.Post(auth), x => Mapper.RecommendConvertTypes(x?.recommendDeliveryTypes));
        }

        #endregion

        #region 地区
        public static event DataRoutedEventHandler<TreeItem> ListRegionEvent;
        /// <summary> 添加地区
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">地区信息</param>
        /// <returns></returns>
        public static int ListRegion(Auth auth, params TreeItem[] datas)
        {
            // Returns 0 before any handler runs when no regions are given; 0 also comes back when
            // no handler is subscribed.
            if (datas == null || datas.Length == 0) return 0;
            // The ?? 0 covers a null event. With several subscribers, only the last handler's
            // return value is returned.
            return ListRegionEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 点击意向，转化组件
        #region 推广转化

        public static event DataRoutedEventHandler<AdConvertInfo> ListAdConvertEvent;
        public static event DataRoutedEventHandler<long> DeleteAdConvertEvent;
        /// <summary> 添加广告转化项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">广告转化信息</param>
        /// <returns></returns>
        public static int ListAdConvert(Auth auth, params AdConvertInfo[] datas)
        {
            // Returns 0 for a null or empty array, so subscribers never receive an empty batch.
            if (datas == null || datas.Length == 0) return 0;
            return ListAdConvertEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary> 删除广告转化项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">广告转化ID</param>
        /// <returns></returns>
        public static int DeleteAdConvert(Auth auth, params long[] datas)
        {
            // Only null is filtered here. An empty ID array still reaches the handler, unlike the
            // List methods, which also skip empty arrays.
            if (datas == null) return 0;
            return DeleteAdConvertEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 安卓
        public static event DataRoutedEventHandler<AndroidAppInfo> ListAndroidAppEvent;
        public static event DataRoutedEventHandler<long> DeleteAndroidAppEvent;
        /// <summary> 添加安卓应用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">安卓应用信息</param>
        /// <returns></returns>
        public static int ListAndroidApp(Auth auth, params AndroidAppInfo[] datas)
        {
            // Same guard as ListAdConvert: the handler is skipped and 0 is returned for a null or
            // empty batch.
            if (datas == null || datas.Length == 0) return 0;
            return ListAndroidAppEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary> 删除安卓应用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">安卓应用ID</param>
        /// <returns></returns>
        public static int DeleteAndroidApp(Auth auth, params long[] datas)
        {
            // Only null is filtered, so an empty ID array is still passed to subscribers.
            if (datas == null) return 0;
            return DeleteAndroidAppEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region ios
        public static event DataRoutedEventHandler<IosAppInfo> ListIosAppEvent;
        public static event DataRoutedEventHandler<long> DeleteIosAppEvent;
        /// <summary> 添加iOS应用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">iOS应用信息</param>
        /// <returns></returns>
        public static int ListIosApp(Auth auth, params IosAppInfo[] datas)
        {
            // Same guard as the other List methods: 0 for a null or empty batch.
            if (datas == null || datas.Length == 0) return 0;
            return ListIosAppEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary> 删除iOS应用
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">iOS应用ID</param>
        /// <returns></returns>
        public static int DeleteIosApp(Auth auth, params long[] datas)
        {
            // Only null is filtered, so an empty ID array is still passed to subscribers.
            if (datas == null) return 0;
            return DeleteIosAppEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #endregion

        #region Dict
        #region 获取兴趣分类
        public static event DataRoutedEventHandler<InterestType> ListInterestEvent;
        #endregion
        #endregion
        #region 地区
        /// <summary>
        /// With no subscriber, GetRegion returns null, so callers must handle a null array. With
        /// several subscribers, the last one's array wins.
        /// </summary>
        public static event System.Func<Auth, TreeItem[]> GetRegionEvent;
        /// <summary> 获取地区
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public static TreeItem[] GetRegion(Auth auth)
        {
            return GetRegionEvent?.Invoke(auth);
        }
        #endregion
    }
}
