namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 接口返回结果: the platform's reply envelope (code, message, request_id, data) plus the
    /// status the client sets from it (Success when code is 0).
    /// </summary>
    public class Result<T>
    {
        /// <summary>返回码, 0: 成功</summary>
        public long code { get; set; }

        /// <summary>返回信息</summary>
        public string message { get; set; }

        /// <summary>请求ID</summary>
        public string request_id { get; set; }

        /// <summary>返回状态 (set by the client, not read from the reply)</summary>
        public ResultStatus status { get; set; }

        /// <summary>返回数据</summary>
        public T data { get; set; }
    }
}
