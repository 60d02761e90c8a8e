/*
 * Pauses or resumes a batch of campaigns by posting cmd=UpdatePaused to campaigngw/update. The two
 * Post overloads differ only in credential type and helper, each copying ids and flag into a Model
 * and returning the helper's Result of Data.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public class UpdatePaused
        {
            /// <summary>
            /// Auth overload; keep its path and cmd identical to the AuthVelsalix overload, since
            /// both address one command.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, bool paused)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdatePaused", new Model
                {
                    campaignIds = campaignIds,
                    paused = paused
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, bool paused)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdatePaused", new Model
                {
                    campaignIds = campaignIds,
                    paused = paused
                });
            }

            /// <summary>
            /// campaignIds is sent without a null, empty or duplicate check, so an empty array
            /// still produces a request.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 暂停状态(推广计划暂停状态false=启用， true=暂停)
                /// </summary>
                public bool paused { get; set; }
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
