using System.Collections.Generic;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 带数据的返回结果: what a popup or filter of this client hands back (IResultFilter&lt;T&gt;),
    /// in the form the other clients' Result&lt;T&gt; has (036 Prilarix.KuaiShou.Client.Controls).
    /// </summary>
    public class Result<T> : IResult
    {
        private readonly List<ResultFail> _fails = new List<ResultFail>();

        public ResultState State { get; set; }

        /// <summary>
        /// A copy: callers cannot change the stored failures.
        /// </summary>
        public ResultFail[] Fails => this._fails.ToArray();

        public T Data { get; set; }

        // SearTaegetCreateControl's check: any state but success is a failure (as 039's Result.IsFail).
        public bool IsFail() => State != ResultState.Success;

        public Result<T> Fail(string message)
        {
            return Fail(0, message);
        }

        public Result<T> Fail(int code, string message)
        {
            return Fail(new ResultFail(code, message));
        }

        // Fail(ErrorCode.X) (ModuleSetPrice): the code's number, and its name as the message (as ErrorCode's logger writes it).
        public Result<T> Fail(Prilarix.HuiChuan.Common.ErrorCode code)
        {
            return Fail((int)code, code.ToString());
        }

        /// <summary>
        /// Replaces any earlier failures.
        /// </summary>
        public Result<T> Fail(params ResultFail[] fails)
        {
            this.State = ResultState.Fail;
            this._fails.Clear();
            this._fails.AddRange(fails);
            return this;
        }

        public Result<T> Success()
        {
            return Success(default(T));
        }

        /// <summary>
        /// 说明：成功
        /// </summary>
        public Result<T> Success(T data)
        {
            this.State = ResultState.Success;
            this.Data = data;
            return this;
        }
    }
}
