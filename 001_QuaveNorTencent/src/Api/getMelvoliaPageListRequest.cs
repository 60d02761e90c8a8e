/*
 * Carries the filters and paging settings for a page-list request as one object that can be
 * serialized to JSON. account_id is a plain long and always has a value, defaulting to 0. page_id,
 * page_size and page_index are Nullable<long>, and the rest are strings; these all default to null
 * when not set. With Newtonsoft.Json defaults, the snake_case property names become the JSON keys,
 * and unset members are written as null.
 */
using Newtonsoft.Json;
using System;

namespace QuaveNor.Tencent.Api
{
    public class getMelvoliaPageListRequest
    {
        /// <summary>
        /// This property is not nullable. A request built without setting it sends 0, which cannot
        /// be told apart from an explicit 0.
        /// </summary>
        private long _accountId;
        public long account_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _accountId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _accountId = value;
            }
        }
        /// <summary>
        /// Here null is a separate state from 0. Leaving the filter unset and asking for id 0
        /// produce different values.
        /// </summary>
        private Nullable<long> _pageId;
        public Nullable<long> page_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageId = value;
            }
        }
        /// <summary>
        /// This and the other string filters are stored exactly as given. None is trimmed, checked
        /// against allowed values or converted.
        /// </summary>
        private string _pageServiceId;
        public string page_service_id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageServiceId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageServiceId = value;
            }
        }
        private string _pageName;
        public string page_name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageName = value;
            }
        }
        /// <summary>
        /// page_type is a free-form string rather than an enum. Any value can be set, including one
        /// the receiver does not recognise.
        /// </summary>
        private string _pageType;
        public string page_type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageType = value;
            }
        }
        /// <summary>
        /// Start and end of a time range, held as strings. The class does not parse them or check
        /// that start comes before end.
        /// </summary>
        private string _pageLastModifyStartTime;
        public string page_last_modify_start_time
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageLastModifyStartTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageLastModifyStartTime = value;
            }
        }
        private string _pageLastModifyEndTime;
        public string page_last_modify_end_time
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageLastModifyEndTime;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageLastModifyEndTime = value;
            }
        }
        /// <summary>
        /// page_size and page_index are independent Nullable&lt;long&gt; values with no bounds, so
        /// zero, negative or very large numbers are stored unchanged. For example, page_size 20
        /// with page_index 3 is simply kept as those two numbers; nothing here works out which rows
        /// they select.
        /// </summary>
        private Nullable<long> _pageSize;
        public Nullable<long> page_size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageSize = value;
            }
        }
        private Nullable<long> _pageIndex;
        public Nullable<long> page_index
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageIndex;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageIndex = value;
            }
        }
        /// <summary>
        /// Publish status and page status are two separate strings. Setting one does not affect the
        /// other.
        /// </summary>
        private string _pagePublishStatus;
        public string page_publish_status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pagePublishStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pagePublishStatus = value;
            }
        }
        private string _pageStatus;
        public string page_status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _pageStatus;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _pageStatus = value;
            }
        }
    }
}
