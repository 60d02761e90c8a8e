/*
 * Models one page of a list response by extending BaseResponse with total, page_total, page_size,
 * page and a list of T items. All five are plain get/set properties over private fields, and the
 * inherited code, message and trace_id come along. Nothing here checks that the counts agree with
 * each other or with the list's length.
 */
using System.Collections.Generic;

namespace Prilarix.Login.V3.Weibo.Api
{
    /// <summary>
    /// T must be a reference type with a public parameterless constructor, the same constraint
    /// Result&lt;T&gt; has, and PageResponse&lt;T&gt; itself meets it, so a page can be
    /// Result&lt;T&gt;'s data.
    /// </summary>
    public class PageResponse<T> : BaseResponse where T : class, new()
    {
        /// <summary>
        /// Runs BaseResponse's empty constructor and sets nothing more, so all counts are 0 and
        /// list is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageResponse()
        {
        }

        /// <summary>
        /// An int, so totals above 2,147,483,647 cannot be stored; it is not computed from
        /// list.Count, nor the other way round.
        /// </summary>
        public int total
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._total;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._total = value;
            }
        }

        /// <summary>
        /// Set independently of total and page_size; no division or rounding is done here to derive
        /// it.
        /// </summary>
        public int page_total
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._pageTotal;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._pageTotal = value;
            }
        }

        /// <summary>
        /// Shares its name with PageRequest.page_size but is a separate field; nothing copies one
        /// into the other.
        /// </summary>
        public int page_size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._pageSize;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._pageSize = value;
            }
        }

        public int page
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._page;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._page = value;
            }
        }

        /// <summary>
        /// Null until assigned, because no empty List&lt;T&gt; is created, so code iterating it
        /// must allow for null.
        /// </summary>
        public List<T> list
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._list;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._list = value;
            }
        }

        private int _total;

        private int _pageTotal;

        private int _pageSize;

        private int _page;

        private List<T> _list;
    }
}
