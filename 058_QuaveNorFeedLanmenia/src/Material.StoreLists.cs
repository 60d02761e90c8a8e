/*
 * Forwards add-or-update and delete requests for several kinds of material to handlers subscribed
 * on static events, and returns the count each handler reports. Each public method checks its
 * array, then raises its own event with the same auth and array unchanged. If no handler is
 * attached the result is 0, so subscription must happen before these methods are called. Add
 * methods drop null or empty arrays, while delete methods drop only null, so an empty id array
 * still reaches a delete handler. With several handlers on one event all of them run, but only the
 * last one's return value comes back.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 物料类API类
    /// </summary>
    public partial class Material : BasicApi
    {
        #region APP物料列表
        /// <summary>
        /// APP物料列表事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.IosAppInfo> ListIosAppEvent;
        /// <summary>
        /// 添加或修改ios物料
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListIosApp(Auth auth, params Model.IosAppInfo[] datas)
        {
            // A null or zero-length batch returns 0 without raising the event; for example
            // ListIosApp(auth) with no further arguments builds an empty params array and stops
            // here.
            if (datas == null || datas.Length == 0)
                return 0;
            // The null-conditional call yields null when nothing is subscribed, and ?? turns that
            // into 0, so callers cannot tell "no handler" from "handler changed nothing".
            return ListIosAppEvent?.Invoke(auth, datas)??0;
        }
        #endregion
        #region APP物料列表删除
        /// <summary>
        /// APP物料删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteIosAppEvent;
        /// <summary>
        /// 删除IOS物料
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteIosApp(Auth auth, params long[] datas)
        {
            // Only null is rejected, so DeleteIosApp(auth) with no ids still passes an empty array
            // on, and the handler decides what an empty delete means.
            if (datas == null)
                return 0;
            // The result is the count the handler reports, or 0 when no handler is attached.
            return DeleteIosAppEvent?.Invoke(auth, datas)??0;
        }
        #endregion

        #region 兴趣标签列表
        /// <summary>
        /// 兴趣标签列表事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.InterestType> ListInterestEvent;
        /// <summary>
        /// 添加或修改兴趣标签列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListInterest(Auth auth, params Model.InterestType[] datas)
        {
            // Same guard as the iOS app add path: an empty interest tag batch never notifies
            // subscribers.
            if (datas == null || datas.Length == 0)
                return 0;
            // Subscribers receive the caller's array itself, not a copy, so any change a handler
            // makes to its elements is visible to the caller.
            return ListInterestEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 兴趣标签列表删除
        /// <summary>
        /// 兴趣标签列表删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteInterestEvent;
        /// <summary>
        /// 兴趣标签列表删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteInterest(Auth auth, params long[] datas)
        {
            // An empty id array passes this check and reaches the interest tag delete handler.
            if (datas == null)
                return 0;
            return DeleteInterestEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 应用分类列表
        /// <summary>
        /// 应用分类列表事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.AppCategoryType> ListAppCategoryEvent;
        /// <summary>
        /// 添加或修改应用分类列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListAppCategory(Auth auth, params Model.AppCategoryType[] datas)
        {
            // Null or empty category batches return 0 before the event is raised.
            if (datas == null || datas.Length == 0)
                return 0;
            // The app category handler's count is returned directly, with 0 standing in when no
            // handler is attached.
            return ListAppCategoryEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 应用分类列表删除
        /// <summary>
        /// 应用分类列表删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteAppCategoryEvent;
        /// <summary>
        /// 应用分类列表删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteAppCategory(Auth auth, params long[] datas)
        {
            // As with the other deletes, only a null id array is stopped here.
            if (datas == null)
                return 0;
            return DeleteAppCategoryEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 转化监测列表
        /// <summary>
        /// 转化监测列表事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.ConvertMonitorType> ListConvertMonitorEvent;
        /// <summary>
        /// 添加或修改转化监测列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListConvertMonitor(Auth auth, params Model.ConvertMonitorType[] datas)
        {
            // Conversion monitor batches follow the same empty-input rule as the other add paths.
            if (datas == null || datas.Length == 0)
                return 0;
            // A missing subscriber and a subscriber that reports zero both produce 0 here.
            return ListConvertMonitorEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 转化监测列表删除
        /// <summary>
        /// 转化监测列表删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteConvertMonitorEvent;
        /// <summary>
        /// 转化监测列表删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteConvertMonitor(Auth auth, params long[] datas)
        {
            // An empty id array is forwarded to the conversion monitor delete handler.
            if (datas == null)
                return 0;
            return DeleteConvertMonitorEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 创意行业列表
        /// <summary>
        /// 创意行业列表事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.CreativeIndustryTree> ListCreativeIndustryEvent;
        /// <summary>
        /// 添加或修改创意行业列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListCreativeIndustry(Auth auth, params Model.CreativeIndustryTree[] datas)
        {
            // Creative industry batches that are null or empty return 0 without raising the event.
            if (datas == null || datas.Length == 0)
                return 0;
            // Returns the count from the last subscriber on the creative industry event.
            return ListCreativeIndustryEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 创意行业列表删除
        /// <summary>
        /// 创意行业列表删除事件
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteCreativeIndustryEvent;
        /// <summary>
        /// 创意行业列表删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteCreativeIndustry(Auth auth, params long[] datas)
        {
            // Only null stops the creative industry delete; an empty array is still sent on.
            if (datas == null)
                return 0;
            return DeleteCreativeIndustryEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region logo物料列表
        /// <summary>
        /// 添加logo物料，仅创建，不允许修改。
        /// </summary>
        public static event DataRoutedEventHandler<McLogo> ListLogoEvent;
        /// <summary>
        /// 添加logo物料
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListLogo(Auth auth, params McLogo[] datas)
        {
            // Logo batches use the same null-or-empty guard as the other add paths.
            if (datas == null || datas.Length == 0)
                return 0;
            // The logo handler's count is returned, or 0 when nothing is subscribed.
            return ListLogoEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region logo删除
        /// <summary>
        /// logo删除事件
        /// </summary>
        public static event Func<Auth, long[], int> DeleteLogoEvent;
        /// <summary>
        /// 删除logo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteMcLogo(Auth auth, long[] datas)
        {
            // This delete takes a plain long[] rather than params, so callers must build the array
            // themselves, and an empty one is still forwarded.
            if (datas == null)
                return 0;
            // DeleteLogoEvent is a Func rather than a DataRoutedEventHandler, but it is invoked
            // with the same auth and array and is coalesced to 0 in the same way.
            return DeleteLogoEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

        #region 视频物料列表
        /// <summary>
        /// 添加视频物料，仅创建，不允许修改。
        /// </summary>
        public static event DataRoutedEventHandler<McVideo> ListVideoEvent;
        /// <summary>
        /// 添加视频物料
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int ListMcVideo(Auth auth, params McVideo[] datas)
        {
            // Video batches that are null or empty return 0 and do not raise ListVideoEvent.
            if (datas == null || datas.Length == 0)
                return 0;
            // The video handler's count is returned, or 0 when no handler is attached.
            return ListVideoEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
        #region 视频删除
        /// <summary>
        /// 视频删除事件
        /// </summary>
        public static event Func<Auth, long[], int> DeleteVideoEvent;
        /// <summary>
        /// 视频删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public static int DeleteMcVideo(Auth auth, long[] datas)
        {
            // As with the logo delete, the ids must be passed as an explicit array, and only null
            // is rejected.
            if (datas == null)
                return 0;
            // The last subscriber's count is returned, or 0 when the video delete event has no
            // handler.
            return DeleteVideoEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
    }
}
