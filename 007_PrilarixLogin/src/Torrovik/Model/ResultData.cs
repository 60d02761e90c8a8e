/*
 * Describes a serializable response envelope: a ResultData pairs a ResutHeader with a free-form
 * string Body. The header carries an overall status, a creation timestamp, counters for
 * operations, successes and elapsed time, a description, and an optional array of per-failure
 * records. Constructing a ResultData builds its header at once, so Header starts non-null, already
 * marked Success and stamped with the current time.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Login.Torrovik.Model
{
    [Serializable]
    public class ResultData
    {
        ResutHeader m_header;

        /// <summary>
        /// Body stays null until assigned; only the header is created here.
        /// </summary>
        public ResultData() 
        { 
            m_header = new ResutHeader();
        }

        public ResutHeader Header
        {
            get { return m_header; }
            set { m_header = value; }
        }

        string m_body;

        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

    }

    [Serializable]
    public class ResutHeader
    {
        public ResutHeader()
        {
            // Every new header starts as Success, so a failed result must overwrite Status
            // explicitly.
            Status = ResutStatus.Success;
            // Subtracts the ticks of 1970-01-01 08:00:00 from the local clock's ticks (100 ns
            // each) and truncates TotalMilliseconds to a long; a local time 1.5 seconds after that
            // instant gives 15,000,000 ticks and a Timestamp of 1500. Because DateTime.Now is
            // local time, the result equals Unix epoch milliseconds only when the machine runs at
            // UTC+8.
            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks);
            Timestamp = (long)ts.TotalMilliseconds;
        }
        /// <summary>
        /// 处理结果状态
        /// </summary>
        public enum ResutStatus
        {
            /// <summary>
            /// 全部成功
            /// </summary>
            Success = 0,
            /// <summary>
            /// 部分成功&&部分失败
            /// </summary>
            SuccessWithFailure = 1,
            /// <summary>
            /// 全部失败
            /// </summary>
            Failure = 2,
            /// <summary>
            /// 系统错误
            /// </summary>
            SystemFailure = 3,
            /// <summary>
            /// 需要用户确认的错误(User will see these)
            /// </summary>
            SoftFailure = 4
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        ResutStatus m_status;

        public ResutStatus Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// 响应时间戳
        /// </summary>
        long m_Timestamp;

        public long Timestamp
        {
            get { return m_Timestamp; }
            set { m_Timestamp = value; }
        }
        /// <summary>
        /// 处理操作条数
        /// </summary>
        int m_Oprs;

        /// <summary>
        /// Oprs, Oprtime and Succ are never set by the constructor, so they read 0 until a caller
        /// fills them in.
        /// </summary>
        public int Oprs
        {
            get { return m_Oprs; }
            set { m_Oprs = value; }
        }
        /// <summary>
        /// 处理时间ms
        /// </summary>
        int m_Oprtime;

        public int Oprtime
        {
            get { return m_Oprtime; }
            set { m_Oprtime = value; }
        }
        /// <summary>
        /// 操作成功个数
        /// </summary>
        int m_Succ;

        public int Succ
        {
            get { return m_Succ; }
            set { m_Succ = value; }
        }

        string m_Desc;

        public string Desc
        {
            get { return m_Desc; }
            set { m_Desc = value; }
        }
        /// <summary>
        /// 成功失败对应的失败信息
        /// </summary>
        ResutFalure[] m_Falures;

        /// <summary>
        /// Null until assigned, because the constructor creates no array, so readers must check for
        /// null before iterating.
        /// </summary>
        public ResutFalure[] Falures
        {
            get { return m_Falures; }
            set { m_Falures = value; }
        }

        /// <summary>
        /// One record per failure: a numeric Code, a message in Mess and a location string in
        /// Positon, all 0 or null until set.
        /// </summary>
        public class ResutFalure
        {
            public ResutFalure() { }

            /// <summary>
            /// 错误码
            /// </summary>
            long m_Code;

            public long Code
            {
                get { return m_Code; }
                set { m_Code = value; }
            }

            /// <summary>
            /// 错误描述
            /// </summary>
            string m_Mess;

            public string Mess
            {
                get { return m_Mess; }
                set { m_Mess = value; }
            }

            /// <summary>
            /// 发生异常的位置 如 service::action
            /// </summary>
            string m_Positon;

            public string Positon
            {
                get { return m_Positon; }
                set { m_Positon = value; }
            }
        }
    }
}
