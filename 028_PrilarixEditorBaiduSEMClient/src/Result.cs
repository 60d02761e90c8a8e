/*
 * Holds the outcome of an operation: Fail and Success set State and return the same instance, so
 * calls can be chained. Every Fail overload funnels into the params version, which replaces the
 * whole failure list, so Fail("x") gives one entry with code 0. Success sets Data and leaves Fails
 * as it was. Fails hands out a copy, so callers cannot change the internal list.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Editor.BaiduSEM.Client.Controls;

namespace Prilarix.Editor.BaiduSEM.Client
{

    public class Result<T> : IResult
    {

        private readonly List<ResultFail> _details = new List<ResultFail>();
        public ResultState State { get; set; }
        public ResultFail[] Fails { get { return _details.ToArray(); } }
        public T Data { get; set; }

        public Result<T> Fail(string message)
        {
            return Fail(0, message);
        }
        public Result<T> Fail(int code, string message)
        {
            Fail(new ResultFail(code, message));
            return this;
        }
        public Result<T> Fail(params ResultFail[] fails)
        {
            State = ResultState.Fail;
            // Clearing first means a second Fail call replaces earlier failures; an empty call
            // leaves Fails empty while State is still Fail.
            _details.Clear();
            _details.AddRange(fails);
            return this;
        }

        public Result<T> Success()
        {
            return Success(default(T));
        }
        public Result<T> Success(T data)
        {
            State = ResultState.Success;
            Data = data;
            return this;
        }
    }



    public class ResultFail
    {
        public ResultFail()
        {

        }
        public ResultFail(string message)
        {
            Message = message;

        }
        public ResultFail(int code, string message)
        {
            Code = code;
            Message = message;

        }
        public int Code { get; set; }
        public string Message { get; set; }

        public int Index { get; set; }
    }

}
