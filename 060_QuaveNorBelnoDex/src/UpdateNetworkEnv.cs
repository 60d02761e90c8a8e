/*
 * Sets the network-environment targeting string on a batch of campaigns by posting
 * cmd=UpdateNetworkEnv to campaigngw/update. Each Post overload copies its ids and target into a
 * Model and hands it to the ApiClient helper for its credential type, returning that helper's
 * Result of Data.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public class UpdateNetworkEnv
        {
            /// <summary>
            /// Auth credentials go through PostWithAuthGzip; the path and cmd must match the
            /// AuthVelsalix overload below.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdateNetworkEnv", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdateNetworkEnv", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }
            /// <summary>
            /// No value list for target is enforced here; the string, even null or empty, is posted
            /// as given.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 上网环境
                /// </summary>
                public string target { get; set; }
            }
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
