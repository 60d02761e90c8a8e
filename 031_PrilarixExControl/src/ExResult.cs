/*
 * Records an operation's outcome with a typed payload: Success stores the data, Fail stores coded
 * messages, and each sets State and returns the same instance for chaining.
 */
using Prilarix.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.ExControl
{
    public class ExResult<T> : IExResult
    {
        private readonly List<ExResultFail> __fails = new List<ExResultFail>();
        public ExResultState State { get; set; }
        /// <summary>
        /// Each read builds a new array, so callers cannot change the stored list.
        /// </summary>
        public ExResultFail[] Fails => __fails.ToArray();
        public T Data { get; set; }
        /// <summary>
        /// A failure given only a message gets code 0.
        /// </summary>
        public ExResult<T> Fail(string message) => Fail(0, message);
        public ExResult<T> Fail(int code, string message)
        {
            Fail(new ExResultFail(code, message));
            return this;
        }
        public ExResult<T> Fail(params ExResultFail[] fails )
        {
            this.State = ExResultState.Fail;
            // A call replaces earlier failures instead of adding to them: Fail("a") then Fail("b")
            // leaves only "b".
            __fails.Clear();
            __fails.AddRange(fails);
            return this;
        }
        /// <summary>
        /// With no data, Data becomes default(T), such as null for reference types.
        /// </summary>
        public ExResult<T> Success() => Success(default);
        public ExResult<T> Success(T data)
        {
            State = ExResultState.Success;
            Data = data;
            return this;
        }

    }
    public class ExResultFail
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public int Index { get; set; }
        public ExResultFail() { }
        public ExResultFail(string message) { Message = message; }
        public ExResultFail(int code, string message) { Code = code; Message =message; }
    }
}
