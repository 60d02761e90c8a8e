/*
 * Wraps an API response as a header with status, description and failures, and a body holding an
 * array of T. The two-argument constructor and the short SetHeader both record a failure through
 * the three-argument SetHeader.
 */
namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// 返回类，泛型处理
    /// </summary>
    public class Result<T> where T : class, new()
    {
        /// <summary>
        /// 头
        /// </summary>
        ResultHeader _header;
        /// <summary>
        /// 数据
        /// </summary>
        ResultData<T> _body;
        /// <summary>
        /// Ctor
        /// </summary>
        public Result()
        {
            // Body is not created here and stays null until it is assigned.
            _header = new ResultHeader();
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public Result(long code, string message)
        {
            // SetHeader would also create a header when it is null, so this line only makes that
            // case explicit.
            _header = new ResultHeader();
            //..设置header
            SetHeader(code, message);
        }

        /// <summary>
        /// 头
        /// </summary>
        public ResultHeader header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public ResultData<T> body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }

        /// <summary>
        /// 设置失败头信息
        /// </summary>
        public void SetHeader(long code, string message)
        {
            //默认创建一个失败的header
            SetHeader(ResultStatus.Failure, code, message);
        }


        /// <summary>
        /// 设置头信息
        /// </summary>
        public void SetHeader(ResultStatus status, long code, string message)
        {
            //..限制
            if (this.header == null)
            {
                // The header setter accepts null, so the header is rebuilt here before fields are
                // written to it.
                this.header = new ResultHeader();
            }

            this.header.status = status;
            this.header.Description = message;
            // Any earlier failures are replaced, not added to. For example, SetHeader(401, "x")
            // leaves status Failure, Description "x" and failures holding one entry with code 401
            // and message "x", whose position stays null.
            this.header.failures = new ResultFailure[]
            {
                new ResultFailure()
                {
                    code = code,
                    message = message
                }
            };
        }
    }
}
