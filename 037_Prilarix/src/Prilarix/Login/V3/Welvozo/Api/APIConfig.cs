/*
 * Holds the API's raw result, a numeric code with a message and typed data, and converts it
 * implicitly into Return<T> by mapping the code onto an EStatus. APIConfig builds a ready-made
 * auth-token failure result and holds a settable static delegate. BaseResponse carries only a code
 * and a message.
 */
using System;

namespace Prilarix.Login.V3.Welvozo.Api
{
    public class APIConfig
    {
        static Func<int, long, long, string> _VailTokenError;
        public static Func<int, long, long, string> VailTokenError { get => _VailTokenError; set => _VailTokenError = value; }

        /// <summary>
        /// The code and message come from Fail.AuthTokenFail and data stays null, so on conversion
        /// the result gets whatever status the switch assigns that code.
        /// </summary>
        public static ApiResult<T> AuthTokenFail<T>() where T : class, new()
        {
            return new ApiResult<T>
            {
                code = Fail.AuthTokenFail.Code,
                message = Fail.AuthTokenFail.Message
            };
        }
    }

    public class ApiResult<T> where T : class, new()
    {
        public long code { get; set; }
        public string message { get; set; }
        public T data { get; set; }

        public static implicit operator Return<T>(ApiResult<T> result)
        {
            var status = EStatus.Success;
            if(Fail.AuthTokenFail.Code == result.code)
            {
                status = EStatus.AuthFail;
            }
            // The switch alone decides the final status: 100 and 101 give Success, 130 and 132
            // give AuthFail, and any other code gives Fail. For example, code 132 converts to
            // AuthFail.
            switch (result.code)
            {
                case 100:
                case 101:
                    status = EStatus.Success;
                    break;
                case 130:
                    status = EStatus.AuthFail;
                    break;
                case 132:
                    status = EStatus.AuthFail;
                    break;
                default:
                    status = EStatus.Fail;
                    break;
            }
            return new Return<T>
            {
                Code = result.code,
                Message = result.message,
                Data = result.data,
                Status = status
            };
        }
    }

    public class BaseResponse
    {
        public long code { get; set; }
        public string msg { get; set; }
    }
}
