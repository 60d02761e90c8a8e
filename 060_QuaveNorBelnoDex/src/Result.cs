using System;

namespace QuaveNor.BelnoDex
{
    /// <summary>
    /// 接口返回结果: the reply of the account service, a header (status, description, failures) and
    /// the call's body, as ApiClient reads it from the response JSON. The (code, message) form is the
    /// failure the client builds itself when it sends nothing (SystemFail, DataIsEmpty, AuthTokenFail).
    /// </summary>
    [Serializable]
    public class Result<T> where T : class, new()
    {
        public Result()
        {
            header = new ResultHeader();
        }

        /// <summary>
        /// A failed result carrying one failure with this code and message.
        /// </summary>
        public Result(long code, string message)
        {
            header = new ResultHeader
            {
                status = ResultStatus.Failure,
                desc = message,
                failures = new[] { new ResultFailure { code = code, message = message } }
            };
        }

        /// <summary>返回头</summary>
        public ResultHeader header { get; set; }

        /// <summary>返回数据</summary>
        public T body { get; set; }

        /// <summary>
        /// The result as the feed layer's Return: status from the header, code and message from the
        /// first failure (the description when there is none), the sign-in failure code as AuthFail.
        /// </summary>
        public static implicit operator Return<T>(Result<T> result)
        {
            if (result == null)
                return null;
            var r = new Return<T> { Data = result.body };
            var h = result.header;
            if (h == null)
            {
                r.Status = EStatus.Fail;
                return r;
            }
            switch (h.status)
            {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.SuccessWithFailures:
                    r.Status = EStatus.PartFail;
                    break;
                case ResultStatus.SystemFailure:
                    r.Status = EStatus.SystemFail;
                    break;
                default:
                    r.Status = EStatus.Fail;
                    break;
            }
            r.Message = h.desc;
            if (h.failures != null && h.failures.Length > 0)
            {
                r.Code = h.failures[0].code;
                r.Message = h.failures[0].message ?? h.desc;
                if (r.Code == Fail.AuthTokenFail.Code)
                    r.Status = EStatus.AuthFail;
            }
            return r;
        }
    }

    /// <summary>
    /// 返回头
    /// </summary>
    [Serializable]
    public class ResultHeader
    {
        /// <summary>状态 (0: 成功)</summary>
        public ResultStatus status { get; set; }

        /// <summary>描述</summary>
        public string desc { get; set; }

        /// <summary>失败信息</summary>
        public ResultFailure[] failures { get; set; }
    }

    /// <summary>
    /// 失败信息
    /// </summary>
    [Serializable]
    public class ResultFailure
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
}
