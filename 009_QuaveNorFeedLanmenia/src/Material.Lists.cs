/*
 * Fetches account-scoped material, app and targeting data for the Huichuan platform and returns it
 * in ReturnArray or Return wrappers. Each public static List method resolves an Auth for the
 * account, calls one internal fetch method on the shared instance, and, when the fetched data is
 * non-null, hands that data with the same Auth to a second method taking (auth, data), whose
 * return value is discarded. Each internal fetch method wraps one Post request in the ResultArray
 * or Result helper, together with a lambda that maps one field of the reply into model types.
 * GetRegionTree also walks the province and county trees to set Level and Parent on region items.
 * The image and video list methods call the MD5 detail helpers instead and always report Code 0
 * and Success.
 */
using static QuaveNor.BelnoDex.Material;
using AppCategoryType = QuaveNor.Feed.Lanmenia.Model.AppCategoryType;
using CreativeIndustryTree = QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree;
using InterestType = QuaveNor.Feed.Lanmenia.Model.InterestType;
using McLogo = QuaveNor.Feed.Lanmenia.Model.McLogo;
using McVideo = QuaveNor.Feed.Lanmenia.Model.McVideo;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using UploadImage = QuaveNor.Feed.Lanmenia.Model.UploadImage;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 文件管理
    /// </summary>
    public partial class Material: BasicApi
    {
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>图片MD5数据</returns>
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<long> imageIds=null)
        {
            // A missing id list becomes an empty one, so the detail call below still goes out,
            // with an empty array, when no ids are given; ImageList(accountId) with no second
            // argument picks this overload through its default, while a literal null second
            // argument matches both overloads equally and needs a cast to compile.
            if (imageIds == null) imageIds = new List<long>();
            // Code and Status are fixed at 0 and Success whatever the detail helper returns; each
            // id is boxed to object because the helper takes an object array, the same form the
            // MD5 overload below uses for strings.
            var result = new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = GetImageMd5Detail(Auth.GetAuth(EPlatform.Huichuan,accountId), imageIds.Select(s => (object)s).ToArray()).ToArray(),
                Status = EStatus.Success
            };
            return result;
        }

        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>图片MD5数据</returns>
        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageMd5)
        {
            var imageInfos = new List<ImageFileInfo>();
            // Unlike the id overload, a null or empty MD5 list skips the request entirely and
            // returns an empty Datas array, still with Code 0 and Success.
            if(imageMd5 != null && imageMd5.Count > 0)
            {
                imageInfos.AddRange(GetImageMd5Detail(Auth.GetAuth(EPlatform.Huichuan, accountId), imageMd5.Select(s => (object)s).ToArray()));
            }
            var result = new ReturnArray<ImageFileInfo>
            {
                Code = 0,
                Datas = imageInfos.ToArray(),
                Status = EStatus.Success
            };
            return result;
        }

        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>视频MD5数据</returns>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<long> videoIds = null)
        {
            // Works like the image id overload: null becomes an empty list, and the detail helper
            // is still called with an empty array.
            if (videoIds == null) videoIds = new List<long>();
            var result = new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = GetVideoMd5Detail(Auth.GetAuth(EPlatform.Huichuan, accountId),videoIds.Select(s=>(object)s).ToArray()).ToArray(),
                Status = EStatus.Success
            };
            return result;
        }

        /// <summary>
        /// 获取视频列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>视频MD5数据</returns>
        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoMd5)
        {
            var videoInfos = new List<VideoFileInfo>();
            // A null or empty MD5 list sends no request and yields an empty Datas array.
            if (videoMd5 != null && videoMd5.Count > 0)
            {
                videoInfos.AddRange(GetVideoMd5Detail(Auth.GetAuth(EPlatform.Huichuan, accountId), videoMd5.Select(s => (object)s).ToArray()));
            }
            var result = new ReturnArray<VideoFileInfo>
            {
                Code = 0,
                Datas = videoInfos.ToArray(),
                Status = EStatus.Success
            };
            return result;
        }

        /// <summary>
        /// 获取Ios应用详情
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>IOS应用数据</returns>
        public static ReturnArray<IosAppInfo> ListIosApp(long accountId, long appId)
        {
            // Every public List method resolves its Auth this way and reuses it for both of its
            // calls, so the fetch and the follow-up run under the same account.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            
            // Fetched as a single item through Result, unlike the array-based fetches used by the
            // other List methods.
            var result = instance.GetIosAppByAppId(auth, appId);

            if (result.Data != null)
            {
                // The single app is wrapped in a one-element array so the array-taking
                // ListIosApp(auth, ...) overload can take it.
                ListIosApp(auth, new IosAppInfo[]
                {
                    result.Data
                });
            }

            // The single-item result keeps that form until this explicit cast, which depends on a
            // conversion between Return and ReturnArray; when no app came back, the result still
            // goes through the cast with null Data.
            return (ReturnArray<IosAppInfo>)result;
        }

        /// <summary>
        /// 获取省市/区县列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>城市集合</returns>
        public static ReturnArray<TreeItem> ListRegion(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetRegionTree(auth);
            // Only a non-null data array is passed on, so a failed or empty fetch is returned as
            // it came back.
            if (result.Datas != null)
            {
                // The tree handed on is the province tree, which GetRegionTree has already given
                // Level and Parent values when both trees arrived.
                ListRegion(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取Android应用详情(微下载)
        /// </summary> 
        /// <param name="accountId">账户Id</param> 
        /// <returns>Android应用数据</returns> 
        public static ReturnArray<AndroidAppInfo> ListAndroidApp(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            // Micro-download apps; ListAllAndroidApp below differs only in its fetch call, and
            // both pass their data to the same ListAndroidApp(auth, ...) overload.
            var result = instance.GetAndroidApps(auth);

            if (result.Datas != null)
            {
                ListAndroidApp(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取Android全量库应用详情(全网推广)
        /// </summary> 
        /// <param name="accountId">账户Id</param> 
        /// <returns>Android应用数据</returns> 
        public static ReturnArray<AndroidAppInfo> ListAllAndroidApp(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetAllAndroidApps(auth);

            if (result.Datas != null)
            {
                ListAndroidApp(auth, result.Datas);
            }

            return result;
        }
        /// <summary>
        /// 获取兴趣定向详情
        /// </summary> 
        /// <param name="accountId">账户Id</param> 
        /// <returns>兴趣数据</returns> 
        public static ReturnArray<InterestType> ListInterest(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetInterest(auth);

            if (result.Datas != null)
            {
                // The follow-up takes the interest array as fetched, with nothing filtered or
                // reordered here.
                ListInterest(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取转化询盘类型列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>转化询盘类型列表集合</returns>
        public static ReturnArray<ConvertMonitorType> ListConvertMonitor(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetConvertType(auth);

            if (result.Datas != null)
            {
                // The convert monitor types go on as fetched; the follow-up's return value is
                // discarded.
                ListConvertMonitor(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取访问者企业Logo列表
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>访问者企业Logo列表集合</returns>
        public static ReturnArray<McLogo> ListMcLogo(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetLogo(auth);

            if (result.Datas != null)
            {
                // The follow-up here is ListLogo, not an overload of ListMcLogo itself.
                ListLogo(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取定向包
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>定向包集合</returns>
        public static ReturnArray<TargetingPackageType> ListTargetingPackage(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetAllTargetingPackage(auth);

            if (result.Datas != null)
            {
                // Targeting packages go on unchanged to the overload taking (auth, data).
                ListTargetingPackage(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取推广目的
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>推广目的集合</returns>
        public static ReturnArray<WordPackageType> ListWordPackage(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetWordPackage(auth);

            if (result.Datas != null)
            {
                ListWordPackage(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 获取意向标签
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>意向标签集合</returns>
        public static ReturnArray<UmInterestInfo> ListUmInterest(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            var result = instance.GetUmInterest(auth);

            if (result.Datas != null)
            {
                ListUmInterest(auth, result.Datas);
            }

            return result;
        }

        /// <summary>
        /// 推荐投放关联转化类型
        /// </summary>
        /// <param name="accountId">账户Id</param>
        /// <returns>推荐投放关联转化类型集合</returns>
        public static ReturnArray<RecommendConvertTypeInfo> ListRecommendDelivery(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);

            // The fetch is ListRecommendPure and the follow-up is ListRecommendConvertDelivery,
            // both named differently from this public method.
            var result = instance.ListRecommendPure(auth);

            if (result.Datas != null)
            {
                ListRecommendConvertDelivery(auth, result.Datas);
            }

            return result;
        }
        #region  自写作方法


        /// <summary>
        /// 获取省市区
        /// </summary>
        internal ReturnArray<TreeItem> GetRegionTree(Auth auth)
        {
            // Both replies are region trees (provinces, and counties under their cities).
            var getProvince = ResultArray<QuaveNor.BelnoDex.Material.GetProvince.Data, TreeItem>(auth, () => QuaveNor.BelnoDex.Material.GetProvince.Post(auth), t => Mapper.TreeItems(t?.provinces));

            // The county request runs even when the province request has failed; both finish
            // before any merging starts.
            var getCounty = ResultArray<QuaveNor.BelnoDex.Material.GetCounty.Data, TreeItem>(auth, () => QuaveNor.BelnoDex.Material.GetCounty.Post(auth), t => Mapper.TreeItems(t?.countyTrees));

            // The dictionary lives only for this call and records which region ids already have a
            // Level and Parent.
            var dic = new Dictionary<Int32, TreeItem>();

            // Levels and parents are set only when both trees arrived; if either is missing, the
            // province result is returned without them.
            if (getProvince.Datas != null && getCounty.Datas != null)
            {
                // Provinces are walked first, so an id found in both trees keeps the Level and
                // Parent set from the province tree.
                FormatRegion(dic, getProvince.Datas);
                FormatRegion(dic, getCounty.Datas);
            }
            // The county result is not returned; its tree is only walked by FormatRegion.
            return getProvince;
        }

        /// <summary>
        /// Depth-first walk: each item whose Id is not yet a key gets Level set to its depth in
        /// this walk and Parent set to the Id of the item it was reached from, then its Children
        /// are walked one level deeper; for example a root province with Id 11 gets Level 0 and
        /// Parent null, and its child with Id 1101 gets Level 1 and Parent 11.
        /// </summary>
        private void FormatRegion(Dictionary<Int32, TreeItem> dics,TreeItem[] datas, int? parent = null, int level = -1)
        {
            // A null Children array ends the recursion at this point.
            if (dics == null || datas == null)
            {
                return;
            }

            // Starting from -1 gives the root items level 0.
            level += 1;

            foreach (var d in datas)
            {
                // Id must be non-null, as Value throws otherwise; an id already recorded keeps its
                // first Level and Parent.
                if (!dics.TryGetValue(d.Id.Value, out TreeItem t))
                {
                    t = d;
                    t.Level = level;
                    t.Parent = parent;

                    // Recording the item under its Id is what makes a later item with the same id
                    // skip the assignment above.
                    dics[d.Id.Value] = t;
                }

                // Children are walked even when this item's id was already recorded, with this
                // walk's depth and this item's Id as their parent.
                FormatRegion(dics, d.Children, d.Id, level);
            }
        }

        /// <summary>
        /// 获取转化列表
        /// </summary>
        internal ReturnArray<AdConvertInfo> GetAdConvert(Auth auth, int convertType)
        {
            // The convert type goes straight into the request; the reply's adConverts field is
            // mapped, and a null reply hands null to the mapper through the null-conditional.
            return ResultArray<QuaveNor.BelnoDex.Material.GetAdConvert.Data, AdConvertInfo>(auth, () => QuaveNor.BelnoDex.Material.GetAdConvert.Post(auth, convertType), x => Mapper.AdConvertInfos(x?.adConverts));
        }

        /// <summary>
        /// 获取Android应用详情(微下载)
        /// </summary>
        internal ReturnArray<AndroidAppInfo> GetAndroidApps(Auth auth)
        {
            // Maps the reply's androidApps field; a null reply hands null to the mapper.
            return ResultArray<QuaveNor.BelnoDex.Material.GetAndroidApps.Data, AndroidAppInfo>(auth, () => QuaveNor.BelnoDex.Material.GetAndroidApps.Post(auth), x => Mapper.AndroidApps(x?.androidApps));
        }

        /// <summary>
        /// 获取Android全量库应用详情(全网推广)
        /// </summary>
        internal ReturnArray<AndroidAppInfo> GetAllAndroidApps(Auth auth)
        {
            // Reads androidAppTypes from the reply but maps it with the same Mapper.AndroidApps as
            // the micro-download list.
            return ResultArray<QuaveNor.BelnoDex.Material.GetAllAndroidApps.Data, AndroidAppInfo>(auth, () => QuaveNor.BelnoDex.Material.GetAllAndroidApps.Post(auth), x => Mapper.AndroidApps(x?.androidAppTypes));
        }

        /// <summary>
        /// 获取Ios应用详情
        /// </summary>
        internal Return<IosAppInfo> GetIosAppByAppId(Auth auth, long appId)
        {
            // Uses Result, the single-item counterpart of ResultArray, and maps the reply's iosApp
            // field.
            return Result<QuaveNor.BelnoDex.Material.GetIosAppByAppId.Data, IosAppInfo>(auth, () => QuaveNor.BelnoDex.Material.GetIosAppByAppId.Post(auth, appId), x => Mapper.IosApp(x?.iosApp));
        }

        /// <summary>
        /// 获取兴趣定向详情
        /// </summary>
        internal ReturnArray<InterestType> GetInterest(Auth auth)
        {
            // Same pattern as the fetches above: one Post, then the reply's interestTypes field
            // mapped, with null passed on when the reply is null.
            return ResultArray<QuaveNor.BelnoDex.Material.GetInterest.Data, InterestType>(auth, () => QuaveNor.BelnoDex.Material.GetInterest.Post(auth), x => Mapper.Interests(x?.interestTypes));
        }
        /// <summary>
        /// 获取推广行业列表
        /// </summary>
        internal ReturnArray<AppCategoryType> GetAppCategory(Auth auth)
        {
            return ResultArray<QuaveNor.BelnoDex.Material.GetAppCategory.Data, AppCategoryType>(auth, () => QuaveNor.BelnoDex.Material.GetAppCategory.Post(auth), x => Mapper.AppCategories(x?.appCategories));
        }

        /// <summary>
        /// 获取转化询盘类型列表
        /// </summary>
        internal ReturnArray<ConvertMonitorType> GetConvertType(Auth auth)
        {
            // Maps the reply's convertMonitorTypes field with Mapper.ConvertMonitorTypes.
            return ResultArray<QuaveNor.BelnoDex.Material.GetConvertType.Data, ConvertMonitorType>(auth, () => QuaveNor.BelnoDex.Material.GetConvertType.Post(auth), x => Mapper.ConvertMonitorTypes(x?.convertMonitorTypes));
        }

        /// <summary>
        /// 获取创意行业树形结构列表
        /// </summary>
        internal ReturnArray<CreativeIndustryTree> GetCreativeIndustry(Auth auth)
        {
            // Maps the reply's creativeIndustryTypes field into the creative industry tree type.
            return ResultArray<QuaveNor.BelnoDex.Material.GetCreativeIndustry.Data, CreativeIndustryTree>(auth, () => QuaveNor.BelnoDex.Material.GetCreativeIndustry.Post(auth), x => Mapper.CreativeIndustries(x?.creativeIndustryTypes));
        }

        /// <summary>
        /// 获取访问者企业Logo列表
        /// </summary>
        internal ReturnArray<McLogo> GetLogo(Auth auth)
        {
            // Maps the reply's mcLogos field with Mapper.Logos.
            return ResultArray<QuaveNor.BelnoDex.Material.GetLogo.Data, McLogo>(auth, () => QuaveNor.BelnoDex.Material.GetLogo.Post(auth), x => Mapper.Logos(x?.mcLogos));
        }

        internal ReturnArray<McVideo> GetVideo(Auth auth)
        {
            // Maps the reply's mcVideos field with Mapper.Videos.
            return ResultArray<QuaveNor.BelnoDex.Material.GetVideo.Data, McVideo>(auth, () => QuaveNor.BelnoDex.Material.GetVideo.Post(auth), x => Mapper.Videos(x?.mcVideos));
        }

        internal Return<McVideoCover> GetVideoFirstCover(Auth auth, long videoId)
        {
            // Maps the first cover inline instead of through Mapper, copying id, userId and key; a
            // null reply or a missing firstCover gives null data.
            return Result<QuaveNor.BelnoDex.Material.GetVideoFristCover.Data, McVideoCover>(auth, () => QuaveNor.BelnoDex.Material.GetVideoFristCover.Post(auth, videoId), x => x?.firstCover == null ? null : new McVideoCover { Id = x.firstCover.id, UserId = x.firstCover.userId, Key = x.firstCover.key });
        }

        internal ReturnArray<McVideoCover> GetVideoCovers(Auth auth, Int64[] datas)
        {
            // The id array goes into the request unchanged; each returned cover maps to an
            // McVideoCover, and a null reply or null covers list yields a null array, not an empty
            // one.
            return ResultArray<QuaveNor.BelnoDex.Material.GetVideoCovers.Data, McVideoCover>(auth, () => QuaveNor.BelnoDex.Material.GetVideoCovers.Post(auth, datas), x => x?.covers?.Select(c => new McVideoCover { Id = c.id, UserId = c.userId, Key = c.key }).ToArray());
        }

        internal ReturnArray<SitePage> GetSite(Auth auth)
        {
            // Maps the reply's sitePages field with Mapper.Sites.
            return ResultArray<QuaveNor.BelnoDex.Material.GetSite.Data, SitePage>(auth, () => QuaveNor.BelnoDex.Material.GetSite.Post(auth), x => Mapper.Sites(x?.sitePages));
        }

        /// <summary>
        /// 获取定向包
        /// </summary>
        internal ReturnArray<TargetingPackageType> GetAllTargetingPackage(Auth auth)
        {
            // Maps the reply's targetingPackageTypes field with Mapper.TargetingPackages.
            return ResultArray<QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Data, TargetingPackageType>(auth, () => QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Post(auth), x => Mapper.TargetingPackages(x?.targetingPackageTypes));
        }

        /// <summary>
        /// 获取访问者图片
        /// </summary>
        internal ReturnArray<UploadImage> GetImage(Auth auth)
        {
            // The request model is sent with its default values, so this code applies no filter of
            // its own.
            return ResultArray<QuaveNor.BelnoDex.Material.GetImage.Data, UploadImage>(auth, () => QuaveNor.BelnoDex.Material.GetImage.Post(auth, new QuaveNor.BelnoDex.Material.GetImage.Model()), x => Mapper.UploadImages(x?.uploadImages));
        }

        /// <summary>
        /// 获取推广目的
        /// </summary>
        internal ReturnArray<WordPackageType> GetWordPackage(Auth auth)
        {
            // Maps the reply's wordPackages field with Mapper.WordPackages.
            return ResultArray<QuaveNor.BelnoDex.Material.GetWordPackage.Data, WordPackageType>(auth, () => QuaveNor.BelnoDex.Material.GetWordPackage.Post(auth), x => Mapper.WordPackages(x?.wordPackages));
        }

        /// <summary>
        /// 获取创意推广子产品类型
        /// </summary>
        internal ReturnArray<RecommendType> GetRecommend(Auth auth, RecommendFilter rFilter)
        {
            // The caller's filter is converted by Mapper.RecommendFilter into the request model;
            // what a null filter produces depends on that mapper.
            return ResultArray<QuaveNor.BelnoDex.Material.Recommend.Data, RecommendType>(auth, () => QuaveNor.BelnoDex.Material.Recommend.Post(auth, new QuaveNor.BelnoDex.Material.Recommend.Model { recommendFilter = Mapper.RecommendFilter(rFilter) }), x => Mapper.Recommends(x?.recommendTypes));
        }

        /// <summary>
        /// 上传图片链接
        /// </summary>
        internal ReturnArray<UploadImage> UploadImageUrls(Auth auth, String[] imageUrls)
        {
            // Both upload methods map their reply's uploadImages field with the same
            // Mapper.UploadImages as GetImage, so uploaded and listed images come back in one
            // shape.
            return ResultArray<QuaveNor.BelnoDex.Material.UploadImage.Data, UploadImage>(auth, () => QuaveNor.BelnoDex.Material.UploadImage.Post(auth, imageUrls), x => Mapper.UploadImages(x?.uploadImages));
        }

        /// <summary>
        /// 上传访问者图片
        /// </summary>
        internal ReturnArray<UploadImage> UploadUserImages(Auth auth, UserImageReqs[] userImageReqs)
        {
            // The request array is passed through unchanged, and the reply is mapped as in
            // UploadImageUrls.
            return ResultArray<QuaveNor.BelnoDex.Material.UploadImages.Data, UploadImage>(auth, () => QuaveNor.BelnoDex.Material.UploadImages.Post(auth, userImageReqs), x => Mapper.UploadImages(x?.uploadImages));
        }

        #endregion
    }
}
