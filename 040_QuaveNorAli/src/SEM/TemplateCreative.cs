/*
 * Wraps a template-creative HTTP API as nested classes, one per endpoint, and each class pairs a
 * static Post overload taking an Auth object with one taking an AuthVelsalix header. Both
 * overloads of a class build the same request Model, or an empty anonymous object, and post it to
 * the same WebUrl constant. They get back a Result wrapping either the class's own Data type or
 * the shared CreativesInfo. The Auth overloads go through ApiGateway.PostJsonWithAuth and the
 * AuthVelsalix ones through ApiGateway.PostJson. No static or instance state is kept, so the code
 * itself imposes no order of calls. The entities at the end describe a creative and its links to
 * image, app and phone entries, and the Template_ classes map C# fields onto JSON keys; many of
 * those keys begin with a digit and so need Json.NET JsonProperty renames.
 */
using System;
using Newtonsoft.Json;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// TemplateCreative declares no members except nested types. It groups the endpoint classes, so
    /// calls read as TemplateCreative.AddCreative.Post(...), and it holds the entity and template
    /// types they share.
    /// </summary>
    public class TemplateCreative
    {
        /// <summary>
        /// The response type is CreativesInfo, the same wrapper shape as the request body, so the
        /// returned creatives array is read back with the same Creative class that was posted.
        /// </summary>
        public class AddCreative
        {
            #region Static Methods

            /// <summary>
            /// 创意添加
            /// </summary>
            public static Result<CreativesInfo> Post(Auth auth, Creative[] creatives)
            {
                // Sends the list unchanged under the single JSON key "creatives". This overload
                // signs the request through the Auth object via PostJsonWithAuth. The AuthVelsalix
                // overload below posts to the same endpoint through PostJson instead.
                return ApiGateway.PostJsonWithAuth<CreativesInfo>(auth, WebUrl.TemplateCreative_AddCreative, new Model
                {
                    creatives = creatives,
                });
            }
            /// <summary>
            /// 神马创意添加
            /// </summary>
            public static Result<CreativesInfo> Post(AuthVelsalix header, Creative[] creatives)
            {
                // The gateway's Result is handed straight back with no check of its contents, so
                // the caller must inspect it. This matches the Auth overload above.
                return ApiGateway.PostJson<CreativesInfo>(header, WebUrl.TemplateCreative_AddCreative, new Model
                {
                    creatives = creatives,
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// With its one property, the Model serializes to an object whose only key is
            /// creatives. The array reference from Post is stored as given, null included.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 创意列表(单次添加数量:[0,100])
                /// </summary>
                public Creative[] creatives { get; set; }
            }

            #endregion
        }

        /// <summary>
        /// Deletes creatives by id. Its response is the small Data type below, an outcome code plus
        /// an id array, rather than Creative objects.
        /// </summary>
        public class DeleteCreative
        {
            #region Static Methods

            /// <summary>
            /// 创意删除
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] creativeIds, long creativeTemplateId = 0)
            {
                // creativeTemplateId is a non-nullable long that defaults to 0 and is assigned
                // into a long? property, so the Model's value always HasValue. A caller who leaves
                // it out sends 0, not null, and a serializer setting that skips nulls would still
                // write it.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_DeleteCreative, new Model
                {
                    creativeIds = creativeIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            /// <summary>
            /// 神马创意删除
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] creativeIds, long creativeTemplateId = 0)
            {
                // Identical Model to the Auth overload; the only difference is that the call goes
                // through PostJson with the AuthVelsalix header instead of PostJsonWithAuth.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_DeleteCreative, new Model
                {
                    creativeIds = creativeIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The template id is declared long? here, but both Post methods fill it only from a
            /// non-nullable long. It is null only when a Model is built directly and the property
            /// is left unset.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 创意id列表
                /// </summary>
                public long[] creativeIds { get; set; }
                /// <summary>
                /// 创意模板id
                /// </summary>
                public long? creativeTemplateId { get; set; }

            }

            /// <summary>
            /// This is the payload inside Result&lt;Data&gt; for both delete overloads. It carries
            /// an integer outcome code and an array of ids, not full Creative objects.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 状态: 0成功 1部分成功 2全失败
                /// </summary>
                public int result { get; set; }
                /// <summary>
                /// 成功删除的创意Idlist
                /// </summary>
                public long[] creativeIds { get; set; }

            }



            #endregion
        }

        /// <summary>
        /// Looks up Android apps for one uid. The response nests two levels of arrays: apps, then
        /// each app's channelPackages.
        /// </summary>
        public class GetAndroidApps
        {
            #region Static Methods

            /// <summary>
            /// 获取安卓app
            /// </summary>
            public static Result<Data> Post(Auth auth, long uid)
            {
                // uid has no default value, so every call must supply one. It is the only field in
                // the request body.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetAndroidApps, new Model
                {
                    uid = uid
                });
            }
            /// <summary>
            /// 获取安卓app
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long uid)
            {
                // Same request as the Auth overload, sent through the AuthVelsalix path.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetAndroidApps, new Model
                {
                    uid = uid
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// A single-property request body. The JSON is an object with one numeric uid key.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 物料Id
                /// </summary>
                public long uid { get; set; }
            }

            /// <summary>
            /// The androidApps array holds one Item per app; each Item in turn carries its channel
            /// packages.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 安卓app
                /// </summary>
                public Item[] androidApps { get; set; }
            }

            /// <summary>
            /// Name and logo are stored both here at app level and on each ChannelPackage
            /// (channelAppName, channelAppLogoUrl). The two levels are separate fields, and nothing
            /// in this code keeps them in step.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 应用ID
                /// </summary>
                public long appId { get; set; }

                /// <summary>
                /// 应用名称
                /// </summary>
                public string appName { get; set; }

                /// <summary>
                /// 应用LOGO地址
                /// </summary>
                public string appLogo { get; set; }

                /// <summary>
                /// 渠道包信息
                /// </summary>
                public ChannelPackage[] channelPackages { get; set; }
            }

            /// <summary>
            /// 渠道包信息
            /// </summary>
            [Serializable]
            public class ChannelPackage
            {
                /// <summary>
                /// 渠道ID
                /// </summary>
                public long channelId { get; set; }
                /// <summary>
                /// 渠道名称
                /// </summary>
                public string channelName { get; set; }
                /// <summary>
                /// 渠道详情
                /// </summary>
                public string channelDetail { get; set; }
                /// <summary>
                /// 安装包下载地址
                /// </summary>
                public string channelDownUrl { get; set; }
                /// <summary>
                /// 渠道包对应的应用名称
                /// </summary>
                public string channelAppName { get; set; }
                /// <summary>
                /// 渠道包应用LOGO地址
                /// </summary>
                public string channelAppLogoUrl { get; set; }
                /// <summary>
                /// 包名
                /// </summary>
                public string packageName { get; set; }
                /// <summary>
                /// 包版本
                /// </summary>
                public string packageVersion { get; set; }
                /// <summary>
                /// 应用开发商名称
                /// </summary>
                public string appDeveloper { get; set; }
                /// <summary>
                /// 应用隐私政策url
                /// </summary>
                public string appPrivacyPolicyUrl { get; set; }
                /// <summary>
                /// 应用权限url
                /// </summary>
                public string appPermissionUrl { get; set; }
            }

            #endregion
        }

        /// <summary>
        /// Fetches full creatives grouped by ad group, one Item per group. It differs from
        /// GetCreativeIdByAdgroupIds, which returns only ids, and from GetCreativeByCreativeIds,
        /// which returns a flat list.
        /// </summary>
        public class GetCreativeByAdgroupIds
        {
            #region Static Methods

            /// <summary>
            /// 创意查询
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] adgroupIds, long creativeTemplateId = 0)
            {
                // As in DeleteCreative, the optional template id is always sent, as 0 when
                // omitted, because the long parameter is copied into the long? property.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetCreativeByAdgroupIds, new Model
                {
                    adgroupIds = adgroupIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            /// <summary>
            /// 神马创意查询
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adgroupIds, long creativeTemplateId = 0)
            {
                // Same Model and URL as the Auth overload above, sent through PostJson with the
                // AuthVelsalix header.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetCreativeByAdgroupIds, new Model
                {
                    adgroupIds = adgroupIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// Shaped like DeleteCreative.Model but keyed by adgroupIds. It is a separate class, so
            /// editing one does not change the other's JSON.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广单元id列表
                /// </summary>
                public long[] adgroupIds { get; set; }
                /// <summary>
                /// 创意模板id
                /// </summary>
                public long? creativeTemplateId { get; set; }

            }

            /// <summary>
            /// groupCreatives is an array of Item, and each Item pairs an ad group id with the
            /// creatives found for it.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 创意组
                /// </summary>
                public Item[] groupCreatives { get; set; }
            }


            /// <summary>
            /// Item inherits the creatives array from CreativesInfo and adds adgroupId. Each
            /// group's JSON therefore holds adgroupId and creatives, for example
            /// {"adgroupId":7,"creatives":[...]}, and every inner Creative also carries its own
            /// nullable adgroupId.
            /// </summary>
            [Serializable]
            public class Item : CreativesInfo
            {
                /// <summary>
                /// 推广单元id
                /// </summary>
                public long adgroupId { get; set; }
            }



            #endregion
        }

        /// <summary>
        /// Fetches creatives by id. It returns a flat CreativesInfo, the same type AddCreative and
        /// UpdateCreative return, instead of a class-specific Data.
        /// </summary>
        public class GetCreativeByCreativeIds
        {
            #region Static Methods

            /// <summary>
            /// 创意查询
            /// </summary>
            public static Result<CreativesInfo> Post(Auth auth, long[] creativeIds, long creativeTemplateId = 0)
            {
                // The template id follows the same default-0 path as the other lookups, so the
                // body always contains a numeric creativeTemplateId.
                return ApiGateway.PostJsonWithAuth<CreativesInfo>(auth, WebUrl.TemplateCreative_GetCreativeByCreativeIds, new Model
                {
                    creativeIds = creativeIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            /// <summary>
            /// 神马创意查询
            /// </summary>
            public static Result<CreativesInfo> Post(AuthVelsalix header, long[] creativeIds, long creativeTemplateId = 0)
            {
                // Same request as the Auth overload, posted through PostJson with the AuthVelsalix
                // header.
                return ApiGateway.PostJson<CreativesInfo>(header, WebUrl.TemplateCreative_GetCreativeByCreativeIds, new Model
                {
                    creativeIds = creativeIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The JSON keys are the same as DeleteCreative.Model's, creativeIds and
            /// creativeTemplateId, but the class is declared separately for this endpoint.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 创意id列表
                /// </summary>
                public long[] creativeIds { get; set; }
                /// <summary>
                /// 创意模板id
                /// </summary>
                public long? creativeTemplateId { get; set; }

            }



            #endregion
        }

        /// <summary>
        /// Returns only creative ids, grouped per ad group, without the creative bodies that
        /// GetCreativeByAdgroupIds returns.
        /// </summary>
        public class GetCreativeIdByAdgroupIds
        {
            #region Static Methods

            /// <summary>
            /// 按推广单元获取创意id列表
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] adgroupIds, long creativeTemplateId = 0)
            {
                // The same adgroupIds and default-0 template id pattern as
                // GetCreativeByAdgroupIds, posted to a different URL constant.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetCreativeIdByAdgroupIds, new Model
                {
                    adgroupIds = adgroupIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            /// <summary>
            /// 神马按推广单元获取创意id列表
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adgroupIds, long creativeTemplateId = 0)
            {
                // The AuthVelsalix path for the same body, sent through PostJson.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetCreativeIdByAdgroupIds, new Model
                {
                    adgroupIds = adgroupIds,
                    creativeTemplateId = creativeTemplateId
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The same keys as GetCreativeByAdgroupIds.Model, declared again as a separate nested
            /// class.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广单元id列表
                /// </summary>
                public long[] adgroupIds { get; set; }
                /// <summary>
                /// 创意模板id
                /// </summary>
                public long? creativeTemplateId { get; set; }

            }

            /// <summary>
            /// The outer array is named groupCreativeIds, the same name as the inner id array on
            /// Item. The JSON nests the key, for example
            /// {"groupCreativeIds":[{"adgroupId":5,"groupCreativeIds":[11,12]}]}.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广单位创意id列表
                /// </summary>
                public Item[] groupCreativeIds { get; set; }
            }

            /// <summary>
            /// One entry per ad group: adgroupId and the plain long ids of that group's creatives.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广单元id
                /// </summary>
                public long adgroupId { get; set; }
                /// <summary>
                /// 创意id列表
                /// </summary>
                public long[] groupCreativeIds { get; set; }
            }


            #endregion
        }

        /// <summary>
        /// Lists the available creative templates. It takes no arguments besides the credentials.
        /// </summary>
        public class GetCreativeTemplates
        {
            #region Static Methods

            /// <summary>
            /// 创意模版获取
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {
                // new { } is an anonymous type with no properties, so the body is an empty JSON
                // object rather than no body at all.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetCreativeTemplates, new { });
            }
            /// <summary>
            /// 神马创意模版获取
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // Same empty-object body, posted through PostJson with the AuthVelsalix header.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetCreativeTemplates, new { });
            }
            #endregion

            #region Model

            /// <summary>
            /// creativeTemplates holds one Item per template.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 创意模版
                /// </summary>
                public Item[] creativeTemplates { get; set; }
            }

            /// <summary>
            /// creativeTemplateId is an int here, while the request Models and Creative use long.
            /// An int widens to long without a cast, so ids read here can be passed straight into
            /// the other Post methods.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 创意模版Id
                /// </summary>
                public int creativeTemplateId { get; set; }
                /// <summary>
                /// 创意模版名称: 4 预约
                /// </summary>
                public string creativeTemplateName { get; set; }
                /// <summary>
                /// 创意模版分类
                /// </summary>
                public int creativeTemplateCategory { get; set; }
                /// <summary>
                /// 模版内容
                /// </summary>
                public string creativeTemplateContent { get; set; }
            }

            #endregion
        }

        /// <summary>
        /// Fetches one iOS app by appId. The response holds a single object, not an array as in
        /// GetAndroidApps.
        /// </summary>
        public class GetIosAppByAppId
        {
            #region Static Methods

            /// <summary>
            /// 获取iosapp
            /// </summary>
            public static Result<Data> Post(Auth auth, long appId)
            {
                // appId has no default value; it is the only field sent.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetIosAppByAppId, new Model
                {
                    appId = appId
                });
            }
            /// <summary>
            /// 获取iosapp
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long appId)
            {
                // The AuthVelsalix overload sends the same one-field body through PostJson.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetIosAppByAppId, new Model
                {
                    appId = appId
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The request body is a single appId key.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 应用id
                /// </summary>
                public long appId { get; set; }
            }

            /// <summary>
            /// iosApp is a single Item, so the JSON carries an object under this key rather than a
            /// list.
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
            /// A flat record with one downloadUrl. It has no channel-package level like the Android
            /// Item.
            /// </summary>
            [Serializable]
            public class Item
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
                /// 应用logo
                /// </summary>
                public string appLogo { get; set; }
                /// <summary>
                /// 下载地址
                /// </summary>
                public string downloadUrl { get; set; }
            }


            #endregion
        }

        /// <summary>
        /// Lists creative logos. Like GetCreativeTemplates it posts an empty body.
        /// </summary>
        public class GetLogos
        {
            #region Static Methods


            /// <summary>
            /// 获取logo列表
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {
                // The empty anonymous object makes the request body {}.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetLogos, new { });
            }
            /// <summary>
            /// 神马获取logo列表
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // Same empty body, posted through PostJson with the AuthVelsalix header.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetLogos, new { });
            }
            #endregion

            #region Model

            /// <summary>
            /// logos holds one Item per logo.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// logos
                /// </summary>
                public Item[] logos { get; set; }
            }

            /// <summary>
            /// Each logo has a long id, a name and a URL string.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 创意LOGO Id
                /// </summary>
                public long logoId { get; set; }
                /// <summary>
                /// 创意LOGO名字
                /// </summary>
                public string logoName { get; set; }
                /// <summary>
                /// 创意LOGO Url
                /// </summary>
                public string logoUrl { get; set; }
            }


            #endregion
        }

        /// <summary>
        /// Lists phone entries. Like GetLogos it needs no request fields.
        /// </summary>
        public class GetPhones
        {
            #region Static Methods

            /// <summary>
            /// 获取phone列表
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {
                // Posts an empty anonymous object, so the body is {}.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_GetPhones, new { });
            }
            /// <summary>
            /// 神马获取phone列表
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // Same empty body through PostJson with the AuthVelsalix header.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_GetPhones, new { });
            }
            #endregion

            #region Model

            /// <summary>
            /// phones holds one Item per phone entry.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 400电话
                /// </summary>
                public Item[] phones { get; set; }
            }

            /// <summary>
            /// The phone number stays a formatted string, dashes included, and is not parsed.
            /// phoneId has the same name and type as PhoneLibRelation.phoneId.
            /// </summary>
            public class Item
            {
                /// <summary>
                /// 400电话ID
                /// </summary>
                public long phoneId { get; set; }
                /// <summary>
                /// 分机号格式：02-1234-1234-888 400电话格式：400-0987-5678-888
                /// </summary>
                public string phone { get; set; }
            }


            #endregion
        }

        /// <summary>
        /// Sends edited Creative objects with a top-level template id and gets them back as
        /// CreativesInfo, the same response type as AddCreative.
        /// </summary>
        public class UpdateCreative
        {
            #region Static Methods

            /// <summary>
            /// 创意修改
            /// </summary>
            public static Result<CreativesInfo> Post(Auth auth, Creative[] creatives, long templateid = 0)
            {
                // The parameter templateid becomes the Model's creativeTemplateId and is always
                // set, 0 by default. Each Creative also has its own non-nullable
                // creativeTemplateId, so the id appears both at the top level and on every
                // creative, as 0 on any creative where it was not set.
                return ApiGateway.PostJsonWithAuth<CreativesInfo>(auth, WebUrl.TemplateCreative_UpdateCreative, new Model
                {
                    creatives = creatives,
                    creativeTemplateId = templateid
                });
            }
            /// <summary>
            /// 神马创意修改
            /// </summary>
            public static Result<CreativesInfo> Post(AuthVelsalix header, Creative[] creatives, long templateid = 0)
            {
                // Same body as the Auth overload, posted through PostJson with the AuthVelsalix
                // header.
                return ApiGateway.PostJson<CreativesInfo>(header, WebUrl.TemplateCreative_UpdateCreative, new Model
                {
                    creatives = creatives,
                    creativeTemplateId = templateid
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The request combines the creatives array with an optional top-level template id;
            /// Post always fills that id from a long.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 创意列表
                /// </summary>
                public Creative[] creatives { get; set; }

                /// <summary>
                /// 创意模板id
                /// </summary>
                public long? creativeTemplateId { get; set; }

            }


            #endregion
        }

        /// <summary>
        /// Uploads images for creative templates. The same Item type describes both the upload and
        /// the returned image metadata.
        /// </summary>
        public class UploadImageFiles
        {
            #region Static Methods

            /// <summary>
            /// 创意图片上传
            /// </summary>
            public static Result<Data> Post(Auth auth, Item[] uploadImages)
            {
                // The caller's Item array goes into the Model as is, and each element carries its
                // own template id and field name.
                return ApiGateway.PostJsonWithAuth<Data>(auth, WebUrl.TemplateCreative_UploadImageFiles, new Model
                {
                    uploadImages = uploadImages
                });
            }
            /// <summary>
            /// 神马创意图片上传
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Item[] uploadImages)
            {
                // Same upload body through PostJson with the AuthVelsalix header.
                return ApiGateway.PostJson<Data>(header, WebUrl.TemplateCreative_UploadImageFiles, new Model
                {
                    uploadImages = uploadImages
                });
            }
            #endregion

            #region Model

            /// <summary>
            /// The request JSON has a single uploadImages key holding the Item array.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 图片列表
                /// </summary>
                public Item[] uploadImages { get; set; }
            }

            /// <summary>
            /// imageMetas reuses the request Item type. Any field the response leaves out keeps its
            /// default after deserialization: img stays null and creativeTemplateId stays 0.
            /// </summary>
            public class Data
            {
                /// <summary>
                /// 图片指标列表
                /// </summary>
                public Item[] imageMetas { get; set; }
            }


            /// <summary>
            /// Json.NET writes a byte[] as a Base64 string, so img goes out as text in the JSON.
            /// imageUrl is the field a response would fill.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 创意模版id
                /// </summary>
                public int creativeTemplateId { get; set; }
                /// <summary>
                /// 图片二进制内容 需初始编码
                /// </summary>
                public byte[] img { get; set; }
                /// <summary>
                /// 模版字段名称
                /// </summary>
                public string fieldName { get; set; }
                /// <summary>
                /// 图片地址
                /// </summary>
                public string imageUrl { get; set; }
            }


            #endregion
        }
        #region Entities
        /// <summary>
        /// CreativesInfo is the response of AddCreative, UpdateCreative and
        /// GetCreativeByCreativeIds. It is also the base class of GetCreativeByAdgroupIds.Item.
        /// </summary>
        [Serializable]
        public class CreativesInfo
        {
            /// <summary>
            /// 创意列表
            /// </summary>
            public Creative[] creatives { get; set; }
        }
        /// <summary>
        /// creativeId and adgroupId are nullable, so a new creative can leave them unset.
        /// creativeTemplateId, pause and status are value types that always hold a value, 0 or
        /// false when unset, and that cannot be told apart from an explicit 0 or false.
        /// </summary>
        [Serializable]
        public class Creative
        {
            /// <summary>
            /// 创意Id
            /// </summary>
            public long? creativeId { get; set; }
            /// <summary>
            /// 推广单元Id
            /// </summary>
            public long? adgroupId { get; set; }
            /// <summary>
            /// 模版id
            /// </summary>
            public long creativeTemplateId { get; set; }
            /// <summary>
            /// 创意模板模板值
            /// </summary>
            public string creativeContent { get; set; }
            /// <summary>
            /// 创意图片库关联关系
            /// </summary>
            public ImageLibRelation[] imageLibRelations { get; set; }
            /// <summary>
            /// 创意App库关系关系
            /// </summary>
            public AppLibRelation[] appLibRelations { get; set; }
            /// <summary>
            /// 创意电话关联关系
            /// </summary>
            public PhoneLibRelation[] phoneLibRelations { get; set; }
            /// <summary>
            /// 是否暂停 
            /// </summary>
            public bool pause { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 负向原因
            /// </summary>
            public string negativeReason { get; set; }
        }
        /// <summary>
        /// Links a creative to an image entry by libId. libType and indexInMaterial are plain ints
        /// that this code passes through without checking.
        /// </summary>
        [Serializable]
        public class ImageLibRelation
        {
            /// <summary>
            /// 图片id
            /// </summary>
            public long libId { get; set; }
            /// <summary>
            /// 创意图片库关联的sourceId
            /// </summary>
            public int libType { get; set; }
            /// <summary>
            /// 22, 23(安卓) 17 18(iOs) 模版标注
            /// </summary>
            public int indexInMaterial { get; set; }

        }
        /// <summary>
        /// An app link carries appId plus two nullable source ids, one for Android and one for iOS,
        /// so either one can be left null on its own.
        /// </summary>
        [Serializable]
        public class AppLibRelation
        {
            /// <summary>
            /// 模版标注 10 10(安卓) 11 11(iOs)
            /// </summary>
            public int index { get; set; }
            /// <summary>
            /// App Id
            /// </summary>
            public long appId { get; set; }
            /// <summary>
            /// 创意App库关联的sourceId 安卓
            /// </summary>
            public long? appSourceId { get; set; }
            /// <summary>
            /// 创意App库关联的sourceId iOS
            /// </summary>
            public long? iosSourceId { get; set; }

        }
        /// <summary>
        /// A phone link is an int index plus the long phoneId of the entry it points to.
        /// </summary>
        [Serializable]
        public class PhoneLibRelation
        {
            /// <summary>
            /// 模版标注(暂时使用7)
            /// </summary>
            public int index { get; set; }
            /// <summary>
            /// 400电话 Id
            /// </summary>
            public long phoneId { get; set; }

        }


        /// <summary>
        /// DefaultCreative has only public fields and no JsonProperty attributes. Json.NET
        /// serializes public fields under their own names, so each key equals the field name, such
        /// as desc1_text.
        /// </summary>
        [Serializable]
        public class DefaultCreative
        {
            // 默认综合模板: 30小段位卡
            public string title;
            /// <summary>
            /// Image fields throughout these template classes are plain strings, not byte arrays.
            /// </summary>
            public string pic_img;
            public string desc1_text;
            /// <summary>
            /// desc_text sits alongside desc1_text through desc3_text; all four are separate keys.
            /// </summary>
            public string desc_text;
            public string desc2_text;
            public string desc3_text;
            /// <summary>
            /// Almost every template below repeats the show_url and target_url pair under these
            /// same names; Template_Highlight has neither.
            /// </summary>
            public string show_url;
            public string target_url;
        }

        /// <summary>
        /// JSON keys such as "1_subpath_text" begin with a digit and cannot be C# identifiers. Each
        /// field therefore gets a legal name, and JsonProperty restores the key: subpath_text_1 is
        /// written as "1_subpath_text".
        /// </summary>
        [Serializable]
        public class Template_Sublink
        {
            // 模板2: 多子链
            [JsonProperty("1_subpath_text")]
            public string subpath_text_1;
            /// <summary>
            /// Renamed fields depend on the attribute alone. Removing it would change the key to
            /// the field name, such as subpath_url_1.
            /// </summary>
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            [JsonProperty("2_subpath_text")]
            public string subpath_text_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            [JsonProperty("3_subpath_text")]
            public string subpath_text_3;
            [JsonProperty("3_subpath_url")]
            public string subpath_url_3;
            [JsonProperty("4_subpath_text")]
            public string subpath_text_4;
            /// <summary>
            /// The fourth text and URL pair follows the same pattern: subpath_url_4 goes out as
            /// "4_subpath_url".
            /// </summary>
            [JsonProperty("4_subpath_url")]
            public string subpath_url_4;
        }

        /// <summary>
        /// Its fields are DefaultCreative's without desc_text, and all keys are written under the
        /// field names.
        /// </summary>
        [Serializable]
        public class Template_SeniorCss
        {
            // 模板3: 售楼信息流
            public string title;
            /// <summary>
            /// The field set is the same as DefaultCreative's except for desc_text, which this
            /// template leaves out.
            /// </summary>
            public string pic_img;
            public string desc1_text;
            public string desc2_text;
            public string desc3_text;
            public string show_url;
            public string target_url;
        }

        /// <summary>
        /// Every key here starts with a letter, so no field needs a JsonProperty rename.
        /// </summary>
        [Serializable]
        public class Template_SeniorAndroid
        {
            // 模板4: 安卓下载
            public string title;
            /// <summary>
            /// The _h1 suffix is part of the key itself; appname_h1 is written as is.
            /// </summary>
            public string appname_h1;
            public string appdesc_text;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string androiddownload_url;
            public string androiddetail_url;
            public string package_name_h1;
            public string package_version_h1;
            public string developer_h1;
            public string privacy_policy_url;
            public string permission_url;
        }

        /// <summary>
        /// Mixes plain keys such as title with digit-led keys renamed through JsonProperty for two
        /// subpath pairs.
        /// </summary>
        [Serializable]
        public class Template_SeniorImgLink
        {
            // 模板5: 图文子链
            public string title;
            public string desc_text;
            public string pic_img;
            public string show_url;
            public string target_url;
            /// <summary>
            /// subpath_text_1 goes out as "1_subpath_text" and subpath_url_2 as "2_subpath_url";
            /// the digit moves to the front of the key.
            /// </summary>
            [JsonProperty("1_subpath_text")]
            public string subpath_text_1;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            [JsonProperty("2_subpath_text")]
            public string subpath_text_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
        }

        /// <summary>
        /// Three groups, each with a heading and three text and URL pairs. Keys take the form
        /// group_slot_name: subpath_url_2_3 is written as "2_3_subpath_url", group 2 and slot 3.
        /// </summary>
        [Serializable]
        public class Template_SeniorGolden
        {
            // 模板6: 黄金会员会员卡
            public string title;
            public string desc_text;
            public string pic_img;
            public string show_url;
            public string target_url;
            /// <summary>
            /// h1_1 maps to "1_h1", the heading of group 1. The other two groups use "2_h1" and
            /// "3_h1".
            /// </summary>
            [JsonProperty("1_h1")]
            public string h1_1;
            [JsonProperty("1_1_subpath_text")]
            public string subpath_text_1_1;
            [JsonProperty("1_1_subpath_url")]
            public string subpath_url_1_1;
            [JsonProperty("1_2_subpath_text")]
            public string subpath_text_1_2;
            [JsonProperty("1_2_subpath_url")]
            public string subpath_url_1_2;
            [JsonProperty("1_3_subpath_text")]
            public string subpath_text_1_3;
            [JsonProperty("1_3_subpath_url")]
            public string subpath_url_1_3;

            /// <summary>
            /// Group 2 follows the same layout; for example subpath_text_2_1 is written as
            /// "2_1_subpath_text".
            /// </summary>
            [JsonProperty("2_h1")]
            public string h1_2;
            [JsonProperty("2_1_subpath_text")]
            public string subpath_text_2_1;
            [JsonProperty("2_1_subpath_url")]
            public string subpath_url_2_1;
            [JsonProperty("2_2_subpath_text")]
            public string subpath_text_2_2;
            [JsonProperty("2_2_subpath_url")]
            public string subpath_url_2_2;
            [JsonProperty("2_3_subpath_text")]
            public string subpath_text_2_3;
            [JsonProperty("2_3_subpath_url")]
            public string subpath_url_2_3;

            /// <summary>
            /// Group 3 completes the set: eighteen renamed subpath fields and three renamed
            /// headings in all.
            /// </summary>
            [JsonProperty("3_h1")]
            public string h1_3;
            [JsonProperty("3_1_subpath_text")]
            public string subpath_text_3_1;
            [JsonProperty("3_1_subpath_url")]
            public string subpath_url_3_1;
            [JsonProperty("3_2_subpath_text")]
            public string subpath_text_3_2;
            [JsonProperty("3_2_subpath_url")]
            public string subpath_url_3_2;
            [JsonProperty("3_3_subpath_text")]
            public string subpath_text_3_3;
            [JsonProperty("3_3_subpath_url")]
            public string subpath_url_3_3;
        }

        /// <summary>
        /// Three app cells. Only the download URL is renamed, because its key
        /// "1_androiddownload_url" starts with a digit while appname1_h1 does not.
        /// </summary>
        [Serializable]
        public class Template_SeniorAndroidMulti
        {
            // 模板7: 多安卓下载
            public string title;
            public string show_url;
            public string target_url;
            // cell 1 
            public string appname1_h1;
            public string pic1_img;
            /// <summary>
            /// androiddownload_url_1 is written as "1_androiddownload_url"; cells 2 and 3 follow
            /// with "2_" and "3_".
            /// </summary>
            [JsonProperty("1_androiddownload_url")]
            public string androiddownload_url_1;
            public string package_name1_h1;
            public string package_version1_h1;
            // cell 2
            public string appname2_h1;
            public string pic2_img;
            [JsonProperty("2_androiddownload_url")]
            public string androiddownload_url_2;
            public string package_name2_h1;
            public string package_version2_h1;
            // cell 3 
            public string appname3_h1;
            public string pic3_img;
            [JsonProperty("3_androiddownload_url")]
            public string androiddownload_url_3;
            public string package_name3_h1;
            public string package_version3_h1;
        }

        /// <summary>
        /// Six plain keys and no renames; tel_phone is a string written under its own name.
        /// </summary>
        [Serializable]
        public class Template_SeniorIndustryCss
        {
            // 模板8: 丰富信息流
            public string title;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string desc_text;
            public string tel_phone;
        }

        /// <summary>
        /// The field suffix gives the cell number, but every heading key ends in h1: _subpath_h2 is
        /// written as "2_subpath_h1", not "2_subpath_h2".
        /// </summary>
        [Serializable]
        public class Template_SeniorBooth
        {
            // 模板9: 3小图标题展位
            public string title;
            public string show_url;
            public string target_url;
            [JsonProperty("1_subpath_h1")]
            public string _subpath_h1;
            [JsonProperty("1_subpath_text")]
            public string subpath_text_1;
            /// <summary>
            /// The JsonProperty on pic1_img gives the same name the field would get anyway, so the
            /// attribute does not change the key.
            /// </summary>
            [JsonProperty("pic1_img")]
            public string pic1_img;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            /// <summary>
            /// Cell 2 heading: _subpath_h2 maps to "2_subpath_h1".
            /// </summary>
            [JsonProperty("2_subpath_h1")]
            public string _subpath_h2;
            [JsonProperty("2_subpath_text")]
            public string subpath_text_2;
            [JsonProperty("pic2_img")]
            public string pic2_img;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            /// <summary>
            /// Cell 3 heading: _subpath_h3 maps to "3_subpath_h1".
            /// </summary>
            [JsonProperty("3_subpath_h1")]
            public string _subpath_h3;
            [JsonProperty("3_subpath_text")]
            public string subpath_text_3;
            [JsonProperty("pic3_img")]
            public string pic3_img;
            [JsonProperty("3_subpath_url")]
            public string subpath_url_3;
        }

        /// <summary>
        /// Three heading and URL pairs under a banner image. _subpath_url1 is written as
        /// "1_subpath_url", with the cell digit moved to the front.
        /// </summary>
        [Serializable]
        public class Template_SeniorBanner
        {
            // 模板10: 带标题子链大横幅
            public string title;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string desc_text;
            /// <summary>
            /// The heading keys follow Template_SeniorBooth: the field's digit is the cell, and the
            /// key always ends in _subpath_h1.
            /// </summary>
            [JsonProperty("1_subpath_h1")]
            public string _subpath_h1;
            [JsonProperty("1_subpath_url")]
            public string _subpath_url1;
            [JsonProperty("2_subpath_h1")]
            public string _subpath_h2;
            [JsonProperty("2_subpath_url")]
            public string _subpath_url2;
            [JsonProperty("3_subpath_h1")]
            public string _subpath_h3;
            [JsonProperty("3_subpath_url")]
            public string _subpath_url3;
        }

        /// <summary>
        /// Each of the three cells has a heading, a price and a URL. The price goes out under a
        /// heading-style key: subpath_price_1 is written as "1_1_subpath_h1".
        /// </summary>
        [Serializable]
        public class Template_SeniorBooking
        {
            // 模板11: 子链预约
            public string title;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string desc_text;
            [JsonProperty("1_subpath_h1")]
            public string subpath_h1_1;
            /// <summary>
            /// The only difference between a cell's heading key and its price key is the extra
            /// "_1": "1_subpath_h1" is the heading and "1_1_subpath_h1" the price.
            /// </summary>
            [JsonProperty("1_1_subpath_h1")]
            public string subpath_price_1;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            [JsonProperty("2_subpath_h1")]
            public string subpath_h1_2;
            [JsonProperty("2_1_subpath_h1")]
            public string subpath_price_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            [JsonProperty("3_subpath_h1")]
            public string subpath_h1_3;
            [JsonProperty("3_1_subpath_h1")]
            public string subpath_price_3;
            [JsonProperty("3_subpath_url")]
            public string subpath_url_3;
        }

        /// <summary>
        /// All detail keys sit under cell 1. pic_img is renamed to "1_pic_img", so this template
        /// writes no plain pic_img key.
        /// </summary>
        [Serializable]
        public class Template_SeniorDetail
        {
            // 模板12: 详情定制化
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_pic_img")]
            public string pic_img;
            /// <summary>
            /// The pattern is 1_row_part: subpath_h1_des_2 goes out as "1_2_2_subpath_h1", row 2
            /// and part 2.
            /// </summary>
            [JsonProperty("1_1_1_subpath_h1")]
            public string subpath_h1_1;
            [JsonProperty("1_1_2_subpath_h1")]
            public string subpath_h1_des_1;
            [JsonProperty("1_2_1_subpath_h1")]
            public string subpath_h1_2;
            [JsonProperty("1_2_2_subpath_h1")]
            public string subpath_h1_des_2;
            [JsonProperty("1_3_1_subpath_h1")]
            public string subpath_h1_3;
            [JsonProperty("1_3_2_subpath_h1")]
            public string subpath_h1_des_3;
            /// <summary>
            /// The single URL field is written as "1_subpath_url".
            /// </summary>
            [JsonProperty("1_subpath_url")]
            public string subpath_url;
        }

        /// <summary>
        /// Four plain keys plus one renamed heading: h1_1 is written as "1_h1".
        /// </summary>
        [Serializable]
        public class Template_SeniorHunter
        {
            // 模板13: 猎头模板
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_h1")]
            public string h1_1;
        }

        /// <summary>
        /// A single-app iOS template with no renamed keys.
        /// </summary>
        [Serializable]
        public class Template_SeniorIos
        {
            // 模板14: ios下载模板
            public string title;
            public string appname_h1;
            public string appdesc_text;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string iosdownload_url;
        }

        /// <summary>
        /// Three iOS app cells. Only the download URL needs a rename: iosdownload_url_2 is written
        /// as "2_iosdownload_url".
        /// </summary>
        [Serializable]
        public class Template_SeniorIosMulti
        {
            // 模板15: 多iOS下载
            public string title;
            public string show_url;
            public string target_url;
            // cell 1:
            public string appname1_h1;
            public string pic1_img;
            /// <summary>
            /// The same digit-first rename as in the Android multi-app template, using the ios
            /// prefix.
            /// </summary>
            [JsonProperty("1_iosdownload_url")]
            public string iosdownload_url_1;
            // cell 2:
            public string appname2_h1;
            public string pic2_img;
            [JsonProperty("2_iosdownload_url")]
            public string iosdownload_url_2;
            // cell 3:
            public string appname3_h1;
            public string pic3_img;
            [JsonProperty("3_iosdownload_url")]
            public string iosdownload_url_3;
        }

        /// <summary>
        /// Four goods cells. In each cell the title, description and URL are renamed and the
        /// picture keeps its own name: goods3url is written as "3_subpath_url" and pic3_img as
        /// pic3_img.
        /// </summary>
        [Serializable]
        public class Template_SeniorGoodsWindow
        {
            // 模板16: 橱窗模板
            public string title;
            public string show_url;
            public string target_url;
            // cell 1
            [JsonProperty("1_subtitle_h1")]
            public string goods1title;
            [JsonProperty("1_subdesc_h1")]
            public string goods1text;
            [JsonProperty("1_subpath_url")]
            public string goods1url;
            public string pic1_img;
            // cell 2
            [JsonProperty("2_subtitle_h1")]
            public string goods2title;
            [JsonProperty("2_subdesc_h1")]
            public string goods2text;
            [JsonProperty("2_subpath_url")]
            public string goods2url;
            public string pic2_img;
            // cell 3
            [JsonProperty("3_subtitle_h1")]
            public string goods3title;
            [JsonProperty("3_subdesc_h1")]
            public string goods3text;
            [JsonProperty("3_subpath_url")]
            public string goods3url;
            public string pic3_img;
            // cell 4
            [JsonProperty("4_subtitle_h1")]
            public string goods4title;
            [JsonProperty("4_subdesc_h1")]
            public string goods4text;
            [JsonProperty("4_subpath_url")]
            public string goods4url;
            public string pic4_img;
        }

        /// <summary>
        /// Two article cells with the same key pattern as Template_SeniorGoodsWindow's first two
        /// cells, plus desc_text.
        /// </summary>
        [Serializable]
        public class Template_SeniorArticleDetail
        {
            // 模板17: 详情模板(文章类)
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            // cell 1
            [JsonProperty("1_subtitle_h1")]
            public string article1title;
            [JsonProperty("1_subdesc_h1")]
            public string article1text;
            [JsonProperty("1_subpath_url")]
            public string article1url;
            public string pic1_img;
            // cell 2
            [JsonProperty("2_subtitle_h1")]
            public string article2title;
            [JsonProperty("2_subdesc_h1")]
            public string article2text;
            [JsonProperty("2_subpath_url")]
            public string article2url;
            public string pic2_img;
        }

        /// <summary>
        /// Two descriptions, two app tags, a main picture and six numbered pictures, all under
        /// plain keys.
        /// </summary>
        [Serializable]
        public class Template_SeniorIosDetail
        {
            // 模板18: 详情模板(ios下载)
            public string title;
            public string show_url;
            public string target_url;
            public string appname_h1;
            public string appdesc_text;
            public string apptag1_h1;
            public string apptag2_h1;
            public string desc_text;
            public string pic_img;
            public string pic1_img;
            public string pic2_img;
            public string pic3_img;
            public string pic4_img;
            public string pic5_img;
            public string pic6_img;
            /// <summary>
            /// This is the only download key, written as iosdownload_url with no cell prefix.
            /// </summary>
            public string iosdownload_url;
        }

        /// <summary>
        /// Five plain keys, no renames.
        /// </summary>
        [Serializable]
        public class Template_SeniorPanorama
        {
            // 模板19: 全景模板
            public string title;
            public string show_url;
            public string target_url;
            public string pic_img;
            public string desc_text;
        }

        /// <summary>
        /// Attribute headings and texts use plain keys; only the URL is renamed, subpath_url_1 to
        /// "1_subpath_url".
        /// </summary>
        [Serializable]
        public class Template_SeniorHolography
        {
            // 模板20: 全息模板
            public string title;
            public string show_url;
            public string target_url;
            public string price_h1;
            public string attribute2_h1;
            public string attribute2_subpath_text;
            public string attribute3_h1;
            public string attribute3_subpath_text;
            public string pic_img;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
        }

        /// <summary>
        /// Two product cells, each with a renamed title, text, price and URL, for example
        /// subprice_h1_2 written as "2_subprice_h1", followed by two plain picture keys.
        /// </summary>
        [Serializable]
        public class Template_SeniorCard
        {
            // 模板21: 双产品卡片
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            // cell 1
            [JsonProperty("1_subtitle_h1")]
            public string subtitle_h1_1;
            [JsonProperty("1_subpath_text")]
            public string subpath_text_1;
            [JsonProperty("1_subprice_h1")]
            public string subprice_h1_1;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            // cell 2
            [JsonProperty("2_subtitle_h1")]
            public string subtitle_h1_2;
            [JsonProperty("2_subpath_text")]
            public string subpath_text_2;
            [JsonProperty("2_subprice_h1")]
            public string subprice_h1_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            public string pic1_img;
            public string pic2_img;
        }

        /// <summary>
        /// Has the same fields as Template_SeniorIosDetail, except that androiddownload_url
        /// replaces iosdownload_url and the package, developer and policy keys are added.
        /// </summary>
        [Serializable]
        public class Template_SeniorAndroidDetail
        {
            // 模板22: 详情模板(安卓下载)
            public string title;
            public string show_url;
            public string target_url;
            public string appname_h1;
            public string appdesc_text;
            public string apptag1_h1;
            public string apptag2_h1;
            public string desc_text;
            public string pic_img;
            public string pic1_img;
            public string pic2_img;
            public string pic3_img;
            public string pic4_img;
            public string pic5_img;
            public string pic6_img;
            /// <summary>
            /// The Android package fields come after the pictures; Json.NET writes fields in
            /// declaration order, though JSON object key order carries no meaning.
            /// </summary>
            public string androiddownload_url;
            public string package_name_h1;
            public string package_version_h1;
            public string developer_h1;
            public string privacy_policy_url;
            public string permission_url;
        }

        /// <summary>
        /// Three tags and three cells, each cell holding three texts and a URL. subpath_text_2_3 is
        /// written as "2_3_subpath_text", cell 2 and text 3.
        /// </summary>
        [Serializable]
        public class Template_SeniorHotspotGuide
        {
            // 模板23: 热点导购模板
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            public string tag1_h1;
            public string tag2_h1;
            public string tag3_h1;
            // cell1
            [JsonProperty("1_1_subpath_text")]
            public string subpath_text_1_1;
            [JsonProperty("1_2_subpath_text")]
            public string subpath_text_1_2;
            [JsonProperty("1_3_subpath_text")]
            public string subpath_text_1_3;
            /// <summary>
            /// Each cell has a single URL key, "1_subpath_url", with no slot number.
            /// </summary>
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            // cell2
            [JsonProperty("2_1_subpath_text")]
            public string subpath_text_2_1;
            [JsonProperty("2_2_subpath_text")]
            public string subpath_text_2_2;
            [JsonProperty("2_3_subpath_text")]
            public string subpath_text_2_3;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            // cell3
            [JsonProperty("3_1_subpath_text")]
            public string subpath_text_3_1;
            [JsonProperty("3_2_subpath_text")]
            public string subpath_text_3_2;
            [JsonProperty("3_3_subpath_text")]
            public string subpath_text_3_3;
            [JsonProperty("3_subpath_url")]
            public string subpath_url_3;
            public string pic_img;
        }

        /// <summary>
        /// Three renamed subtitles paired by number with three plain picture keys.
        /// </summary>
        [Serializable]
        public class Template_SeniorHeaderAtlas
        {
            // 模板24: 头部图谱
            // 结构化数据: 3第3标题图片
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_subtitle_h1")]
            public string subtitle_h1_1;
            [JsonProperty("2_subtitle_h1")]
            public string subtitle_h1_2;
            [JsonProperty("3_subtitle_h1")]
            public string subtitle_h1_3;
            public string pic1_img;
            public string pic2_img;
            public string pic3_img;
        }

        /// <summary>
        /// Two product cells. Tags keep plain keys such as tag1_2_h1, while texts, price and URL
        /// are renamed, for example subpath_text_1_2 to "1_2_subpath_text".
        /// </summary>
        [Serializable]
        public class Template_SeniorGoodsCardSubChain
        {
            // 模板25: 子链商品卡片
            // 结构化数据-12: 子链卡片011011
            public string title;
            public string show_url;
            public string target_url;
            /// <summary>
            /// This cell-level text key "1_subpath_text" is separate from the slot texts
            /// "1_1_subpath_text" and "1_2_subpath_text".
            /// </summary>
            [JsonProperty("1_subpath_text")]
            public string subpath_text_1;
            public string tag1_1_h1;
            [JsonProperty("1_1_subpath_text")]
            public string subpath_text_1_1;
            public string tag1_2_h1;
            [JsonProperty("1_2_subpath_text")]
            public string subpath_text_1_2;
            [JsonProperty("1_subprice_h1")]
            public string subprice_h1_1;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            [JsonProperty("2_subpath_text")]
            public string subpath_text_2;
            public string tag2_1_h1;
            [JsonProperty("2_1_subpath_text")]
            public string subpath_text_2_1;
            public string tag2_2_h1;
            [JsonProperty("2_2_subpath_text")]
            public string subpath_text_2_2;
            [JsonProperty("2_subprice_h1")]
            public string subprice_h1_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            public string pic1_img;
            public string pic2_img;
        }

        /// <summary>
        /// Has the same keys as Template_SeniorGoodsCardSubChain minus the cell-level
        /// "1_subpath_text" and "2_subpath_text".
        /// </summary>
        [Serializable]
        public class Template_SeniorGoodsCardSlogan
        {
            // 模板26: 口号商品卡片
            public string title;
            public string show_url;
            public string target_url;
            [JsonProperty("1_1_subpath_text")]
            public string subpath_text_1_1;
            [JsonProperty("1_2_subpath_text")]
            public string subpath_text_1_2;
            public string tag1_1_h1;
            public string tag1_2_h1;
            [JsonProperty("1_subprice_h1")]
            public string subprice_h1_1;
            [JsonProperty("1_subpath_url")]
            public string subpath_url_1;
            [JsonProperty("2_1_subpath_text")]
            public string subpath_text_2_1;
            [JsonProperty("2_2_subpath_text")]
            public string subpath_text_2_2;
            public string tag2_1_h1;
            public string tag2_2_h1;
            [JsonProperty("2_subprice_h1")]
            public string subprice_h1_2;
            [JsonProperty("2_subpath_url")]
            public string subpath_url_2;
            public string pic1_img;
            public string pic2_img;
        }

        /// <summary>
        /// Three subtitles, two products and a closing heading. product_price_h1_2 is written as
        /// "2_product_price_h1", and the third cell has only subpath_h1_3, written as
        /// "3_subpath_h1".
        /// </summary>
        [Serializable]
        public class Template_SeniorSupremeGoods
        {
            // 模板27: 至尊商品卡
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_subtitle_h1")]
            public string subtitle_h1_1;
            [JsonProperty("2_subtitle_h1")]
            public string subtitle_h1_2;
            [JsonProperty("3_subtitle_h1")]
            public string subtitle_h1_3;
            [JsonProperty("1_product_title_h1")]
            public string product_title_h1_1;
            [JsonProperty("1_product_price_h1")]
            public string product_price_h1_1;
            [JsonProperty("1_product_url")]
            public string product_url_1;
            [JsonProperty("2_product_title_h1")]
            public string product_title_h1_2;
            [JsonProperty("2_product_price_h1")]
            public string product_price_h1_2;
            [JsonProperty("2_product_url")]
            public string product_url_2;
            [JsonProperty("3_subpath_h1")]
            public string subpath_h1_3;
            public string pic1_img;
            public string pic2_img;
            public string pic3_img;
            public string pic4_img;
        }

        /// <summary>
        /// tag1h1 is renamed to "tag1_h1" even though that key is a legal identifier. The C# name
        /// differs from the key, so searching JSON keys won't find the field by name.
        /// </summary>
        [Serializable]
        public class Template_SeniorTagText
        {
            // 模板28: 标签文案
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("tag1_h1")]
            public string tag1h1;
            /// <summary>
            /// text1 is written as "1_subpath_text" and prourl1 as "1_subpath_url".
            /// </summary>
            [JsonProperty("1_subpath_text")]
            public string text1;
            [JsonProperty("1_subpath_url")]
            public string prourl1;
            [JsonProperty("tag2_h1")]
            public string tag2h1;
            [JsonProperty("2_subpath_text")]
            public string text2;
            [JsonProperty("2_subpath_url")]
            public string prourl2;
            [JsonProperty("tag3_h1")]
            public string tag3h1;
            [JsonProperty("3_subpath_text")]
            public string text3;
            [JsonProperty("3_subpath_url")]
            public string prourl3;
            public string pic_img;

        }

        /// <summary>
        /// Has the first two cells of Template_SeniorTagText, with URL fields named targeturl1 and
        /// targeturl2, and no picture.
        /// </summary>
        [Serializable]
        public class Template_SeniorTagAbstract
        {
            // 模板29: 简介标签
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("tag1_h1")]
            public string tag1h1;
            [JsonProperty("1_subpath_text")]
            public string text1;
            [JsonProperty("1_subpath_url")]
            public string targeturl1;
            [JsonProperty("tag2_h1")]
            public string tag2h1;
            [JsonProperty("2_subpath_text")]
            public string text2;
            [JsonProperty("2_subpath_url")]
            public string targeturl2;
        }

        /// <summary>
        /// Four tag, text and URL cells. The pattern is tagN_h1, N_subpath_text and N_subpath_url;
        /// for example target3 is written as "3_subpath_url".
        /// </summary>
        [Serializable]
        public class Template_SeniorSubChain
        {
            // 模板30: 子链卡片
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("tag1_h1")]
            public string tag1h1;
            [JsonProperty("1_subpath_text")]
            public string text1;
            [JsonProperty("1_subpath_url")]
            public string target1;
            [JsonProperty("tag2_h1")]
            public string tag2h1;
            [JsonProperty("2_subpath_text")]
            public string text2;
            [JsonProperty("2_subpath_url")]
            public string target2;
            [JsonProperty("tag3_h1")]
            public string tag3h1;
            [JsonProperty("3_subpath_text")]
            public string text3;
            [JsonProperty("3_subpath_url")]
            public string target3;
            [JsonProperty("tag4_h1")]
            public string tag4h1;
            [JsonProperty("4_subpath_text")]
            public string text4;
            [JsonProperty("4_subpath_url")]
            public string target4;
        }

        /// <summary>
        /// Template 1000, the highlight: its logo image (the Sem Highlight table's LogoImg).
        /// </summary>
        public class Template_Highlight
        {
            /// <summary>
            /// The single field goes out under its own name, logo_img, and no JsonProperty is
            /// needed.
            /// </summary>
            public string logo_img;
        }

        /// <summary>
        /// Three numbered picture keys plus the usual title, description and URL keys, with no
        /// renames.
        /// </summary>
        [Serializable]
        public class Template_SeniorAtlas
        {
            // 模板31: Atlas图谱
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            public string pic1_img;
            public string pic2_img;
            public string pic3_img;
        }

        /// <summary>
        /// Three picture titles, two cells of four texts each, a "more" heading and four pictures.
        /// h23 is written as "2_3_subpath_text" and more as "3_subpath_h1".
        /// </summary>
        [Serializable]
        public class Template_SeniorNavigationSupremacy
        {
            // 模板32: 带图信息流
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_subtitle_h1")]
            public string pictitle1;
            [JsonProperty("2_subtitle_h1")]
            public string pictitle2;
            [JsonProperty("3_subtitle_h1")]
            public string pictitle3;
            [JsonProperty("1_1_subpath_text")]
            public string h11;
            [JsonProperty("1_2_subpath_text")]
            public string h12;
            [JsonProperty("1_3_subpath_text")]
            public string h13;
            [JsonProperty("1_4_subpath_text")]
            public string h14;
            [JsonProperty("1_subpath_url")]
            public string targeturl1;
            [JsonProperty("2_1_subpath_text")]
            public string h21;
            [JsonProperty("2_2_subpath_text")]
            public string h22;
            [JsonProperty("2_3_subpath_text")]
            public string h23;
            [JsonProperty("2_4_subpath_text")]
            public string h24;
            [JsonProperty("2_subpath_url")]
            public string targeturl2;
            [JsonProperty("3_subpath_h1")]
            public string more;
            /// <summary>
            /// pic1img is renamed to "pic1_img", restoring the underscore that the C# name leaves
            /// out.
            /// </summary>
            [JsonProperty("pic1_img")]
            public string pic1img;
            [JsonProperty("pic2_img")]
            public string pic2img;
            [JsonProperty("pic3_img")]
            public string pic3img;
            [JsonProperty("pic4_img")]
            public string pic4img;
        }

        /// <summary>
        /// Three Android apps plus a main picture. app2download is written as
        /// "2_androiddownload_url", and picimg as pic_img.
        /// </summary>
        [Serializable]
        public class Template_SeniorAndroidMultiSupremacy
        {
            // 模板33: 至尊多应用下载
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_appdesc_text")]
            public string app1desc;
            [JsonProperty("2_appdesc_text")]
            public string app2desc;
            [JsonProperty("3_appdesc_text")]
            public string app3desc;
            /// <summary>
            /// "3_subpath_h1" is written from a field named more; the same key appears in
            /// Template_SeniorNavigationSupremacy.
            /// </summary>
            [JsonProperty("3_subpath_h1")]
            public string more;
            [JsonProperty("pic_img")]
            public string picimg;
            [JsonProperty("appname1_h1")]
            public string app1name;
            [JsonProperty("pic1_img")]
            public string pic1img;
            [JsonProperty("1_androiddownload_url")]
            public string app1download;
            [JsonProperty("appname2_h1")]
            public string app2name;
            [JsonProperty("pic2_img")]
            public string pic2img;
            [JsonProperty("2_androiddownload_url")]
            public string app2download;
            [JsonProperty("appname3_h1")]
            public string app3name;
            [JsonProperty("pic3_img")]
            public string pic3img;
            [JsonProperty("3_androiddownload_url")]
            public string app3download;
        }

        /// <summary>
        /// Has the same keys as Template_SeniorAndroidMultiSupremacy except the downloads, which
        /// use iosdownload_url: app3download is written as "3_iosdownload_url".
        /// </summary>
        [Serializable]
        public class Template_SeniorIosMultiSupremacy
        {
            // 模板34: 至尊多应用下载
            public string title;
            public string desc_text;
            public string show_url;
            public string target_url;
            [JsonProperty("1_appdesc_text")]
            public string app1desc;
            [JsonProperty("2_appdesc_text")]
            public string app2desc;
            [JsonProperty("3_appdesc_text")]
            public string app3desc;
            [JsonProperty("3_subpath_h1")]
            public string more;
            [JsonProperty("pic_img")]
            public string picimg;
            [JsonProperty("appname1_h1")]
            public string app1name;
            [JsonProperty("pic1_img")]
            public string pic1img;
            [JsonProperty("1_iosdownload_url")]
            public string app1download;
            [JsonProperty("appname2_h1")]
            public string app2name;
            [JsonProperty("pic2_img")]
            public string pic2img;
            [JsonProperty("2_iosdownload_url")]
            public string app2download;
            [JsonProperty("appname3_h1")]
            public string app3name;
            [JsonProperty("pic3_img")]
            public string pic3img;
            /// <summary>
            /// Only the ios prefix in these three download keys separates this class's JSON from
            /// the Android variant.
            /// </summary>
            [JsonProperty("3_iosdownload_url")]
            public string app3download;
        }

        #endregion

    }
}
