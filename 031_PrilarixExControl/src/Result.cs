using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The value a filter or selector hands back (IResultFilter, UserControlPopup.ResultFilter):
    /// a state, the failures found and the data.
    /// </summary>
    public class Result<T> : IResult
    {
        private readonly List<ResultFail> _fails = new List<ResultFail>();

        public ResultState State { get; set; }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored failures.
        /// </summary>
        public ResultFail[] Fails { get { return _fails.ToArray(); } }

        public T Data { get; set; }

        public Result<T> Fail(string message)
        {
            return Fail(0, message);
        }

        public Result<T> Fail(int code, string message)
        {
            return Fail(new ResultFail(code, message));
        }

        /// <summary>
        /// Replaces rather than appends: each Fail call discards earlier failures.
        /// </summary>
        public Result<T> Fail(params ResultFail[] fails)
        {
            State = ResultState.Fail;
            _fails.Clear();
            _fails.AddRange(fails);
            return this;
        }

        public Result<T> Success()
        {
            return Success(default(T));
        }

        /// <summary>
        /// Success leaves any earlier failures in Fails; only State and Data change.
        /// </summary>
        public Result<T> Success(T data)
        {
            State = ResultState.Success;
            Data = data;
            return this;
        }
    }
}
