/*
 * Holds the outcome of a validation step, made of a state, optional data and a list of failures,
 * through fluent methods that change and return the same instance. Every Fail overload leads into
 * the params overload, which replaces any earlier failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class Result<T> : IResult
    {
        public ResultState State { get; set; }

        private readonly List< ResultFail> fails;
        /// <summary>
        /// Each read returns a new array copy, so callers cannot alter the internal list.
        /// </summary>
        public ResultFail[] Fails { get { return this.fails.ToArray(); } }

        public T Data { get; set; }

        public Result( )
        {
            this.fails = new List<ResultFail>( );
        }

        public Result<T> Fail( string message )
        {
            // A failure given only a message carries code 0.
            return Fail( 0 , message );
        }

        public Result<T> Fail( int code , string message )
        {
            this.Fail( new ResultFail( code , message ) );
            return this;
        }

        public Result<T> Fail( params ResultFail[] fails )
        {
            this.State = ResultState.Fail;
            // Clearing first means each Fail call replaces the earlier failures instead of adding
            // to them.
            this.fails.Clear( );
            this.fails.AddRange( fails );
            return this;
        }

        // 013 BatchAddMain's form: the failures of a step whose popup is ExControl's (BatchAddIdeaList).
        public Result<T> Fail( Prilarix.ExControl.ResultFail[] fails )
        {
            // Only Code and Message are copied from the ExControl failures, so each Index stays at
            // its default of zero.
            return Fail( System.Linq.Enumerable.ToArray( System.Linq.Enumerable.Select( fails , f => new ResultFail( f.Code , f.Message ) ) ) );
        }

        public Result<T> Success( )
        {
            // The data is set to default(T), which is null for reference types.
            return Success( default( T ) );
        }

        public Result<T> Success( T data )
        {
            this.State = ResultState.Success;
            this.Data = data;
            return this;
        }
    }

    public class ResultFail
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public int Index { get; set; }

        public ResultFail( )
        {

        }

        public ResultFail( String message )
        {
            this.Message = message;
        }

        public ResultFail( int code , String message )
        {
            this.Code = code;
            this.Message = message;
        }
    }
}
