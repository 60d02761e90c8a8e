using System;
using Prilarix.Common.Extensions;
using QuaveNor;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SdkGateway;

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Task lookups, used to poll a report task until it finishes.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// 根据taskId查询任务
        /// </summary>
        public class GetTaskState
        {
            #region Post

            /// <summary>
            /// API GetTaskState
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model)
            {
                // Same operation name as the AuthVelsalix overload below; both deserialize into the
                // same Data.
                return ApiGateway.PostJsonWithAuth<Data>(auth, "GetTaskState", model);
            }

            /// <summary>
            /// API GetTaskState
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, Model model)
            {
                // Keep in step with the auth overload above.
                return ApiGateway.PostJson<Data>(header, "GetTaskState", model);
            }

            #endregion



            #region Model

            /// <summary>
            /// Only taskId is sent; a taskId of 0 is still serialized and sent.
            /// </summary>
            public class Model
            {
                /// <summary>
                /// 任务Id
                /// </summary>
                public long taskId { get; set; }
            }

            /// <summary>
            /// success is only meaningful once status is COMPLETE; check status first, since a
            /// false success earlier just means unfinished. The DateTime fields are non-nullable,
            /// so a missing time arrives as DateTime.MinValue rather than null.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 任务Id
                /// </summary>
                public long taskId { get; set; }

                /// <summary>
                /// 任务状态
                /// UNSTARTED-未开始，INPROGRESS-正在处理，COMPLETE-已完成，FAILED-处理失败。
                /// </summary>
                public string status { get; set; }

                /// <summary>
                /// 进度，0~1.0
                /// </summary>
                public double progress { get; set; }

                /// <summary>
                /// 任务是否成功
                /// 当状态为COMPLETE时，如果处理成功返回true，如果处理失败返回false
                /// </summary>
                public bool success { get; set; }

                /// <summary>
                /// 用户Id
                /// </summary>
                public long userId { get; set; }

                /// <summary>
                /// 文件Id
                /// </summary>
                public long fileId { get; set; }

                /// <summary>
                /// 创建时间
                /// </summary>
                public DateTime createTime { get; set; }

                /// <summary>
                /// 开始时间
                /// </summary>
                public DateTime startTime { get; set; }

                /// <summary>
                /// 完成时间
                /// </summary>
                public DateTime completeTime { get; set; }
            }

            #endregion
        }
    }
}
