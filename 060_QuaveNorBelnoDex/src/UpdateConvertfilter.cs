/*
 * Changes the charging mode of a set of campaigns by posting their IDs and a target code to
 * campaign/updateconvertfilter, then returns the campaign IDs from the response. Both overloads
 * build the same Model from the caller's arguments. The Auth overload sends it through
 * PostWithAuthGzip and the AuthVelsalix overload through PostGzipResultAlt.
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：更改计费方式 /sem/{版本号}/campaign/updateconvertfilter
        /// https://developer.baidu.com/dev#/new-doc-details?id=2332&tabid=60&wt=0
        /// </summary>
        public class UpdateConvertfilter
        {
            /// <summary>
            /// target is copied through as an int with no range check, so a value other than 0
            /// (click) or 1 (conversion) is sent as given.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int target)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updateconvertfilter", reqModel);
            }

            /// <summary>
            /// Same request as the Auth overload, sent with the AuthVelsalix login.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int target)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    target = target
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updateconvertfilter", reqModel);
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// Every listed campaign gets the single target value set below.
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 点击消费模式: 0, 转化消费模式: 1
                /// </summary>
                public int target { get; set; }
            }
            [Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }
    }
}
