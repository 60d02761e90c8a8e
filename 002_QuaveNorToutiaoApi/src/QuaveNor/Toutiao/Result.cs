namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 接口返回结果: the platform's reply envelope (code, message, request_id, data, as the login
    /// layer's Toutiao Result reads it) plus the status the client sets from it (Success when code
    /// is 0).
    /// </summary>
    public class Result<T> : Prilarix.Login.V3.Toutiao.Api.Result<T> where T : class, new()
    {
        /// <summary>返回状态 (set by the client, not read from the reply)</summary>
        public ResultStatus status { get; set; }
    }
}
