/*
 * Wraps an API reply as a header plus a typed body. Every constructor creates a fresh header, and
 * the body stays null until it is assigned.
 */
namespace Prilarix.Login.V3.Ali.Api
{
    /// <summary>
    /// API结果对象。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Result<T> where T : class,new() {
        /// <summary>
        /// Api调用结果头信息。
        /// </summary>
        public ResultHeader header { get; set; }

        /// <summary>
        /// Api调用业务数据。
        /// </summary>
        public T body { get; set; }
        
        /// <summary>
        /// 构造函数初始化。
        /// </summary>
        public Result() {
            this.header = new ResultHeader();
        }

        public Result(long code,string message) {
            this.header = new ResultHeader();
            SetHeader(code,message);
        }

        /// <summary>
        /// This shortcut always records ResultStatus.Failure, so the two-argument constructor
        /// always builds a failed result; use the three-argument overload for any other status.
        /// </summary>
        public void SetHeader(long code,string message) {
            SetHeader(ResultStatus.Failure,code,message);
        }

        /// <summary>
        /// Replaces any earlier failures with a one-element array holding this code and message, so
        /// repeated calls keep only the last entry.
        /// </summary>
        public void SetHeader(ResultStatus status,long code,string message) {
            header.status = status;
            header.failures = new ResultFailure[] { new ResultFailure() { code = code,message = message } };
        }
    }
}
