/*
 * Holds a serializable result envelope: a string body plus a header carrying status, creation
 * timestamp, record counts, a description and optional failure entries.
 */
using System;

namespace Prilarix.Login.V3.Qh360.Model
{
    [Serializable]
    public class ResultData
    {
        public ResutHeader Header { get; set; }
        public string Body { get; set; }
        public ResultData()
        {
            // Created here so a new ResultData always carries a header already stamped with
            // Success and its creation time.
            Header = new ResutHeader();
        }
    }
    [Serializable]
    public class ResutHeader
    {
        public enum ResutStatus
        {
            Success = 0,
            SuccessWithFailure = 1,
            Failure = 2,
            /// <summary>
            /// 系统一般性错误
            /// </summary>
            SystemFailure = 3,
            /// <summary>
            /// 软件错误
            /// </summary>
            SoftFailure = 4
        }

        public ResutStatus Status { get; set; }

        /// <summary>
        /// UTC时间戳
        /// </summary>
        public long Timestamp { get; set; }

        /// <summary>
        /// 处理记录数
        /// </summary>
        public int Oprs { get; set; }

        public int Oprtime { get; set; }

        /// <summary>
        /// 处理成功数
        /// </summary>
        public int Succ { get; set; }

        /// <summary>
        /// 描述信息
        /// </summary>
        public string Desc { get; set; }

        #region 失败相关
        public ResutHeader()
        {
            Status = ResutStatus.Success;
            // Local clock minus 1970-01-01 08:00; for example, local 1970-01-01 08:00:01 gives
            // 1000 ms, which matches Unix milliseconds only when local time is UTC+8.
            var st = DateTime.Now - new DateTime(1970, 1, 1, 8, 0, 0);
            Timestamp = (long)st.TotalMilliseconds;
        }

        /// <summary>
        /// Left null by the constructor; stays null unless failures are assigned.
        /// </summary>
        public ResutFalure[] Falures { get; set; }

        public class ResutFalure
        {
            public long Code { get; set; }
            public string Mess { get; set; }
            public string Positon { get; set; }
        }
        #endregion
    }

}
