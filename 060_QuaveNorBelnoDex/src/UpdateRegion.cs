/*
 * Changes region targeting for a batch of campaigns by posting cmd=UpdateRegion to
 * campaigngw/update. Each overload packs the ids, the allRegion switch and the region list into a
 * Model. It passes that Model to the ApiClient helper for its credential type and returns that
 * helper's Result of Data. No state is kept between calls.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public class UpdateRegion
        {
            /// <summary>
            /// allRegion and region are not checked against each other: with allRegion 1 a region
            /// array is still sent, and with allRegion 0 a null or empty region passes through.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int allRegion, int[] region)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdateRegion", new Model
                {
                    campaignIds = campaignIds,
                    allRegion = allRegion,
                    region = region
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int allRegion, int[] region)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdateRegion", new Model
                {
                    campaignIds = campaignIds,
                    allRegion = allRegion,
                    region = region
                });
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 地域投放 0:部分地域投放 1:全地域投放
                /// </summary>
                public int allRegion { get; set; }
                /// <summary>
                /// 地域投放
                /// </summary>
                public int[] region { get; set; }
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
