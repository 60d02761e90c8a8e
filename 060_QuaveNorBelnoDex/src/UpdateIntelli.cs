/*
 * Toggles the option named in the class summary for a batch of campaigns by posting
 * cmd=UpdateIntelli to campaigngw/update. Each Post overload wraps the ids and the int flag in a
 * Model and passes it to the ApiClient helper that takes its credential type. It returns the
 * helper's Result of Data unchanged. No state is shared, and neither overload checks its input.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 效果优选
        /// </summary>
        public class UpdateIntelli
        {
            /// <summary>
            /// Keep this cmd string identical to the AuthVelsalix overload below, since both address
            /// one command.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int target)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaigngw/update?cmd=UpdateIntelli", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int target)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdateIntelli", new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }
            /// <summary>
            /// target is an int here, unlike the string target of the gender, network and platform
            /// commands; any int, not just 0 or 1, is sent as given.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 效果优选0:关1:开
                /// </summary>
                public int target { get; set; }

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
