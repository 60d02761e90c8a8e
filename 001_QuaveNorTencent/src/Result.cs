using System;
using System.Collections.Generic;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// The status field is not read from the response. ApiUtil sets it after parsing: Success when
    /// code is 0, Fail otherwise, or a transport or system status.
    /// </summary>
    public class Result<T> where T : class,new()
    {
        /// <summary>
        /// 自定义状态类
        /// </summary>
        public ResultStatus status { get; set; }

        /// <summary>
        /// 返回结果码
        /// </summary>
        public long code { get; set; }

        /// <summary>
        /// 成功返回时的数据
        /// </summary>
        public T data { get; set; }

        /// <summary>
        /// 消息/成功为ok
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 消息（中文）: the request helpers put the text of a failure found before sending here
        /// </summary>
        public string message_cn { get; set; }

        /// <summary>
        /// 失败详情
        /// </summary>
        public List<ResFailure> errors { get; set; }

    }

    /// <summary>
    /// Only the first entry's type and description are logged by ApiUtil.
    /// </summary>
    [Serializable]
    public class ResFailure
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string type;
        /// <summary>
        /// 来源
        /// </summary>
        public string source;
        /// <summary>
        /// 描述
        /// </summary>
        public string description;
    }

    /// <summary>
    /// Same code, message and errors shape as Result, without the data field.
    /// </summary>
    [Serializable]
    public class ResHeader
    {
        /// <summary>
        /// 返回结果码
        /// </summary>
        public long code { get; set; }
        /// <summary>
        /// 消息/成功为ok
        /// </summary>
        public string message { get; set; }


        public List<ResFailure> errors { get; set; }
    }
}
