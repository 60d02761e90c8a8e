/*
 * Describes paged search. GetSearch carries the request's page number, page size, keyword, sort
 * field and direction. ResultSearch<T> carries back one page of items, whether a next page exists,
 * and the page counters in its nested SearchPage. No counter is computed here; they are plain
 * values filled in by whoever builds the object.
 */
using System;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>返回搜索数据集合</summary>
    /// <typeparam name="T">搜索结果集合的实体类型（表）</typeparam>
    public class ResultSearch<T> where T : new()
    {
        ///<summary>存在下一页</summary>
        public bool? IsNextPage { get; set; }
        ///<summary>搜索信息页</summary>
        public SearchPage Page { get; set; }
        ///<summary>搜索结果集合</summary>
        ///<remarks>搜索结果</remarks>
        public T[] Items { get; set; }

        /// <summary>搜索结果信息</summary>
        [Serializable]
        public class SearchPage
        {
            ///<summary>搜索控制第几页</summary>
            ///<remarks>请求参数：GET的page参数，默认为1</remarks>
            public int Page { get; set; }
            ///<summary>搜索控制页的总记录数</summary>
            ///<remarks>请求参数：GET的pageSize参数，默认为DEFAULT_PAGE_SIZE，《数据文档》中附录1协议规范里有对应的范围值</remarks>
            public int PageSize { get; set; }
            ///<summary>总数据数</summary>
            public int Total { get; set; }
            ///<summary>总页数</summary>
            public int TotalPage { get; set; }
        }
    }

    /// <summary>搜索请求参数</summary>
    [Serializable]
    public class GetSearch
    {
        /// <summary>构造方法</summary>
        public GetSearch()
        {
            Page = 1;
            // The default is 50 records per page starting at page 1, so a new request asks for
            // records 1–50; Search and Sort stay null and Asc stays false unless set.
            PageSize = 50;
        }


        ///<summary>搜索控制第几页</summary>
        ///<remarks>请求参数：GET的page参数，默认为1</remarks>
        public int Page { get; set; }
        ///<summary>搜索控制页的总记录数</summary>
        ///<remarks>请求参数：GET的pageSize参数，默认为DEFAULT_PAGE_SIZE，《数据文档》中附录1协议规范里有对应的范围值</remarks>
        public int PageSize { get; set; }

        ///<summary>搜索关键字内容</summary>
        ///<remarks>字符格式</remarks>
        public string Search { get; set; }

        /// <summary>
        /// Model and Match are left null by the constructor, unlike Page and PageSize.
        /// </summary>
        public BrilaViaModel Model { get; set; }
        public BrilaViaMatch Match { get; set; }

        ///<summary>
        ///排序字段
        ///</summary>
        public string Sort { get; set; }
        ///<summary>
        /// 正序反序
        ///</summary>
        public bool Asc { get; set; }
    }
}
