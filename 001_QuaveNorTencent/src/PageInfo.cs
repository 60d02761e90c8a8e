/*
 * Holds paging values as four independent int properties: page, page_size, total_number and
 * total_page. Each getter and setter only reads or writes its backing field, with no range checks,
 * so zero or negative values are kept as given and all four start at 0.
 */
namespace QuaveNor.Tencent
{
    using System.Runtime.CompilerServices;

#pragma warning disable 1591, 0436, 0162, 0219
#pragma warning restore 1591, 0436, 0162, 0219

    public class PageInfo
    {
        private int _page;

        public int page
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _page;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _page = value;
            }
        }
        private int _pageSize;

        public int page_size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _pageSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pageSize = value;
            }
        }
        private int _totalNumber;

        public int total_number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _totalNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _totalNumber = value;
            }
        }
        private int _totalPage;

        /// <summary>
        /// total_page is stored as set, not derived from total_number and page_size: for 95 items
        /// at 20 per page, the caller must set 5 itself.
        /// </summary>
        public int total_page
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _totalPage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _totalPage = value;
            }
        }
    }
}
