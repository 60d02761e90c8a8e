/*
 * Defines the paging request and result shapes. Both search request types carry search text, order
 * text, a page number and a page size, and GetRow turns page and size into a zero-based row offset
 * for a LIMIT clause. Both page-info types carry page, size and total count, and derive the page
 * count from them. Both generic result types pair one page-info object with a list of rows. The
 * types whose names start with ds default to 10 rows per page, while the i types default the size
 * to 0, which changes what total_page and GetRow return until a size is set.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 分页结果
    /// </summary>
    [Serializable]
    public class iPageInfo   
    {
        private int _page = 0;
        private int _page_size = 0;
        private int _total_number = 0;

        /// <summary>
        /// 页码，从1开始
        /// </summary>
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// 每页多少行记录
        /// </summary>
        public int page_size
        {
            get { return _page_size; }
            set { _page_size = value; }
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int total_number
        {
            get { return _total_number; }
            set { _total_number = value; }
        }

        /// <summary>
        /// 总页数，计算而成，不可直接输入
        /// </summary>
        public int total_page
        {
            get
            {
                // A size of zero or less returns 1 instead of dividing by zero, so with the
                // constructor's default size of 0 this reports one page until page_size is set.
                if (this.page_size <= 0) return 1;

                // Integer division makes this a ceiling: total 25 and size 10 gives 24/10 = 2,
                // plus 1 = 3; total 10 gives 9/10 = 0, plus 1 = 1; total 0 gives -1/10 = 0 (C#
                // truncates toward zero), plus 1 = 1, so an empty result still reports one page.
                return Convert.ToInt32((total_number - 1) / this.page_size) + 1;
            }
        }

        public iPageInfo()
        {
            // Starts on page 1 to match the one-based page numbering.
            page = 1;
            page_size = 0;
        }
    }


    /// <summary>
    /// 分页信息，默认每页10条
    /// </summary>
    [Serializable]
    public class dsPageInfo
    {
        private int _page = 0;
        private int _page_size = 0;
        private int _total_number = 0;

        /// <summary>
        /// 页码，从1开始
        /// </summary>
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// 每页多少行记录
        /// </summary>
        public int page_size
        {
            get { return _page_size; }
            set { _page_size = value; }
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int total_number
        {
            get { return _total_number; }
            set { _total_number = value; }
        }

        /// <summary>
        /// 总页数，计算而成，不可直接输入
        /// </summary>
        public int total_page
        {
            get
            {
                if (this.page_size <= 0) return 1;

                // Same ceiling formula as iPageInfo: total 21 with the default size 10 gives 20/10
                // + 1 = 3 pages.
                return Convert.ToInt32((total_number - 1) / this.page_size) + 1;
            }
        }

        public dsPageInfo()
        {
            this.page = 1;
            // The default of 10 rows per page is what separates this type from iPageInfo.
            this.page_size = 10;
        }
    }
    [Serializable]
    public class dsSearch
    {
        private string _search;
        /// <summary>
        /// The field initializer sets Fuzzy, and the constructor sets it again.
        /// </summary>
        private EGroupMatchType _match = EGroupMatchType.Fuzzy;
        private string _order;
        private int _page = 0;
        private int _page_size = 0;

        public string search
        {
            get { return _search; }
            set { _search = value; }
        }

        public EGroupMatchType match
        {
            get { return _match; }
            set { _match = value; }
        }

        public string order
        {
            get { return _order; }
            set { _order = value; }
        }

        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        public int page_size
        {
            get { return _page_size; }
            set { _page_size = value; }
        }

        /// <summary>
        /// 返回limit 起始下标值
        /// </summary>
        public int GetRow()
        {
            // A page of zero or below is treated as the first page, offset 0.
            if (page <= 0) return 0;

            // Page 3 with size 10 gives (3 - 1) * 10 = 20, so rows are read from index 20.
            return (page - 1) * page_size;
        }

        public enum EGroupMatchType
        {
            Fuzzy = 0,
            Exact = 1,
        }

        public dsSearch()
        {
            // Search starts as an empty string rather than null, so callers can read it without a
            // null check.
            this.search = string.Empty;
            this.match = EGroupMatchType.Fuzzy;
            this.page = 1;
            this.page_size = 10;
        }
    }
    [Serializable]
    public class dsSearchData<T> where T : class, new()
    {
        private dsPageInfo _page_info;
        private List<T> _list;
        /// <summary>
        /// 分页信息
        /// </summary>
        public dsPageInfo page_info
        {
            get { return _page_info; }
            set { _page_info = value; }
        }

        public List<T> list
        {
            get { return _list; }
            set { _list = value; }
        }

        public dsSearchData()
        {
            // Both members are created here, so a new result can be filled in without null checks.
            this.page_info = new dsPageInfo();
            this.list = new List<T>();
        }
    }
    [Serializable]
    public class iSearch
    {
        private string _search;
        private string _order;
        private int _page = 0;
        private int _page_size = 0;

        public string search
        {
            get { return _search; }
            set { _search = value; }
        }

        public string order
        {
            get { return _order; }
            set { _order = value; }
        }

        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        public int page_size
        {
            get { return _page_size; }
            set { _page_size = value; }
        }

        /// <summary>
        /// 返回limit 起始下标值
        /// </summary>
        public int GetRow()
        {
            // Page 3 with size 20 gives 40. With the default size 0 the offset is always 0,
            // whatever the page.
            return (page - 1) * page_size;
        }

        public iSearch()
        {
            this.page = 1;
            // A default size of 0 makes GetRow return 0 until a size is supplied.
            this.page_size = 0;
        }
    }
    [Serializable]
    public class iSearchData<T> where T : class, new()
    {
        private iPageInfo _page_info;
        private List<T> _list;
        /// <summary>
        /// 分页信息
        /// </summary>
        public iPageInfo page_info
        {
            get { return _page_info; }
            set { _page_info = value; }
        }

        public List<T> list
        {
            get { return _list; }
            set { _list = value; }
        }

        public iSearchData()
        {
            // Pairs the zero-size iPageInfo with an empty list, so total_page reads 1 until
            // page_size is set.
            this.page_info = new iPageInfo();
            this.list = new List<T>();
        }
    }
}
