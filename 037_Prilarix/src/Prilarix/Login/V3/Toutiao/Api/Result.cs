/*
 * Generic Toutiao response envelope: status code, message, request id and a typed data payload.
 */
using System;

namespace Prilarix.Login.V3.Toutiao.Api
{
    public class Result<T>
        where T : class ,new()
    {
        public Int64 code { get; set; }
        public string message { get; set; }
        public T data { get; set; }
        public string request_id { get; set; }
    }
}
