using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// Reads every page of a paged query (department members) into one list.
    /// </summary>
    internal static class EnumerateFactor
    {
        /// <summary>
        /// Asks for page 1, 2, ... with the given page size until the answer says there is no next
        /// page, holds no items or has reached its last page. A failed page ends the read with that
        /// page's status and header and no data.
        /// </summary>
        internal static Result<List<T>> YieldAll<T>(Func<int, int, Result<ResultSearch<T>>> getPage, int pageSize) where T : class, new()
        {
            var all = new List<T>();
            for (int page = 1; ; page++)
            {
                var ret = getPage(page, pageSize);
                if (ret == null || ret.Status != ResutStatus.Success)
                {
                    return new Result<List<T>> { Status = ret?.Status ?? ResutStatus.SystemFailure, Header = ret?.Header ?? new ResultHeader { Code = -1 } };
                }
                var items = ret.Data?.Items;
                if (items == null || items.Length == 0) break;
                all.AddRange(items);
                if (ret.Data.IsNextPage == false) break;
                if (ret.Data.Page != null && page >= ret.Data.Page.TotalPage) break;
            }
            return new Result<List<T>> { Status = ResutStatus.Success, Data = all };
        }
    }
}
