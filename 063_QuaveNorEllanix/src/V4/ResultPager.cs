/*
 * Collects every page of a paged service call into one list, calling getPage with page indexes
 * starting at 1 until the server signals the end or returns an error.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace QuaveNor.Ellanix.V4
{
    internal class ResultPager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<System.Collections.Generic.List<T>> GetAll<T>(System.Func<int, int, Result<ResultSearch<T>>> getPage, int page_size = 100) where T : class, new()
        {
            int index = 1;
            var list = new System.Collections.Generic.List<T>();
            while (true)
            {
                // A null delegate or null result ends with Failure and code -1. A non-success page
                // returns its status and header and drops the items gathered so far.
                var ret = getPage?.Invoke(index, page_size);
                if (ret == null)
                {
                    return new Result<System.Collections.Generic.List<T>>
                    {
                        Status = ResutStatus.Failure,
                        Header = new ResultHeader { Code = -1, Msg = "不能为空" }
                    };
                }
                else if (ret.Status != ResutStatus.Success)
                    return new Result<System.Collections.Generic.List<T>>
                    {
                        Status = ret.Status,
                        Header = ret.Header
                    };
                else if (ret.Data == null || ret.Data.Items == null)
                {
                    // A page with no data or no items ends the walk successfully, returning
                    // whatever was collected before it.
                    return new Result<System.Collections.Generic.List<T>>
                    {
                        Status = ret.Status,
                        Header = ret.Header,
                        Data = list
                    };
                }
                else
                {
                    list.AddRange(ret.Data.Items);
                    // An explicit false or an empty page stops; a server that keeps reporting more
                    // non-empty pages keeps the loop running.
                    if (ret.Data.IsNextPage == false || ret.Data.Items.Length == 0)
                        return new Result<System.Collections.Generic.List<T>>
                        {
                            Status = ret.Status,
                            Header = ret.Header,
                            Data = list
                        };
                    // Only a non-empty page whose IsNextPage is not false advances the index. For
                    // example, pages of 100, 100 and 40 items, with IsNextPage false on the last,
                    // give 240 items.
                    index++;
                }
            }
        }

    }
}
