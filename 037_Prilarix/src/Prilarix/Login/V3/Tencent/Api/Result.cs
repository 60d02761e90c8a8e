/*
 * A generic reply envelope: a numeric code, two message texts, a trace id, a typed data payload
 * and an array of error dictionaries.
 */
using System.Collections.Generic;

namespace Prilarix.Login.V3.Tencent.Api
{
    /// <summary>
    /// 返回结果集
    /// </summary>
    public class Result<T> where T : class, new()
    {
        public long code { get; set; }
        public string message { get; set; }
        public string message_cn { get; set; }
        public string trace_id { get; set; }
        public T data { get; set; }
        public Dictionary<string, string>[] errors { get; set; }
    }
}
