using System;

namespace Prilarix.Login.V3.Tencent.Model
{
    /// <summary>
    /// 返回Http响应结果头
    /// </summary>
    [Serializable]
    public class ResutHeader
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResutHeader()
        {
            // New headers start as Success, so any failure status has to be set explicitly after
            // construction.
            Status = ResutStatus.Success;
            // This counts elapsed time from 1970-01-01 08:00 on the local clock. It equals Unix
            // epoch time only when the machine runs at UTC+8. For example, a local time of
            // 1970-01-01 08:00:01 gives 1000 ms.
            TimeSpan ts = new TimeSpan(System.DateTime.Now.Ticks - new System.DateTime(1970, 1, 1, 8, 0, 0).Ticks);
            // The cast to long drops any fractional milliseconds.
            Timestamp = (long)ts.TotalMilliseconds;
        }


        /// <summary>
        /// 响应结果
        /// </summary>
        public ResutStatus Status { get; set; }

        /// <summary>
        /// 服务器响应时间（UTC+8 中国时区）
        /// </summary>
        public long Timestamp { get; set; }


        /// <summary>
        /// Web请求被处理的总数量（本地为单请求数量=1，其它方式为：单请求数量 + 批处理数量之和）
        /// </summary>
        public int Oprs { get; set; }


        /// <summary>
        /// Web请求被处理总计时间（毫秒）
        /// </summary>
        public int Oprtime { get; set; }


        /// <summary>
        /// Web请求被处理总数量中，成功数量
        /// </summary>
        public int Succ { get; set; }


        /// <summary>
        /// 响应描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 失败请求列表
        /// </summary>
        public ResutFalure[] Falures { get; set; }

        /// <summary>
        /// 返回响应状态
        /// </summary>
        public enum ResutStatus
        {
            /// <summary>
            /// 调用成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// 调用成功,有部分错误
            /// </summary>
            SuccessWithFailure = 1,

            /// <summary>
            /// 调用失败
            /// </summary>
            Failure = 2,

            /// <summary>
            /// 系统级错误
            /// </summary>
            SystemFailure = 3,

            /// <summary>
            /// 客户端错误，无效的参数
            /// </summary>
            SoftFailure = 4
        }

        /// <summary>
        /// 失败请求类
        /// </summary>
        public class ResutFalure
        {
            /// <summary>
            /// 错误编码
            /// </summary>
            public long Code { get; set; }

            /// <summary>
            /// 错误描述
            /// </summary>
            public string Mess { get; set; }

            /// <summary>
            /// 错误位置（来源），可以是某一特定的请求，一般不会用到
            /// </summary>
            public string Positon { get; set; }
        }
    }
}
