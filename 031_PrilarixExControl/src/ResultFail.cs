/*
 * Holds one failed check: an error code, a message and a row index, each left at zero or null
 * unless a constructor or setter fills it.
 */
namespace Prilarix.ExControl
{
    /// <summary>
    /// 检查失败的结果信息
    /// </summary>
    public class ResultFail
    {
        public ResultFail() { }

        public ResultFail(string message)
        {
            this.Message = message;
        }

        /// <summary>
        /// No constructor takes the row index, so Index stays 0 until a caller sets it.
        /// </summary>
        public ResultFail(int code, string message)
        {
            this.Code = code;
            this.Message = message;
        }

        /// <summary>
        /// 错误码
        /// </summary>
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// 失败内容
        /// </summary>
        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// 失败行索引
        /// </summary>
        public int Index
        {
            get;
            set;
        }
    }
}
