/*
 * Wraps three report task endpoints (create, list and download) as one service. create and List
 * wrap their request in PostData and send it as the POST body to a URL from BuildUrl. download
 * carries its two ids in the query string and sends no body. The task_id in
 * createAsyncTaskResponse has the same type as the ids that asyncTaskListRequest.task_ids and
 * downloadAsyncTaskRequest.task_id take, so a created task can be listed and downloaded by that
 * id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    public class AsyncTaskService : serviceBasic
    {
        /// <summary>
        /// Builds the URL from the create path, two empty strings and a string-table entry, then
        /// posts the wrapped request with the fixed arguments 3 and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<createAsyncTaskResponse> create(AuthHeader header, createAsyncTaskRequest req)
        {
            PostData<createAsyncTaskRequest> pd = new PostData<createAsyncTaskRequest>(req);
            return KuaishouHttpClient.PostWithRetry<createAsyncTaskResponse , createAsyncTaskRequest>(header, BuildUrl("/openapi/v1/pro_plan/report/async_task/create", "", "", Resources.StringTable.oQey7Zlmf4(1620)), pd, Resources.StringTable.oQey7Zlmf4(1032), 3, false);
        }

        /// <summary>
        /// Same call shape as create, differing only in the path and in the request and response
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<asyncTaskListResponse> List(AuthHeader header, asyncTaskListRequest req)
        {
            PostData<asyncTaskListRequest> pd = new PostData<asyncTaskListRequest>(req);
            return KuaishouHttpClient.PostWithRetry<asyncTaskListResponse, asyncTaskListRequest>(header, BuildUrl("/openapi/v1/pro_plan/report/async_task/list", "", "", Resources.StringTable.oQey7Zlmf4(1620)), pd, Resources.StringTable.oQey7Zlmf4(1032), 3, false);
        }

        /// <summary>
        /// The request object is never sent as a body; only its two ids are used, copied into the
        /// query string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> download(AuthHeader header, downloadAsyncTaskRequest req)
        {
            StringBuilder path = new StringBuilder();
            path.Append(BuildUrl("/openapi/v1/pro_plan/report/async_task/download", "", "", Resources.StringTable.oQey7Zlmf4(1620)));
            // Both ids are longs, so they append as plain decimal digits: advertiser_id 12 and
            // task_id 34 give "...download?advertiser_id=12&task_id=34".
            path.Append("?advertiser_id=");
            path.Append(req.advertiser_id);
            path.Append("&task_id=");
            path.Append(req.task_id);

            // The body is null, and the string-table argument differs from the one create and List
            // pass. The response is left untyped as object.
            return KuaishouHttpClient.PostWithRetry<object, downloadAsyncTaskRequest>(header, path.ToString(), null, Resources.StringTable.oQey7Zlmf4(1860), 3, false);
        }

        [Serializable()]
        public class createAsyncTaskRequest
        {
            public long advertiser_id { get; set; }
            public string task_name { get; set; }
            /// <summary>
            /// Holds the date range, id filters and dimensions as a nested object inside the create
            /// request.
            /// </summary>
            public taskParams task_params { get; set; }
        }

        public class taskParams
        {
            public string start_date { get; set; }
            public string end_date { get; set; }
            public int view_type { get; set; }
            public long[] campaign_ids { get; set; }
            public long[] unit_ids { get; set; }
            public long[] creative_ids { get; set; }
            public long[] virtual_creative_ids { get; set; }
            public string[] report_dims { get; set; }
            public string temporal_granularity { get; set; }
            
        }

        /// <summary>
        /// task_id is the value to pass later to List and download.
        /// </summary>
        public class createAsyncTaskResponse {
            public long advertiser_id { get; set; }
            public long task_id { get; set; }
        }

        [Serializable()]
        public class asyncTaskListRequest
        {
            public long advertiser_id { get; set; }
            public long[] task_ids { get; set; }
            public int Page { get; set; }
            public int page_size { get; set; }
        }

        public class asyncTaskListResponse {
            public int total_count { get; set; }
            public asyncTaskInfo[] details { get; set; }
        }

        public class asyncTaskInfo
        {
            public long advertiser_id { get;set; }
            public long task_id { get;set; }
            public string task_name { get; set; }
            public string create_time { get; set; }
            public int task_status { get; set; }
            public int file_size { get; set; }
        }

        [Serializable()]
        public class downloadAsyncTaskRequest
        {
            public long advertiser_id { get; set; }
            public long task_id { get; set; }
        }
    }

}
