/*
 * Wraps the advertising web API's campaign endpoints in typed methods: listing, detail lookup,
 * batch creation, status changes and renaming. Each method follows the same path. It appends the
 * caller's ph value to the endpoint URL, serializes the request object as the JSON body of a POST,
 * and attaches the AuthHeader cookies. It then deserializes the reply and maps it onto a Result.
 * The methods share no fields of their own and call none of each other, so no call order is
 * required beyond having a valid AuthHeader.
 */
using Prilarix.Common;
using QuaveNor.Kuaishou;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WebRequests;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// The server's numeric result field is copied into Result.code, and only a value of 1 is
    /// treated as success.
    /// </summary>
    public class CampaignService : serviceBasicWeb
    {
        #region 计划查询

        /// <summary>
        /// Reply shape for the list call: campaigns and pageInfo are passed straight through to the
        /// caller, and error_msg becomes Result.message.
        /// </summary>
        public class getResponse
        {
            public long result { get; set; }
            public pageInfo pageInfo { get; set; }
            public Object Summary { get; set; }
            public string hostname { get; set; }
            public List<campaign> campaigns { get; set; }
            public string error_msg { get; set; }
        }

        /// <summary>
        /// One campaign record, shared by the list and detail replies. impressionBudget is
        /// nullable, so a reply without that value leaves it null rather than 0.
        /// </summary>
        public class campaign
        {
            public long campaignId { get; set; }
            public long gdStatus { get; set; }
            public long type { get; set; }
            public long dayBudget { get; set; }
            public long? impressionBudget { get; set; }
            public long firstBrush { get; set; }
            public long[] budgetSchedule { get; set; }
            public string campaignName { get; set; }
        }
        /// <summary>
        /// When pageinfo is null, the request keeps whatever paging getRequest starts with. The
        /// pageInfo copied back from the reply lets a caller ask for the next page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<campaign>> ListCampaigns(AuthHeader header, pageInfo pageinfo = null)
        {
            string url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/get?ph=" + header.ph;
            getRequest req = new getRequest();
            if (pageinfo != null)
            {
                req.pageInfo = pageinfo;
            }
            RequestParament paraments = new RequestParament(url, RequestMethod.POST);
            paraments.Cookies = header.cookies;
            paraments.PostData = MyJson.SerializeObject(req);

            Result<List<campaign>> result = new Result<List<campaign>>();

            // If the body deserializes to null, the else branch marks the result Fail with code -1
            // and leaves data, message and pageInfo unset.
            var response = MyJson.Deserialize<getResponse>(HttpRequestHelper.SendRequest(paraments).Html);
            if (response != null)
            {
                // Any result other than 1, for example 0, gives Fail, but code and error_msg are
                // still copied so the caller can see the server's reason.
                result.status = (response.result == 1L ? ResultStatus.Success : ResultStatus.Fail);
                result.code = response.result;
                result.message = response.error_msg;
                result.data = response.campaigns;
                result.pageInfo = response.pageInfo;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1L;
            }
            return result;
        }


        #endregion

        #region 计划详情

        /// <summary>
        /// Fetches a single campaign by id. Same flow as ListCampaigns, but the payload is read
        /// from the reply's campaign property and no paging is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<campaign> detail(AuthHeader header, detailRequest req)
        {
            string url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/detail?ph=" + header.ph;

            RequestParament paraments = new RequestParament(url, RequestMethod.POST);
            paraments.Cookies = header.cookies;
            paraments.PostData = MyJson.SerializeObject(req);

            Result<campaign> result = new Result<campaign>();

            var response = MyJson.Deserialize<detailResponse>(HttpRequestHelper.SendRequest(paraments).Html);
            if (response != null)
            {
                result.status = (response.result == 1L ? ResultStatus.Success : ResultStatus.Fail);
                result.code = response.result;
                result.message = response.error_msg;
                result.data = response.campaign;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1L;
            }
            return result;
        }
        /// <summary>
        /// campaignId is a string here, while campaign ids elsewhere in this class are long, so
        /// callers must convert.
        /// </summary>
        [Serializable]
        public class detailRequest
        {
            public string campaignId { get; set; }
        }

        public class detailResponse
        {
            public long result { get; set; }
            public string hostname { get; set; }
            public campaign campaign { get; set; }
            public string error_msg { get; set; }
        }
        #endregion

        #region 添加计划
        /// <summary>
        /// Creates every addInfo in campaignTypes with one POST. On success, data holds the
        /// addResult list, from which callers read the new campaign ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<addResult>> AddCampaigns(AuthHeader header, addRequest req)
        {
            string url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/add?ph=" + header.ph;

            RequestParament paraments = new RequestParament(url, RequestMethod.POST);
            paraments.Cookies = header.cookies;
            paraments.PostData = MyJson.SerializeObject(req);

            Result<List<addResult>> result = new Result<List<addResult>>();

            var response = MyJson.Deserialize<addResponse>(HttpRequestHelper.SendRequest(paraments).Html);
            if (response != null)
            {
                result.status = (response.result == 1L ? ResultStatus.Success : ResultStatus.Fail);
                result.code = response.result;
                result.message = response.error_msg;
                result.data = response.data;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1L;
            }
            return result;
        }
        [Serializable]
        public class addRequest
        {
            public addInfo[] campaignTypes { get; set; }
        }
        /// <summary>
        /// Settings for one new campaign, with the same budget and schedule fields as campaign but
        /// with name instead of campaignName. impressionBudget is nullable, so it can be sent as
        /// null.
        /// </summary>
        public class addInfo
        {
            public string name { get; set; }
            public long dayBudget { get; set; }
            public long[] budgetSchedule { get; set; }
            public long gdStatus { get; set; }
            public long? impressionBudget { get; set; }
            public long type { get; set; }
            public long firstBrush { get; set; }
        }
        public class addResponse
        {
            public long result { get; set; }
            public List<addResult> data { get; set; }
            public string hostname { get; set; }
            public string error_msg { get; set; }
        }
        /// <summary>
        /// Each entry carries only the id the server assigned to a created campaign.
        /// </summary>
        public class addResult
        {
            public long campaignId { get; set; }
        }


        #endregion

        #region 修改状态

        /// <summary>
        /// Applies putStatus to every id in campaignIds in one call. Only status, code and message
        /// are filled; data stays unset because the reply carries no payload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Object> putStatus(AuthHeader header, putStatusRequest req)
        {
            string url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/putStatus?ph=" + header.ph;

            RequestParament paraments = new RequestParament(url, RequestMethod.POST);
            paraments.Cookies = header.cookies;
            paraments.PostData = MyJson.SerializeObject(req);

            Result<Object> result = new Result<Object>();

            var response = MyJson.Deserialize<putStatusResponse>(HttpRequestHelper.SendRequest(paraments).Html);
            if (response != null)
            {
                result.status = (response.result == 1L ? ResultStatus.Success : ResultStatus.Fail);
                result.code = response.result;
                result.message = response.error_msg;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1L;
            }
            return result;
        }
        [Serializable]
        public class putStatusRequest
        {
            public long[] campaignIds { get; set; }
            public int putStatus { get; set; }

            /// <summary>
            /// A request built without setting putStatus sends 2.
            /// </summary>
            public putStatusRequest()
            {
                this.putStatus = 2;
            }
        }
        /// <summary>
        /// Reply for the status change, read only for result and error_msg.
        /// </summary>
        public class putStatusResponse
        {
            public long result { get; set; }
            public string hostname { get; set; }
            public string error_msg { get; set; }
        }


        #endregion

        #region 修改名称


        /// <summary>
        /// One method renames campaigns, ad groups or creatives. req.type chooses the endpoint:
        /// camera selects campaign/rename, ad selects adgroup/rename, and idea selects
        /// creative/rename. A type matching none of these keeps the campaign/rename URL set on the
        /// first line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Object> updateName(AuthHeader header, updateNameRequest req)
        {
            string url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/rename?ph=" + header.ph;
            if (requestType.camera.Equals(req.type))
            {
                url = "https://yingxiao.e.kuaishou.com/rest/keeweb/campaign/rename?ph=" + header.ph;
            }
            else if (requestType.ad.Equals(req.type))
            {
                url = "https://yingxiao.e.kuaishou.com/rest/keeweb/adgroup/rename?ph=" + header.ph;
            }
            else if (requestType.idea.Equals(req.type))
            {
                url = "https://yingxiao.e.kuaishou.com/rest/keeweb/creative/rename?ph=" + header.ph;
            }

            RequestParament paraments = new RequestParament(url, RequestMethod.POST);
            paraments.Cookies = header.cookies;
            // Unlike the other calls, null properties are left out of the body, so fields of
            // updateNameRequest that the caller did not set are not sent.
            paraments.PostData = MyJson.SerializeObjectIgnoreNull(req);

            Result<Object> result = new Result<Object>();

            // The reply is mapped the same way as for putStatus: no data, and code -1 when the
            // body deserializes to null.
            var response = MyJson.Deserialize<updateResponse>(HttpRequestHelper.SendRequest(paraments).Html);
            if (response != null)
            {
                result.status = (response.result == 1L ? ResultStatus.Success : ResultStatus.Fail);
                result.code = response.result;
                result.message = response.error_msg;
            }
            else
            {
                result.status = ResultStatus.Fail;
                result.code = -1L;
            }
            return result;
        }
        #endregion


    }
}
