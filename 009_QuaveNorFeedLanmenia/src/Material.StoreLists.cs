/*
 * Gives callers one static entry point per material kind: each method checks its input, then hands
 * the auth and items to a static event and returns that event's int result. The code here does no
 * storing or deleting itself; the work is done by whatever handlers are subscribed, and the result
 * is 0 when no handler is attached. The events are static, so one subscription serves every caller
 * in the process and must be made before the calls. Add methods skip null or empty arrays, while
 * delete methods skip only null.
 */
using QuaveNor.Feed.Lanmenia.Model;
using System;

namespace QuaveNor.Feed.Lanmenia {
    /// <summary>
    /// 基础素材
    /// </summary>
    public partial class Material : BasicApi {
        /// <summary>
        /// 添加兴趣定向包
        /// </summary>
        public static int ListInterest(Auth auth, params InterestType[] datas) {
            // An empty params call such as ListInterest(auth) passes a zero-length array, so it
            // returns 0 here and never raises the event.
            if (datas == null || datas.Length == 0) return 0;
            // If no handler is attached, ?. gives null and ?? turns it into 0. When several
            // handlers are attached, every one runs, but the value returned is the last handler's.
            return ListInterestEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 删除兴趣定向包
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteInterest(Auth auth, params long[] datas) {
            // Unlike the add methods, an empty id array still reaches the handler here, so the
            // handler decides what deleting nothing returns.
            if (datas == null) return 0;
            return DeleteInterestEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// A static event, so a handler added once applies to all callers and stays attached until
        /// it is removed.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteInterestEvent;

        /// <summary>
        /// 添加应用商店分类
        /// </summary>
        public static int ListAppCategory(Auth auth, params AppCategoryType[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListAppCategoryEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<AppCategoryType> ListAppCategoryEvent;
        /// <summary>
        /// 删除应用商店分类
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteAppCategory(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            return DeleteAppCategoryEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// Delete events take long ids, while add events take the model objects themselves.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteAppCategoryEvent;

        /// <summary>
        /// 添加转化监测类型
        /// </summary>
        public static int ListConvertMonitor(Auth auth, params ConvertMonitorType[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListConvertMonitorEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<ConvertMonitorType> ListConvertMonitorEvent;
        /// <summary>
        /// 删除转化监测类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteConvertMonitor(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            return DeleteConvertMonitorEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<long> DeleteConvertMonitorEvent;

        /// <summary>
        /// 添加创意行业库三级树
        /// </summary>
        public static int ListCreativeIndustry(Auth auth, params CreativeIndustryTree[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListCreativeIndustryEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<CreativeIndustryTree> ListCreativeIndustryEvent;
        /// <summary>
        /// 删除创意行业库三级树
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteCreativeIndustry(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            return DeleteCreativeIndustryEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<long> DeleteCreativeIndustryEvent;

        /// <summary>
        /// 添加创意logo
        /// </summary>
        public static int ListLogo(Auth auth, params McLogo[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListLogoEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<McLogo> ListLogoEvent;
        /// <summary>
        /// 删除创意logo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteMcLogo(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            return DeleteLogoEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// Declared as Func&lt;Auth, long[], int&gt; rather than
        /// DataRoutedEventHandler&lt;long&gt;, so its handlers receive the auth and the id array
        /// and return an int.
        /// </summary>
        public static event Func<Auth, long[], int> DeleteLogoEvent;

        /// <summary>
        /// 添加创意视频
        /// </summary>
        public static int ListMcVideo(Auth auth, params McVideo[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListVideoEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<McVideo> ListVideoEvent;
        /// <summary>
        /// 删除创意视频
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteMcVideo(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            return DeleteVideoEvent?.Invoke(auth, datas) ?? 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteAllMcVideo(Auth auth) {
            // The check is on auth, not on ids, because this call carries no id array; a null auth
            // returns 0 without raising the event.
            if (auth == null) return 0;
            // Raises DeleteVideoEvent1, not DeleteVideoEvent, so a handler added only for per-id
            // video deletes leaves this method returning 0.
            return DeleteVideoEvent1?.Invoke(auth) ?? 0;
        }
        public static event Func<Auth, long[], int> DeleteVideoEvent;


        /// <summary>
        /// Its handlers receive only the auth, so what counts as "all" videos is decided by the
        /// handler from that auth.
        /// </summary>
        public static event Func<Auth, int> DeleteVideoEvent1;

        /// <summary>
        /// 添加落地页
        /// </summary>
        public static int ListSitePage(Auth auth, params SitePage[] datas) {
            if (datas == null || datas.Length == 0) return 0;
            return ListSitePageEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<SitePage> ListSitePageEvent;
        /// <summary>
        /// 删除落地页
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteSitePage(Auth auth, params long[] datas) {
            if (datas == null) return 0;
            // As with the other deletes, only a null array is skipped, so DeleteSitePage(auth)
            // with no ids still raises the event.
            return DeleteSitePageEvent?.Invoke(auth, datas) ?? 0;
        }

        public static event DataRoutedEventHandler<long> DeleteSitePageEvent;

        /// <summary>
        /// 添加定向包类型
        /// </summary>
        public static int ListTargetingPackage(Auth auth, params TargetingPackageType[] datas) {
            // Follows the same add rule as the other add methods: null or empty input returns 0
            // before ListTargetingPackageEvent is raised.
            if (datas == null || datas.Length == 0) return 0;
            return ListTargetingPackageEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<TargetingPackageType> ListTargetingPackageEvent;
    }


}
