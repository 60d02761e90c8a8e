/*
 * Sets the mobile-site targeting for a batch of campaigns by posting cmd=UpdatePlatform to
 * campaigngw/update. Each overload wraps its arguments in a Model and hands it to the ApiClient
 * helper for its credential type, returning that helper's Result of Data.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public class UpdatePlatform
        {
            /// <summary>
            /// Auth credentials use PostWithAuthGzip while AuthVelsalix uses PostGzipResultAlt;
            /// both share one path and cmd.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdatePlatform", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdatePlatform", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }
            /// <summary>
            /// target is not checked against MOBILE or OTHER here, so any other string reaches the
            /// body unchanged.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                ///移动站点(MOBILE:移动，OTHER:非移动)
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
