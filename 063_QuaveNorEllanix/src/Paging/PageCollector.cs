namespace Paging
{
    using QuaveNor.Ellanix.V4;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// PageCollector
    /// </summary>
    internal class PageCollector
    {
        public PageCollector ()
        {
        }
        /// <summary>
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="searchFunc"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static Result<List<TResult>> FetchAllPages<TResult> ( Func<int, int, Result<ResultSearch<TResult>>> searchFunc, int pageSize = 100 ) where TResult : class, new()
        {
            // Page numbers passed to searchFunc start at 1.
            int pageIndex = 1;
            List<TResult> results = new List<TResult> ();
            while ( true )
            {
                // A null searchFunc gives a null result, reported as failure with code -1.
                Result<ResultSearch<TResult>> currentResult = searchFunc?.Invoke ( pageIndex, pageSize );
                if ( currentResult == null )
                {
                    return new Result<List<TResult>> ( ) { Status = ResutStatus.Failure, Header = new ResultHeader ( ) { Code = -1, Msg = "null" } };
                }
                if ( currentResult.Status != ResutStatus.Success )
                {
                    // A failed page discards every item collected from earlier pages.
                    return new Result<List<TResult>> ( ) { Status = currentResult.Status, Header = currentResult.Header };
                }
                if ( currentResult.Data == null || currentResult.Data.Items == null )
                {
                    // Missing data ends collection with the current status and the items gathered
                    // so far.
                    return new Result<List<TResult>> ( ) { Status = currentResult.Status, Header = currentResult.Header, Data = results };
                }
                results.AddRange ( currentResult.Data.Items );
                // Besides failure and missing data, collection stops only here, on no next page
                // or on an empty page.
                if ( currentResult.Data.IsNextPage == false || currentResult.Data.Items.Length == 0 )
                {
                    return new Result<List<TResult>> ( ) { Status = currentResult.Status, Header = currentResult.Header, Data = results };
                }
                pageIndex++;
            }
        }
    }
}
