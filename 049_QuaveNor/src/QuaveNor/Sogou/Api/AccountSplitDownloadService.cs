/*
 * Wraps the account-split endpoints of the Sogou API as typed calls. Each public method resolves
 * an endpoint path through BuildUrl and puts the caller's AuthHeader and a request object into a
 * PostData envelope. It then sends the envelope with PostWithRetry and returns the Result
 * unchanged. The usual flow starts with getAccountFileId, whose accountFileId then feeds
 * getWaitingCount, getAccountSplitFileStatus and cancelTask. Status is polled until the file is
 * generated, and then GetAccountFilePath parses where it is. The nested classes are the request
 * and response shapes sent and received.
 */
using System;
using Prilarix.Common;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// The methods keep no fields of their own; all per-call data, including credentials, arrives
    /// through the AuthHeader and the request arguments.
    /// </summary>
    public class AccountSplitDownloadService : serviceBaisc
    {
        /// <summary>
        /// 查询当前任务前等待的任务数
        /// </summary>
        public Result<getWaitingCountResponse> getWaitingCount(AuthHeader header,
            getWaitingCountRequest dataReq)
        {
            // Only this relative segment differs between operations; BuildUrl from the base class
            // forms the address that is actually posted to.
            var apiUrl = BuildUrl("/account-split/get-waiting-count");

            // The header goes in through the constructor and the body is set afterwards;
            // postData.Data() is called only once both are in place, so the payload carries both.
            PostData<getWaitingCountRequest> postData 
                = new PostData<getWaitingCountRequest>(header);
            postData.body = dataReq;
            // The third argument, 3, is the same in every method of this class; the Result is
            // handed back without any check here, so callers must inspect it for failure.
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getWaitingCountResponse>(
                apiUrl, postData.Data(), 3);
            return result;
        }
        /// <summary>
        /// 查询素材数量
        /// </summary>
        public Result<getMaterialCountResponse> getMaterialCount(AuthHeader header,
            getMaterialCountRequest dataReq)
        {
            // Unlike the other operations, this request takes task ids as a long array, so a
            // string accountFileId from getAccountFileId has to be converted to a number to fit
            // here.
            var apiUrl = BuildUrl("/account-split/get-material-count");

            PostData<getMaterialCountRequest> postData
                = new PostData<getMaterialCountRequest>(header);
            postData.body = dataReq;
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getMaterialCountResponse>(
                apiUrl, postData.Data(), 3);
            return result;
        }
        /// <summary>
        /// 查询生成状态
        /// </summary>
        public Result<getAccountSplitFileStatusResponse> getAccountSplitFileStatus(AuthHeader header,
            string fileId)
        {
            var apiUrl = BuildUrl("/account-split/get-account-split-file-status");

            PostData<getAccountSplitFileStatusRequest> postData
                = new PostData<getAccountSplitFileStatusRequest>(header);

            // Only the id is needed, so the request object is built here from fileId instead of
            // being passed in; cancelTask follows the same pattern.
            postData.body = new getAccountSplitFileStatusRequest()
            {
                accountFileId = fileId
            };

            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getAccountSplitFileStatusResponse>(
                apiUrl, postData.Data(), 3);
            return result;
        }

        /// <summary>
        /// 拆分账户文件
        /// </summary>
        public Result<getAccountFileIdResponse> getAccountFileId(AuthHeader header, getAccountFileIdRequest dataReq)
        {
            // Starts a split job; the accountFileId in the response is the handle that the other
            // methods in this class use to refer to that job.
            var apiUrl = BuildUrl("/account-split/get-split-account-file-id");

            PostData<getAccountFileIdRequest> postData
                = new PostData<getAccountFileIdRequest>(header);
            postData.body = dataReq;
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getAccountFileIdResponse>(
                apiUrl, postData.Data(), 3);
            return result;
        }
        /// <summary>
        /// 取消拆分任务
        /// </summary>
        public Result<cancelTaskResponse> cancelTask(AuthHeader header, string fileId)
        {
            var apiUrl = BuildUrl("/account-split/cancel-task");

            PostData<cancelTaskRequest> postData
                = new PostData<cancelTaskRequest>(header);
            postData.body = new cancelTaskRequest() {
                accountFileId = fileId
            };

            var result = HttpHelpers.SogouRequestClient.PostWithRetry<cancelTaskResponse>(
                apiUrl, postData.Data(), 3);
            return result;
        }
        #region 数据定义
        [Serializable]
        public class getWaitingCountRequest
        {
            /// <summary>
            /// 账户拆分任务Id
            /// </summary>
            public string accountFileId { get; set; }
        }
        /// <summary>
        /// The count comes back as a string, so callers must parse it before doing arithmetic with
        /// it.
        /// </summary>
        [Serializable]
        public class getWaitingCountResponse
        {
            /// <summary>
            /// 当前任务前等待的任务数
            /// </summary>
            public string waitingCount { get; set; }

        }
        /// <summary>
        /// accountFileId is an array here, so one call can cover several split tasks at once.
        /// </summary>
        [Serializable]
        public class getMaterialCountRequest
        {
            /// <summary>
            /// 账户拆分任务Id
            /// </summary>
            public long[] accountFileId { get; set; }

            /// <summary>
            /// 目前仅支持按账户拆分，值为account
            /// </summary>
            public string downloadType { get; set; }
        }
        [Serializable]
        public class getMaterialCountResponse
        {
            /// <summary>
            /// 素材数量
            /// </summary>
            public string materialCount { get; set; }
        }
        /// <summary>
        /// Polled after getAccountFileId; accountFilePath is only worth parsing once isGenerated
        /// shows the file is ready.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 查询生成状态
        /// </summary>
        public class getAccountSplitFileStatusResponse
        {
            /// <summary>
            /// 生成状态：1是已生成，0是未生成
            /// </summary>
            public int isGenerated { get; set; }
            /// <summary>
            /// 文件路径
            /// </summary>
            public string accountFilePath { get; set; }

            /// <summary>
            /// Deserializes again on every call rather than caching, so callers that need the
            /// result more than once should keep the returned object.
            /// </summary>
            public accountFilePathType GetAccountFilePath()
            {
                // accountFilePath holds JSON text rather than a plain path; MyJson turns it into
                // an accountFilePathType carrying done and materialList.
                return MyJson.Deserialize<accountFilePathType>(this.accountFilePath);
            }
 
        }

        [Serializable]
        public class accountFilePathType
        {
            public int done { get; set; }
            /// <summary>
            /// Each entry has its own status and type codes plus an array of fid values, so one
            /// entry can carry several fid values.
            /// </summary>
            public accountFilePathItem[] materialList { get; set; }
        }
         [Serializable]
        public class accountFilePathItem
        {
            public int status { get; set; }
            public int type { get; set; }
            public string[] fid { get; set; }
        }
        [Serializable]
        public class getAccountSplitFileStatusRequest
        {
            /// <summary>
            /// 账户拆分任务Id
            /// </summary>
            public string accountFileId { get; set; }
        }
        /// <summary>
        /// Sent by getAccountFileId; cpcPlanIds selects the plans to split, and the nullable
        /// options may be left null when the caller does not set them.
        /// </summary>
        [Serializable]
        public class getAccountFileIdRequest
        {
            /// <summary>
            /// 推广计划Id
            /// </summary>
            public long[] cpcPlanIds { get; set; }

            /// <summary>
            /// 是否包含素材计划
            /// </summary>
            public bool? includeTemp { get; set; }
            /// <summary>
            /// 是否包含高质计划
            /// </summary>
            public bool? includeQuality { get; set; }

            /// <summary>
            /// 拆分文件格式
            /// 
            /// 0.csv格式 1.excel格式
            /// </summary>
            public int? format { get; set; }

            /// <summary>
            /// 操作类型
            /// </summary>
            public OptType opt { get; set; }
        }
        [Serializable]
        public class getAccountFileIdResponse
        {
            /// <summary>
            /// 账户拆分任务Id
            /// </summary>
            public string accountFileId { get; set; }
        }

        /// <summary>
        /// cancelTask fills this itself from its fileId argument, so callers pass only the id.
        /// </summary>
        [Serializable]
        public class cancelTaskRequest
        {
            /// <summary>
            /// 账户拆分任务Id
            /// </summary>
            public string accountFileId { get; set; }

        }
        /// <summary>
        /// The cancel result is a string, not a bool, so callers must interpret its text
        /// themselves.
        /// </summary>
        [Serializable]
        public class cancelTaskResponse
        {
            /// <summary>
            /// 取消结果
            /// </summary>
            public string isCanceled { get; set; }
        }
        #endregion
    }
}
