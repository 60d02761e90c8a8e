/*
 * Describes which page of results to request and how many items per page, starting at 1 and 20.
 */
namespace Prilarix.Login.V3.Weibo.Api
{
    public class PageRequest
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PageRequest()
        {
            // These defaults are set in the constructor, so an instance built with an object
            // initializer still has 1 and 20 for any property the initializer leaves out.
            this._page = 1;
            this._pageSize = 20;
        }

        /// <summary>
        /// The setter accepts any int, including 0 or negative values, with no clamping.
        /// </summary>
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
        /// Also unchecked: a page_size of 0 or -5 is stored as given.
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

        private int _page;

        private int _pageSize;
    }
}
