/*
 * Posts a gender-targeting change for a batch of campaign ids to campaigngw/update with
 * cmd=UpdateGender. Each of the two Post overloads builds a Model from its arguments and hands it,
 * with the endpoint path, to an ApiClient helper matched to its credential type. It returns that
 * helper's Result of Data unchanged. Nothing is stored between calls, so calls need no set order.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public class UpdateGender
        {
            /// <summary>
            /// The Auth overload uses PostWithAuthGzip and the AuthVelsalix overload uses
            /// PostGzipResultAlt. Both must keep the same path and cmd.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdateGender", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdateGender", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }
            /// <summary>
            /// Request body; both overloads fill it the same way, so a new field must be set in
            /// each of them.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 性别定向
                /// </summary>
                public string target { get; set; }
            }
            /// <summary>
            /// Response payload read back into the Result, holding the campaign ids.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划ID
                /// </summary>
                public long[] campaignIds { get; set; }
            }
        }
    }
}
