/*
 * Links the Material API to two kinds of callers. Static List, Delete and GetRegion methods hand
 * items to whoever subscribed to the matching static event and return that handler's result, or 0
 * (or null) when nobody subscribed. Instance Get, Upload and Delete methods send one remote call
 * through GetApi() and wrap it with ResultArray or Result, together with the auth and a selector
 * that picks one field from the response. The static events are the only state the methods share,
 * so subscribers must attach before the static methods are called.
 */
using Prilarix.Common;
using QuaveNor.Ali;
using QuaveNor.Ali.Feed.Material;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        /// <summary>
        /// Handlers receive the auth and the region items and return an int. If several handlers
        /// are attached, Invoke returns only the last handler's value.
        /// </summary>
        public static event DataRoutedEventHandler<TreeItem> ListRegionEvent;

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame;
        /// every method in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListRegion(Auth auth, params TreeItem[] datas)
        {
            // A null or empty batch returns 0 before any handler runs, so subscribers never see an
            // empty array.
            if (datas == null || datas.Length == 0) return 0;
            // With no subscriber, ?. yields null and ?? turns that into 0, so "nothing handled"
            // and "no handler" return the same value.
            return ListRegionEvent?.Invoke(auth,datas) ?? 0;
        }

        public static event Func<Auth, TreeItem[]> GetRegionEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TreeItem[] GetRegion(Auth auth)
        {
            // Returns null when no handler is attached, so callers must check for null before
            // using the array.
            return GetRegionEvent?.Invoke(auth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AdConvertInfo> GetAdConvert(Auth auth, int convertType)
        {
           // The API call is passed as a lambda, so it runs inside ResultArray rather than before
           // it. The second lambda picks adConvert from the response object.
           return ResultArray((auth), () => GetApi().GetAdConvert(convertType), (item) => item.adConvert);
        }

        /// <summary>
        /// ListAdConvertEvent and DeleteAdConvertEvent follow the same pattern as ListRegionEvent;
        /// the delete event carries long ids instead of items.
        /// </summary>
        public static event DataRoutedEventHandler<AdConvertInfo> ListAdConvertEvent;

        public static event DataRoutedEventHandler<long> DeleteAdConvertEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListAdConvert(Auth auth, params AdConvertInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListAdConvertEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteAdConvert(Auth auth, params long[] datas)
        {
            // Only null is rejected here, unlike ListAdConvert. An empty id array still reaches
            // the handlers, and they decide what an empty delete means.
            if (datas == null) return 0;
            return DeleteAdConvertEvent?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AndroidAppInfo> GetAndroidApps(Auth auth)
        {
            // Same wrapper shape as GetAdConvert; the selector takes androidAppInfos from the
            // response.
            return ResultArray((auth), () => GetApi().GetAndroidApps(), (item) => item.androidAppInfos);
        }
        public static event DataRoutedEventHandler<AndroidAppInfo> ListAndroidAppEvent;

        public static event DataRoutedEventHandler<long> DeleteAndroidAppEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListAndroidApp(Auth auth, params AndroidAppInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return ListAndroidAppEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteAndroidApp(Auth auth, params long[] datas)
        {
            // As with DeleteAdConvert, an empty array is passed on to the handlers, and only null
            // returns 0.
            if (datas == null) return 0;
            return DeleteAndroidAppEvent?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<IosAppInfo> GetIosAppByAppId(Auth auth, long appId)
        {
            // Uses Result instead of ResultArray because the selector returns a single iosAppInfo
            // rather than an array.
            return Result((auth), () => GetApi().GetIosAppByAppId(appId), (item) => item.iosAppInfo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<InterestType> GetInterest(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetInterest(), (item) => item.interests);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AppCategoryType> GetAppCategory(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetAppCategory(), (item) => item.appCategories);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ConvertMonitorType> GetConvertType(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetConvertType(), (item) => item.convertTypes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeIndustryTree> GetCreativeIndustry(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetCreativeIndustry(), (item) => item.creativeIndustryTree);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McLogo> GetLogo(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetLogo(), (item) => item.logoInfo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McVideo> GetVideo(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetVideo(), (item) => item.videoInfo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<SitePage> GetSite(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetSite(), (item) => item.sites);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TargetingPackageType> GetAllTargetingPackage(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetAllTargetingPackage(), (item) => item.targetingPackageTypes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<UploadImage> GetImage(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetImage(), (item) => item.uploadImages);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<WordPackageType> GetWordPackage(Auth auth)
        {
            return ResultArray((auth), () => GetApi().GetWordPackage(), (item) => item.wordPackageTypes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<RecommendType> Recommend(Auth auth, RecommendFilter rFilter)
        {
            // The lambda captures rFilter, so the filter object is read when ResultArray runs the
            // call, not when Recommend is entered.
            return ResultArray((auth), () => GetApi().Recommend(rFilter), (item) => item.recommendTypes);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<UploadImage> UploadImage(Auth auth, string[] imageUrls)
        {
            // Upload returns the same UploadImage type as GetImage and reads the same uploadImages
            // field, so both go through one response shape.
            return ResultArray((auth), () => GetApi().UploadImage(imageUrls), (item) => item.uploadImages);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> DeleteImage(Auth auth, params long[] imageIds)
        {
            // The selector returns null instead of a response field. DeleteLogo and DeleteVideo do
            // the same.
            return ResultArray((auth), () => GetApi().DeleteImage(imageIds), (item) => null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McLogo> UploadLogo(Auth auth, string[] logoUrls)
        {
            return ResultArray((auth), () => GetApi().UploadLogo(logoUrls), (item) => item.logoInfo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> DeleteLogo(Auth auth, params long[] logoIds)
        {
            return ResultArray((auth), () => GetApi().DeleteLogo(logoIds), (item) => null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<McVideo> UploadVideo(Auth auth, UploadVideo[] videos)
        {
            // The videos array goes to the API unchanged; the result comes from the same videoInfo
            // field that GetVideo reads.
            return ResultArray((auth), () => GetApi().UploadVideo(videos), (item) => item.videoInfo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> DeleteVideo(Auth auth, params long[] videoIds)
        {
            return ResultArray((auth), () => GetApi().DeleteVideo(videoIds), (item) => null);
        }

    }
}
