/*
 * Wraps the lower-level Material request classes in a typed facade that returns model objects in
 * place of raw response data. Each method calls a static Post with the caller's auth and
 * arguments, then passes a lambda to Convert. That lambda maps the response's list through Trans,
 * TransLogo or CreateTreeItem, and yields null when the data or the list is null. The three delete
 * methods first send the whole id batch. They then hand that result, the ids and a delegate that
 * re-posts one id alone to OperManager.Check, and convert the outcome by Id. No method here keeps
 * any state between calls.
 */
using System;
using System.Text;
using QuaveNor.Ali.Feed.Material;
using QuaveNor.Feed.Lanmenia.Model;

//[简介] 返回该账户下的物料信息。

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {

        /// <summary>
        /// [简介] 上传视频物料
        /// </summary>
        /// <param name="auth">auth</param>
        /// <param name="edits">视频编辑信息</param>
        public ReturnArray<McVideo> UploadVideo(Auth auth, Model.UploadVideo[] edits)
        {
            // Each caller-side UploadVideo is copied into the request model, keeping only
            // VideoName and VideoPath. Array.ConvertAll throws ArgumentNullException if edits is
            // null, so the request is never sent. The returned mcVideos are mapped with Trans, and
            // a null response or a null list gives null data rather than an empty array.
            return QuaveNor.Ali.Feed.Material.UploadVideo.Post(auth, Array.ConvertAll(edits, i => new QuaveNor.Ali.Feed.Material.UploadVideo.Model() { videoName = i.VideoName, videoPath = i.VideoPath })).Convert(data => data != null && data.mcVideos != null ? data.mcVideos.Trans() : null);
        }

        /// <summary>
        /// [简介] 上传图片物料接口
        /// </summary>
        /// <param name="auth">auth</param>
        /// <param name="edits">图片全名（例如：xhs.jpg）</param>
        public ReturnArray<Model.UploadImage> UploadImage(Auth auth, string[] edits)
        {
            // The image names go to Post unchanged. The response's uploadImages list is mapped
            // with Trans into Model.UploadImage entries, and it maps to null when either the
            // response or the list is absent.
            return QuaveNor.Ali.Feed.Material.UploadImage.Post(auth, edits).Convert(data => data != null && data.uploadImages != null ? data.uploadImages.Trans() : null);
        }

        /// <summary>
        /// [简介] 删除视频接口
        /// </summary>
        /// <param name="auth">auth</param>
        /// <param name="edits">需要删除的视频ID</param>
        public ReturnArray<DeleteReturnItem> DeleteVideo(Auth auth, long[] edits)
        {
            // The batch delete is sent first, with all ids. OperManager.Check receives that
            // result, the same ids and a delegate that sends a VideoDelete for a single id, for
            // example 7 becomes new long[] { 7 }. The combined result is then converted to each
            // item's Id.
            return OperManager.Check(VideoDelete.Post(auth, edits), edits, _del => VideoDelete.Post(auth, new long[] { _del })).Convert(i => i.Id);
        }

        /// <summary>
        /// [简介] 上传logo物料
        /// </summary>
        /// <param name="auth">auth</param>
        /// <param name="edits">logo全名（例如：xhs.jpg）</param>
        public ReturnArray<McLogo> UploadLogo(Auth auth, string[] edits)
        {
            // The logo response shares the uploadImages field name used by the image upload. Here
            // it is mapped with TransLogo, which yields McLogo items instead of Model.UploadImage.
            return QuaveNor.Ali.Feed.Material.UploadLogo.Post(auth, edits).Convert(data => data != null && data.uploadImages != null ? data.uploadImages.TransLogo() : null);
        }

        /// <summary>
        /// Deletes images by id in the same pattern as DeleteVideo. The full batch is sent, and
        /// Check gets a per-id ImageDelete delegate.
        /// </summary>
        public ReturnArray<DeleteReturnItem> DeleteImage(Auth auth, long[] edits)
        {
            // The lambda wraps one id in a one-element array, so the same ImageDelete.Post serves
            // both the batch call and the per-id call.
            return OperManager.Check(ImageDelete.Post(auth, edits), edits, _del => ImageDelete.Post(auth, new long[] { _del })).Convert(i => i.Id);
        }

        //logo
        public ReturnArray<DeleteReturnItem> DeleteLogo(Auth auth, long[] edits)
        {
            // The logo version of the delete pattern: one LogoDelete batch call, plus a delegate
            // that re-posts a single id.
            return OperManager.Check(LogoDelete.Post(auth, edits), edits, _del => LogoDelete.Post(auth, new long[] { _del })).Convert(i => i.Id);
        }



        /// <summary>
        /// [简介] 查询南北区地域列表。各单元组定向的地域范围（省级地域）
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<TreeItem[]> GetProvince(Auth auth)
        {
            // The provinces list is turned into a TreeItem array with CreateTreeItem rather than
            // Trans, which gives the province-level regions the same tree shape that GetCounty
            // returns.
            return QuaveNor.Ali.Feed.Material.GetProvince.Post(auth).Convert(data => data != null && data.provinces != null ? data.provinces.CreateTreeItem() : null);
        }

        /// <summary>
        /// [简介] 查询全国地域列表。各单元组定向的地域范围（市级地域）
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<TreeItem[]> GetCounty(Auth auth)
        {
            // The countyTrees list is built with the same CreateTreeItem call as provinces, so
            // callers get one TreeItem[] shape for both region queries.
            return QuaveNor.Ali.Feed.Material.GetCounty.Post(auth).Convert(data => data != null && data.countyTrees != null ? data.countyTrees.CreateTreeItem() : null);
        }

        /// <summary>
        /// [简介] 查询转化类型配置 
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="convertType">转化回传方式编码：0：其他   1：网址 点击转化   2：APP 激活转化   4：网址提交成功页转化</param>
        public Return<AdConvertInfo[]> GetAdConvert(Auth auth, int convertType)
        {
            // convertType is forwarded to Post as given, with no range check. A code outside 0, 1,
            // 2 and 4 still reaches the request.
            return QuaveNor.Ali.Feed.Material.GetAdConvert.Post(auth, convertType).Convert(data => data != null && data.adConverts != null ? data.adConverts.Trans() : null);
        }

        ///<summary>
        ///[简介] 查询安卓应用列表
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<AndroidAppInfo[]> GetAndroidApps(Auth auth)
        {
            // The only input is auth. The androidApps list is mapped with Trans, or becomes null
            // when it is missing.
            return QuaveNor.Ali.Feed.Material.GetAndroidApps.Post(auth).Convert(data => data != null && data.androidApps != null ? data.androidApps.Trans() : null);
        }

        ///<summary>
        ///[简介] 根据appId查询ios应用
        ///</summary>
        /// <param name="auth">授权信息</param>
        /// <param name="appId">应用ID</param>
        public Return<IosAppInfo> GetIosAppByAppId(Auth auth, long appId)
        {
            // Unlike the list queries, this returns one IosAppInfo. A missing iosApp in the
            // response gives null data instead of an empty result.
            return QuaveNor.Ali.Feed.Material.GetIosAppByAppId.Post(auth, appId).Convert(data => data != null && data.iosApp != null ? data.iosApp.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询人群标签树
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<InterestType[]> GetInterest(Auth auth)
        {
            // The interestTypes tree is mapped with Trans as a whole. Whatever nesting it carries
            // comes from that mapping, not from this method.
            return QuaveNor.Ali.Feed.Material.GetInterest.Post(auth).Convert(data => data != null && data.interestTypes != null ? data.interestTypes.Trans() : null);
        }

        /// <summary>
        /// [简介] 应用分类列表
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<AppCategoryType[]> GetAppCategory(Auth auth)
        {
            // The appCategories list is mapped with Trans, and it becomes null when either the
            // response or the list is missing.
            return QuaveNor.Ali.Feed.Material.GetAppCategory.Post(auth).Convert(data => data != null && data.appCategories != null ? data.appCategories.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询转化监测方式
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<ConvertMonitorType[]> GetConvertType(Auth auth)
        {
            // The second argument to Post is always null here, so callers of this method cannot
            // pass a filter of their own.
            return QuaveNor.Ali.Feed.Material.GetConvertType.Post(auth, null).Convert(data => data != null && data.convertMonitorTypes != null ? data.convertMonitorTypes.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询创意行业树
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<CreativeIndustryTree[]> GetCreativeIndustry(Auth auth)
        {
            // The creativeIndustryTypes list is mapped to CreativeIndustryTree with Trans.
            return QuaveNor.Ali.Feed.Material.GetCreativeIndustry.Post(auth).Convert(data => data != null && data.creativeIndustryTypes != null ? data.creativeIndustryTypes.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询logo列表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">名称关键字</param>
        public Return<McLogo[]> GetLogo(Auth auth, string[] edits)
        {
            // The name keywords in edits go to Post unchanged, and the mcLogos in the response are
            // mapped with Trans.
            return QuaveNor.Ali.Feed.Material.GetLogo.Post(auth, edits).Convert(data => data != null && data.mcLogos != null ? data.mcLogos.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询视频列表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">名称关键字</param>
        public Return<McVideo[]> GetVideo(Auth auth, string[] edits)
        {
            // This query reads the same mcVideos field as UploadVideo and maps it with the same
            // Trans, so uploads and lookups yield the same McVideo shape.
            return QuaveNor.Ali.Feed.Material.GetVideo.Post(auth, edits).Convert(data => data != null && data.mcVideos != null ? data.mcVideos.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询推广页面列表
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">名称关键字</param>
        public Return<SitePage[]> GetSite(Auth auth, string[] edits)
        {
            // The keywords are passed straight to Post, and the response's sitePages are mapped to
            // SitePage with Trans.
            return QuaveNor.Ali.Feed.Material.GetSite.Post(auth, edits).Convert(data => data != null && data.sitePages != null ? data.sitePages.Trans() : null);
        }

        /// <summary>
        /// [简介] 查询所有套餐
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<TargetingPackageType[]> GetAllTargetingPackage(Auth auth)
        {
            // The only input is auth. The targetingPackageTypes list is mapped with Trans.
            return QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Post(auth).Convert(data => data != null && data.targetingPackageTypes != null ? data.targetingPackageTypes.Trans() : null);
        }

        /// <summary>
        /// [简介] 根据名称查询图片
        /// </summary>
        /// <param name="auth">授权信息</param>
        /// <param name="edits">名称关键字</param>
        public Return<Model.UploadImage[]> GetImage(Auth auth, string[] edits)
        {
            // This reads uploadImages with Trans, as UploadImage does, but returns it wrapped in
            // Return instead of ReturnArray.
            return QuaveNor.Ali.Feed.Material.GetImage.Post(auth, edits).Convert(data => data != null && data.uploadImages != null ? data.uploadImages.Trans() : null);
        }

        /// <summary>
        /// [简介] 关键词包
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<WordPackageType[]> GetWordPackage(Auth auth)
        {
            // The wordPackages list is mapped to WordPackageType with Trans.
            return QuaveNor.Ali.Feed.Material.GetWordPackage.Post(auth).Convert(data => data != null && data.wordPackages != null ? data.wordPackages.Trans() : null);
        }

        /// <summary>
        /// [简介] 推荐创意类型
        /// </summary>
        /// <param name="auth">授权信息</param>
        public Return<RecommendType[]> Recommend(Auth auth)
        {
            // The recommendTypes list is mapped with Trans, and it becomes null when the response
            // or the list is missing.
            return QuaveNor.Ali.Feed.Material.Recommend.Post(auth).Convert(data => data != null && data.recommendTypes != null ? data.recommendTypes.Trans() : null);
        }

    }
}
