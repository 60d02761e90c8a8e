/*
 * Wraps nine strategy endpoints as nested classes. Each class holds a pair of static Post methods,
 * a Data type for the response and, where the call takes parameters, a Model for the request body.
 * A caller picks the overload by the credential it holds: an Auth goes through
 * ApiClient.PostWithAuthGzip and an AuthVelsalix goes through ApiClient.PostGzipResultAlt, with
 * the same path and body either way. The path comes from ApiPaths.Get with one fixed number per
 * endpoint. The typed Result<Data> is returned as the client gives it, with no checks added here.
 * StrategyType and StrategyKeyword, declared at the end, are shared by several requests and
 * responses, so a change to either alters more than one call.
 */
using System;
using System.Web;
using Prilarix.Common;
using Newtonsoft.Json;
using App.Api;
using Endpoints;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    /// <summary>
    /// The outer class is only a container. It holds no state, so the nested Post methods can be
    /// called in any order and from any thread that the ApiClient calls allow.
    /// </summary>
    public class Strategy
    {
        /// <summary>
        /// 获取关键词托管策略
        /// </summary>
        public class GetStrategyKeywords
        {
            /// <summary>
            /// Sends the strategy id and returns the keywords filed under that strategy. This code
            /// does not check the id: zero or negative values are posted unchanged.
            /// </summary>
            public static Result<Data> Post(Auth auth, long strategyId)
            {
                // The number passed to ApiPaths.Get is what binds this class to its endpoint.
                // Every overload in a class must pass the same number, or the two credential paths
                // would reach different endpoints.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(16496), new Model()
                { strategyId = strategyId });
            }

            /// <summary>
            /// Choosing between this overload and the Auth one is done at compile time by the
            /// argument's type. A null header typed as AuthVelsalix therefore still lands here.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long strategyId)
            {
                // This is the same path and body as the Auth overload, sent through the AuthVelsalix
                // send path.
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(16496), new Model()
                { strategyId = strategyId });
            }

            /// <summary>
            /// Request body for the keyword lookup. With default member naming the property name
            /// becomes the field name, so strategyId must keep this spelling.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Carries the id of the strategy whose keywords are wanted.
                /// </summary>
                public long strategyId { get; set; }
            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// Holds the returned keywords as StrategyKeyword items, the same type that
                /// AddStrategyKeyword sends. Whether an empty result arrives as null or as an empty
                /// array is up to the response, so readers should handle both.
                /// </summary>
                public StrategyKeyword[] strategyKeywords { get; set; }
            }

        }

        /// <summary>
        /// 删除关键词托管策略
        /// </summary>
        public class DeleteStrategyKeyword
        {
            /// <summary>
            /// Removes the listed keyword entries from one strategy. The keywordIds array is passed
            /// by reference into the body unchanged, so a null or empty array is sent as it is.
            /// </summary>
            public static Result<Data> Post(Auth auth, long strategyId, long[] keywordIds)
            {
                // The Model built here copies both arguments directly. No filtering of duplicate
                // or zero ids happens before sending.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(16618), new Model()
                {
                    strategyId = strategyId,
                    keywordIds = keywordIds
                });
            }

            /// <summary>
            /// Mirrors the Auth overload field for field. Only the send helper differs.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long strategyId, long[] keywordIds)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(16618), new Model()
                {
                    strategyId = strategyId,
                    keywordIds = keywordIds
                });
            }

            /// <summary>
            /// Both members are required by the call, but nothing here enforces that.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 托管策略Id
                /// </summary>
                public long strategyId { get; set; }
                /// <summary>
                /// 关键词托管策略Id数组
                /// </summary>
                public long[] keywordIds { get; set; }
            }

            /// <summary>
            /// 返回数据实体
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 删除结果0：失败，1：成功
                /// </summary>
                public int result { get; set; }
                /// <summary>
                /// 成功删除的关键词托管策略ID数组
                /// </summary>
                public long[] keywordIds { get; set; }
            }
        }

        /// <summary>
        /// 删除托管策略
        /// </summary>
        public class DeleteStrategy
        {
            /// <summary>
            /// Deletes a whole strategy by id. Result.Data.result reports the outcome using the
            /// values in the field's comment.
            /// </summary>
            public static Result<Data> Post(Auth auth, long strategyId)
            {
                // The body carries only the strategy id. Keywords under the strategy are not named
                // in this request.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(16744), new Model()
                {
                    strategyId = strategyId
                });
            }

            /// <summary>
            /// The same request sent through the AuthVelsalix path.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long strategyId)
            {
                // Uses the same ApiPaths number as the Auth overload above, so both reach one
                // endpoint.
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(16744), new Model()
                {
                    strategyId = strategyId
                });
            }

            /// <summary>
            /// A single-field body. It is kept separate from GetStrategyKeywords.Model so that each
            /// endpoint's shape can change on its own.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 托管策略Id
                /// </summary>
                public long strategyId { get; set; }
            }

            /// <summary>
            /// 返回数据实体
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 删除结果0：失败，1：成功
                /// </summary>
                public int result { get; set; }
            }

        }

        /// <summary>
        /// 获取托管策略
        /// </summary>
        public class GetStrategies
        {
            /// <summary>
            /// Lists every strategy for the credential. The call takes no parameters.
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {
                // A bare new object() is sent as the body because the endpoint needs no fields. It
                // has no members, so nothing but an empty body is serialized.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(16856), new object());
            }

            /// <summary>
            /// The same empty body, sent through the AuthVelsalix path.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(16856), new object());
            }

            /// <summary>
            /// No Model class exists here because the request carries no fields.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Reuses StrategyType, the same type that AddStrategy and UpdateStrategy send. A
                /// listed strategy can therefore be edited and posted back to UpdateStrategy
                /// without conversion.
                /// </summary>
                public StrategyType[] strategies { get; set; }
            }
        }

        /// <summary>
        /// 获取关键词托管策略报告
        /// </summary>
        public class GetStrategyKeywordReport
        {
            /// <summary>
            /// Fetches per-keyword report rows for one strategy over a date range. The dates are
            /// not compared here, so a start after the end is still sent, and the endpoint decides
            /// what that returns.
            /// </summary>
            public static Result<Data> Post(Auth auth, long strategyId, DateTime startDate, DateTime endDate)
            {
                // The DateTime values go into the body as given. Their Kind and time-of-day parts
                // are kept, and the serializer decides how they are written.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(16966), new Model()
                {
                    strategyId = strategyId,
                    startDate = startDate,
                    endDate = endDate
                });
            }

            /// <summary>
            /// Same body and path as the Auth overload, sent with the AuthVelsalix header.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long strategyId, DateTime startDate, DateTime endDate)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(16966), new Model()
                {
                    strategyId = strategyId,
                    startDate = startDate,
                    endDate = endDate
                });
            }
            /// <summary>
            /// Request body for the keyword report: one strategy id plus an inclusive-looking
            /// range. Whether the end date is inclusive is not decided in this code.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 托管策略Id
                /// </summary>
                public long strategyId { get; set; }
                /// <summary>
                /// 查询起始日期
                /// </summary>
                public DateTime startDate { get; set; }
                /// <summary>
                /// 查询截止日期
                /// </summary>
                public DateTime endDate { get; set; }
            }

            /// <summary>
            /// The response wrapper. Its rows are the nested StrategyKeywordReport type, not the
            /// shared StrategyKeyword.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Each row is one keyword under the strategy, carrying its unit and plan names, so
                /// several rows can share one strategyId.
                /// </summary>
                public StrategyKeywordReport[] strategyKeywordReports { get; set; }
            }


            /// <summary>
            /// 托管策略报告类
            /// </summary>
            [Serializable]
            public class StrategyKeywordReport
            {
                /// <summary>
                /// 托管策略Id
                /// </summary>
                public long strategyId { get; set; }

                /// <summary>
                /// 托管策略名称
                /// </summary>
                public string strategyName { get; set; }

                /// <summary>
                /// 关键词
                /// </summary>
                public string keyword { get; set; }

                /// <summary>
                /// 所属推广单元
                /// </summary>
                public string adgroup { get; set; }

                /// <summary>
                /// 所属推广计划
                /// </summary>
                public string campaign { get; set; }

                /// <summary>
                /// 最大出价比例
                /// </summary>
                public double maxBidRate { get; set; }

                /// <summary>
                /// 平均出价比例
                /// </summary>
                public double avgBidRate { get; set; }

                /// <summary>
                /// 自动出价次数
                /// </summary>
                public long autoBidTimes { get; set; }

                /// <summary>
                /// 自动出价成功次数
                /// </summary>
                public long autoBidSuccessTimes { get; set; }

                /// <summary>
                /// 托管后的点击量
                /// </summary>
                public long bidSuccessClicks { get; set; }

                /// <summary>
                /// 托管后的消费
                /// </summary>
                public double bidSuccessCost { get; set; }

                /// <summary>
                /// 托管后的点击率
                /// </summary>
                public double bidSuccessCtr { get; set; }

                /// <summary>
                /// 托管后的平均点击价格
                /// </summary>
                public double bidSuccessAp { get; set; }

                /// <summary>
                /// 托管后的平均消费
                /// </summary>
                public double bidSuccessAcp { get; set; }

                /// <summary>
                /// 目标出价排名
                /// </summary>
                public int bidSuccessRank { get; set; }
            }
        }

        /// <summary>
        /// 获取托管策略报告
        /// </summary>
        public class GetStrategyReport
        {
            /// <summary>
            /// Fetches strategy-level report rows over a date range for all strategies. No strategy
            /// id is taken, unlike GetStrategyKeywordReport.
            /// </summary>
            public static Result<Data> Post(Auth auth, DateTime startDate, DateTime endDate)
            {
                // Only the two dates go into the body.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(17098), new Model()
                {
                    startDate = startDate,
                    endDate = endDate
                });
            }

            /// <summary>
            /// The same request, sent through the AuthVelsalix path.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, DateTime startDate, DateTime endDate)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(17098), new Model()
                {
                    startDate = startDate,
                    endDate = endDate
                });
            }

            /// <summary>
            /// Holds only the date range. No filtering by strategy is possible through this Model.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 查询起始日期
                /// </summary>
                public DateTime startDate { get; set; }
                /// <summary>
                /// 查询截止日期
                /// </summary>
                public DateTime endDate { get; set; }
            }

            /// <summary>
            /// The response wrapper for strategy-level rows.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Rows use the nested StrategyReport type, which has one row per strategy rather
                /// than one per keyword.
                /// </summary>
                public StrategyReport[] strategyReports { get; set; }
            }

            /// <summary>
            /// 托管策略报告类
            /// </summary>
            [Serializable]
            public class StrategyReport
            {

                /// <summary>
                /// 托管策略Id
                /// </summary>
                public long strategyId { get; set; }

                /// <summary>
                /// 托管策略名称
                /// </summary>
                public string strategyName { get; set; }

                /// <summary>
                /// 平均出价比例
                /// </summary>
                public double avgBidRate { get; set; }

                /// <summary>
                /// 自动出价次数
                /// </summary>
                public long autoBidTimes { get; set; }

                /// <summary>
                /// 自动出价成功次数
                /// </summary>
                public long autoBidSuccessTimes { get; set; }

                /// <summary>
                /// 托管后的点击量
                /// </summary>
                public long bidSuccessClicks { get; set; }

                /// <summary>
                /// 托管后的消费
                /// </summary>
                public double bidSuccessCost { get; set; }

                /// <summary>
                /// 托管后的点击率
                /// </summary>
                public double bidSuccessCtr { get; set; }

                /// <summary>
                /// 托管后的平均点击价格
                /// </summary>
                public double bidSuccessAcp { get; set; }

                /// <summary>
                /// 目标出价排名
                /// </summary>
                public int bidSuccessRank { get; set; }
            }
        }

        /// <summary>
        /// 更新托管策略
        /// </summary>
        public class UpdateStrategy
        {
            /// <summary>
            /// Sends changed strategies in one batch. Per the StrategyType comment, each item needs
            /// strategyId set for an update.
            /// </summary>
            public static Result<Data> Post(Auth auth, StrategyType[] datas)
            {
                // The caller's array is placed into the Model as it is, under the member name
                // strategys.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(17216), new Model()
                {
                    strategys = datas
                });
            }

            /// <summary>
            /// Mirrors the Auth overload with the AuthVelsalix header.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, StrategyType[] datas)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(17216), new Model()
                {
                    strategys = datas
                });
            }
            /// <summary>
            /// Request body for updates. The member is named strategys, and that spelling is what
            /// the body carries under default naming.
            /// </summary>
            [Serializable]
            public class Model
            {
                public StrategyType[] strategys { get; set; }
            }

            /// <summary>
            /// The response reports only which ids succeeded, not the updated values.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Any strategyId that was sent but is missing here was not updated. The comparison
                /// has to be done by the caller.
                /// </summary>
                public long[] successIds { get; set; }
            }

        }

        /// <summary>
        /// 新增关键词托管策略
        /// </summary>
        public class AddStrategyKeyword
        {
            /// <summary>
            /// Adds keyword entries to strategies in one batch. Each StrategyKeyword names its own
            /// strategyId, so one call can touch several strategies.
            /// </summary>
            public static Result<Data> Post(Auth auth, StrategyKeyword[] datas)
            {
                // The array is wrapped under strategyKeywords, the same member name the response
                // uses.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(17328), new Model()
                {
                    strategyKeywords = datas
                });
            }

            /// <summary>
            /// The AuthVelsalix counterpart of the Auth overload, with the same path number.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, StrategyKeyword[] datas)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(17328), new Model()
                {
                    strategyKeywords = datas
                });
            }

            /// <summary>
            /// Request body for adding keywords.
            /// </summary>
            [Serializable]
            public class Model
            {
                public StrategyKeyword[] strategyKeywords { get; set; }
            }

            /// <summary>
            /// The response echoes StrategyKeyword items, the same shape that was sent.
            /// </summary>
            [Serializable]
            public class Data
            {
                public StrategyKeyword[] strategyKeywords { get; set; }
            }

        }

        /// <summary>
        /// 添加托管策略
        /// </summary>
        public class AddStrategy
        {
            /// <summary>
            /// Creates strategies in one batch. strategyId is left null on input, per the
            /// StrategyType comment.
            /// </summary>
            public static Result<Data> Post(Auth auth, StrategyType[] datas)
            {
                // Same body member name, strategys, as UpdateStrategy, but a different ApiPaths
                // number.
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Get(17448), new Model()
                {
                    strategys = datas
                });
            }

            /// <summary>
            /// The AuthVelsalix counterpart, with an identical body.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, StrategyType[] datas)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Get(17448), new Model()
                {
                    strategys = datas
                });
            }

            /// <summary>
            /// Request body for new strategies.
            /// </summary>
            [Serializable]
            public class Model
            {
                public StrategyType[] strategys { get; set; }
            }

            /// <summary>
            /// The response returns StrategyType items rather than a list of ids, unlike
            /// UpdateStrategy.
            /// </summary>
            [Serializable]
            public class Data
            {
                public StrategyType[] strategys { get; set; }
            }
        }


        /// <summary>
        /// 托管策略
        /// </summary>
        [Serializable]
        public class StrategyType
        {
            /// <summary>
            /// 托管策略Id(仅在更新托管策略时需要)
            /// </summary>
            public long? strategyId { get; set; }

            /// <summary>
            /// 托管策略名称
            /// </summary>
            public string strategyName { get; set; }

            /// <summary>
            /// 目标出价排名
            /// </summary>
            public int? targetRank { get; set; }

            /// <summary>
            /// 平均出价比例（且必须大于等于底线出价比例）
            /// </summary>
            public double? bidRate { get; set; }

            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? pause { get; set; }
        }

        /// <summary>
        /// 托管关键词
        /// </summary>
        [Serializable]
        public class StrategyKeyword
        {
            /// <summary>
            /// 托管策略Id
            /// </summary>
            public long? strategyId { get; set; }

            /// <summary>
            /// 关键字Id
            /// </summary>
            public long? strategyKeywordId { get; set; }

            /// <summary>
            /// 关键词
            /// </summary>
            public string strategyKeyword { get; set; }


        }
    }
}
