using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        public partial class UpdateDateAndPeriod
        {
            /// <summary>
            /// This command is posted only through the AuthVelsalix path. campaignIds and schedule go
            /// into the body as given, with no null or empty check here.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, ScheduleType schedule)
            {
                return ApiClient.PostGzipResultAlt<Data>(header, "campaigngw/update?cmd=UpdateDateAndPeriod", new Model
                {
                    campaignIds = campaignIds,
                    schedule = schedule
                });
            }

            /// <summary>
            /// Request body. Renaming a property changes the field the service receives.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long[] campaignIds { get; set; }
                /// <summary>
                /// 投放计划
                /// </summary>
                public ScheduleType schedule { get; set; }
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
