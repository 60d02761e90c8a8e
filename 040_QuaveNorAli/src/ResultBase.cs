/*
 * Wraps a remote reply as a header, holding a status and failure list, plus a typed body. It
 * converts implicitly into the Return<T> shape. That conversion maps the reply status to EStatus,
 * then lets the first failure override code and message and, for a fixed set of authorization
 * codes, turn the status into Fail_Auth. ResultFailure carries one failure and pulls an error
 * number out of its content text.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using QuaveNor.Logging2;

namespace QuaveNor.Ali
{
    /// <remarks>
    ///  
    /// {"header":{"status":"FAILURE","failures":[{"code":8002,"message":"curl ，内部错误:Taobao_System_Error:不合法的access token，查看是否已经授权:session校验异常,访问令牌已过期,建议调用taobao.top.auth.token.refresh刷新,taobao.top.auth.token.refresh点击获得调用入口sessionExpiredException","pos":-1}]},"body":{}}
    /// </remarks>
    public class Result<T> where T :class,new()
    {
        private ResultHeader _header;
        private T _body;
     
        /// <summary>
        /// Creates a header at once so it is non-null unless later set to null; the body stays null
        /// until assigned.
        /// </summary>
        public Result()
        {
            _header = new ResultHeader();
        }

        public Result(long code, String message)
        {
            _header = new ResultHeader();
            SetHeader(code, message);
        }

        public ResultHeader header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _header; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _header = value; }
        }

        public T Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _body; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _body = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHeader(long code, String message)
        {
            SetHeader(ResultStatus.Failure, code, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHeader(ResultStatus status, long code, String message)
        {
            header.status = status;
            // Replaces any earlier failures rather than appending, so after this call the header
            // holds only this one entry.
            header.failures = new ResultFailure[] {
            new ResultFailure() { Code = code, message = message }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static EStatus GetStatusFromFailCode(long code,EStatus status)
        {
            // Checked ahead of the switch so the locally built auth-token failure also maps to
            // Fail_Auth.
            if (Prilarix.Login.V3.Fail.AuthTokenFail.Code == code)
                return EStatus.Fail_Auth;
            // Only these listed codes promote the status to Fail_Auth. Any other code, such as
            // 8002 in the sample reply, keeps the status passed in.
            switch (code)
            {
                case 8101:
                    return EStatus.Fail_Auth;
                case 8102:
                    return EStatus.Fail_Auth;
                case 8104:
                    return EStatus.Fail_Auth;
                case 8201:
                    return EStatus.Fail_Auth;
                case 8202:
                    return EStatus.Fail_Auth;
                case 8301:
                    return EStatus.Fail_Auth;
                case 8303:
                    return EStatus.Fail_Auth;
                case 8401:
                    return EStatus.Fail_Auth;
                case 8402:
                    return EStatus.Fail_Auth;
                case 8403:
                    return EStatus.Fail_Auth;
                case 8408:
                    return EStatus.Fail_Auth;
                case 8603:
                    return EStatus.Fail_Auth;
                default:
                    return status;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Return<T>(Result<T> result)
        {
            Return<T> r = new Return<T>();
            r.Message = result.header.desc;
            r.Data = result.Body;

            //枚举对应
            switch (result.header.status)
            {
                case ResultStatus.Success:
                    r.Status = EStatus.Success;
                    break;
                case ResultStatus.SuccessWithFailures:
                    r.Status = EStatus.Info;
                    break;
                case ResultStatus.SystemFailure:
                    r.Status = EStatus.Fail;
                    break;
                case ResultStatus.NoResult:
                    r.Status = EStatus.Fail;
                    break;
                default:
                    r.Status = EStatus.Fail;
                    break;
            }

            // With no failures the message stays the header desc, and Code and Fails stay unset.
            if (result.header == null || result.header.failures == null || result.header.failures.Length == 0)
            {
                return r;
            }
            //存在错误时

            if (result.header.failures != null && result.header.failures.Length > 0)
            {
                // Only the first failure decides Status, Code and Message, which gives Fail, 8002
                // and its text for the sample reply. The loop below still copies every failure
                // into Fails in order.
                r.Status = GetStatusFromFailCode(result.header.failures[0].Code, r.Status);
                r.Code = result.header.failures[0].Code;
                r.Fails = new Fail[result.header.failures.Length];
                r.Message = result.header.failures[0].message;

                for (int i = 0; i < result.header.failures.Length; i++)
                {
                    r.Fails[i] = new Fail
                    {
                        Code = result.header.failures[i].Code,
                        Message = result.header.failures[i].message,
                        Postion = result.header.failures[i].Position
                    };
                }
            }


            return r;
        }

    }

    [Serializable]
    public class ResultFailure
    {
        /// <summary>
        /// 错误明细的错误码
        /// </summary>
        public long Code { get; set; }

        /// <summary>
        /// 错误明细的错误描述给开发人员看
        /// </summary>
        public String message { get; set; }

        /// <summary>
        /// 错误明细的消息内容，可能是面向终端用户看的，也可能是给开发人员看的。比如面包屑的路径。
        /// </summary>
        public String content { get; set; }

        /// <summary>
        /// Reads N from "(错误码:N)[" or "(code:N)[" in content, and returns -1 for null or empty
        /// content. For example, "系统繁忙,请稍后重试(错误码:15)[15,0]49" yields 15.
        /// </summary>
        public int Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(content))
                    return -1;
                //curl error code [7],Couldn't connect to server
                //curl ，内部错误:Taobao_System_Error:系统繁忙,请稍后重试(错误码:15)[15,0]49

                Match m3 = Regex.Match(content, @"\((错误码|code):(?<Code>[0-9]*)\)\[");

                // Regex.Match never returns null, so content without the pattern, such as the curl
                // line above, reaches TryParse with an empty group. The parse then fails, an error
                // is logged and -1 is returned, as also happens for digits too large for an int.
                if (m3 != null)
                {
                    int _code = -1;
                    if (int.TryParse(m3.Groups["Code"].Value, out _code))
                        return _code;

                    AppLogger.Logger().Error("int.TryParse fail!!! -" + ToString());
                    return -1;
                }

                return -1;
            }
        }
    }


}
