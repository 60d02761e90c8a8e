/*
 * Describes one reply page of the page-list query. getMelvoliaPageListResponse holds an array of
 * getMelvoliaPageList entries plus the counters total_pages, page_size and page_index. Each entry
 * holds a page's two IDs, name, type, publish and review status, and last-modified time. To walk
 * all results, request page_index from 1 up to total_pages. Values are stored raw: status and time
 * strings are neither parsed nor checked.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 获取单页列表 返回参数
    /// </summary>
    public class getMelvoliaPageListResponse
    {
        /// <summary>
        /// Entries of this reply page only. It is null until set, and its length is not checked
        /// against page_size.
        /// </summary>
        private getMelvoliaPageList[] _list;
        /// <summary>
        /// A count of pages, not of entries. For example, total_pages 3 with page_index 3 means
        /// this reply is the last page.
        /// </summary>
        private long _totalPages;
        /// <summary>
        /// Per its doc this counts the objects in the current page, not the size requested, so it
        /// is read from the reply and not assumed.
        /// </summary>
        private long _pageSize;
        /// <summary>
        /// Counting starts at 1, so the default 0 means the counter was never set rather than
        /// pointing at a first page.
        /// </summary>
        private long _pageIndex;
        /// <summary>
        /// 单页列表
        /// </summary>
        public getMelvoliaPageList[] list
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _list; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _list = value; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public long total_pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _totalPages; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _totalPages = value; }
        }

        /// <summary>
        /// 当前页中包含的对象数量
        /// </summary>
        public long page_size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageSize = value; }
        }

        /// <summary>
        /// 当前页码，从 1 开始
        /// </summary>
        public long page_index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageIndex = value; }
        }
        /// <summary>
        /// All three counters start at 0 and list starts as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public getMelvoliaPageListResponse()
        {
        }
    }

    /// <summary>
    /// Status fields are plain strings, not enums, so any value can be stored, including ones
    /// outside the lists documented below.
    /// </summary>
    public class getMelvoliaPageList
    {
        /// <summary>
        /// Numeric page ID, separate from the string page_service_id below. updateMelvoliaPage
        /// reports results by page_service_id, so that is the field to match them on.
        /// </summary>
        private long _pageId;
        private string _pageServiceId;
        private string _pageName;
        /// <summary>
        /// Uses PAY and FREE, not the CUSTOM_ and TEMPLATE_ values used by the creation requests. A
        /// direct string comparison between the two will not match.
        /// </summary>
        private string _pageType;
        /// <summary>
        /// Publish state and review state are two separate strings, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        private string _pagePublishStatus;
        private string _pageStatus;
        /// <summary>
        /// The time is kept as a string. No format is parsed or enforced here, so converting it is
        /// left to the reader.
        /// </summary>
        private string _pageLastModifyTime;
        /// <summary>
        /// 单页 ID
        /// </summary>
        public long page_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageId = value; }
        }

        /// <summary>
        /// 微页面业务唯一 ID
        /// </summary>
        public string page_service_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageServiceId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageServiceId = value; }
        }

        /// <summary>
        /// 单页名称
        /// </summary>
        public string page_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageName = value; }
        }

        /// <summary>
        /// 单页付费类型
        /// <para>PAY - 付费单页</para>
        /// <para>FREE - 免费单页</para>
        /// </summary>
        public string page_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageType = value; }
        }

        /// <summary>
        /// 单页发布状态
        /// <para>UNPUBLISHED 添加中的单页（draft表 has_been_published为false）</para>
        /// <para>UNREVIEW 待审核中 （draft表 submit_time大于 create_time）</para>
        /// <para> REVIEW_SUCCESS 单页编辑中 （draft表 submit_time小于等于 create_time）</para>
        /// <para> REVIEW_FAILED 未通过（draft表 last_review_status为REVIEW_FAILED）</para>
        /// <para> PUBLISHED 发布中（single_page表status为 1） </para>
        /// <para> SUSPENDED 暂停中(single_page表 status为0) </para>
        /// <para> DELETED 已删除</para>
        /// </summary>
        public string page_publish_status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pagePublishStatus; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pagePublishStatus = value; }
        }

        /// <summary>
        /// 微页面审核状态
        /// <para>PENDING审核中</para>
        /// <para>APPROVED 审核通过</para>
        /// <para> REJECTED 审核不通过</para>
        /// </summary>
        public string page_status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageStatus; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageStatus = value; }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string page_last_modify_time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageLastModifyTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageLastModifyTime = value; }
        }
        /// <summary>
        /// The numeric ID starts at 0 and every string starts as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public getMelvoliaPageList()
        {
        }
    }
}
