/*
 * Wraps the report endpoints of a remote API as typed calls, and builds query parameter lists from
 * report request objects. Each public method pairs the request with a parameter list from its
 * matching builder, wraps both in a PostData, and sends the result to a fixed path through
 * Transport.ApiClient.SendRequest. Count calls return the transport result unchanged. List calls
 * receive a "Middle" payload and rebuild the Result, converting only the body and copying every
 * other field. The private Build…Params helpers share one layout: both dates always, type only
 * when non-empty, then page, level, region and idList as each request type carries them.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Transport;
namespace QuaveNor.QH360.Api{
    public partial class ReportService : serviceBaisc{

/// <summary>
/// Returns the transport Result as received, with no conversion, so failures, quota figures and
/// status come straight from SendRequest.
/// </summary>
public Result<ReportService.reportCountResponse> cityNowCount(AuthHeader header, ReportService.reportCityNowCountRequest postData){
         var postDataMain = new PostData<ReportService.reportCityNowCountRequest>(postData, BuildCityNowCountParameters(postData));
                    
            // BuildUrl takes the path and two empty strings. The literal 3 and false are passed
            // the same way in every call in this class, so a change here should be made to all of
            // them.
            var res = Transport.ApiClient.SendRequest<ReportService.reportCountResponse>(header, BuildUrl("/report/city-now/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// The list counterpart of cityNowCount. It sends to "/report/city-now" instead of the
        /// count path and deserializes into an intermediate type before building the returned
        /// Result.
        /// </summary>
        public Result<ReportService.reportCityNowResponse> cityNow(AuthHeader header, ReportService.reportCityNowRequest postData){
         var postDataMain = new PostData<ReportService.reportCityNowRequest>(postData, BuildCityNowParameters(postData));
                    
            // The response is first read as reportCityNowResponseMiddle and is only converted to
            // the public response shape on the next line.
            var middle = Transport.ApiClient.SendRequest<ReportService.reportCityNowResponseMiddle>(header, BuildUrl("/report/city-now", "", ""), postDataMain.Data(), 3, false); 
            // Only the body is transformed, and "?." keeps a null body as null instead of
            // throwing, as can happen when the call fails. The other five fields are copied one by
            // one, so a field added to Result must be added to each of these initializers or it
            // will be dropped.
            var res = new Result<ReportService.reportCityNowResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// Has the same shape as cityNowCount. Only the request type, the parameter builder and the
        /// "/report/invalid-click/count" path differ, and it returns the shared
        /// reportCountResponse.
        /// </summary>
        public Result<ReportService.reportCountResponse> invalidClickCount(AuthHeader header, ReportService.reportInvalidClickCountRequest postData){
         var postDataMain = new PostData<ReportService.reportInvalidClickCountRequest>(postData, BuildInvalidClickCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportCountResponse>(header, BuildUrl("/report/invalid-click/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Follows the same two-step pattern as cityNow: SendRequest fills a Middle result, and a
        /// new Result is assembled from it with the body passed through ToActual.
        /// </summary>
        public Result<ReportService.reportInvalidClickResponse> invalidClick(AuthHeader header, ReportService.reportInvalidClickRequest postData){
         var postDataMain = new PostData<ReportService.reportInvalidClickRequest>(postData, BuildInvalidClickParameters(postData));
                    
            var middle = Transport.ApiClient.SendRequest<ReportService.reportInvalidClickResponseMiddle>(header, BuildUrl("/report/invalid-click", "", ""), postDataMain.Data(), 3, false); 
            // A null body stays null, and failures, quota, resultCode and status carry over
            // unchanged.
            var res = new Result<ReportService.reportInvalidClickResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// The "now" count variant uses its own request and builder but the same
        /// reportCountResponse type as the other count calls.
        /// </summary>
        public Result<ReportService.reportCountResponse> invalidClickNowCount(AuthHeader header, ReportService.reportInvalidClickNowCountRequest postData){
         var postDataMain = new PostData<ReportService.reportInvalidClickNowCountRequest>(postData, BuildInvalidClickNowCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportCountResponse>(header, BuildUrl("/report/invalid-click-now/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Reuses the invalidClick response types, so the "now" and regular invalid-click lists
        /// share one result shape and differ only in request type, builder and path.
        /// </summary>
        public Result<ReportService.reportInvalidClickResponse> invalidClickNow(AuthHeader header, ReportService.reportInvalidClickNowRequest postData){
         var postDataMain = new PostData<ReportService.reportInvalidClickNowRequest>(postData, BuildInvalidClickNowParameters(postData));
                    
            // Deserializes into the same reportInvalidClickResponseMiddle type as invalidClick.
            var middle = Transport.ApiClient.SendRequest<ReportService.reportInvalidClickResponseMiddle>(header, BuildUrl("/report/invalid-click-now", "", ""), postDataMain.Data(), 3, false); 
            var res = new Result<ReportService.reportInvalidClickResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// A count call for the fengwu report. Its result passes through unchanged, like the other
        /// count methods.
        /// </summary>
        public Result<ReportService.reportCountResponse> fengwuCount(AuthHeader header, ReportService.reportFengwuCountRequest postData){
         var postDataMain = new PostData<ReportService.reportFengwuCountRequest>(postData, BuildFengwuCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportCountResponse>(header, BuildUrl("/report/fengwu/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Converts the fengwu Middle body with ToActual and copies the remaining Result fields, in
        /// the same way as the other list calls.
        /// </summary>
        public Result<ReportService.reportFengwuResponse> fengwu(AuthHeader header, ReportService.reportFengwuRequest postData){
         var postDataMain = new PostData<ReportService.reportFengwuRequest>(postData, BuildFengwuParameters(postData));
                    
            var middle = Transport.ApiClient.SendRequest<ReportService.reportFengwuResponseMiddle>(header, BuildUrl("/report/fengwu", "", ""), postDataMain.Data(), 3, false); 
            var res = new Result<ReportService.reportFengwuResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// The fengwu "now" count sends to "/report/fengwu-now/count" and returns
        /// reportCountResponse as is.
        /// </summary>
        public Result<ReportService.reportCountResponse> fengwuNowCount(AuthHeader header, ReportService.reportFengwuNowCountRequest postData){
         var postDataMain = new PostData<ReportService.reportFengwuNowCountRequest>(postData, BuildFengwuNowCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportCountResponse>(header, BuildUrl("/report/fengwu-now/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Shares reportFengwuResponseMiddle and reportFengwuResponse with fengwu, so a change to
        /// either type affects both calls.
        /// </summary>
        public Result<ReportService.reportFengwuResponse> fengwuNow(AuthHeader header, ReportService.reportFengwuNowRequest postData){
         var postDataMain = new PostData<ReportService.reportFengwuNowRequest>(postData, BuildFengwuNowParameters(postData));
                    
            var middle = Transport.ApiClient.SendRequest<ReportService.reportFengwuResponseMiddle>(header, BuildUrl("/report/fengwu-now", "", ""), postDataMain.Data(), 3, false); 
            var res = new Result<ReportService.reportFengwuResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// Unlike the other count calls, the Ocpc count is typed as reportOcpcCountResponse, not
        /// the shared reportCountResponse.
        /// </summary>
        public Result<ReportService.reportOcpcCountResponse> OcpcCount(AuthHeader header, ReportService.reportOcpcCountRequest postData){
         var postDataMain = new PostData<ReportService.reportOcpcCountRequest>(postData, BuildOcpcCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportOcpcCountResponse>(header, BuildUrl("/report/ocpc/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Follows the Middle-then-convert pattern with the Ocpc types. The null-conditional keeps
        /// an empty body as null.
        /// </summary>
        public Result<ReportService.reportOcpcResponse> Ocpc(AuthHeader header, ReportService.reportOcpcRequest postData){
         var postDataMain = new PostData<ReportService.reportOcpcRequest>(postData, BuildOcpcParameters(postData));
                    
            var middle = Transport.ApiClient.SendRequest<ReportService.reportOcpcResponseMiddle>(header, BuildUrl("/report/ocpc", "", ""), postDataMain.Data(), 3, false); 
            var res = new Result<ReportService.reportOcpcResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        /// <summary>
        /// Returns reportOcpcCountResponse like OcpcCount. Only the request type, builder and path
        /// differ.
        /// </summary>
        public Result<ReportService.reportOcpcCountResponse> OcpcNowCount(AuthHeader header, ReportService.reportOcpcNowCountRequest postData){
         var postDataMain = new PostData<ReportService.reportOcpcNowCountRequest>(postData, BuildOcpcNowCountParameters(postData));
                    
            var res = Transport.ApiClient.SendRequest<ReportService.reportOcpcCountResponse>(header, BuildUrl("/report/ocpc-now/count", "", ""), postDataMain.Data(), 3, false); 
                    
            return res;
        }
        
        /// <summary>
        /// Reuses the Ocpc response types, so OcpcNow and Ocpc return the same shape.
        /// </summary>
        public Result<ReportService.reportOcpcResponse> OcpcNow(AuthHeader header, ReportService.reportOcpcNowRequest postData){
         var postDataMain = new PostData<ReportService.reportOcpcNowRequest>(postData, BuildOcpcNowParameters(postData));
                    
            // Deserializes into reportOcpcResponseMiddle, and the following line rebuilds the
            // Result from it.
            var middle = Transport.ApiClient.SendRequest<ReportService.reportOcpcResponseMiddle>(header, BuildUrl("/report/ocpc-now", "", ""), postDataMain.Data(), 3, false); 
            var res = new Result<ReportService.reportOcpcResponse>(){ body = middle.body?.ToActual(), failures = middle.failures, quotaCost = middle.quotaCost, quotaRemain = middle.quotaRemain, resultCode = middle.resultCode, status = middle.status };
                    
            return res;
        }
        
        
        
        /// <summary>
        /// Builds a parameter list of two or three entries: the dates always, and type only when it
        /// has text.
        /// </summary>
        private List<APIHttpParameter> BuildAccountDailyParams(ReportService.reportAccountDailyRequest o) {
            var parameters = new List<APIHttpParameter>();
            // startDate and endDate are added without a null check, so a null date is still sent
            // as a parameter.
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            // Both null and "" skip the type parameter. A value of spaces only is not empty, so it
            // is still sent.
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// Uses the same layout as BuildAccountDailyParams, with no page, since count requests do
        /// not carry one.
        /// </summary>
        private List<APIHttpParameter> BuildCampaignCountParams(ReportService.reportCampaignCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// For example, a request with both dates, a null type and page 2 gives three entries in
        /// the order startDate, endDate, page.
        /// </summary>
        private List<APIHttpParameter> BuildCampaignParams(ReportService.reportCampaignRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            // page is added on every call and is not checked, which marks the difference between
            // the list builders and their count counterparts.
            parameters.Add(new APIHttpParameter("page", o.page));
             
            return parameters;
        }
        
        /// <summary>
        /// The group count builder has the same three-field layout as the campaign count builder.
        /// </summary>
        private List<APIHttpParameter> BuildGroupCountParams(ReportService.reportGroupCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The group list builder matches BuildCampaignParams: the dates, an optional type, then
        /// page.
        /// </summary>
        private List<APIHttpParameter> BuildGroupParams(ReportService.reportGroupRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("page", o.page));
             
            return parameters;
        }
        
        /// <summary>
        /// Keyword count adds level and an optional idList to the base date and type fields.
        /// </summary>
        private List<APIHttpParameter> BuildKeywordCountParams(ReportService.reportKeywordCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            // level is added on every call, after type and before idList, and the list keeps this
            // insertion order.
            parameters.Add(new APIHttpParameter("level", o.level));
             
            // Only a null idList is skipped. An empty collection is not null, so it is still
            // serialized and sent.
            if(o.idList != null) {
                // The whole collection becomes one JSON string, sent as the single "idList"
                // parameter rather than one entry per id.
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The keyword list builder places page before level, so its order is: dates, type, page,
        /// level, idList.
        /// </summary>
        private List<APIHttpParameter> BuildKeywordParams(ReportService.reportKeywordRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            // page comes after the optional type and before level, the same position used in the
            // creative and sublink builders.
            parameters.Add(new APIHttpParameter("page", o.page));
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            // The serialization rule is the same as in the count builder: one JSON string when not
            // null, and nothing when null.
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// Query-word requests have no level or idList, so this builder stops after the optional
        /// type.
        /// </summary>
        private List<APIHttpParameter> BuildQuerywordCountParams(ReportService.reportQuerywordCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The query-word list builder adds only page to the base fields.
        /// </summary>
        private List<APIHttpParameter> BuildQuerywordParams(ReportService.reportQuerywordRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("page", o.page));
             
            return parameters;
        }
        
        /// <summary>
        /// The creative count builder has the same layout as BuildKeywordCountParams.
        /// </summary>
        private List<APIHttpParameter> BuildCreativeCountParams(ReportService.reportCreativeCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            // idList is JSON-encoded here too, so the request sends one string parameter.
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The creative list builder has the same layout as BuildKeywordParams, with page before
        /// level and idList last.
        /// </summary>
        private List<APIHttpParameter> BuildCreativeParams(ReportService.reportCreativeRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("page", o.page));
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            // An idList that is present is serialized once and added after level.
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The sublink count builder matches the keyword and creative count builders field for
        /// field.
        /// </summary>
        private List<APIHttpParameter> BuildSublinkCountParams(ReportService.reportSublinkCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// The sublink list builder produces up to six entries: startDate, endDate, type, page,
        /// level, idList.
        /// </summary>
        private List<APIHttpParameter> BuildSublinkParams(ReportService.reportSublinkRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("page", o.page));
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            return parameters;
        }
        
        /// <summary>
        /// Region count is the only builder shown with a region field. For example, with type "x",
        /// a null region and a non-null idList, it gives five entries: startDate, endDate, type,
        /// level, idList.
        /// </summary>
        private List<APIHttpParameter> BuildRegionCountParams(ReportService.reportRegionCountRequest o) {
            var parameters = new List<APIHttpParameter>();
            parameters.Add(new APIHttpParameter("startDate", o.startDate));
             
            parameters.Add(new APIHttpParameter("endDate", o.endDate));
             
            if(!string.IsNullOrEmpty(o.type)) {
                parameters.Add(new APIHttpParameter("type", o.type));
            }
             
            parameters.Add(new APIHttpParameter("level", o.level));
             
            // region is serialized with MyJson like idList, so it is sent as one JSON string and
            // is skipped only when null.
            if(o.region != null) {
                var str = MyJson.SerializeObject(o.region);
                parameters.Add(new APIHttpParameter("region", str));
            }
             
            // Placed after region, this check makes idList the last entry whenever it is present.
            if(o.idList != null) {
                var str = MyJson.SerializeObject(o.idList);
                parameters.Add(new APIHttpParameter("idList", str));
            }
             
            // The list is freshly allocated on each call, so callers can change it without
            // affecting later calls.
            return parameters;
        }
        
    }
}
