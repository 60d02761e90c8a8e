/*
 * Wraps the campaign endpoints of the ad platform's HTTP API. Each public method wraps its request
 * object in a PostData, builds the endpoint URL with the inherited BuildUrl, and sends it through
 * KuaishouHttpClient.PostWithRetry, which returns a typed Result. The methods keep no state of
 * their own, so they can be called in any order. The nested classes are the request and response
 * shapes, and their snake_case property names follow the API's JSON field names.
 */
using System;
using System.Collections.Generic;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    /// <summary>
    /// Each call sends JSON for one advertiser account and allows up to 3 attempts, except create,
    /// which makes a single attempt because it is not safe to repeat.
    /// </summary>
    public class CampaignService : serviceBasic
    {
        /// <summary>
        /// Unlike every other call here, this one reads from a report path rather than an ad path;
        /// the response pairs a total_count with the list of details.
        /// </summary>
        public Result<CampaignService.listResponse> list(
          AuthHeader header,
          CampaignService.listRequest req)
        {
            PostData<CampaignService.listRequest> postData = new PostData<CampaignService.listRequest>(req);
            return KuaishouHttpClient.PostWithRetry<CampaignService.listResponse, CampaignService.listRequest>(header, this.BuildUrl("/rpc/v3_7/report/ad/campaign/list?access_token=", "", "", "&advertiser_id="), postData, "application/json; charset=UTF-8", 3, false);
        }

        /// <summary>
        /// On success the response carries only the new campaign_id, which the status, budget and
        /// update calls then take as input.
        /// </summary>
        public Result<CampaignService.createResponse> create(
          AuthHeader header,
          CampaignService.createRequest req)
        {
            PostData<CampaignService.createRequest> postData = new PostData<CampaignService.createRequest>(req);
            return KuaishouHttpClient.PostWithRetry<CampaignService.createResponse, CampaignService.createRequest>(header, this.BuildUrl("/rpc/v3_7/ad/campaign/create?access_token=", "", "", "&advertiser_id="), postData, "application/json; charset=UTF-8", 1, false);
        }

        /// <summary>
        /// This is the only call that passes BuildUrl a second path, and that path is the same
        /// update path the update method uses.
        /// </summary>
        public Result<CampaignService.updateStatusResponse> updateStatus(
          AuthHeader header,
          CampaignService.updateStatusRequest req)
        {
            PostData<CampaignService.updateStatusRequest> postData = new PostData<CampaignService.updateStatusRequest>(req);
            return KuaishouHttpClient.PostWithRetry<CampaignService.updateStatusResponse, CampaignService.updateStatusRequest>(header, this.BuildUrl("/rpc/v3_7/ad/campaign/update_onoffline?access_token=", "/rpc/v3_7/ad/campaign/update?access_token=", "", "&advertiser_id="), postData, "application/json; charset=UTF-8", 3, false);
        }

        /// <summary>
        /// The response type is object, so callers get back no parsed fields beyond what Result
        /// itself carries.
        /// </summary>
        public Result<object> updateBudget(
          AuthHeader header,
          CampaignService.updateBudgetRequest req)
        {
            PostData<CampaignService.updateBudgetRequest> postData = new PostData<CampaignService.updateBudgetRequest>(req);
            return KuaishouHttpClient.PostWithRetry<object, CampaignService.updateBudgetRequest>(header, this.BuildUrl("/rpc/v3_7/ad/campaign/update_budget?access_token=", "", "", "&advertiser_id="), postData, "application/json; charset=UTF-8", 3, false);
        }

        public Result<CampaignService.updateResponse> update(
          AuthHeader header,
          CampaignService.updateRequest req)
        {
            PostData<CampaignService.updateRequest> postData = new PostData<CampaignService.updateRequest>(req);
            return KuaishouHttpClient.PostWithRetry<CampaignService.updateResponse, CampaignService.updateRequest>(header, this.BuildUrl("/rpc/v3_7/ad/campaign/update?access_token=", "", "", "&advertiser_id="), postData, "application/json; charset=UTF-8", 3, false);
        }

        [Serializable]
        public class listRequest : serviceBasic.getRequest
        {
            /// <summary>
            /// All four filters are nullable, so a caller can set any mix of them and leave the
            /// rest unset.
            /// </summary>
            public long? campaign_id { get; set; }

            public string campaign_name { get; set; }

            public int? campaign_type { get; set; }

            public int? status { get; set; }
        }

        public class CampaignInfo
        {
            public long campaign_id { get; set; }

            public string campaign_name { get; set; }

            public int campaign_type { get; set; }

            public int status { get; set; }

            public int put_status { get; set; }

            public int create_channel { get; set; }

            /// <summary>
            /// Timestamps are kept as strings and are not parsed here, so callers who need dates
            /// must convert them.
            /// </summary>
            public string create_time { get; set; }

            public string update_time { get; set; }

            /// <summary>
            /// Unlike updateRequest, the budget fields here are not nullable, so a day_budget left
            /// unset holds 0.
            /// </summary>
            public long day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }
        }

        public class listResponse
        {
            public int total_count { get; set; }

            public List<CampaignService.CampaignInfo> details { get; set; }
        }

        [Serializable]
        public class createRequest
        {
            public long advertiser_id { get; set; }

            public string campaign_name { get; set; }

            public int type { get; set; }

            public long day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }
        }

        public class createResponse
        {
            public long campaign_id { get; set; }
        }

        [Serializable]
        public class updateStatusRequest
        {
            public long advertiser_id { get; set; }

            /// <summary>
            /// This request carries both a single nullable campaign_id and a campaign_ids array,
            /// and the response echoes the same pair.
            /// </summary>
            public long? campaign_id { get; set; }

            public long[] campaign_ids { get; set; }

            public int put_status { get; set; }
        }

        [Serializable]
        public class updateStatusResponse
        {
            public long? campaign_id { get; set; }

            public long[] campaign_ids { get; set; }
        }

        [Serializable]
        public class updateBudgetRequest
        {
            public long advertiser_id { get; set; }

            public long campaign_id { get; set; }

            /// <summary>
            /// This field is a plain long, so a request built without setting it carries 0.
            /// </summary>
            public long day_budget { get; set; }
        }

        [Serializable]
        public class updateRequest
        {
            public long advertiser_id { get; set; }

            public long campaign_id { get; set; }

            public string campaign_name { get; set; }

            /// <summary>
            /// This is nullable here, unlike createRequest and updateBudgetRequest, so an update
            /// can leave the budget unset while it changes other fields.
            /// </summary>
            public long? day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }
        }

        public class updateResponse
        {
            public long campaign_id { get; set; }
        }
    }
}
