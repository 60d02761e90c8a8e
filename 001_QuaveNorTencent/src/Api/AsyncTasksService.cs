using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    #region
    public class AsyncTasksService : serviceBaisc
    {
        //添加任务
        public Result<Async_TasksType_addRsp> async_tasks_add(AuthHeader header, Async_TasksType_add addTasks)
        {
            // Posts the request object through TencentHelper with the arguments 3 and false, the
            // same pair every call in this service passes.
            return QuaveNor.TencentHelper.PostRequest<Async_TasksType_addRsp>(header, this.BASE_URL + TencentConst.ASYNC_TASK + "/async_tasks_add?", addTasks, 3, false);
        }

        //获取任务信息
        /*参数：	获取过滤条件下的任务信息
                page：页码
                page_size：分页大小*/
        public Result<Async_TasksType_getRsp> async_tasks_get(AuthHeader header, long account_id, int page = 1, int page_size = 10, List<Filtering> filtering = null)
        {
            // The query string is built by BuildTasksGetQuery and posted as the request body, so
            // page, page_size and filtering travel together in one string.
            return QuaveNor.TencentHelper.PostRequest<Async_TasksType_getRsp>(header, this.BASE_URL + TencentConst.ASYNC_TASK + "/async_tasks_get?", BuildTasksGetQuery(account_id, page, page_size, filtering), 3, false);
        }

        //获取下载url
        /*参数：获取下载url
            account_id：账户id
            taskId：任务id
            fileId：文件id*/
        public Result<object> async_tasks_files_get(AuthHeader header, long account_id, long taskId, long fileId)
        {
            // The result is typed as object, so callers get the response without it being shaped
            // into Async_Tasks_ResultType.
            return QuaveNor.TencentHelper.PostRequest<object>(header, this.BASE_URL + TencentConst.ASYNC_TASK + "/async_tasks_files_get?", BuildTaskFilesQuery(account_id, taskId, fileId), 3, false);
        }
        #endregion



        #region
        /* 添加任务请求结构 */
        public class Async_TasksType_add
        {
            /* 广告账号 ID */
            public long account_id { set; get; }
            /* 任务名称 */
            public string task_name { set; get; }
            /* 任务类型 */
            public string task_type { set; get; }
            /* 任务参数结构 */
            public task_specType task_spec { set; get; }
        }
        /* 任务参数结构 */
        public class task_specType
        {
            /* 小时报表任务参数 */
            public task_type_ad_hourly_report_specType task_type_ad_hourly_report_spec { set; get; }
        }
        /* 小时报表任务参数结构 */
        public class task_type_ad_hourly_report_specType
        {
            /* 日期，遵循东八时区，预计数据产出>T+2 日 09 点 00 分，时间参数格式：yyyy-MM-dd，例如 2020-01-08，查询当天数据时，返回昨天近一小时到今天当前时间往前一小时的数据，查询历史数据时，只能获取±93 天数据，时间参数格式：yyyy-MM-dd，示例 2022-02-01 */
            public string date { set; get; }
        }

        /* 添加任务响应结构 */
        public class Async_TasksType_addRsp
        {
            /* 任务 ID（返回任务 ID） */
            public long task_id { set; get; }
        }

        /* 获取任务响应结构 */
        public class Async_TasksType_getRsp
        {
            /* 任务查询结果列表 */
            public List<Async_TasksType> list { set; get; }
            /* 分页信息 */
            public QuaveNor.Tencent.PageInfo page_info { set; get; }

        }

        /* 任务查询结果列表 */
        public class Async_TasksType
        {
            /* 任务 ID */
            public long task_id { set; get; }
            /* 任务名称 */
            public string task_name { set; get; }
            /* 任务类型 */
            public string task_type { set; get; }
            /* 任务状态 */
            public string status { set; get; }
            /* 任务创建时间 */
            public long created_time { set; get; }
        }

        /* 获取任务下载url响应结构 */
        public class Async_Tasks_ResultType
        {
            /* 状态码，0 成功，10001 为下载url失败，其他失败 */
            public long code { set; get; }
            /* 错误信息 */
            public string message { set; get; }
            /* 结果数据 */
            public Async_Tasks_ResultDataType data { set; get; }
        }
        /* 获取结果数据响应结构 */
        public class Async_Tasks_ResultDataType
        {
            /* 文件信息 */
            public List<File_Info_ListType> file_info_list { set; get; }
        }
        /* 文件信息 */
        public class File_Info_ListType
        {
            /* 文件 ID */
            public long file_id { set; get; }
            /* 文件 MD5 */
            public string md5 { set; get; }
        }

        #endregion


        //请求构建
        private string BuildTaskFilesQuery(long? accountId, long taskId, long fileId)
        {
            // Parts are joined by plain string concatenation, and no value is URL-encoded.
            string query = string.Empty;

            // When accountId is null, the string starts with "&task_id=", because the later parts
            // always carry their own leading ampersand.
            if (accountId != null)
                query += "account_id=" + accountId;

            // These keys are snake case, like account_id, and they are always appended, so zero
            // ids are sent as 0.
            query += "&task_id=" + taskId;
            query += "&file_id=" + fileId;

            return query;
        }

        //请求构建
        private string BuildTasksGetQuery(long? accountId, int page = 1, int pageSize = 10, List<Filtering> filtering = null)
        {
            string query = string.Empty;

            // A null accountId leaves a leading "&", as in "&page=1&page_size=10".
            if (accountId != null)
                query += "account_id=" + accountId;

            query += "&page=" + page;
            query += "&page_size=" + pageSize;

            // The filtering parameter is left out for both a null list and an empty list, so an
            // empty list never reaches the request.
            if (filtering != null && filtering.Count > 0)
                query += "&filtering=" + MyJson.SerializeObject(filtering);

            // The fields list is serialized as a JSON array and always appended, whatever the
            // caller passes.
            query += "&fields=" + MyJson.SerializeObject(new List<string>()
            {
                "task_id",
                "task_name",
                "task_type",
                "status",
                "created_time",
            });

            return query;
        }
    }
}
