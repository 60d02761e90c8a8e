/*
 * Wraps calls to the account-service endpoints: reading the account, its CCID users and child
 * accounts, reading the feature map, and changing the budget. Each request class nests static Post
 * overloads that build a request body and pass it with a route under SERVICE_API/account-service
 * to ApiClient, plus a nested Data class that the response is typed into as Result<Data>. The
 * shared AccountInfoType and the other plain types serve both as response shapes and, for
 * UpdateBudget, as part of the request body. No state is kept between calls, so the calls can be
 * made in any order.
 */
namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    using App.Api;
    using Prilarix.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Each request class offers two Post overloads, one per sign-in type. Auth calls go through
    /// PostWithAuthGzip and AuthVelsalix calls go through PostGzipResultAlt. Both post to the same
    /// account-service path with the same body, and a change to one overload should be mirrored in
    /// the other.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Most value fields are nullable so that one type can carry both a full account read by
        /// GetAccount and the partial object UpdateBudget sends, where only budget is filled in and
        /// every other field stays null.
        /// </summary>
        [Serializable]
        public class AccountInfoType
        {
            public long? accountId { get; set; }
            public long? userId { get; set; }
            public string userName { get; set; }
            public double? balance { get; set; }
            public string companyName { get; set; }
            public string siteName { get; set; }
            public string siteUrl { get; set; }
            public string industry1 { get; set; }
            public string industry2 { get; set; }
            public string industry3 { get; set; }
            public int? financeState { get; set; }
            public int? auditState { get; set; }
            /// <summary>
            /// Kept as a string rather than a number because UpdateBudget writes either the word
            /// "none" or the budget's invariant-culture digits into it.
            /// </summary>
            public string budget { get; set; }
            public int[] deliveryMode { get; set; }
            public int? minPrice { get; set; }
        }

        /// <summary>
        /// Both overloads send an empty anonymous object as the body, so no parameter picks the
        /// account, and the response carries one AccountInfoType under accountInfoType.
        /// </summary>
        public class GetAccount
        {
            public static Result<Data> Post(Auth auth)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "SERVICE_API/account-service/GetAccount", new
                {

                });
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "SERVICE_API/account-service/GetAccount", new
                {

                });
            }

            [Serializable]
            public class Data
            {
                public AccountInfoType accountInfoType { get; set; }

            }
        }

        [Serializable]
        public class SimpleUserType
        {
            public long userId { get; set; }
            public string userName { get; set; }
        }

        /// <summary>
        /// The response is an array of SimpleUserType pairs of ID and name, and the body sent is
        /// empty, so these calls take no filter of any kind.
        /// </summary>
        public class GetCcidUser
        {
            public static Result<Data> Post(Auth auth)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "SERVICE_API/account-service/GetCcidUser", new
                {

                });
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "SERVICE_API/account-service/GetCcidUser", new
                {

                });
            }

            [Serializable]
            public class Data
            {
                public SimpleUserType[] simpleUserTypes { get; set; }

            }
        }
        [Serializable]
        public class ChildrenAccount {
            public long id { get; set; }
            public string name { get; set; }
            public string companyName { get; set; }
            public string siteName { get; set; }
            public string siteUrl { get; set; }
        }
        /// <summary>
        /// Despite the route name, neither overload takes or sends an account ID; both post an
        /// empty body.
        /// </summary>
        public class GetChildrenAccountByAccountId
        {
            public static Result<Data> Post(Auth auth )
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "SERVICE_API/account-service/GetChildrenAccountByAccountId", new
                {

                });
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "SERVICE_API/account-service/GetChildrenAccountByAccountId", new
                {

                });
            }

            [Serializable]
            public class Model {
                public string[] requestData { get; set; }
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Holds the returned ChildrenAccount entries, each with an id, a name and company
                /// and site fields.
                /// </summary>
                public ChildrenAccount[] childrenAccounts { get; set; }

            }
        }

        public class GetFeatureMap
        {
            /// <summary>
            /// Each member's numeric value is set explicitly and the values have gaps, so members
            /// must be matched by value and not by position. A caller building the featureIds list
            /// for the Auth overload has to cast a member to long. The attribute on each member
            /// carries its text label.
            /// </summary>
            public enum FeatureTypeEnum
            {
                [AttachBinderDataAttribute("商品信息流大图")]
                ProductBigPic = 22,
                [AttachBinderDataAttribute("商品信息流小图")]
                ProductSmallPic = 23,
                [AttachBinderDataAttribute("商品信息流三图")]
                ProductThreePic = 24,
                [AttachBinderDataAttribute("商品类型标的物")]
                ProductTarget = 73,
                [AttachBinderDataAttribute("非商品标的物直达链接控制")]
                SchemeUrl = 75,
                [AttachBinderDataAttribute("商品样式直达链接控制")]
                ProductSchmeUrl = 76,
                [AttachBinderDataAttribute("信息流竖图")]
                VerticalPic = 99,
                [AttachBinderDataAttribute("信息流竖图下载")]
                VerticalPicDownload = 100,
                [AttachBinderDataAttribute("信息流直播")]
                FeedLive = 106,
                [AttachBinderDataAttribute("创意标签分类行业白名单")]
                IdeaLabel = 112,
                [AttachBinderDataAttribute("通用链接控制")]
                CommonLink = 113,
                [AttachBinderDataAttribute("推广淘宝天猫店铺小流量")]
                TianmaoShop = 119,
                [AttachBinderDataAttribute("超级汇川优选计划")]
                PreferredPlan = 125,
                [AttachBinderDataAttribute("超级汇川橙心投网页 API 白名单")]
                ChengXTLanding = 129,
                [AttachBinderDataAttribute("超级汇川搜索模式人群定向白名单")]
                SearchAudience = 131,
                [AttachBinderDataAttribute("创意分类")]
                IdeaIndustry = 133,
                [AttachBinderDataAttribute("创意灵感")]
                IdeaInspiration = 134,
                [AttachBinderDataAttribute("商品库-商品触发配置")]
                ProductLibrary = 148,
                [AttachBinderDataAttribute("超级汇川曝光监测白名单")]
                ClickMonitorUrl = 149,
                [AttachBinderDataAttribute("超级汇川橙心投JS类型白名单")]
                ChengXTJs = 153,
                [AttachBinderDataAttribute("超级汇川橙心投应用API类型白名单")]
                ChengXTApp = 154,
                [AttachBinderDataAttribute("超级汇川橙心投SDK类型白名单")]
                ChengXTSDK = 155,
                [AttachBinderDataAttribute("超级汇川橙心投咨询工具类型白名单")]
                ChengXTConsultingTools = 156,
                [AttachBinderDataAttribute("超级汇川橙心投微信类型白名单")]
                ChengXTWeiXin = 157,
                [AttachBinderDataAttribute("TopView竖版视频")]
                TopViewVerticalVideo = 158,
                [AttachBinderDataAttribute("TopView竖版视频下载")]
                TopViewVerticalVideoDownload = 159,
                [AttachBinderDataAttribute("超级汇川互动模式白名单")]
                InteractiveMode = 160,
                [AttachBinderDataAttribute("易达样式互动组件可见标志位")]
                InteractiveYida = 164,
                [AttachBinderDataAttribute("小店直播白名单")]
                ShopLive = 166,
                [AttachBinderDataAttribute("超级汇川全链路白名单")]
                WholeLink = 176
            }

            /// <summary>
            /// Only this overload sends a filter. The listed IDs go out as featureIds, and a null
            /// list is passed through unchanged. The AuthVelsalix overload below sends an empty body
            /// and cannot filter.
            /// </summary>
            public static Result<Data> Post(Auth auth, List<long> aFeatureId)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "SERVICE_API/account-service/GetFeatureMap", new Model
                {
                    featureIds = aFeatureId,
                });
            }

            public static Result<Data> Post(AuthVelsalix header)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "SERVICE_API/account-service/GetFeatureMap", new
                {

                });
            }

            /// <summary>
            /// A named type is used here, unlike the anonymous bodies elsewhere, so that the Auth
            /// overload of GetFeatureMap can send the featureIds list as a property.
            /// </summary>
            [Serializable]
            public class Model {
                public List<long> featureIds { get; set; }
            }
            [Serializable]
            public class Data
            {
                public List<FeatureType> featureTypes { get; set; }

            }
            /// <summary>
            /// One entry of the feature map returned in Data.featureTypes, pairing an ID and a name
            /// with the include flag.
            /// </summary>
            public class FeatureType {
                public long featureId { get; set; }
                public string featureName { get; set;}
                /// <summary>
                /// Read straight from the response for this feature ID; nothing in this class sets
                /// or changes it.
                /// </summary>
                public bool include { get; set; }
                // 033 FastAdd's name for featureId.
                public long featureType => featureId;
                // 033 FastAdd's feature (its app-download association style needs it); no part shows its ID: 50088, after
                // the largest ID FastAdd's filter reads (50087), is a choice.
                public enum EMappingType { DOWNLOAD_APP_ASSOCIATION_AD = 50088 }
            }
        }
        /// <summary>
        /// Sends a partial AccountInfoType in which only budget is set, together with the force
        /// flag, and returns the account info that comes back in Data.
        /// </summary>
        public class UpdateBudget
        {
            /// <summary>
            /// The force parameter defaults to true, so callers that omit it send force = true. An
            /// explicit null is passed through to the Model unchanged.
            /// </summary>
            public static Result<Data> Post(Auth auth, double budget, bool? force = true)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "SERVICE_API/account-service/UpdateBudget", new Model
                {
                    accountInfoType = new AccountInfoType { budget = budget == -1.0 ? "none" : budget.ToString(System.Globalization.CultureInfo.InvariantCulture), },
                    force = force
                });
            }

            public static Result<Data> Post(AuthVelsalix header, double budget, bool? force = true)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "SERVICE_API/account-service/UpdateBudget", new Model
                {
                    accountInfoType = new AccountInfoType { budget = budget == -1.0 ? "none" : budget.ToString(System.Globalization.CultureInfo.InvariantCulture), },
                    force = force
                });
            }

            /// <summary>
            /// The request body for UpdateBudget. Both overloads fill it in the same way and differ
            /// only in how they sign in.
            /// </summary>
            [Serializable]
            public class Model
            {
                public AccountInfoType accountInfoType { get; set; }
                public bool? force { get; set; }
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// The account info in the UpdateBudget response, in the same shape that GetAccount
                /// returns.
                /// </summary>
                public AccountInfoType accountInfoType { get; set; }
            }
        }
    }
}
