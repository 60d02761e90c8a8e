/*
 * Wraps the asset-library endpoints under /api/material as nested classes, one per path, each
 * holding static Post methods and the request and reply shapes for that path. A caller picks an
 * endpoint class, passes either an Auth or an AuthVelsalix value plus any request fields, and gets
 * back a Result typed by that endpoint's Data class, or by object for the delete calls. Shared
 * shapes near the top, such as TreeItem, McImage and McVideo, are reused by several endpoints'
 * replies. Every endpoint except UploadVideo hands its Model, or an empty anonymous object, to a
 * PostJson call. UploadVideo builds a multipart form from local files; under Auth it first copies
 * any file whose name differs from the wanted videoName into a download folder, and removes those
 * copies after the upload call returns.
 */
using AliGateway;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Ali.Feed
{
    #region 素材库管理API
    /// <summary>
    /// Asset library calls. Every endpoint has two Post overloads: one for Auth, which goes through
    /// the Sourceless or UploadFile calls, and one for AuthVelsalix, which goes through the Core
    /// calls. Both overloads of a pair post to the same path with the same body.
    /// </summary>
    public class Material
    {
        #region 公共
        /// <summary>
        /// Recursive node of the app-category tree returned by GetAppCategory: each node's children
        /// holds nested AppCategoryType nodes, so a depth-first walk over children reaches every
        /// sub-category. children has no initializer, so a leaf can carry null instead of an empty
        /// array; test for null before iterating.
        /// </summary>
        [Serializable]
        public class AppCategoryType
        {
            /// <summary>
            /// 应用行业ID
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 应用行业名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子行业列表
            /// </summary>
            public AppCategoryType[] children { get; set; }
        }
        /// <summary>
        /// Video record shared by the GetVideo and UploadVideo replies. Every numeric field is
        /// nullable, so a field the reply leaves out stays null instead of reading as 0. That
        /// matters most for auditState, where 0 is itself a real state (pending review), so check
        /// HasValue before treating 0 as pending.
        /// </summary>
        [Serializable]
        public class McVideo
        {
            /// <summary>
            /// 视频素材ID
            /// </summary>
            public int? hcVideoId { get; set; }
            /// <summary>
            /// 视频文件名
            /// </summary>
            public string videoName { get; set; }
            /// <summary>
            /// 视频URL
            /// </summary>
            public string videoUrl { get; set; }
            /// <summary>
            /// 视频时长, 单位是秒
            /// </summary>
            public int? duration { get; set; }
            /// <summary>
            /// 视频审核状态，  0待审核 ， 1审核通过, 2审核拒绝
            /// </summary>
            public int? auditState { get; set; }
            /// <summary>
            /// 视频文件的md5码, 用于判断视频是否重复
            /// </summary>
            public string signature { get; set; }
            /// <summary>
            /// 视频宽度(px)
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 视频高度(px)
            /// </summary>
            public int? height { get; set; }
        }
        /// <summary>
        /// Image record returned by GetImage, UploadImage and UploadLogo. id is a long?, but size
        /// is an int?, so a byte count above int.MaxValue (2,147,483,647) cannot be held in size.
        /// </summary>
        [Serializable]
        public class McImage
        {
            /// <summary>
            /// 素材ID
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 原始图片链接地址
            /// </summary>
            public string srcImageUrl { get; set; }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 图片宽度,单位像素
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 图片高度,单位像素
            /// </summary>
            public int? height { get; set; }
            /// <summary>
            /// 图片尺寸,单位Byte
            /// </summary>
            public int? size { get; set; }
            /// <summary>
            /// 妙推图片链接地址
            /// </summary>
            public string hcImageUrl { get; set; }
        }
        /// <summary>
        /// Region tree node used by the GetCounty and GetProvince replies. A node's child list can
        /// be filled under either children or cityList. Reading children hides that difference, so
        /// one recursive walk over children covers both cases.
        /// </summary>
        [Serializable]
        public class TreeItem
        {
            /// <summary>
            /// Backing store written only by the children setter. It is read only while cityList is
            /// null.
            /// </summary>
            private TreeItem[] _children;
            /// <summary>
            /// 节点值
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 节点显示名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子节点列表
            /// </summary>
            public TreeItem[] children
            {
                // A non-null cityList wins even when it is empty. Example: a node with cityList =
                // [A] and stored children = [B] returns [A]; with cityList = null it returns [B];
                // with cityList = [] it returns [], hiding B.
                get
                {
                    if (cityList != null) return cityList;
                    return _children;
                }
                // Assigning children writes only _children and leaves cityList alone. The new
                // value therefore stays invisible through this getter for as long as cityList is
                // non-null; set cityList to null first if the assigned list must be seen.
                set { _children = value; }
            }
            /// <summary>
            /// Public and settable on its own. Assigning it overrides what children returns, and
            /// setting it back to null makes the stored _children visible again.
            /// </summary>
            public TreeItem[] cityList { get; set; }
        }
        /// <summary>
        /// Interest-targeting node returned by GetInterest. It has the same value, name and
        /// children shape as AppCategoryType, but it is a separate type, so the two trees cannot be
        /// passed where the other is expected.
        /// </summary>
        [Serializable]
        public class InterestType
        {
            /// <summary>
            /// 兴趣定向ID
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 兴趣定向名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子兴趣定向
            /// </summary>
            public InterestType[] children { get; set; }
        }
        /// <summary>
        /// Creative-industry node from GetCreativeIndustry. Unlike the other tree types it carries
        /// an extra parentId, typed long? while value is int?, so comparing the two needs a
        /// widening conversion, e.g. (long?)node.value.
        /// </summary>
        [Serializable]
        public class CreativeIndustryTree
        {
            /// <summary>
            /// 节点值
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 节点显示名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子节点列表
            /// </summary>
            public CreativeIndustryTree[] children { get; set; }
            /// <summary>
            /// 行业ID
            /// </summary>
            public long? parentId { get; set; }
        }
        #endregion
        #region 删除素材图片
        /// <summary>
        /// Deletes images by ID. The reply is typed as object, so none of its fields are modelled
        /// here; callers read only the outcome the Result reports.
        /// </summary>
        public class DeleteImage
        {
            public static Result<object> Post(QuaveNor.Auth auth, long[] imageIds)
            {
                // The Model gives the body a single field named imageIds. For example, {101, 102}
                // goes out as an imageIds list of two entries. Null or empty arrays and repeated
                // IDs are passed on exactly as given; nothing is checked or removed first.
                return AliGateway.ApiClient.PostJsonSourceless<object>(auth, "/api/material/deleteImage", new Model { imageIds = imageIds });
            }

            public static Result<object> Post(QuaveNor.AuthVelsalix header, long[] imageIds)
            {
                // Same Model and path as the Auth overload; only the call used to send it differs,
                // as the class summary describes.
                return AliGateway.ApiClient.PostJsonCore<object>(header, "/api/material/deleteImage", new Model { imageIds = imageIds });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表
                /// </summary>
                public long[] imageIds { get; set; }
            }
        }
        #endregion
        #region 删除品牌素材
        /// <summary>
        /// Mirrors DeleteImage; wrapping the array in this Model is what names the body field
        /// logoIds instead of imageIds.
        /// </summary>
        public class DeleteLogo
        {
            public static Result<object> Post(QuaveNor.Auth auth, long[] logoIds)
            {
                // logoIds goes into the Model unchanged, so a null array yields a Model whose
                // logoIds is null, with no check beforehand.
                return AliGateway.ApiClient.PostJsonSourceless<object>(auth, "/api/material/deleteLogo", new Model { logoIds = logoIds });
            }

            public static Result<object> Post(QuaveNor.AuthVelsalix header, long[] logoIds)
            {
                return AliGateway.ApiClient.PostJsonCore<object>(header, "/api/material/deleteLogo", new Model { logoIds = logoIds });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表
                /// </summary>
                public long[] logoIds { get; set; }
            }
        }
        #endregion
        #region 删除视频素材
        /// <summary>
        /// 删除视频素材
        /// </summary>
        public class DeleteVideo
        {
            /// <summary>
            /// No check runs before the post. A null or empty videoIds still builds a Model, and
            /// its videoIds holds whatever was passed.
            /// </summary>
            public static Result<object> Post(QuaveNor.Auth auth, long[] videoIds)
            {
                return AliGateway.ApiClient.PostJsonSourceless<object>(auth, "/api/material/deleteVideo", new Model { videoIds = videoIds });
            }

            public static Result<object> Post(QuaveNor.AuthVelsalix header, long[] videoIds)
            {
                return AliGateway.ApiClient.PostJsonCore<object>(header, "/api/material/deleteVideo", new Model { videoIds = videoIds });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表
                /// </summary>
                public long[] videoIds { get; set; }
            }
        }
        #endregion
        #region 获取广告转化类型
        /// <summary>
        /// 获取广告转化类型
        /// </summary>
        public class GetAdConvert
        {
            /// <summary>
            /// convertMonitorType is a plain int, not int?, so a value is sent on every call. For
            /// example, Post(auth, 3) asks about download/activation conversions according to the
            /// Model's list, and an unlisted value such as 5 is sent unchanged, with no range
            /// check.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, int convertMonitorType)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getAdConvert", new Model { convertMonitorType = convertMonitorType });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header, int convertMonitorType)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getAdConvert", new Model { convertMonitorType = convertMonitorType });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 转化量监测类型,
                /// 3:应用下载/应用激活,
                /// 7:咨询留资,
                /// 8:商品下单/门店拨打电话,
                /// 9:直接推广-扩展定向,
                /// 10:深度转化
                /// </summary>
                public int convertMonitorType { get; set; }
            }
            /// <summary>
            /// adConverts has no initializer, so it stays null unless the reply fills it; check it
            /// before enumerating.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 广告转化信息列表
                /// </summary>
                public Item[] adConverts { get; set; }
            }
            /// <summary>
            /// Every numeric field is nullable. A missing deepConvertType therefore reads as null
            /// rather than 0, which the list marks as "all"; use HasValue to tell the two apart.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 转化ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 转化量监测目标
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 投放平台
                /// 1:微信朋友圈,
                /// 2:移动APP
                /// </summary>
                public int? platform { get; set; }
                /// <summary>
                /// 转化监测类型,
                /// 应用下载/激活,
                /// 9:直接推广-扩展定向,
                /// 10:深度转化类型
                /// </summary>
                public int? convertType { get; set; }
                /// <summary>
                /// 深度转化类型,
                /// 0:全部,
                /// 1:应用付费,
                /// 2:应用次留,
                /// 3:付费用户数,
                /// 4:AppLTV
                /// </summary>
                public int? deepConvertType { get; set; }
            }
        }
        #endregion
        #region 获取全部定向包
        /// <summary>
        /// 获取全部定向包
        /// </summary>
        public class GetAllTargetingPackage
        {
            /// <summary>
            /// Sends new { }, an anonymous object with no properties, so the body holds no field
            /// that could narrow the reply.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getAllTargetingPackage", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getAllTargetingPackage", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 定向包类型列表
                /// </summary>
                public Item[] targetingPackageTypes { get; set; }
            }
            /// <summary>
            /// coverageSize and campaignNum are int?. An estimate above int.MaxValue
            /// (2,147,483,647) cannot be held, and an absent one reads as null, not 0.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 定向包ID
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 定向包名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 营销诉求
                /// </summary>
                public int? objectiveType { get; set; }
                /// <summary>
                /// 优化目标
                /// </summary>
                public int? optTarget { get; set; }
                /// <summary>
                /// 推广策略
                /// </summary>
                public Campaign.Targeting content { get; set; }
                /// <summary>
                /// 定向名称
                /// </summary>
                public string targetingGroupName { get; set; }
                /// <summary>
                /// 广告计划预估覆盖用户数
                /// </summary>
                public int? coverageSize { get; set; }
                /// <summary>
                /// 广告计划预估数量
                /// </summary>
                public int? campaignNum { get; set; }
            }
        }
        #endregion
        #region 获取安卓应用市场APP列表
        /// <summary>
        /// 获取安卓应用市场APP列表
        /// </summary>
        public class GetAndroidApps
        {
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                // Empty anonymous body, as with the other list endpoints that take no arguments.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getAndroidApps", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getAndroidApps", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// APP列表
                /// </summary>
                public Item[] androidApps { get; set; }
            }
            /// <summary>
            /// maxVersionCode is a long?, while ChannelPackage.packageVersion is text. A numeric
            /// comparison against a channel package therefore has to use
            /// ChannelPackage.apkVersionCode rather than parsing packageVersion.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// app应用ID
                /// </summary>
                public long? appId { get; set; }
                /// <summary>
                /// app应用名称
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// app图标,只返回素材库已经下载图标URL
                /// </summary>
                public string appIcon { get; set; }
                /// <summary>
                /// 应用最新版本的版本号
                /// </summary>
                public long? maxVersionCode { get; set; }
                /// <summary>
                /// 应用类型
                /// </summary>
                public int? appType { get; set; }
                /// <summary>
                /// 应用错误信息
                /// </summary>
                public string appStoreMsg { get; set; }
                /// <summary>
                /// 应用商店是否出量
                /// </summary>
                public bool? appStoreSelectable { get; set; }
                /// <summary>
                /// 渠道包列表
                /// </summary>
                public ChannelPackage[] channelPackages { get; set; }
                /// <summary>
                /// 妙推外应用版权保护状态(成功只有渠道包该字段才大于1)
                /// </summary>
                public int? ppState { get; set; }
            }
            /// <summary>
            /// androidDownloadUrl holds Base64 text that nothing here decodes; pass it through
            /// Convert.FromBase64String and decode the bytes before using it as a link.
            /// </summary>
            [Serializable]
            public class ChannelPackage
            {
                /// <summary>
                /// 渠道包ID
                /// </summary>
                public long? channelApkId { get; set; }
                /// <summary>
                /// 应用渠道包唯一ID
                /// </summary>
                public long? packageKey { get; set; }
                /// <summary>
                /// 应用包版本号
                /// </summary>
                public string packageVersion { get; set; }
                /// <summary>
                /// 渠道名称
                /// </summary>
                public string channelName { get; set; }
                /// <summary>
                /// 渠道ID
                /// </summary>
                public string channelId { get; set; }
                /// <summary>
                /// 智汇推跳转链接
                /// </summary>
                public string targetUrl { get; set; }
                /// <summary>
                /// 安卓跳转链接
                /// </summary>
                public string androidTargetUrl { get; set; }
                /// <summary>
                /// 安卓下载链接(Base64编码)
                /// </summary>
                public string androidDownloadUrl { get; set; }
                /// <summary>
                /// 应用包版本号
                /// </summary>
                public long? apkVersionCode { get; set; }
                /// <summary>
                /// 渠道包类型
                /// </summary>
                public int? cpType { get; set; }
            }
        }
        #endregion
        #region 获取应用行业
        /// <summary>
        /// 获取应用行业
        /// </summary>
        public class GetAppCategory
        {
            /// <summary>
            /// Returns the category tree as AppCategoryType roots; sub-categories are reached
            /// through each node's children.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getAppCategory", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getAppCategory", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 应用行业列表
                /// </summary>
                public AppCategoryType[] appCategories { get; set; }
            }
        }
        #endregion
        #region 获取转化量监测目标
        /// <summary>
        /// 获取转化量监测目标
        /// </summary>
        public class GetConvertType
        {
            /// <summary>
            /// objectiveType defaults to null, so Post(auth) still builds and sends a Model, with
            /// objectiveType left null. Pass a value, e.g. Post(auth, 2), to set the marketing
            /// objective.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, int? objectiveType = null)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getConvertType", new Model { objectiveType = objectiveType });
            }

            /// <summary>
            /// Shares the optional parameter with the Auth overload; omitting it again sends a
            /// Model whose objectiveType is null.
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, int? objectiveType = null)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getConvertType", new Model { objectiveType = objectiveType });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 营销诉求
                /// </summary>
                public int? objectiveType { get; set; }
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 转化量监测转化的列表
                /// </summary>
                public Item[] convertMonitorTypes { get; set; }
            }
            /// <summary>
            /// id and objType are both int?, and name and lanKey are strings. Any of them can be
            /// null when the reply omits it, so guard before reading.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 转化量类型
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 转化目标
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 转化目标
                /// </summary>
                public int? objType { get; set; }
                /// <summary>
                /// 行为key
                /// </summary>
                public string lanKey { get; set; }
            }
        }
        #endregion
        #region 获取投放空间
        /// <summary>
        /// 获取投放空间
        /// </summary>
        public class GetCounty
        {
            /// <summary>
            /// The reply nests province, city and district as TreeItem nodes. Walking through
            /// children works whichever of children or cityList the reply filled.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getCounty", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getCounty", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 省-市-区树结构列表
                /// </summary>
                public TreeItem[] countyTrees { get; set; }
            }
        }
        #endregion
        #region 获取创意行业
        /// <summary>
        /// 获取创意行业
        /// </summary>
        public class GetCreativeIndustry
        {
            /// <summary>
            /// Takes no arguments; the reply is a forest of CreativeIndustryTree nodes, each with
            /// its own children.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getCreativeIndustry", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getCreativeIndustry", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 二级创意行业列表
                /// </summary>
                public CreativeIndustryTree[] creativeIndustryTypes { get; set; }
            }
        }
        #endregion
        #region 获取已上传图片
        /// <summary>
        /// 获取已上传图片
        /// </summary>
        public class GetImage
        {
            /// <summary>
            /// Unlike most endpoints here, the caller builds the whole Model. It is posted as
            /// given: unset filter fields stay null, and a null data argument is handed straight to
            /// the call.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, Model data)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getImage", data);
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header, Model data)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getImage", data);
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 图片市场过滤字段
                /// </summary>
                public ImageFilter imageFilter { get; set; }
                /// <summary>
                /// 图片名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 返回的图片信息，1返回图片ID列表;2返回图片URL，不传返回ID和URL
                /// </summary>
                public int? include { get; set; }
            }
            /// <summary>
            /// Narrows the reply by pixel size. imageSizes is an array, so several width-by-height
            /// pairs, such as 1280×720 and 720×1280, can be requested in one call.
            /// </summary>
            [Serializable]
            public class ImageFilter
            {
                /// <summary>
                /// 图片尺寸列表
                /// </summary>
                public ImageSize[] imageSizes { get; set; }
            }
            /// <summary>
            /// Both dimensions are nullable and nothing here rejects a pair with only width set;
            /// such an entry goes into imageSizes as it is.
            /// </summary>
            [Serializable]
            public class ImageSize
            {
                /// <summary>
                /// 图片宽，单位：像素
                /// </summary>
                public int? width { get; set; }
                /// <summary>
                /// 图片高，单位：像素
                /// </summary>
                public int? height { get; set; }
            }
            /// <summary>
            /// Reuses McImage, the same record UploadImage and UploadLogo return, so image handling
            /// code can be shared across the three replies.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        #endregion
        #region 获取广告行业
        /// <summary>
        /// 获取广告行业
        /// </summary>
        public class GetIndustry
        {
            /// <summary>
            /// Takes no arguments and sends an empty anonymous body; the reply lists industries as
            /// flat id/name items rather than a tree.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getIndustry", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getIndustry", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 二级广告行业列表
                /// </summary>
                public Item[] industyTypes { get; set; }
            }
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 行业ID
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 行业名称
                /// </summary>
                public string name { get; set; }
            }
        }
        #endregion
        #region 获取兴趣定向
        /// <summary>
        /// Returns the interest tree as InterestType roots; nested interests come through each
        /// node's children.
        /// </summary>
        public class GetInterest
        {
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getInterest", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getInterest", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 兴趣定向列表
                /// </summary>
                public InterestType[] interestTypes { get; set; }
            }
        }
        #endregion
        #region 获取IOS应用市场应用信息
        /// <summary>
        /// 获取IOS应用市场应用信息
        /// </summary>
        public class GetIosAppByAppId
        {
            /// <summary>
            /// appId is a non-nullable long, so some value is sent on every call. The reply holds a
            /// single app under iosApp rather than an array.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, long appId)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getIosAppByAppId", new Model { appId = appId });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header, long appId)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getIosAppByAppId", new Model { appId = appId });
            }
            [Serializable]
            public class Model
            {
                /// <summary>
                /// app应用ID
                /// </summary>
                public long appId { get; set; }
            }
            /// <summary>
            /// iosApp has no initializer and stays null unless the reply fills it, so check it
            /// before reading its fields.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 应用信息
                /// </summary>
                public Item iosApp { get; set; }
            }
            [Serializable]
            public class Item
            {
                /// <summary>
                /// app应用ID
                /// </summary>
                public long? appId { get; set; }
                /// <summary>
                /// app应用名称
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// app图标
                /// </summary>
                public string appIcon { get; set; }
                /// <summary>
                /// 应用跳转链接(H5)
                /// </summary>
                public string targetUrl { get; set; }
                /// <summary>
                /// 应用跳转链接(Ios)
                /// </summary>
                public string iosTargetUrl { get; set; }
                /// <summary>
                /// 下载URL地址
                /// </summary>
                public string iosDownloadUrl { get; set; }
                /// <summary>
                /// 应用市场链接
                /// </summary>
                public string ppIosDetailUrl { get; set; }
                /// <summary>
                /// 应用状态，0正常，1不正常
                /// </summary>
                public int? state { get; set; }
                /// <summary>
                /// 下架原因
                /// </summary>
                public string offReason { get; set; }
            }
        }
        #endregion
        #region 获取营销产品
        /// <summary>
        /// 获取营销产品
        /// </summary>
        public class GetLogo
        {
            /// <summary>
            /// Lists marketing products. Each Item's logoId is a long?, the same width as the
            /// long[] that DeleteLogo.Post takes.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getLogo", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getLogo", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 营销产品列表
                /// </summary>
                public Item[] mcLogos { get; set; }
            }
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 营销产品ID
                /// </summary>
                public long? logoId { get; set; }
                /// <summary>
                /// 营销产品名称
                /// </summary>
                public string logoName { get; set; }
                /// <summary>
                /// 审核状态
                /// </summary>
                public int? auditState { get; set; }
                /// <summary>
                /// 营销产品URL
                /// </summary>
                public string logoUrl { get; set; }
            }
        }
        #endregion
        #region 获取省
        /// <summary>
        /// 获取省
        /// </summary>
        public class GetProvince
        {
            /// <summary>
            /// provinces uses TreeItem, so the cityList-over-children rule applies when descending
            /// into cities.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getProvince", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getProvince", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 省份树结构列表
                /// </summary>
                public TreeItem[] provinces { get; set; }
            }
        }
        #endregion
        #region 获取落地页
        /// <summary>
        /// 获取落地页
        /// </summary>
        public class GetSite
        {
            /// <summary>
            /// Takes no arguments; the reply lists landing pages with their published link and
            /// snapshot.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getSite", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getSite", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 落地页列表
                /// </summary>
                public Item[] sitePages { get; set; }
            }
            /// <summary>
            /// id is a long?, and every text field can be null if the reply leaves it out.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 智能网站落地页Id
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 智能网站落地页名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 智能网站落地页发布链接
                /// </summary>
                public string publicUrl { get; set; }
                /// <summary>
                /// 智能网站落地页快照
                /// </summary>
                public string snapshot { get; set; }
                /// <summary>
                /// 智能网站落地页二级分类名称
                /// </summary>
                public string industryDesc { get; set; }
            }
        }
        #endregion
        #region 获取视频
        /// <summary>
        /// Lists videos as McVideo records; there is no paging or filter parameter.
        /// </summary>
        public class GetVideo
        {
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                // Sends an empty anonymous body, so the request carries nothing to narrow the
                // result.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getVideo", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getVideo", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 视频列表
                /// </summary>
                public McVideo[] mcVideos { get; set; }
            }
        }
        #endregion
        #region 获取词包定向
        /// <summary>
        /// 获取词包定向
        /// </summary>
        public class GetWordPackage
        {
            /// <summary>
            /// Takes no arguments; each returned word package carries its words in detailWords.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/getWordPackage", new { });
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/getWordPackage", new { });
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 词包列表
                /// </summary>
                public Item[] wordPackages { get; set; }
            }
            /// <summary>
            /// converageRate is a plain float, unlike every other numeric field in this Item. An
            /// absent value therefore reads as 0 rather than null and cannot be told apart from a
            /// real zero rate.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 词包ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 词包名称
                /// </summary>
                public string packageName { get; set; }
                /// <summary>
                /// 词包类型
                /// </summary>
                public int? packageType { get; set; }
                /// <summary>
                /// 词包类型描述
                /// </summary>
                public string packageTypeDesc { get; set; }
                /// <summary>
                /// 词包默认词
                /// </summary>
                public string defaultWord { get; set; }
                /// <summary>
                /// 词包大小
                /// </summary>
                public int? packageSize { get; set; }
                /// <summary>
                /// 词包覆盖率
                /// </summary>
                public float converageRate { get; set; }
                /// <summary>
                /// 词包内容
                /// </summary>
                public string[] detailWords { get; set; }
            }
        }
        #endregion

        #region 返回受众推荐扩展词
        /// <summary>
        /// 返回受众推荐扩展词
        /// </summary>
        public class Recommend
        {
            /// <summary>
            /// The caller-built Model is posted as given. For example, seeds {"running shoes"},
            /// excludes {"sandals"} and maxNum 20 go out together inside recommendFilter.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, Model data)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/recommend", data);
            }

            public static Result<Data> Post(QuaveNor.AuthVelsalix header, Model data)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/recommend", data);
            }
            /// <summary>
            /// Holds only the filter; leaving recommendFilter null still sends a Model, with that
            /// field null.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 推荐过滤信息
                /// </summary>
                public RecommendFilter recommendFilter { get; set; }
            }
            /// <summary>
            /// maxNum is a long? and type is a string with no allowed values listed here, so
            /// nothing checks them before the post.
            /// </summary>
            [Serializable]
            public class RecommendFilter
            {
                /// <summary>
                /// 最大词数量
                /// </summary>
                public long? maxNum { get; set; }
                /// <summary>
                /// 排除信息
                /// </summary>
                public string[] excludes { get; set; }
                /// <summary>
                /// 种子信息
                /// </summary>
                public string[] seeds { get; set; }
                /// <summary>
                /// 推荐词类型
                /// </summary>
                public string type { get; set; }
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推荐词列表
                /// </summary>
                public Item[] recommendTypes { get; set; }
            }
            /// <summary>
            /// uv and pv are int? counts, so an absent count reads as null rather than 0.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推荐词ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 推荐词名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 浏览量
                /// </summary>
                public int? uv { get; set; }
                /// <summary>
                /// 访问量
                /// </summary>
                public int? pv { get; set; }
            }
        }
        #endregion
        #region 上传图片
        /// <summary>
        /// Sends only URL strings in Model.imageUrls. No local file is read, in contrast to
        /// UploadVideo.
        /// </summary>
        public class UploadImage
        {
            public static Result<Data> Post(QuaveNor.Auth auth, string[] imageUrls)
            {
                // Wraps imageUrls in a new Model; a null or empty array is sent as given.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/uploadImage", new Model { imageUrls = imageUrls });
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, string[] imageUrls)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/uploadImage", new Model { imageUrls = imageUrls });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// 图片链接列表
                /// </summary>
                public string[] imageUrls { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// 妙推图片列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        #endregion
        #region 上传营销产品
        /// <summary>
        /// 上传营销产品
        /// </summary>
        public class UploadLogo
        {
            /// <summary>
            /// The reply reuses McImage under uploadImages, the same shape UploadImage returns.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, string[] logoUrls)
            {
                // Wraps logoUrls in a new Model and posts it; no URL is checked first.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, "/api/material/uploadLogo", new Model { logoUrls = logoUrls });
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, string[] logoUrls)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, "/api/material/uploadLogo", new Model { logoUrls = logoUrls });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// 营销产品链接列表
                /// </summary>
                public string[] logoUrls { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        #endregion
        #region 上传本地视频
        /// <summary>
        /// Unlike the other endpoints, builds a multipart form from local files instead of a Model
        /// body. videoName affects only the Auth overload, which renames files by copying them.
        /// </summary>
        public class UploadVideo
        {
            /// <summary>
            /// videos must not be null: Select on a null array throws ArgumentNullException before
            /// any copy is made, and a null element throws NullReferenceException inside the
            /// lambda.
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, Model[] videos)
            {
                // Records the temporary copies to delete after the upload. Because it is a set,
                // two models sharing a videoName give one path and one delete.
                var waitDelPaths = new HashSet<string>();

                // ToArray forces every copy to finish before UploadFile runs. The result is a new
                // Model array, so the caller's models are left unmodified.
                var _videos = videos.Select(o =>
                {
                    var path = o.videoPath;
                    // Path.GetFileName takes the last path segment, and != is an ordinal,
                    // case-sensitive test. For example, videoPath C:\in\a1.mp4 with videoName
                    // promo.mp4 gives a1.mp4 ≠ promo.mp4, so the file is copied. Promo.mp4 against
                    // promo.mp4 also triggers a copy, while an exact match uses the original path
                    // with no copy.
                    if (System.IO.Path.GetFileName(o.videoPath) != o.videoName)
                    {
                        // The target is the folder Config returns for "ali" joined with videoName,
                        // so the file sent carries videoName as its own name, e.g.
                        // <folder>\promo.mp4.
                        path = System.IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("ali"), o.videoName);
                        // File.Copy without overwrite throws IOException when the target exists,
                        // so any file of that name is deleted first. As a result, a later model
                        // with the same videoName replaces an earlier model's copy, and both
                        // entries then upload the later content.
                        if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
                        // Throws FileNotFoundException if videoPath does not exist. On the no-copy
                        // path, by contrast, CreateData silently skips a missing file.
                        System.IO.File.Copy(o.videoPath, path);
                        // Only paths created in the download folder are recorded; the caller's own
                        // videoPath is never added.
                        waitDelPaths.Add(path);
                    }
                    // Each result keeps the caller's videoName and points videoPath at whichever
                    // file will actually be sent.
                    return new Model()
                    {
                        videoName = o.videoName,
                        videoPath = path
                    };
                })
                .ToArray();

                // The form comes from CreateData, which drops missing files, so it can hold fewer
                // files than the videos array had.
                var ret = AliGateway.ApiClient.UploadFile<Data>(auth, "/api/material/uploadVideo", CreateData(_videos));
                // Cleanup runs after UploadFile returns, whatever the Result holds, and passes
                // each recorded copy once to FileManager.DeleteFile.
                foreach (var file in waitDelPaths)
                {
                    FileManager.DeleteFile(file);
                }
                // Returns the upload's Result unchanged; the cleanup does not alter it.
                return ret;
            }

            /// <summary>
            /// Uploads under the Velsalix sign-in with no renaming step, so each file is sent under
            /// the name it has at videoPath and videoName has no effect. A null videos array is
            /// accepted and yields a form with no files.
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, Model[] videos)
            {
                return AliGateway.ApiClient.UploadFileCore<Data>(header, "/api/material/uploadVideo", CreateData(videos));
            }


            /// <summary>
            /// Each existing file becomes one entry under the same field name, videos[], in array
            /// order, with "multipart/form-data" passed as the content type. A null list gives an
            /// empty form.
            /// </summary>
            private static HttpUpload CreateData(Model[] list)
            {
                var form = new HttpUpload();
                if (list != null)
                {
                    for (var i = 0; i < list.Length; i++)
                    {
                        var item = list[i];
                        // File.Exists returns false for null, empty or missing paths, so such
                        // items are skipped without any error or report. A null element itself
                        // would throw NullReferenceException when videoPath is read.
                        if (System.IO.File.Exists(item.videoPath))
                            form.SetFieldValue("videos[]", item.videoPath, "multipart/form-data");
                    }

                }
                return form;
            }
            /// <summary>
            /// Input only: videoPath is the local source passed to the form, and videoName is used
            /// solely by the Auth overload's rename check; neither is added to the form as a field
            /// of its own.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 视频名称
                /// </summary>
                public string videoName { get; set; }
                /// <summary>
                /// 视频路径
                /// </summary>
                public string videoPath { get; set; }
            }
            /// <summary>
            /// The reply lists McVideo records, the same type GetVideo returns, so uploaded and
            /// listed videos can be handled alike.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 妙推视频列表
                /// </summary>
                public McVideo[] mcVideos { get; set; }
            }
        }
        #endregion
    }
    #endregion
}
