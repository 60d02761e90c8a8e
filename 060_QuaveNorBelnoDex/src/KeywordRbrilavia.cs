using System;
using QuaveNor.v3;
using App.Api;
using Endpoints;
namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// 关键词管理
    /// https://open.velsalix.com/help/api/?name=关键词管理#--
    /// </summary>
    public class KeywordRbrilavia
    {
        /// <summary>
        /// The fields are nullable so that a filter the caller leaves unset stays distinct from an
        /// explicit zero or false. The filter is shared by the seed-word and ad-unit requests.
        /// </summary>
        [Serializable]
        public class KrFilter
        {
            /// <summary>
            /// 结果上限
            /// </summary>
            public int? maxNum { get; set; }

            /// <summary>
            /// 否定词
            /// </summary>
            public string[] negativeWords { get; set; }

            /// <summary>
            /// 肯定词
            /// </summary>
            public string posititiveWord { get; set; }

            /// <summary>
            /// 竞争度下限，取值(0,100)
            /// </summary>
            public int? competeLow { get; set; }

            /// <summary>
            /// 竞争度上限，取值(0,100)
            /// </summary>
            public int? competeHigh { get; set; }

            /// <summary>
            /// PV下限，大于0
            /// </summary>
            public long? pvLow { get; set; }

            /// <summary>
            /// PV上限，大于0
            /// </summary>
            public long? pvHigh { get; set; }

            /// <summary>
            /// 是否去重，默认否
            /// </summary>
            public bool? removeDuplicate { get; set; }
        }

        /// <summary>
        /// This result type is shared by both suggestion calls. Here pv is a string, while
        /// KwRankType carries pv as an int with a separate pvStr, so the two cannot be mapped field
        /// for field.
        /// </summary>
        [Serializable]
        public class KrResult
        {
            /// <summary>
            /// 关键词字符串
            /// </summary>
            public string word { get; set; }

            /// <summary>
            /// 建议出价
            /// </summary>
            public double suggestedBid { get; set; }

            /// <summary>
            /// 建议击中模式
            /// </summary>
            public int suggestedMatchType { get; set; }

            /// <summary>
            /// Category is a plain integer with no stated range; KwRankType pairs its own category
            /// with a categoryStr form.
            /// </summary>
            public int category { get; set; }

            /// <summary>
            ///  竞争度
            /// </summary>
            public int competition { get; set; }

            /// <summary>
            /// 展现量
            /// </summary>
            public string pv { get; set; }
        }

        /// <summary>
        /// 通过种子词获取优开词
        /// MethodName:getKrByQuery
        /// </summary>

        public class GetKrByQuery
        {
            /// <summary>
            /// 适用于搜索直投+信息流
            /// </summary>
            public static Result<Data> Post(Auth auth, SeedsKrType data)
            {
                // Both overloads use path 10970. Only the credential type and the client helper
                // differ: Auth goes through PostWithAuthGzip, AuthVelsalix through
                // PostGzipResultAlt.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.GetPath(10970), new Model() { seedsKrType = data });
            }

            //Sms服务
            public static Result<Data> Post(AuthVelsalix header, SeedsKrType data)
            {
                // This is the same endpoint and body as the Auth overload, so a change to the
                // request shape must be made in both.
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.GetPath(10970), new Model() { seedsKrType = data });
            }

            /// <summary>
            /// The property name here becomes the request field name, so renaming seedsKrType
            /// changes what is sent.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 种子词包对象
                /// </summary>
                public SeedsKrType seedsKrType { get; set; }
            }

            /// <summary>
            /// The result array is read from the krResult field, which matches the ad-unit call's
            /// Data.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 通过种子词获取的关键词结果集
                /// </summary>
                public KrResult[] krResult { get; set; }
            }

            /// <summary>
            /// The seed words and an optional filter are sent together. The filter may be left null
            /// to request suggestions without narrowing.
            /// </summary>
            [Serializable]
            public class SeedsKrType
            {
                /// <summary>
                /// 种子词
                /// </summary>
                public string[] seeds { get; set; }

                /// <summary>
                /// 优开词筛选参数
                /// </summary>
                public KrFilter krFilter { get; set; }
            }
        }

        /// <summary>
        /// 通过推广单元Id获取优开词
        /// </summary>
        public class GetKrByCampaignId
        {
            /// <summary>
            /// 适用于搜索直投+信息流
            /// </summary>
            public static Result<Data> Post(Auth auth, CampaignKrType data)
            {
                // Path 11052 is shared by both overloads. The body is wrapped in Model, so the
                // data travels under the campaignKrType key.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.GetPath(11052), new Model() { campaignKrType = data });
            }

            //Sms服务
            public static Result<Data> Post(AuthVelsalix header, CampaignKrType data)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.GetPath(11052), new Model() { campaignKrType = data });
            }

            #region 类构造
            [Serializable]
            public class Model
            {
                /// <summary>
                /// The property name is the request field name; renaming it changes the request
                /// that is sent.
                /// </summary>
                public CampaignKrType campaignKrType { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// The same KrResult type is used as for the seed-word query, so a change there
                /// affects both endpoints.
                /// </summary>
                public KrResult[] krResult { get; set; }//优开词公共返回参数
            }

            [Serializable]
            public class CampaignKrType
            {
                /// <summary>
                /// 推广单元Id
                /// </summary>
                public long? campaignId { get; set; }

                /// <summary>
                /// 优开词筛选参数
                /// </summary>
                public KrFilter krFilter { get; set; }
            }


            #endregion
        }

        //获取关键词综合排名
        public class GetKwRankInfo
        {
            /// <summary>
            /// 适用于搜索直投+信息流
            /// </summary>
            public static Result<Data> Post(Auth auth, Model data)
            {
                // Unlike the two suggestion calls, the caller's Model is posted as the request
                // body directly, with no wrapper object, so its property names are the top-level
                // request fields.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.GetPath(11144), data);
            }

            //Sms服务
            public static Result<Data> Post(AuthVelsalix header, Model data)
            {
                // This must stay on path 11144 like the Auth overload, and it also posts the
                // caller's Model unwrapped.
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.GetPath(11144), data);
            }

            //依据关键词、区域、设备来获取关键词综合排名
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 关键词
                /// </summary>
                public string query { get; set; }

                /// <summary>
                /// 区域编码
                /// </summary>
                public string region { get; set; }

                /// <summary>
                /// 终端
                /// </summary>
                public int device { get; set; }

                /// <summary>
                /// 请求数量
                /// </summary>
                public int num { get; set; }
            }

            /// <summary>
            /// Unlike the suggestion calls, the rank results use their own KwRankType rather than
            /// KrResult.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 关键词综合排名信息
                /// </summary>
                public KwRankType[] kwRankTypes { get; set; }
            }

            /// <summary>
            /// 关键词综合排名信息
            /// </summary>
            public class KwRankType
            {
                /// <summary>
                /// 关键词
                /// </summary>
                public string word { get; set; }

                /// <summary>
                /// 展现量
                /// </summary>
                public int pv { get; set; }

                /// <summary>
                /// 竞争度
                /// </summary>
                public int competition { get; set; }

                /// <summary>
                /// This holds the integer form of the category, while categoryStr carries the
                /// string form of the same value.
                /// </summary>
                public int category { get; set; }

                /// <summary>
                /// 关键词出价
                /// </summary>
                public double bid { get; set; }

                /// <summary>
                /// 关键词击中模式
                /// </summary>
                public int matchType { get; set; }

                /// <summary>
                /// 展现量，字符串
                /// </summary>
                public string pvStr { get; set; }

                /// <summary>
                ///             category，字符串
                /// </summary>
                public string categoryStr { get; set; }

                /// <summary>
                ///             关键字价格
                /// </summary>
                public double price { get; set; }

                /// <summary>
                ///             关键词击中模式，字符串
                /// </summary>
                public string matchTypeStr { get; set; }
            }
        }
    }
}
