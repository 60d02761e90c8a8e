using System;
namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 代运营项目列表类
    /// </summary>
    [Serializable()]
    public class HostingProjectList
    {
        /// <summary>
        /// 默认构造函数 赋值基础值
        /// </summary>
        public HostingProjectList()
        {
            // Paging starts at 1, not 0, so a request built with the default constructor asks for
            // the first page.
            Page = 1;
            // Ten items per page unless the caller overrides it.
            PageSize = 10;
        }
        /// <summary>
        /// <para>Page: 列表页码</para>
        /// <para>是: 1</para>
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// <para>PageSize: 页大小</para>
        /// <para>是: 10</para>
        /// </summary>
        public int PageSize { get; set; }
    }
}
