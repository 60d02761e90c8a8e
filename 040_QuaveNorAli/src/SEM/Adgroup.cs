using Prilarix.Common;
using SdkGateway;
using System;
using static QuaveNor.Ali.サ_api_root;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// 推广组
    /// </summary>
    public class Adgroup
    {
        #region AddAdgroup
        /// <summary>
        /// 添加推广组
        /// <br/>没有接口限频
        /// </summary>
        public class AddAdgroup
        {
            /// <summary>
            /// 添加推广组
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="adgroupTypes"></param>
            /// <returns>推广组信息对象</returns>
            public static Result<AdgroupInfo> Post(Auth auth, AdgroupType[] adgroupTypes)
            {
                // The endpoint address comes from the shared API table. Add and update use
                // different entries but the same body shape.
                var requestUrl = API.推广组.添加推广组;
                // Auth credentials go through PostJsonWithAuth. The AuthVelsalix overload below uses
                // PostJson with a header object instead, so every operation in this class is
                // written twice, once per credential kind.
                return ApiGateway.PostJsonWithAuth<AdgroupInfo>(auth, requestUrl, new Model
                {
                    adgroupTypes = adgroupTypes
                });
            }

            /// <summary>
            /// 添加推广组
            /// </summary>
            /// <param name="header"></param>
            /// <param name="adgroupTypes"></param>
            /// <returns>推广组信息对象</returns>
            public static Result<AdgroupInfo> Post(AuthVelsalix header, AdgroupType[] adgroupTypes)
            {
                var requestUrl = API.推广组.添加推广组;
                // AuthVelsalix carries its credentials as a header and goes through PostJson. If the
                // request body changes, the Auth overload above must change the same way so both
                // stay in step.
                return ApiGateway.PostJson<AdgroupInfo>(header, requestUrl, new Model
                {
                    adgroupTypes = adgroupTypes
                });
            }

            /// <summary>
            /// 添加推广组方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// The property names of each Model are used as the request field names, so
                /// renaming one, including its casing, changes what the endpoint receives.
                /// </summary>
                public AdgroupType[] adgroupTypes { get; set; }
            }
        }
        #endregion

        #region AdgroupInfo
        /// <summary>
        /// 推广组信息
        /// </summary>
        [Serializable]
        public class AdgroupInfo
        {
            /// <summary>
            /// 推广组类型
            /// </summary>
            public AdgroupType[] adgroupTypes { get; set; }
        }
        #endregion

        #region AdgroupType
        /// <summary>
        /// 推广组类型
        /// </summary>
        [Serializable]
        public class AdgroupType
        {
            /// <summary>
            /// 推广组 ID
            /// <br/>必选的时候才传
            /// </summary>
            public long? adgroupId { get; set; }

            /// <summary>
            /// 推广计划 ID
            /// <br/>必传
            /// </summary>
            public long? campaignId { get; set; }

            /// <summary>
            /// 推广组名称
            /// <br/>必传
            /// </summary>
            public string adgroupName { get; set; }

            /// <summary>
            /// 最高出价
            /// <br/>必传
            /// </summary>
            public double? maxPrice { get; set; }

            /// <summary>
            /// 否定关键词
            /// <br/>非必传
            /// </summary>
            public string[] negativeWords { get; set; }

            /// <summary>
            /// 精确否定关键词
            /// <br/>非必传
            /// </summary>
            public string[] exactNegativeWords { get; set; }

            /// <summary>
            /// 推广组是否暂停
            /// <br/>非必传
            /// </summary>
            public bool? pause { get; set; }

            /// <summary>
            /// 推广组状态
            /// <br/>非必传
            /// <br/>Integer：取值范围为：
            /// <br/>0：有效
            /// <br/>2：暂停
            /// <br/>3：Delete
            /// </summary>
            public int? status { get; set; }

            /// <summary>
            /// 推广组投放平台（平台操作系统）
            /// <br/>非必传
            /// <br/>Integer：取值范围为：
            /// <br/>0：iOS
            /// <br/>1：Android
            /// <br/>2：iOS + Android
            /// <br/>3：Windows Phone
            /// <br/>4：Windows Phone + iOS + Android
            /// </summary>
            public int? adPlatformOS { get; set; }

            /// <summary>
            /// 推广组精确匹配出价比例
            /// <br/>非必传
            /// </summary>
            public string exactRotio { get; set; }

            /// <summary>
            /// 推广组短语匹配出价比例
            /// <br/>非必传
            /// </summary>
            public string phraseRotio { get; set; }

            /// <summary>
            /// 推广组扩展匹配出价比例
            /// <br/>非必传
            /// </summary>
            public string abroadRotio { get; set; }
        }
        #endregion

        #region DeleteAdgroup
        /// <summary>
        /// 推广组删除
        /// <br/>没有接口限频
        /// </summary>
        public class DeleteAdgroup
        {
            /// <summary>
            /// 推广组删除
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="adGroupIds"></param>
            /// <returns>推广组删除信息对象</returns>
            public static Result<Data> Post(Auth auth, long[] adGroupIds)
            {
                var requestUrl = API.推广组.删除推广组;
                // Each id in adGroupIds is sent as one element of the adgroupIds list. An empty
                // array is still posted, and what the service does with it is decided on the
                // service side.
                return ApiGateway.PostJsonWithAuth<Data>(auth, requestUrl, new Model
                {
                    adgroupIds = adGroupIds
                });
            }

            /// <summary>
            /// 推广组删除
            /// </summary>
            /// <param name="header"></param>
            /// <param name="adGroupIds"></param>
            /// <returns>推广组删除信息对象</returns>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds)
            {
                var requestUrl = API.推广组.删除推广组;
                return ApiGateway.PostJson<Data>(header, requestUrl, new Model
                {
                    adgroupIds = adGroupIds
                });
            }

            /// <summary>
            /// 推广组删除方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广组ID列表
                /// <br/>必传
                /// </summary>
                public long[] adgroupIds { get; set; }
            }

            /// <summary>
            /// 推广组删除方法的内容
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 操作结果
                /// </summary>
                public int result { get; set; }

                /// <summary>
                /// 推广组Id
                /// </summary>
                public long[] adgroupIds { get; set; }
            }
        }
        #endregion

        #region GetAdgroupByAdgroupId
        /// <summary>
        /// 通过推广组ID获取推广组信息
        /// <br/>每秒限制请求1次，超出限频接口调用失败
        /// </summary>
        public class GetAdgroupByAdgroupId
        {
            /// <summary>
            /// 通过推广组ID获取推广组信息
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="adgroupIds"></param>
            /// <returns>推广组信息</returns>
            public static Result<AdgroupInfo> Post(Auth auth, long[] adgroupIds)
            {
                var requestUrl = API.推广组.通过推广组ID获取推广组信息;
                // All ids go in a single request. The field's own note caps this at 1000 ids, and
                // nothing here splits a longer array, so callers with more must batch them and
                // keep to the one-call-per-second limit.
                return ApiGateway.PostJsonWithAuth<AdgroupInfo>(auth, requestUrl, new Model
                {
                    adgroupIds = adgroupIds
                });
            }

            /// <summary>
            /// 通过推广组ID获取推广组信息
            /// </summary>
            /// <param name="header"></param>
            /// <param name="adgroupIds"></param>
            /// <returns>推广组信息</returns>
            public static Result<AdgroupInfo> Post(AuthVelsalix header, long[] adgroupIds)
            {
                var requestUrl = API.推广组.通过推广组ID获取推广组信息;
                return ApiGateway.PostJson<AdgroupInfo>(header, requestUrl, new Model
                {
                    adgroupIds = adgroupIds
                });
            }

            /// <summary>
            /// 通过推广组ID获取推广组信息方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广组Id，可传多个，最大值为1000
                /// <br/>必传
                /// </summary>
                public long[] adgroupIds { get; set; }
            }
        }
        #endregion

        #region GetAdgroupByCampaignId
        /// <summary>
        /// 通过推广计划ID获取推广组信息
        /// <br/>每秒限制请求1次，超出限频接口调用失败
        /// </summary>
        public class GetAdgroupByCampaignId
        {
            /// <summary>
            /// 通过推广计划ID获取推广组信息
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="campaignIds"></param>
            /// <returns>这个推广计划ID下的推广计划全部信息</returns>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                var requestUrl = API.推广组.通过推广计划ID获取推广组信息;
                // Sends every campaign id in one request, with the same 1000-id cap and
                // one-per-second limit as the adgroup lookup. Larger sets must be split by the
                // caller.
                return ApiGateway.PostJsonWithAuth<Data>(auth, requestUrl, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// 通过推广计划ID获取推广组信息
            /// </summary>
            /// <param name="header"></param>
            /// <param name="campaignIds"></param>
            /// <returns>这个推广计划ID下的推广计划全部信息</returns>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                var requestUrl = API.推广组.通过推广计划ID获取推广组信息;
                return ApiGateway.PostJson<Data>(header, requestUrl, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// 通过推广计划ID获取推广组信息方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id，可传多个，最大值为1000。
                /// <br/>必传
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// 通过推广计划ID获取推广组信息的对象
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划ID下的推广计划全部信息的列表
                /// </summary>
                public Item[] campaignAdgroups { get; set; }
            }

            /// <summary>
            /// 推广计划ID下的推广计划全部信息的对象
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广计划ID
                /// </summary>
                public long? campaignId
                {
                    // The getter never hands back null: a missing value reads as 0, so callers can
                    // compare campaignId without a HasValue check, even though the type stays
                    // long? for the setter.
                    get
                    {
                        // A response item that carries no campaignId, or an explicit null assigned
                        // through the setter, ends up here and is reported as 0L.
                        if (!_campaignId.HasValue)
                        {
                            return 0L;
                        }
                        return _campaignId;
                    }
                    set
                    {
                        // The setter keeps null as given. Only the getter turns it into 0, so the
                        // stored field can hold null while reads still return 0.
                        _campaignId = value;
                    }
                }
                /// <summary>
                /// Starts at 0L so a fresh Item reads 0 before any value is set. This matches the
                /// getter's fallback for null.
                /// </summary>
                private long? _campaignId = 0L;

                /// <summary>
                /// 推广组信息
                /// </summary>
                public AdgroupType[] adgroupTypes { get; set; }
            }
        }
        #endregion

        #region GetAdgroupIdByCampaignId
        /// <summary>
        /// 通过推广计划ID获取推广组Id
        /// <br/>每秒限制请求1次，超出限频接口调用失败
        /// </summary>
        public class GetAdgroupIdByCampaignId
        {
            /// <summary>
            /// 通过推广计划ID获取推广组Id
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="campaignIds"></param>
            /// <returns>推广计划ID下的推广计划全部Id的列表</returns>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                var requestUrl = API.推广组.通过推广计划ID获取推广组ID;
                // Returns only ids, grouped per campaign in campaignAdgroupIds. Each Item pairs
                // one campaignId with its adgroupIds.
                return ApiGateway.PostJsonWithAuth<Data>(auth, requestUrl, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// 通过推广计划ID获取推广组Id
            /// </summary>
            /// <param name="header"></param>
            /// <param name="campaignIds"></param>
            /// <returns>推广计划ID下的推广计划全部Id的列表</returns>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                var requestUrl = API.推广组.通过推广计划ID获取推广组ID;
                return ApiGateway.PostJson<Data>(header, requestUrl, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// 通过推广计划ID获取推广组Id方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id，可传多个
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// 通过推广计划ID获取推广组Id对象
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划ID下的推广计划全部Id的列表
                /// </summary>
                public Item[] campaignAdgroupIds { get; set; }
            }

            /// <summary>
            /// 推广计划ID下的推广计划全部Id的列表
            /// </summary>
            public class Item
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long? campaignId { get; set; } = 0L;

                /// <summary>
                /// 当前推广计划的推广组Id列表
                /// </summary>
                public long[] adgroupIds { get; set; }
            }
        }
        #endregion

        #region GetAllAdgroupId
        /// <summary>
        /// 获取账户所有推广组Id执行一次最多包含账户下面的10000个推广计划ID下的所有推广组ID
        /// <br/>每秒限制请求1次
        /// </summary>
        public class GetAllAdgroupId
        {
            /// <summary>
            /// 获取账户所有推广组Id执行一次最多包含账户下面的1万个推广计划ID下的所有推广组ID
            /// </summary>
            /// <param name="auth"></param>
            /// <returns>推广计划ID下的推广计划全部Id的列表</returns>
            public static Result<Data> Post(Auth auth)
            {
                var requestUrl = API.推广组.获取账户所有推广组Id;
                // This endpoint takes no parameters, so an empty object is posted as the body. The
                // account comes only from the auth argument.
                return ApiGateway.PostJsonWithAuth<Data>(auth, requestUrl, new object());
            }

            /// <summary>
            /// 获取账户所有推广组Id执行一次最多包含账户下面的10000个推广计划ID下的所有推广组ID
            /// </summary>
            /// <param name="header"></param>
            /// <returns>推广计划ID下的推广计划全部Id的列表</returns>
            public static Result<Data> Post(AuthVelsalix header)
            {
                var requestUrl = API.推广组.获取账户所有推广组Id;
                // Same empty body as the Auth overload. Only the credential type and the gateway
                // call differ.
                return ApiGateway.PostJson<Data>(header, requestUrl, new object());
            }

            /// <summary>
            /// 获取账户所有推广组Id对象
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划ID下的推广计划全部Id的列表
                /// </summary>
                public Item[] campaignAdgroupIds { get; set; }
            }

            /// <summary>
            /// 推广计划ID下的推广计划全部Id的列表
            /// </summary>
            public class Item
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long? campaignId { get; set; } = 0L;

                /// <summary>
                /// 当前推广计划的推广组Id列表
                /// </summary>
                public long[] adgroupIds { get; set; }
            }
        }
        #endregion

        #region GetSugRatioByAdgroupId
        /// <summary>
        /// 获取推广组下所有搜索词的出价比例
        /// <br/>每秒限制请求1次，超出限频接口调用失败
        /// </summary>
        public class GetSugRatioByAdgroupId
        {
            /// <summary>
            /// 获取推广组下所有搜索词的出价比例
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="adgroupId"></param>
            /// <returns>推广组下所有搜索词的出价比例的对象</returns>
            public static Result<Data> Post(Auth auth, long adgroupId)
            {
                var requestUrl = API.推广组.获取推广组下所有搜索词的出价比例;
                // adgroupId is a plain long here, not nullable, so a single id is always sent. The
                // response's Item.adgroupId is nullable and defaults to 0L.
                return ApiGateway.PostJsonWithAuth<Data>(auth, requestUrl, new Model
                {
                    adgroupId = adgroupId
                });
            }

            /// <summary>
            /// 获取推广组下所有搜索词的出价比例
            /// </summary>
            /// <param name="header"></param>
            /// <param name="adgroupId"></param>
            /// <returns>推广组下所有搜索词的出价比例的对象</returns>
            public static Result<Data> Post(AuthVelsalix header, long adgroupId)
            {
                var requestUrl = API.推广组.获取推广组下所有搜索词的出价比例;
                return ApiGateway.PostJson<Data>(header, requestUrl, new Model
                {
                    adgroupId = adgroupId
                });
            }

            /// <summary>
            /// 获取推广组下所有搜索词的出价比例方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广组ID
                /// </summary>
                public long adgroupId { get; set; }
            }

            /// <summary>
            /// 获取推广组下所有搜索词的出价比例的对象
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 获取推广组下所有搜索词的出价比例的对象
                /// </summary>
                public Item adgroupSugRotio { get; set; }
            }

            /// <summary>
            /// 获取推广组下所有搜索词的出价比例的对象
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广组ID
                /// </summary>
                public long? adgroupId { get; set; } = 0L;

                /// <summary>
                /// 出价比例
                /// </summary>
                public string sugRotio { get; set; }
            }
        }
        #endregion

        #region UpdateAdgroup
        /// <summary>
        /// 推广组修改
        /// <br/>没有接口限频
        /// </summary>
        public class UpdateAdgroup
        {
            /// <summary>
            /// 推广组修改
            /// </summary>
            /// <param name="auth"></param>
            /// <param name="adgroupTypes"></param>
            /// <returns>推广组信息对象</returns>
            public static Result<AdgroupInfo> Post(Auth auth, AdgroupType[] adgroupTypes)
            {
                var requestUrl = API.推广组.更新推广组;
                // Update posts the same AdgroupType array shape as add. Since every AdgroupType
                // field is nullable, fields left null can be left out of the request rather than
                // sent as defaults, depending on the gateway's serializer settings; adgroupId
                // should be set so the service can tell which group to change.
                return ApiGateway.PostJsonWithAuth<AdgroupInfo>(auth, requestUrl, new Model
                {
                    adgroupTypes = adgroupTypes
                });
            }

            /// <summary>
            /// 推广组修改
            /// </summary>
            /// <param name="header"></param>
            /// <param name="adgroupTypes"></param>
            /// <returns>推广组信息对象</returns>
            public static Result<AdgroupInfo> Post(AuthVelsalix header, AdgroupType[] adgroupTypes)
            {
                var requestUrl = API.推广组.更新推广组;
                return ApiGateway.PostJson<AdgroupInfo>(header, requestUrl, new Model
                {
                    adgroupTypes = adgroupTypes
                });
            }

            /// <summary>
            /// 推广组修改方法的内容
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广组类型列表
                /// </summary>
                public AdgroupType[] adgroupTypes { get; set; }
            }
        }
        #endregion
    }
}
