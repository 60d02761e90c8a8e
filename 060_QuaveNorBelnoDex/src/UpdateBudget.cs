/*
 * Builds a budget change for a set of campaign IDs and posts it gzip-compressed to the
 * campaign/updatebudget path. The two Post overloads build the same Model and differ only in login
 * type and client call. The budget travels as text, so the no-limit value -1 goes out as "-1".
 */
using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：调整预算 /sem/{版本号}/campaign/updatebudget
        /// https://developer.baidu.com/dev#/new-doc-details?id=2326&tabid=60&wt=0
        /// </summary>
        public class UpdateBudget
        {
            /// <summary>
            /// campaignIds is passed through unchecked, so null or empty arrays reach the request
            /// as they are; force defaults to true and becomes forceBudget.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, double budget, bool force = true)
            {
                // Any budget other than -1 is formatted with the invariant culture, so 12.5 is
                // sent as "12.5" even under a comma-decimal locale.
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    //* [float类型,预算。不限预算输入-1]
                    budget = (budget == -1 ? "-1" : budget.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                    forceBudget = force
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatebudget", reqModel);
            }

            /// <summary>
            /// Same budget rule as the Auth overload, sent with the AuthVelsalix login.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, double budget, bool force = true)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    //* [float类型,预算。不限预算输入-1]
                    budget = (budget == -1 ? "-1" : budget.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                    forceBudget = force
                };
                return ApiClient.PostGzipResultAlt<Data>(header, "campaign/updatebudget", reqModel);
            }

            [Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string budget { get; set; }
                public bool forceBudget { get; set; }
            }
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Holds the campaign IDs returned in the response.
                /// </summary>
                public long[] campaignIds { get; set; }
            }
        }
    }
}
