/*
 * Result<T> carries a state, a list of failures and a data value. Each Fail overload sets the
 * state to Fail and replaces the failure list, and Success sets the state and the data. Every one
 * returns the same instance, so calls can chain. The static Result class creates a fresh instance
 * and puts it in one of these states.
 */
using Prilarix.QianChuan.Client.Controls.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.QianChuan.Client.Controls.Models
{
    public class Result<T> : IResult
    {
        private readonly List<ResultFail> fails;
        public ResultState State { get; set; }
        /// <summary>
        /// Returns a new array on each read, so callers cannot change the internal list through it.
        /// </summary>
        public ResultFail[] Fails { get { return fails.ToArray(); } }
        public T Data { get; set; }

        // The batch screens' test of a failed result.
        public bool IsFail => State != ResultState.Success;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<T> Fail(string message)
        {

            // A message-only failure gets code 0.
            return Fail(0, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<T> Fail(int code, string message)
        {
            Fail(new ResultFail(code, message));
            return this;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<T> Fail(params ResultFail[] fails)
        {
            State = ResultState.Fail;
            // Clearing first means each Fail call replaces earlier failures instead of adding to
            // them. Success does not clear them, so a result failed and then marked successful
            // still lists the old failures.
            this.fails.Clear();
            this.fails.AddRange(fails);
            return this;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<T> Success()
        {
            // Data becomes default(T), which is null for reference types.
            return Success(default(T));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<T> Success(T data)
        {
            State = ResultState.Success;
            Data = data;
            return this;
        }

        /// <summary>
        /// 构造泛型结果实体
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result()
        {
            // The list exists from construction, so Fails never hits a null list.
            this.fails = new List<ResultFail>();
        }
    }

    /// <summary>
    /// The results UploadVideoToLibrary answers without a data type (Result.Fail, Result.Success):
    /// a Result&lt;object&gt; in that state.
    /// </summary>
    public static class Result
    {
        public static Result<object> Fail(string message) => new Result<object>().Fail(message);

        public static Result<object> Success() => new Result<object>().Success();

        public static Result<T> Success<T>(T data) => new Result<T>().Success(data);
    }
}
