/*
 * Wraps four campaign-plan operations (get, add, update and delete) as typed requests. Each method
 * fills the body of a new PostData built from the auth header, then passes PostData.Data() to
 * Http.HttpPost at the address GetUrl gives for the operation name. The nested classes are the
 * shapes sent and received: the campaign record with its schedule and app info, the filter, one
 * request body per operation, and the Field enum. Only getCampaignFeed changes its input before
 * sending, turning Field values into their names.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// 推广计划服务。
    /// </summary>
    public class CampaignFeedService : serviceBaisc
    {
        /// <summary>
        /// 获取推广计划信息。
        /// </summary>
        /// <param name="header">认证头部。</param>
        /// <param name="campaignFeedIds">推广计划 ID 列表。</param>
        /// <param name="campaignFeedFilter">推广计划过滤条件。</param>
        /// <param name="fields">要获取的推广计划数据字段。</param>
        /// <returns>推广计划。</returns>
        public Result<CampaignFeedType> getCampaignFeed(AuthHeader header, long[] campaignFeedIds, CampaignFeedFilterType campaignFeedFilter, params Field[] fields)
        {
            PostData<getCampaignFeedRequest> PostData = new PostData<getCampaignFeedRequest>(header);
            // The ids and the filter are assigned as given, so a null array or filter is sent as
            // null without any check here.
            PostData.body.campaignFeedIds = campaignFeedIds;
            PostData.body.campaignFeedFilter = campaignFeedFilter;
            // With no fields requested, the request asks for every field instead of none.
            if (fields == null || fields.Length == 0)
            {
                // GetNames returns the names of all 14 Field members in value order, from
                // "campaignFeedId" through "objective".
                PostData.body.campaignFeedFields = System.Enum.GetNames(typeof(Field));
            }
            else
            {
                // Converts each requested Field to its member name, keeping caller order and
                // duplicates; for example {budget, pause, budget} becomes {"budget", "pause",
                // "budget"}.
                var data = new string[fields.Length];
                for (int x = 0; x < fields.Length; x++)
                {
                    data[x] = fields[x].ToString();
                }
                PostData.body.campaignFeedFields = data;
            }
            // Each call posts to the service address with the method name appended, e.g.
            // "getCampaignFeed".
            return Http.HttpPost<CampaignFeedType>(GetUrl("getCampaignFeed"), PostData.Data());
        }
        /// <summary>
        /// 推广计划增加。
        /// </summary>
        /// <param name="header">认证头部。</param>
        /// <param name="campaignTypes">推广计划信息。</param>
        /// <returns>推广计划增加结果。</returns>
        public Result<CampaignFeedType> addCampaignFeed(AuthHeader header, CampaignFeedType[] campaignTypes)
        {
            PostData<addCampaignFeedRequest> PostData = new PostData<addCampaignFeedRequest>(header);
            // The caller's array is sent unchanged; nothing checks for null, an empty array, or
            // records without an id.
            PostData.body.campaignFeedTypes = campaignTypes;
            return Http.HttpPost<CampaignFeedType>(GetUrl("addCampaignFeed"), PostData.Data());
        }
        /// <summary>
        /// 推广计划修改。
        /// </summary>
        /// <param name="header">认证头部。</param>
        /// <param name="campaignTypes">推广计划信息。</param>
        /// <returns>推广计划修改结果。</returns>
        public Result<CampaignFeedType> updateCampaignFeed(AuthHeader header, CampaignFeedType[] campaignTypes)
        {
            PostData<updateCampaignFeedRequest> PostData = new PostData<updateCampaignFeedRequest>(header);
            PostData.body.campaignFeedTypes = campaignTypes;
            return Http.HttpPost<CampaignFeedType>(GetUrl("updateCampaignFeed"), PostData.Data());
        }
        /// <summary>
        /// 推广计划删除。
        /// </summary>
        /// <param name="header">认证头部。</param>
        /// <param name="campaignIds">推广计划 ID 列表。</param>
        /// <returns>推广计划删除结果。</returns>
        public Result<CampaignFeedType> deleteCampaignFeed(AuthHeader header, long[] campaignIds)
        {
            PostData<deleteCampaignFeedRequest> PostData = new PostData<deleteCampaignFeedRequest>(header);
            // The campaignIds parameter fills the body's campaignFeedIds property, so the outgoing
            // name differs from the parameter name.
            PostData.body.campaignFeedIds = campaignIds;
            return Http.HttpPost<CampaignFeedType>(GetUrl("deleteCampaignFeed"), PostData.Data());
        }
       
        [Serializable]
        public class CampaignFeedType
        {
            /// <summary>
            /// Unlike most other members this is a non-nullable long, so an unset id stays 0
            /// instead of null.
            /// </summary>
            public long campaignFeedId { get; set; }
            public string campaignFeedName { get; set; }
            public int? subject { get; set; }
            public AppinfoType appinfo { get; set; }

           
            public double? budget { get; set; }

            public string starttime { get; set; }
            public string endtime { get; set; }


            /// <summary>
            /// The schedule is a list of weekday and hour ranges described by ScheduleType.
            /// </summary>
            public ScheduleType[] schedule { get; set; }

            public int? bgtctltype { get; set; }

            public bool? pause { get; set; }
            public int? status { get; set; }
            public int? bstype { get; set; }
            public int? campaignType { get; set; }
            public int? objective { get; set; }
        }
        [Serializable]
        public class ScheduleType
        {
            /// <summary>
            /// Plain ints with no range or order check here, so startHour greater than endHour is
            /// passed through as given.
            /// </summary>
            public int weekDay { get; set; }
            public int startHour { get; set; }
            public int endHour { get; set; }
        }
        [Serializable]
        public class AppinfoType
        {
            public string appName { get; set; }
            public string apkName { get; set; }
            public string appUrl { get; set; }
            public long? docId { get; set; }
            public long? channelId { get; set; }
            public string openurl { get; set; }
        }
        [Serializable]
        public class CampaignFeedFilterType
        {
            /// <summary>
            /// A public field rather than a property, unlike every other member of these request
            /// and record classes.
            /// </summary>
            public int[] bstype;
        }
        [Serializable]
        public class getCampaignFeedRequest
        {
            /// <summary>
            /// 获取的推广计划数据字段。
            /// </summary>
            public string[] campaignFeedFields { get; set; }
            /// <summary>
            /// 推广计划 ID 列表。
            /// </summary>
            public long[] campaignFeedIds { get; set; }
            /// <summary>
            /// 推广计划过滤条件。
            /// </summary>
            public CampaignFeedFilterType campaignFeedFilter { get; set; }
        }
        [Serializable]
        public class addCampaignFeedRequest
        {
            public CampaignFeedType[] campaignFeedTypes { get; set; }
        }
        [Serializable]
        public class updateCampaignFeedRequest
        {
            public CampaignFeedType[] campaignFeedTypes { get; set; }
        }
        [Serializable]
        public class deleteCampaignFeedRequest
        {
            public long[] campaignFeedIds { get; set; }
        }
        [Serializable]
        public enum Field
        {
            campaignFeedId,
            campaignFeedName,
            subject,
            appinfo,
            budget,
            starttime,
            endtime,
            schedule,
            bgtctltype,
            pause,
            status,
            bstype,
            /// <summary>
            /// 推广计划内创意的类型。0：自定义模板样式创意；11：通用模板样式创意，可传入图文、图集左文右图、图集左图右文或视频信息流创意；31：搜索创意，可传入标题、描述创意，对应百青藤标题描述样式创意
            /// </summary>
            campaignType,
            /// <summary>
            /// 推广目标
            /// https://fengchao.baidu.com/nirvana/main.html#/toolbox/system?device=feed
            /// </summary>
            objective,
        }

    }
}
