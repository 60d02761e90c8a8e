using System;

namespace Prilarix.Login.V3.Qh360.Api
{
    /// <summary>
    ///     返回结果
    /// </summary>
    public class Result<T>
        where T : class, new()
    {
        /// <summary>
        /// Leaves resultCode at 0, which the code table reads as success, with failures and body
        /// null.
        /// </summary>
        public Result()
        {

        }


        /// <summary>
        /// Builds a failed result: the code goes both into resultCode and into a single failure, so
        /// checks on either see it, while body stays null.
        /// </summary>
        public Result(long code, string message)
        {
            resultCode = code;
            failures = new[] {new ResultFailure {code = code, message = message}};
        }


        /// <summary>
        ///     返回code
        ///     0：成功
        ///     1：无或错误的access_token
        ///     2：系统错误
        ///     3：参数错误
        ///     4：服务暂时下线
        ///     5：无权限
        ///     6：超出api访问频率
        ///     7：服务不存在
        ///     1001：账户名为空或格式不正确
        ///     1002：账户不存在
        ///     1003：账户余额不足
        /// </summary>
        public long resultCode { get; set; }

        /// <summary>
        ///     配额
        /// </summary>
        public int quotaCost { get; set; }

        /// <summary>
        ///     配额余量
        /// </summary>
        public int quotaRemain { get; set; }

        /// <summary>
        ///     错误信息
        /// </summary>
        public ResultFailure[] failures { get; set; }

        /// <summary>
        ///     返回体
        /// </summary>
        public T body { get; set; }
    }

    [Serializable]
    public class ResultFailure
    {
        /// <summary>
        /// Nullable, so a failure built from a code and message carries no id.
        /// </summary>
        public long? id { get; set; }

        /// <summary>
        ///     错误码
        /// </summary>
        public long code { get; set; }

        /// <summary>
        ///     错误原因
        /// </summary>
        public string message { get; set; }

        /// <summary>
        ///     错误描述
        /// </summary>
        public string description { get; set; }
    }
}
