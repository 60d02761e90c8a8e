using System;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 接口返回结果: the reply's header and body, and the status the client sets from them.
    /// </summary>
    public class Result<T> where T : class, new()
    {
        /// <summary>返回头</summary>
        public ResHeader header { get; set; }

        /// <summary>返回状态 (set by the client)</summary>
        public ResultStatus status { get; set; }

        /// <summary>返回数据</summary>
        public T body { get; set; }
    }

    /// <summary>
    /// 返回头: the server's status (0: 成功), its description and the failures it lists.
    /// </summary>
    public class ResHeader
    {
        public int status { get; set; }

        public string desc { get; set; }

        public ResFailure[] failures { get; set; }
    }

    /// <summary>
    /// 失败信息
    /// </summary>
    public class ResFailure
    {
        public long code { get; set; }

        public string message { get; set; }

        public string position { get; set; }

        public string content { get; set; }

        public override string ToString()
        {
            return code + ":" + message;
        }
    }

    /// <summary>
    /// 请求数据: the sign-in header followed by the call's body, as the server reads it.
    /// </summary>
    [Serializable]
    public class PostData<T> where T : class, new()
    {
        public PostData(AuthHeader header)
        {
            this.header = new PostHeader(header);
        }

        public PostData(AuthHeader header, T body)
        {
            this.header = new PostHeader(header);
            this.body = body;
        }

        public PostHeader header { get; private set; }

        public T body { get; set; }

        /// <summary>
        /// The request as the server reads it (JSON, empty values left out).
        /// </summary>
        public string Data()
        {
            return Prilarix.Common.MyJson.SerializeObjectIgnoreNull(this);
        }
    }

    /// <summary>
    /// 请求头: the sign-in data of an AuthHeader under the names the server reads. Empty values
    /// are left out when the request is written.
    /// </summary>
    [Serializable]
    public class PostHeader
    {
        public PostHeader(AuthHeader header)
        {
            username = header.Username;
            password = header.Password;
            token = header.Token;
            target = header.Target;
            source = header.Source;
        }

        public string username { get; set; }

        public string password { get; set; }

        public string token { get; set; }

        public string target { get; set; }

        public string source { get; set; }
    }
}
