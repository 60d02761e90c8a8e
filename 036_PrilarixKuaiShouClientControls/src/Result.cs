/*
 * Outcome object that is marked either as success with data or as failure with codes and messages.
 * Every Fail and Success method changes this instance and returns it, so calls can be chained.
 * Faile and Failed both read true for any State other than Success.
 */
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 带数据的返回结果
    /// </summary>
    public class Result<T> : IResult
    {
        private readonly List<ResultFail> _fails;


        public ResultState State { get; set; }

        /// <summary>
        /// Returns a copy, so changing the array does not change the stored failures.
        /// </summary>
        public ResultFail[] Fails => this._fails.ToArray();


        public T Data { get; set; }

        // BatchAddStrategyCreate reads a failed result as Faile.
        public bool Faile => State != ResultState.Success;
        // BatchAddTargetEdit's name of it.
        public bool Failed => State != ResultState.Success;


        /// <summary>
        /// The list is created here, so Fails is never null.
        /// </summary>
        public Result()
        {
            this._fails = new List<ResultFail>();
        }


        public Result<T> Fail(string message)
        {
            // A message-only failure gets code 0.
            return Fail(0, message);
        }
        public Result<T> Fail(int code, string message)
        {
            Fail(new ResultFail(code, message));
            return this;
        }
        public Result<T> Fail(params ResultFail[] fails)
        {
            this.State = ResultState.Fail;
            // Each Fail call replaces earlier failures rather than adding to them.
            this._fails.Clear();
            this._fails.AddRange(fails);
            return this;
        }


        // The failures of 013's editors (036 ModuleGroupLink's AddItemCustom), as this result's.
        public Result<T> Fail(Prilarix.Baidu.Feed.Client.Controls.ResultFail[] fails)
            => Fail(System.Array.ConvertAll(fails, f => new ResultFail(f.Code, f.Message)));

        public Result<T> Success()
        {
            return Success(default(T));
        }
        /// <summary>
        /// 说明：成功
        /// </summary>
        public Result<T> Success(T data)
        {
            // The stored failures are not cleared, so Fails still lists any earlier failures after
            // success.
            this.State = ResultState.Success;
            this.Data = data;
            return this;
        }
    }
}
