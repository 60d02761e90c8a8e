/*
 * Holds an operation's outcome: a state, optional data and a list of failures, each pairing a code
 * with a message. Failures are appended later, or created in one step by the static Fail
 * factories, which set the state to Fail and use code 0 when none is given.
 */
using System.Collections.Generic;
using ResultFail = Prilarix.ExControl.ResultFail;
using ResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.LanmeNia.Client.Controls
{
    public class Result : Prilarix.HuiChuan.Client.Controls.IResult
    {
        /// <summary>
        /// Set once in the constructor, so Fails returns this same live list to every caller.
        /// </summary>
        readonly List<ResultFail> fails;

        public ResultState State
        { get; set; }

        public List<ResultFail> Fails
        {
            get { return this.fails; }
        }

        public void AddFail(string message)
        {
            this.AddFail(0, message);
        }

        /// <summary>
        /// Adding a failure leaves State unchanged.
        /// </summary>
        public void AddFail(int code, string message)
        {
            var f = new ResultFail(code, message);
            fails.Add(f);
        }

        public object Data
        { get; set; }

        /// <summary>
        /// The failures as the popup base reads them (a copy).
        /// </summary>
        ResultFail[] Prilarix.HuiChuan.Client.Controls.IResult.Fails => this.fails.ToArray();

        public static Result Fail(string message)
        {
            return Result.Fail(0, message);
        }

        public static Result Fail(int code, string message)
        {
            // The collection initializer adds to the list the constructor created, since Fails has
            // no setter.
            return new Result()
            {
                State = ResultState.Fail,
                Fails = { new ResultFail(code,message) }
            };
        }

        public Result()
        {
            this.fails = new List<ResultFail>();
        }
    }

}
