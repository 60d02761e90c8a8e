/*
 * Wraps the material endpoints of a remote advertising API as static calls, grouped in nested
 * classes with one class per operation. Each operation takes its endpoint from a BelnoDexUrlParam
 * constant. It then builds a request Model from its arguments, or takes one the caller built, and
 * returns the reply as a Result of that class's Data type. Most operations have two Post
 * overloads: one takes Auth, the other takes an AuthVelsalix header and goes through the alternate
 * ApiClient helper. File uploads instead turn local paths into an HttpUpload form. The record
 * types at the top are shared by several replies, and the code keeps no static state.
 */
using System;
using Prilarix.Common;
using System.IO;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    /// <summary>
    /// 本接口用于给客户端SDK提供素材数据。
    /// </summary>
    public class Material
    {
        /// <summary>
        /// 应用类型
        /// </summary>
        [Serializable]
        public class AppCategoryType
        {
            /// <summary>
            /// 应用类目值
            /// </summary>
            public int? value { get; set; }

            /// <summary>
            /// 应用类目名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 子类目
            /// </summary>
            public AppCategoryType[] children { get; set; }
        }

        /// <summary>
        /// 视频素材
        /// </summary>
        [Serializable]
        public class McVideo
        {
            /// <summary>
            /// 视频Id
            /// </summary>
            public int? hcVideoId { get; set; }
            /// <summary>
            /// 视频素材名称
            /// </summary>
            public string videoName { get; set; }
            /// <summary>
            /// 视频素材url地址
            /// </summary>
            public string videoUrl { get; set; }
            /// <summary>
            /// 视频素材时长
            /// </summary>
            public int? duration { get; set; }
            /// <summary>
            /// 视频素材签名
            /// </summary>
            public string signature { get; set; }
            /// <summary>
            /// 素材审核状态（0：审核中，1：审核通过，2：审核拒绝，3：转码中）
            /// </summary>
            public int? auditState { get; set; }
            /// <summary>
            /// 视频素材宽度
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 视频素材高度
            /// </summary>
            public int? height { get; set; }
            /// <summary>
            /// 视频素材md5.用于在上传之前判断该视频素材是否重复
            /// </summary>
            public string Key { get; set; }
        }

        /// <summary>
        /// 图片素材
        /// </summary>
        [Serializable]
        public class McImage
        {
            /// <summary>
            /// 推广管家返回的图片ID
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 原图url链接
            /// </summary>
            public string srcImageUrl { get; set; }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 图片宽
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 图片高
            /// </summary>
            public int? height { get; set; }
            /// <summary>
            /// 文件大小
            /// </summary>
            public int? size { get; set; }
            /// <summary>
            /// 图片链接
            /// </summary>
            public string hcImageUrl { get; set; }
            /// <summary>
            /// 对图片url的签名
            /// </summary>
            public string signature { get; set; }
        }
        /// <summary>
        /// One entry of a batch image upload. UploadImages wraps an array of these in its request
        /// Model, one per image, and each entry pairs a source URL with the name to give it.
        /// </summary>
        [Serializable]
        public class UserImageReqs
        {
            /// <summary>
            /// 图片Url
            /// </summary> 
            public string imageUrl { get; set; }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string name { get; set; }
        }
        /// <summary>
        /// Logo素材
        /// </summary>
        [Serializable]
        public class McLogo
        {
            /// <summary>
            /// Logo ID
            /// </summary>
            public long? logoId { get; set; }
            /// <summary>
            /// Logo名称
            /// </summary>
            public string logoName { get; set; }
            /// <summary>
            /// Logo审核状态   0：审核中, 1：审核通过, 2：审核拒绝 3：转码中
            /// </summary>
            public int? auditState { get; set; }
            /// <summary>
            /// Logo链接地址
            /// </summary>
            public string logoUrl { get; set; }
        }
        /// <summary>
        /// 树形数据结构
        /// </summary>
        [Serializable]
        public class TreeItem
        {
            /// <summary>
            /// id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// Backing store for the children setter. The getter reads it only when cityList is
            /// null.
            /// </summary>
            private TreeItem[] _children;
            /// <summary>
            /// 子项列表
            /// </summary>
            public TreeItem[] children
            {
                // This getter has a fallback, so the two child lists never both come out of
                // children at once.
                get
                {
                    // cityList wins whenever it is set. An item with cityList [A, B] and a stored
                    // list [C] returns [A, B], and an item whose cityList is null returns [C].
                    if (cityList != null) return cityList;
                    // Reached only when cityList is null. This value may itself be null, so code
                    // walking the tree has to check for null at every level.
                    return _children;
                }
                // Setting children never touches cityList, so a newly set list is only seen
                // through children once cityList is null.
                set { _children = value; }
            }

            /// <summary>
            /// An alternate child list, set independently of children. Because the getter prefers
            /// it, a tree whose sub-items arrive under either property is read the same way through
            /// children.
            /// </summary>
            public TreeItem[] cityList { get; set; }
        }
        /// <summary>
        /// 类型对象
        /// </summary>
        [Serializable]
        public class InterestType
        {
            /// <summary>
            /// 类型value
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 类型名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子类目（如果存在）
            /// </summary>
            public InterestType[] children { get; set; }
        }
        /// <summary>
        /// Industry node returned by GetCreativeIndustry. children nests the same type, and
        /// parentId is nullable, so a top-level node with no parent keeps null instead of reading
        /// as 0.
        /// </summary>
        [Serializable]
        public class CreativeIndustryTree
        {
            /// <summary>
            /// 行业类型id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 行业类型名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子行业，如果有，列出相应案例中心行业列表，仅给出id和name两项
            /// </summary>
            public CreativeIndustryTree[] children { get; set; }
            /// <summary>
            /// 主行业：如果是主节点（一级），则没有该字段，如果是其他一级子节点，则存在相应的父行业id
            /// </summary>
            public long? parentId { get; set; }
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        public class DeleteImage
        {
            /// <summary>
            /// 删除图片
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="imageIds"></param>
            /// <returns></returns>
            public static Result<object> Post(Auth auth, long[] imageIds)
            {
                // The Auth overload posts through PostWithAuthGzip. The AuthVelsalix overload below
                // uses PostGzipResultAlt. Every operation in this class pairs the two this way, so
                // a change to one overload usually needs the same change to its twin.
                return ApiClient.PostWithAuthGzip<object>(auth, BelnoDexUrlParam.SdkdMaterialDeleteImage, new Model { imageIds = imageIds });
            }

            /// <summary>
            /// Same delete as the Auth overload above. MethodImpl NoInlining stops the JIT from
            /// inlining this method, so it stays a separate frame in stack traces.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<object> Post(AuthVelsalix header, long[] imageIds)
            {
                // The id array goes into the body unchecked, so null, empty or repeated ids are
                // all passed on as given.
                return ApiClient.PostGzipResultAlt<object>(header, BelnoDexUrlParam.SdkdMaterialDeleteImage, new Model { imageIds = imageIds });
            }
            /// <summary>
            /// Request body shared by both overloads. Its only property, imageIds, is the one the
            /// image delete sends.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表，获取方式参考素材列表请求
                /// </summary>
                public long[] imageIds { get; set; }
            }
        }
        /// <summary>
        /// 删除Logo
        /// </summary>
        public class DeleteLogo
        {
            /// <summary>
            /// 删除Logo
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="logoIds"></param>
            /// <returns></returns>
            public static Result<object> Post(Auth auth, long[] logoIds)
            {
                // The reply is typed as object, so no reply fields are mapped to properties here.
                // The logo ids are placed in the body as given.
                return ApiClient.PostWithAuthGzip<object>(auth, BelnoDexUrlParam.SdkdMaterialDeleteLogo, new Model { logoIds = logoIds });
            }

            /// <summary>
            /// Logo delete for the AuthVelsalix header. It builds the same Model as the Auth
            /// overload, so a field added to Model reaches both.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<object> Post(AuthVelsalix header, long[] logoIds)
            {
                // AuthVelsalix variant, with a body identical to the Auth overload.
                return ApiClient.PostGzipResultAlt<object>(header, BelnoDexUrlParam.SdkdMaterialDeleteLogo, new Model { logoIds = logoIds });
            }
            /// <summary>
            /// Body with a single array of logo ids. A null or empty array is placed in it
            /// unchanged.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表，获取方式参考素材列表请求
                /// </summary>
                public long[] logoIds { get; set; }
            }
       }
        /// <summary>
        /// 删除视频
        /// </summary>
        public class DeleteVideo
        {
            /// <summary>
            /// 删除视频
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="videoIds"></param>
            /// <returns></returns>
            public static Result<object> Post(Auth auth, long[] videoIds)
            {
                // Ids are forwarded as given, with no dedupe or length check. The reply is typed
                // object, so nothing from it is mapped.
                return ApiClient.PostWithAuthGzip<object>(auth, BelnoDexUrlParam.SdkdMaterialDeleteVideo, new Model { videoIds = videoIds });
            }

            /// <summary>
            /// Video delete for the AuthVelsalix header. Because both overloads share Model, a
            /// field added to it reaches both.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<object> Post(AuthVelsalix header, long[] videoIds)
            {
                // AuthVelsalix variant of the video delete.
                return ApiClient.PostGzipResultAlt<object>(header, BelnoDexUrlParam.SdkdMaterialDeleteVideo, new Model { videoIds = videoIds });
            }
            /// <summary>
            /// Body for the video delete. GetVideoCovers.Model and ModifyVideoName.Model also have
            /// a videoIds property, but they are separate types, so changing one does not change
            /// the others.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表，获取方式参考素材列表请求
                /// </summary>
                public long[] videoIds { get; set; }
            }
        }
        /// <summary>
        /// 获取广告转化目标
        /// </summary>
        public class GetAdConvert
        {
            /// <summary>
            /// 获取广告转化目标
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="convertMonitorType">广告转化目标类型，0-表示被恶意投放时归因不收费, 1-app安装(下载)（默认值）,2.网页链接</param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, int convertMonitorType)
            {
                // convertMonitorType is an int, not int?, so it is always written into the body.
                // No range check is made, so a value such as 5 is passed through unchanged.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetAdConvert, new Model { convertMonitorType = convertMonitorType });
            }

            /// <summary>
            /// Alternate-header call for ad convert targets. It returns the same Data type as the
            /// Auth overload, so reply handling does not change with the credential type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, int convertMonitorType)
            {
                // AuthVelsalix variant, with the same always-present convertMonitorType.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetAdConvert, new Model { convertMonitorType = convertMonitorType });
            }
            /// <summary>
            /// 参数
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 广告转化目标类型，0-表示被恶意投放时归因不收费, 1-app安装(下载)（默认值）,2.网页链接
                /// </summary>
                public int convertMonitorType { get; set; }
            }
            /// <summary>
            /// Reply wrapper. adConverts is a reference array, so code reading it has to allow for
            /// null.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 广告转化目标列表
                /// </summary>
                public Item[] adConverts { get; set; }
            }
            /// <summary>
            /// One conversion target. Every field is nullable, so a field missing from the reply
            /// stays null rather than becoming 0; for example, an entry with no convertType keeps
            /// convertType null.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 投放平台。0-安卓(推广渠道包),1-IOS
                /// </summary>
                public int? platform { get; set; }
                /// <summary>
                /// 安卓包类型，仅安卓有，0-原包，1-vip包，2-优量汇包
                /// </summary>
                public int? convertType { get; set; }
                /// <summary>
                /// 深度转化类型
                /// </summary>
                public int? deepConvertType { get; set; }
                /// <summary>
                /// 支持的回传RoiAmount值
                /// </summary>
                public int? roiAmount { get; set; }
            }
        }
        /// <summary>
        /// 获取营销目标和资质列表
        /// </summary>
        public class GetAllTargetingPackage
        {
            /// <summary>
            /// Fetches targeting packages. It takes no parameters, so the body is a fresh object
            /// with no properties.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Returns Result<Data>, whose Data lists one Item per package.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetAllTargetingPackage, new object());
            }

            /// <summary>
            /// Alternate-header fetch of the same packages, with the same Data reply as the Auth
            /// overload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant, also with an empty object body.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetAllTargetingPackage, new object());
            }
            /// <summary>
            /// Reply wrapper. The array is named targetingPackageTypes and holds Item records.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 定向包列表
                /// </summary>
                public Item[] targetingPackageTypes { get; set; }
            }
            /// <summary>
            /// One package. content reuses Campaign.PackageTargeting, a type defined outside this
            /// class, so a change there also changes how this reply is mapped.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 资质id
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 资质名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 营销目标：
                /// 1. 直达应用：应用下载；
                /// 2. 直达落地页：浏览器访问；
                /// 3. 小微商铺
                /// </summary>
                public int? objectiveType { get; set; }
                /// <summary>
                /// 优化目标
                /// 1-优化广告展示(默认值)
                /// 2-优化点击
                /// 3-优化转化
                /// 4.优化注册
                /// 多个值之间以逗号分隔,存在与第三方的关系 eg:"1,2,3"
                /// </summary>
                public int? optTarget { get; set; }
                /// <summary>
                /// 内容定向
                /// </summary>
                public Campaign.PackageTargeting content { get; set; }
                /// <summary>
                /// 定向组名称，若无名称，与该资质名相同
                /// </summary>
                public string targetingGroupName { get; set; }
                /// <summary>
                /// 定向人群规模
                /// </summary>
                public int? coverageSize { get; set; }
                /// <summary>
                /// 绑定计划数量
                /// </summary>
                public int? campaignNum { get; set; }
            }
        }
        /// <summary>
        /// 获取所有应用列表
        /// </summary>
        public class GetAllAndroidApps
        {
            /// <summary>
            /// Fetches all Android apps together with their versioned packages. No arguments are
            /// sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The reply nests three levels: Data, then one AndroidAppTypesItem per app, then
                // one ChannelPackageTypesItem per package version.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetAllAndroidApps, new object());
            }

            /// <summary>
            /// Alternate-header form of the same fetch. It returns the same three-level Data.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetAllAndroidApps, new object());
            }
            /// <summary>
            /// One package version within GetAllAndroidApps. packageKey is a plain long, so a
            /// missing key reads as 0, while missing string fields stay null.
            /// </summary>
            [Serializable]
            public class ChannelPackageTypesItem
            {
                /// <summary>
                /// 不同版本的包（渠道不同）对应的id（新包建议这一项传递此值）
                /// </summary>
                public long packageKey { get; set; }
                /// <summary>
                /// 版本号
                /// </summary>
                public string packageVersion { get; set; }
                /// <summary>
                /// 不同版本的渠道包对应的id（老包使用，优量汇等渠道包传入标签的值）
                /// </summary>
                public string channelId { get; set; }
                /// <summary>
                /// 目标Url
                /// </summary>
                public string targetUrl { get; set; }
                /// <summary>
                /// 该版本包在应用商店的下载地址
                /// </summary>
                public string androidDownloadUrl { get; set; }
                /// <summary>
                /// 该apk包的权限描述url
                /// </summary>
                public string permissionDetailUrl { get; set; }
                /// <summary>
                /// 更新时间
                /// </summary>
                public string updateTime { get; set; }
                /// <summary>
                /// 该版本APK应用名一般等于appName
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// 该版本APK包的应用图标，一般等于appIcon
                /// </summary>
                public string appIcon { get; set; }
                /// <summary>
                /// 开发者
                /// </summary>
                public string developers { get; set; }
                /// <summary>
                /// 隐私条款URL
                /// </summary>
                public string privacyPolicyUrl { get; set; }
            }
            /// <summary>
            /// One app in GetAllAndroidApps. appId is a plain long, so a reply without an id gives
            /// 0; channelPackageTypes may be null when the app lists no versions.
            /// </summary>
            [Serializable]
            public class AndroidAppTypesItem
            {
                /// <summary>
                /// 应用id
                /// </summary>
                public long appId { get; set; }
                /// <summary>
                /// 应用名称
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// 该应用对应的版本信息
                /// </summary>
                public ChannelPackageTypesItem[] channelPackageTypes { get; set; }
                /// <summary>
                /// 软件包名称
                /// </summary>
                public string packageName { get; set; }
            }
            /// <summary>
            /// Reply wrapper for GetAllAndroidApps, holding androidAppTypes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Android应用
                /// </summary>
                public AndroidAppTypesItem[] androidAppTypes { get; set; }
            }
        }
        /// <summary>
        /// 获取应用列表
        /// </summary>
        public class GetAndroidApps
        {
            /// <summary>
            /// Fetches the app list. This reply uses its own Item and ChannelPackage types, which
            /// are separate from the types GetAllAndroidApps uses.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The body has no properties, so no filter is sent from here.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetAndroidApps, new object());
            }

            /// <summary>
            /// Alternate-header form. It returns the same Data, with its Item and ChannelPackage
            /// records.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetAndroidApps, new object());
            }
            /// <summary>
            /// Reply wrapper holding androidApps.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Android应用
                /// </summary>
                public Item[] androidApps { get; set; }
            }
            /// <summary>
            /// One app. Its nullable fields let a missing value stay null; for example,
            /// appStoreSelectable being null means the reply gave no value, which is not the same
            /// as false.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 应用id
                /// </summary>
                public long? appId { get; set; }
                /// <summary>
                /// 应用名称
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// 应用图标URL
                /// </summary>
                public string appIcon { get; set; }
                /// <summary>
                /// 最高版本号
                /// </summary>
                public long? maxVersionCode { get; set; }
                /// <summary>
                /// 应用类型（如：游戏、工具重类）
                /// </summary>
                public int? appType { get; set; }
                /// <summary>
                /// 该应用是否可用于推广的原因
                /// </summary>
                public string appStoreMsg { get; set; }
                /// <summary>
                /// 在该应用商店是否满足推广条件
                /// </summary>
                public bool? appStoreSelectable { get; set; }
                /// <summary>
                /// 该应用对应的APK包版本信息，移除360版本包信息
                /// </summary>
                public ChannelPackage[] channelPackages { get; set; }
                /// <summary>
                /// 推广资质有效性 0：未知，1：有效，2：失效
                /// </summary>
                public int? ppState { get; set; }
                /// <summary>
                /// 开发者
                /// </summary>
                public string developers { get; set; }
                /// <summary>
                /// 隐私条款URL
                /// </summary>
                public string privacyPolicyUrl { get; set; }
                /// <summary>
                /// 软件包名称
                /// </summary>
                public string packageName { get; set; }
                /// <summary>
                /// 版本号
                /// </summary>
                public string packageVersion { get; set; }
            }
            /// <summary>
            /// One package version of an app. It carries both a string channelApkId and a long?
            /// packageKey, the two id forms its field comments describe for old and new packages.
            /// onlineTime is kept as a raw long? with no conversion to a date here.
            /// </summary>
            [Serializable]
            public class ChannelPackage
            {
                /// <summary>
                /// 不同版本的包（渠道不同）对应的id（老包使用，优量汇等渠道包传入标签的值）
                /// </summary>
                public string channelApkId { get; set; }
                /// <summary>
                /// 不同版本的包（渠道不同）对应的id（新包建议这一项传递此值）
                /// </summary>
                public long? packageKey { get; set; }
                /// <summary>
                /// 不同版本的渠道包表示
                /// </summary>
                public string packageVersion { get; set; }
                /// <summary>
                /// 渠道类型
                /// </summary>
                public string channelName { get; set; }
                /// <summary>
                /// 渠道唯一ID
                /// </summary>
                public string channelId { get; set; }
                /// <summary>
                /// 软件包跳转的目标URL
                /// </summary>
                public string targetUrl { get; set; }
                /// <summary>
                /// Android渠道包跳转的目标URL
                /// </summary>
                public string androidTargetUrl { get; set; }
                /// <summary>
                /// 渠道包该包的下载直连地址（一般是官方包渠道或者三方平台推广渠道支持直连地址下载）
                /// </summary>
                public string androidDownloadUrl { get; set; }
                /// <summary>
                /// 版本编号
                /// </summary>
                public long? apkVersionCode { get; set; }
                /// <summary>
                /// 渠道类型,安卓(0：官方包，1：混合包，3：360 不支持下载，不支持推广，2:联盟包， 6：第三方包)
                /// </summary>
                public int? cpType { get; set; }
                /// <summary>
                /// 权限描述
                /// </summary>
                public string permissionDetail { get; set; }
                /// <summary>
                /// 该apk包的权限描述url
                /// </summary>
                public string permissionDetailUrl { get; set; }
                /// <summary>
                /// 上传应用时间
                /// </summary>
                public long? onlineTime { get; set; }
            }
        }
        /// <summary>
        /// 获取应用类型
        /// </summary>
        public class GetAppCategory
        {
            /// <summary>
            /// Fetches the app category tree. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Categories come back as AppCategoryType, whose children nest the same type to
                // any depth.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetAppCategory, new object());
            }

            /// <summary>
            /// Alternate-header form of the category fetch, with the same Data reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetAppCategory, new object());
            }
            /// <summary>
            /// Reply wrapper. Walking it needs recursion or a stack over children, and children has
            /// to be checked for null at the leaves.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 应用类目列表
                /// </summary>
                public AppCategoryType[] appCategories { get; set; }
            }
        }
        /// <summary>
        /// 获取转化目标
        /// </summary>
        public class GetConvertType
        {
            /// <summary>
            /// Fetches conversion types. objectiveType defaults to null, so calling Post(auth)
            /// sends a body whose objectiveType is null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, int? objectiveType = null)
            {
                // The optional value goes into the Model as is. For example, Post(auth, 1) sends 1
                // and Post(auth) sends null.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetConvertType, new Model { objectiveType = objectiveType });
            }

            /// <summary>
            /// Alternate-header form, with the same optional argument and the same null default.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, int? objectiveType = null)
            {
                // AuthVelsalix variant, with the same optional objectiveType.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetConvertType, new Model { objectiveType = objectiveType });
            }
            /// <summary>
            /// Body holding one nullable filter value.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 优化目标枚举  见《推广管家API交互接口文档-枚举类型.docx》拉取营销场景计划 AdCampaignResult对象，在对应营销场景下获取其 objectiveType 值，传给objectiveType
                /// </summary>
                public int? objectiveType { get; set; }
            }
            /// <summary>
            /// Reply wrapper holding convertMonitorTypes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 转化类型
                /// </summary>
                public Item[] convertMonitorTypes { get; set; }
            }
            /// <summary>
            /// One conversion type. objType is nullable, and lanKey is a plain string carried
            /// through as received.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 转化类型代码值
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 转化类型名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 营销类型,//营销类型 1.应用推广， 2.品牌宣传， 3.小微商铺 11
                /// </summary>
                public int? objType { get; set; }
                /// <summary>
                /// LanKey
                /// </summary>
                public string lanKey { get; set; }
            }
        }
        /// <summary>
        /// 获取区域列表
        /// </summary>
        public class GetCounty
        {
            /// <summary>
            /// Fetches the area tree. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Areas come back as TreeItem, so their sub-areas are read through children, which
                // prefers cityList when that is set.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetCounty, new object());
            }

            /// <summary>
            /// Alternate-header form of the area fetch, with the same TreeItem reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetCounty, new object());
            }
            /// <summary>
            /// Reply wrapper. countyTrees is the top level of the tree.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 区域列表
                /// </summary>
                public TreeItem[] countyTrees { get; set; }
            }
        }
        /// <summary>
        /// 获取创意行业
        /// </summary>
        public class GetCreativeIndustry
        {
            /// <summary>
            /// Fetches creative industries. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Each node is a CreativeIndustryTree. parentId is null on top-level nodes and set
                // on child nodes.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetCreativeIndustry, new object());
            }

            /// <summary>
            /// Alternate-header form of the industry tree fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetCreativeIndustry, new object());
            }
            /// <summary>
            /// Reply wrapper. creativeIndustryTypes holds the top-level nodes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 创意行业列表
                /// </summary>
                public CreativeIndustryTree[] creativeIndustryTypes { get; set; }
            }
        }
        /// <summary>
        /// 获取视频自定义封面
        /// </summary>
        public class GetVideoCovers
        {
            /// <summary>
            /// 获取视频自定义封面
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="videoIds"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, long[] videoIds)
            {
                // Looks up custom covers for a list of video ids. The ids are placed in the body
                // unchanged, with no check for null or empty input.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetVideoCovers, new Model { videoIds = videoIds });
            }

            /// <summary>
            /// Alternate-header cover lookup, built from the same Model.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, long[] videoIds)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetVideoCovers, new Model { videoIds = videoIds });
            }
            /// <summary>
            /// Body with a single videoIds array.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID列表
                /// </summary>
                public long[] videoIds { get; set; }
            }
            /// <summary>
            /// Reply wrapper. covers lists one UserVideoCoverVo per cover.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 自定义封面图片列表
                /// </summary>
                public UserVideoCoverVo[] covers { get; set; }
            }
            /// <summary>
            /// Cover record, also used by GetVideoFristCover.Data, so any change here alters both
            /// replies. Unlike most records in this class, its numeric fields are plain value
            /// types, so a field missing from the reply reads as 0 rather than null.
            /// </summary>
            [Serializable]
            public class UserVideoCoverVo
            {
                /// <summary>
                /// Cover id. It reads as 0 if absent from the reply.
                /// </summary>
                public long id { get; set; }
                /// <summary>
                /// 用户ID
                /// </summary>
                public long userId { get; set; }
                /// <summary>
                /// Key string, carried as received and not parsed here.
                /// </summary>
                public string key { get; set; }
                /// <summary>
                /// 封面名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// Format code kept as an int. Its values are not defined in this code.
                /// </summary>
                public int format { get; set; }
                /// <summary>
                /// Extension string, carried as received.
                /// </summary>
                public string extension { get; set; }
                /// <summary>
                /// 文件长度
                /// </summary>
                public long length { get; set; }
                /// <summary>
                /// Source type code kept as an int. It reads as 0 when absent, which cannot be told
                /// apart from a sent 0.
                /// </summary>
                public int sourceType { get; set; }
                /// <summary>
                /// Fingerprint string, passed through untouched.
                /// </summary>
                public string fingerprint { get; set; }
                /// <summary>
                /// Creation time kept as a string, with no parsing or time zone handling here.
                /// </summary>
                public string createTime { get; set; }
                /// <summary>
                /// 文件url
                /// </summary>
                public string url { get; set; }
                /// <summary>
                /// A second URL alongside url, carried as received.
                /// </summary>
                public string innerUrl { get; set; }
                /// <summary>
                /// Id of the video this cover belongs to. It is the same kind of id that
                /// GetVideoCovers.Model.videoIds takes.
                /// </summary>
                public long videoId { get; set; }
                /// <summary>
                /// Width as given in the reply. It reads as 0 when absent.
                /// </summary>
                public int width { get; set; }
                /// <summary>
                /// Height as given in the reply. It reads as 0 when absent, as width does.
                /// </summary>
                public int height { get; set; }
            }
        }
        /// <summary>
        /// 分页查询素材图片信息
        /// </summary>
        public class GetImage
        {
            /// <summary>
            /// 获取图片
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, Model data)
            {
                // The caller's Model is sent as the body unchanged. Nothing here fills defaults,
                // so any member the caller left null goes out as null.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetImage, data);
            }

            /// <summary>
            /// Alternate-header image query, taking the same caller-built Model and returning the
            /// same Data.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, Model data)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetImage, data);
            }
            /// <summary>
            /// Query body built by the caller. The three members are independent and each may be
            /// left null.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 0:素材信息过滤条件.  为空或者不存在，则以默认值来处理.
                /// 其中，0：owerId，获取子账户可用资源时使用
                /// </summary>
                public ImageFilter imageFilter { get; set; }
                /// <summary>
                /// 需要模糊查询的name
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 其它选项：1.返回 imageFilter.sizes.size 中的其它尺寸的子图片对象列表,2.返回所有adview图片中的大图
                /// </summary>
                public int? include { get; set; }
            }
            /// <summary>
            /// Filter object. Both arrays are optional, and auditStates holds nullable ints, so a
            /// null entry can appear inside it.
            /// </summary>
            [Serializable]
            public class ImageFilter
            {
                /// <summary>
                /// 需要查询的图片尺寸
                /// </summary>
                public ImageSize[] imageSizes { get; set; }
                /// <summary>
                /// 图片状态过滤条件  1.审核通过 null:不过滤状态
                /// </summary>
                public int?[] auditStates { get; set; }
            }
            /// <summary>
            /// A width and height pair. Both are nullable, so either can be left null.
            /// </summary>
            [Serializable]
            public class ImageSize
            {
                /// <summary>
                /// 图片的宽度
                /// </summary>
                public int? width { get; set; }
                /// <summary>
                /// 图片的高度
                /// </summary>
                public int? height { get; set; }
            }
            /// <summary>
            /// Reply wrapper. It reuses McImage under the name uploadImages, the same property name
            /// the upload replies use.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片素材列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        /// <summary>
        /// 获取行业列表
        /// </summary>
        public class GetIndustry
        {
            /// <summary>
            /// Fetches industries. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The reply is a flat list of Item, not a tree.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetIndustry, new object());
            }

            /// <summary>
            /// Alternate-header form of the industry list fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetIndustry, new object());
            }
            /// <summary>
            /// Reply wrapper holding industyTypes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 行业类型列表
                /// </summary>
                public Item[] industyTypes { get; set; }
            }
            /// <summary>
            /// One industry: a nullable id and a name.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 1-通信，2-零售，3-体娱，4-农林，5-服装.....
                /// </summary>
                public int? id { get; set; }
                /// <summary>
                /// 名称
                /// </summary>
                public string name { get; set; }
            }
        }
        /// <summary>
        /// 获取兴趣列表: 网盟广告的内容定向类型（新闻、小说、体育、运动等
        /// </summary>
        public class GetInterest
        {
            /// <summary>
            /// Fetches interest types. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Interest types come back as a tree of InterestType, whose children nest the same
                // type.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetInterest, new object());
            }

            /// <summary>
            /// Alternate-header form of the interest fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetInterest, new object());
            }
            /// <summary>
            /// Reply wrapper holding interestTypes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 类型列表
                /// </summary>
                public InterestType[] interestTypes { get; set; }
            }
        }
        /// <summary>
        /// 获取IOS应用详情
        /// </summary>
        public class GetIosAppByAppId
        {
            /// <summary>
            /// Looks up one iOS app by id. appId is a plain long, so it is always written into the
            /// body.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, long appId)
            {
                // Unlike the list calls, the reply here is a single Item under iosApp, not an
                // array.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetIosAppByAppId, new Model { appId = appId });
            }

            /// <summary>
            /// Alternate-header form of the iOS lookup, with the same single-item reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, long appId)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetIosAppByAppId, new Model { appId = appId });
            }
            /// <summary>
            /// Body holding the one app id.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 应用Id
                /// </summary>
                public long appId { get; set; }
            }
            /// <summary>
            /// Reply wrapper. iosApp is a single object, and code reading it has to allow for null.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// ios应用
                /// </summary>
                public Item iosApp { get; set; }
            }
            /// <summary>
            /// iOS app detail. state is nullable, and offReason is a separate string carried as
            /// received.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 应用ID
                /// </summary>
                public long? appId { get; set; }
                /// <summary>
                /// 应用名称
                /// </summary>
                public string appName { get; set; }
                /// <summary>
                /// 应用图标
                /// </summary>
                public string appIcon { get; set; }
                /// <summary>
                /// 投放url
                /// </summary>
                public string targetUrl { get; set; }
                /// <summary>
                /// 投放目的地url
                /// </summary>
                public string iosTargetUrl { get; set; }
                /// <summary>
                /// 下载直链
                /// </summary>
                public string iosDownloadUrl { get; set; }
                /// <summary>
                /// 隐私条款
                /// </summary>
                public string ppIosDetailUrl { get; set; }
                /// <summary>
                /// 状态2有效
                /// </summary>
                public int? state { get; set; }
                /// <summary>
                /// 原因
                /// </summary>
                public string offReason { get; set; }
            }
        }
        /// <summary>
        /// 获取Logo
        /// </summary>
        public class GetLogo
        {
            /// <summary>
            /// Fetches logos. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Logos come back as McLogo, the same type that UploadLogoFile returns.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetLogo, new object());
            }

            /// <summary>
            /// Alternate-header form of the logo fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetLogo, new object());
            }
            /// <summary>
            /// Reply wrapper holding mcLogos.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Logo素材列表
                /// </summary>
                public McLogo[] mcLogos { get; set; }
            }
        }
        /// <summary>
        /// 获取手机型号
        /// </summary>
        public class GetPhones
        {
            /// <summary>
            /// Fetches phone models. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The reply is a flat list of id and model name pairs.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetPhones, new object());
            }

            /// <summary>
            /// Alternate-header form of the phone list fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetPhones, new object());
            }
            /// <summary>
            /// Reply wrapper holding phones.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 手机型号列表
                /// </summary>
                public Item[] phones { get; set; }
            }
            /// <summary>
            /// One phone model. phoneId is a plain long, so a missing id reads as 0.
            /// </summary>
            public class Item
            {
                /// <summary>
                /// 手机型号对应的ID
                /// </summary>
                public long phoneId { get; set; }
                /// <summary>
                /// 手机型号
                /// </summary>
                public string phone { get; set; }
            }
        }
        /// <summary>
        /// 获取省份列表
        /// </summary>
        public class GetProvince
        {
            /// <summary>
            /// Fetches provinces. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Provinces come back as TreeItem, the same node type the area call uses, so the
                // cityList fallback in children applies here too.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetProvince, new object());
            }

            /// <summary>
            /// Alternate-header form of the province fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetProvince, new object());
            }
            /// <summary>
            /// Reply wrapper. provinces is the top level of the tree.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 省份列表
                /// </summary>
                public TreeItem[] provinces { get; set; }
            }
        }
        /// <summary>
        /// 获取推荐网站列表
        /// </summary>
        public class GetSite
        {
            /// <summary>
            /// Fetches suggested sites. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The reply is a flat list of site Items.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetSite, new object());
            }

            /// <summary>
            /// Alternate-header form of the site fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetSite, new object());
            }
            /// <summary>
            /// Reply wrapper holding sitePages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                ///  网站列表
                /// </summary>
                public Item[] sitePages { get; set; }
            }
            /// <summary>
            /// One site. id is nullable, and snapshot is kept as the string the reply gives.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 网站ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 网站名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 落地页url
                /// </summary>
                public string publicUrl { get; set; }
                /// <summary>
                /// 落地页截图
                /// </summary>
                public string snapshot { get; set; }
                /// <summary>
                /// 网站介绍
                /// </summary>
                public string industryDesc { get; set; }
            }
        }
        /// <summary>
        /// 获取视频
        /// </summary>
        public class GetVideo
        {
            /// <summary>
            /// Fetches video materials. No filter is sent from here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // Videos come back as McVideo, the same type that UploadVideo returns.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetVideo, new object());
            }

            /// <summary>
            /// Alternate-header form of the video fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetVideo, new object());
            }
            /// <summary>
            /// Reply wrapper holding mcVideos.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 视频素材列表
                /// </summary>
                public McVideo[] mcVideos { get; set; }
            }
        }
        /// <summary>
        /// 获取词性
        /// </summary>
        public class GetWordPackage
        {
            /// <summary>
            /// Fetches word packages. No arguments are sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth)
            {
                // The reply is a flat list of word package Items.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetWordPackage, new object());
            }

            /// <summary>
            /// Alternate-header form of the word package fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetWordPackage, new object());
            }
            /// <summary>
            /// Reply wrapper holding wordPackages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 词性包列表
                /// </summary>
                public Item[] wordPackages { get; set; }
            }
            /// <summary>
            /// One word package. Most fields are nullable, but converageRate is a plain float, so a
            /// missing rate reads as 0 and cannot be told apart from a real 0.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 词性id
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 词性包名
                /// </summary>
                public string packageName { get; set; }
                /// <summary>
                /// 词性包类别: 0.标准词性包  1.附加词性包 2.排除词性包
                /// </summary>
                public int? packageType { get; set; }
                /// <summary>
                /// 词性包类别描述
                /// </summary>
                public string packageTypeDesc { get; set; }
                /// <summary>
                /// 默认词
                /// </summary>
                public string defaultWord { get; set; }
                /// <summary>
                /// 插入词数量
                /// </summary>
                public int? packageSize { get; set; }
                /// <summary>
                /// 覆盖率
                /// </summary>
                public float converageRate { get; set; }
                /// <summary>
                /// 插入词列表
                /// </summary>
                public string[] detailWords { get; set; }
            }
        }
        /// <summary>
        /// 编辑素材-批量设置视频名称
        /// </summary>
        public class ModifyVideoName
        {
            /// <summary>
            /// Renames many videos at once: every id in videoIds gets the same name.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<object> Post(Auth auth, long[] videoIds, string name)
            {
                // Both arguments go into the body unchecked, so a null name or an empty id array
                // is sent as given. The reply is typed object, so nothing is mapped from it.
                return ApiClient.PostWithAuthGzip<object>(auth, BelnoDexUrlParam.SdkdMaterialModifyVideoName, new Model { videoIds = videoIds, name = name });
            }

            /// <summary>
            /// Alternate-header rename, building the same Model from the same two arguments.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<object> Post(AuthVelsalix header, long[] videoIds, string name)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<object>(header, BelnoDexUrlParam.SdkdMaterialModifyVideoName, new Model { videoIds = videoIds, name = name });
            }
            /// <summary>
            /// Body pairing the ids with one shared name. For example, three ids and the name "A"
            /// ask for all three videos to be named "A".
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 需要修改的素材视频ID列表
                /// </summary>
                public long[] videoIds { get; set; }
                /// <summary>
                /// 所有视频素材的新名称
                /// </summary>
                public string name { get; set; }
            }
        }
        /// <summary>
        /// 推荐内容
        /// </summary>
        public class Recommend
        {
            /// <summary>
            /// 推荐内容
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="data"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, Model data)
            {
                // The caller's Model is sent unchanged, so a null recommendFilter stays null in
                // the body.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialRecommend, data);
            }

            /// <summary>
            /// Alternate-header recommend call, with the same caller-built Model and the same Data
            /// reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, Model data)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialRecommend, data);
            }
            /// <summary>
            /// Body wrapper with a single filter property.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 推荐过滤条件
                /// </summary>
                public RecommendFilter recommendFilter { get; set; }
            }
            /// <summary>
            /// Filter. maxNum is a nullable long, so leaving it null sends no number, while
            /// excludes and seeds are plain string arrays.
            /// </summary>
            [Serializable]
            public class RecommendFilter
            {
                /// <summary>
                /// 最大数量
                /// </summary>
                public long? maxNum { get; set; }
                /// <summary>
                /// 需要排除的列表
                /// </summary>
                public string[] excludes { get; set; }
                /// <summary>
                /// 种子内容
                /// </summary>
                public string[] seeds { get; set; }
                /// <summary>
                /// 与上面的seeds一一对应，用于区分seeds是关键词还是url  url/keyword
                /// </summary>
                public string type { get; set; }
            }
            /// <summary>
            /// Reply wrapper holding recommendTypes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推荐类型列表
                /// </summary>
                public Item[] recommendTypes { get; set; }
            }
            /// <summary>
            /// One recommended keyword. Its uv and pv counts are nullable, so they stay null if
            /// missing.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 唯一ID
                /// </summary>
                public long? id { get; set; }
                /// <summary>
                /// 被推荐的关键词
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// uv值
                /// </summary>
                public int? uv { get; set; }
                /// <summary>
                /// pv值
                /// </summary>
                public int? pv { get; set; }
            }
        }
        /// <summary>
        /// 批量上传图片
        /// </summary>
        public class UploadImages
        {
            /// <summary>
            /// 批量上传图片
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="userImageReqs"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, UserImageReqs[] userImageReqs)
            {
                // Wraps the request array in Model. Each UserImageReqs pairs one URL with one
                // name, so two entries ask for two images.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadImages, new Model { userImageReqs = userImageReqs });
            }

            /// <summary>
            /// Alternate-header batch upload, with the same Model and the same reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, UserImageReqs[] userImageReqs)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadImages, new Model { userImageReqs = userImageReqs });
            }
            /// <summary>
            /// Body holding the userImageReqs array.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 图片对象
                /// </summary>
                public UserImageReqs[] userImageReqs { get; set; }
            }
            /// <summary>
            /// Reply wrapper. Results come back as McImage under uploadImages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片素材列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        public class UploadImage
        {
            /// <summary>
            /// 上传图片
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="imageUrls"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, string[] imageUrls)
            {
                // Sends URLs, not file bytes. The URL array goes into the body unchanged.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadImage, new Model { imageUrls = imageUrls });
            }

            /// <summary>
            /// Alternate-header URL upload, with the same Model and reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, string[] imageUrls)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadImage, new Model { imageUrls = imageUrls });
            }
            /// <summary>
            /// Body holding the list of image URLs.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 待上传的图片url列表(自动获取图片宽高，如果无法获取，以0填充)
                /// </summary>
                public string[] imageUrls { get; set; }
            }
            /// <summary>
            /// Reply wrapper, with McImage records under uploadImages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片素材列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        /// <summary>
        /// 上传图片(文件方式)
        /// </summary>
        public class UploadImageFile
        {
            /// <summary>
            /// 上传图片(文件方式)
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="images"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, Model[] images)
            {
                // GetHttpUpload first turns the Model paths into an HttpUpload form, and that
                // form, not a Model, is what UploadWithAuth sends.
                return ApiClient.UploadWithAuth<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadImageFile, GetHttpUpload(images));
            }

            /// <summary>
            /// Alternate-header file upload. It builds the form with the same private
            /// GetHttpUpload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, Model[] images)
            {
                // Uses the same form builder as the Auth overload. Only the transport call differs
                // for the AuthVelsalix header.
                return ApiClient.UploadFormResult<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadImageFile, GetHttpUpload(images));
            }
            /// <summary>
            /// Builds the HttpUpload form from local file paths. Apart from checking that each file
            /// exists, it does nothing else with the files here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static HttpUpload GetHttpUpload(Model[] item)
            {
                // A new form is made on each call, so nothing carries over between uploads.
                HttpUpload httpUpload = new HttpUpload();
                // A null array yields an empty form instead of an exception.
                if (item != null)
                {
                    // Elements are visited in array order. A null element throws
                    // NullReferenceException when its path is read.
                    foreach (var x in item)
                    {
                        // File.Exists returns false for a missing file and also for a null or
                        // empty path, so such entries are skipped without error. With paths [a, b]
                        // where only b exists, only b is added.
                        if (System.IO.File.Exists(x.imagePath))
                            httpUpload.SetFieldValue("image", x.imagePath, "image/jpg");
                    }
                }
                // The form is returned and sent even when it is empty, for example when every path
                // was missing.
                return httpUpload;
            }
            /// <summary>
            /// One local image. GetHttpUpload reads its imagePath.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 文件绝对路径
                /// </summary>
                public string imagePath { get; set; }
            }
            /// <summary>
            /// Reply wrapper, with McImage records under uploadImages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片素材列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        /// <summary>
        /// 上传Logo
        /// </summary>
        public class UploadLogo
        {
            /// <summary>
            /// 上传Logo
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="logoUrls"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, string[] logoUrls)
            {
                // Sends the logo URLs in the body unchanged.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadLogo, new Model { logoUrls = logoUrls });
            }

            /// <summary>
            /// Alternate-header logo URL upload, with the same Model and reply.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, string[] logoUrls)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadLogo, new Model { logoUrls = logoUrls });
            }
            /// <summary>
            /// Body holding the list of logo URLs.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 待上传的图片url列表(自动获取图片宽高，如果无法获取，以0填充)
                /// </summary>
                public string[] logoUrls { get; set; }
            }
            /// <summary>
            /// Reply wrapper, typed with McImage records under uploadImages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 图片素材列表
                /// </summary>
                public McImage[] uploadImages { get; set; }
            }
        }
        /// <summary>
        /// 上传logo(文件方式)
        /// </summary>
        public class UploadLogoFile
        {
            /// <summary>
            /// 上传logo(文件方式)
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="logos"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, Model[] logos)
            {
                // Builds the form from the logo paths and sends it with UploadWithAuth.
                return ApiClient.UploadWithAuth<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadLogoFile, GetHttpUpload(logos));
            }

            /// <summary>
            /// Alternate-header logo file upload, using the same form builder.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, Model[] logos)
            {
                // AuthVelsalix variant of the logo file upload, with an identical form body.
                return ApiClient.UploadFormResult<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadLogoFile, GetHttpUpload(logos));
            }
            /// <summary>
            /// Form builder for logos. It follows the same steps as the image builder but reads
            /// logoPath.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static HttpUpload GetHttpUpload(Model[] item)
            {
                // A fresh form is made on each call.
                HttpUpload httpUpload = new HttpUpload();
                // A null array gives an empty form.
                if (item != null)
                {
                    // A null element throws when its logoPath is read.
                    foreach (var x in item)
                    {
                        // Missing files and null or empty paths are skipped without error.
                        if (System.IO.File.Exists(x.logoPath))
                            httpUpload.SetFieldValue("image", x.logoPath, "image/jpg");
                    }
                }
                // The form is returned even when it is empty.
                return httpUpload;
            }
            /// <summary>
            /// One local logo file.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 文件绝对路径
                /// </summary>
                public string logoPath { get; set; }
            }
            /// <summary>
            /// Reply wrapper holding mcLogos.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Logo素材列表
                /// </summary>
                public McLogo[] mcLogos { get; set; }
            }
        }
        /// <summary>
        /// 上传Video
        /// </summary>
        public class UploadVideo
        {
            /// <summary>
            /// 上传Video(文件方式)
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="videos"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, Model[] videos)
            {
                // Builds the form from the video paths and sends it with UploadWithAuth.
                return ApiClient.UploadWithAuth<Data>(auth, BelnoDexUrlParam.SdkdMaterialUploadVideo, GetHttpUpload(videos));
            }

            /// <summary>
            /// Alternate-header video upload, using the same form builder.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, Model[] videos)
            {
                // AuthVelsalix variant, with the same form contents as the Auth overload.
                return ApiClient.UploadFormResult<Data>(header, BelnoDexUrlParam.SdkdMaterialUploadVideo, GetHttpUpload(videos));
            }
            /// <summary>
            /// Form builder for videos. It handles null input and missing files the same way the
            /// image builder does.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static HttpUpload GetHttpUpload(Model[] item)
            {
                // A fresh form is made on each call.
                HttpUpload httpUpload = new HttpUpload();
                // A null array yields an empty form.
                if (item != null)
                {
                    // A null element throws when its videoPath is read.
                    foreach (var x in item)
                    {
                        // Entries whose file does not exist are skipped without error.
                        if (System.IO.File.Exists(x.videoPath))
                            httpUpload.SetFieldValue("image", x.videoPath, "image/jpg");
                    }
                }
                // The form is returned even if no file was added.
                return httpUpload;
            }
            /// <summary>
            /// One video to upload, given as a local path.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 视频名称
                /// </summary>
                public string videoName { get; set; }
                /// <summary>
                /// 文件绝对路径
                /// </summary>
                public string videoPath { get; set; }
            }
            /// <summary>
            /// Reply wrapper with McVideo records under mcVideos, the same type GetVideo returns.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 视频素材列表
                /// </summary>
                public McVideo[] mcVideos { get; set; }
            }
        }
        /// <summary>
        /// 视频素材转移
        /// </summary>
        public class CopyVideo
        {
            /// <summary>
            /// 视频素材转移
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="metadata"></param>
            /// <returns></returns>
            public static Result<Data> Post(Auth auth, QuaveNor.Feed.Lanmenia.Model.CopyVideoModel metadata)
            {
                // Takes a model from another namespace and sends it unchanged as the body. The
                // reply is a single Data record, not an array.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialCopyVideo, metadata);
            }
            /// <summary>
            /// Holds a source id, a target user and a type, the same three fields that Data begins
            /// with.
            /// </summary>
            public class MItem
            {
                /// <summary>
                /// 源视频ID
                /// </summary>
                public long srcAssetId { get; set; }
                /// <summary>
                /// 目标广告主Id
                /// </summary>
                public long toUserId { get; set; }
                /// <summary>
                /// 类型 1.资产转移 2资产共享
                /// </summary>
                public int type { get; set; }
            }
            /// <summary>
            /// Copy result. It echoes the source id, target user and type, then gives assetId,
            /// assetName and assetContent. Its numeric fields are plain value types, so missing
            /// ones read as 0.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 源视频ID
                /// </summary>
                public long srcAssetId { get; set; }
                /// <summary>
                /// 目标广告主Id
                /// </summary>
                public long toUserId { get; set; }
                /// <summary>
                /// 类型 1.资产转移 2资产共享
                /// </summary>
                public int type { get; set; }
                /// <summary>
                /// 资产ID
                /// </summary>
                public long assetId { get; set; }
                /// <summary>
                /// 资产名称
                /// </summary>
                public string assetName { get; set; }
                /// <summary>
                /// 子素材内容
                /// </summary>
                public string assetContent { get; set; }
            }
        }
        /// <summary>
        /// 获取视频第一帧封面
        /// </summary>
        public class GetVideoFristCover
        {
            /// <summary>
            /// Fetches the first-frame cover of one video. videoId is a plain long, so it is always
            /// sent.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(Auth auth, long videoId)
            {
                // The reply carries a single cover under firstCover.
                return ApiClient.PostWithAuthGzip<Data>(auth, BelnoDexUrlParam.SdkdMaterialGetVideoFristCover, new Model { videoId = videoId });
            }

            /// <summary>
            /// Alternate-header form of the first-cover fetch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static Result<Data> Post(AuthVelsalix header, long videoId)
            {
                // AuthVelsalix variant.
                return ApiClient.PostGzipResultAlt<Data>(header, BelnoDexUrlParam.SdkdMaterialGetVideoFristCover, new Model { videoId = videoId });
            }
            /// <summary>
            /// Reply wrapper holding a single cover.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// This property's type is GetVideoCovers.UserVideoCoverVo, so editing that class
                /// reshapes this reply as well. Code reading firstCover has to allow for null.
                /// </summary>
                public GetVideoCovers.UserVideoCoverVo firstCover { get; set; }
            }
            /// <summary>
            /// Body holding the single video id.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 素材ID
                /// </summary>
                public long videoId { get; set; }
            }
        }
    }
}
