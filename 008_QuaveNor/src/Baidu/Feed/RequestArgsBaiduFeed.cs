using QuaveNor.Model;
using QuaveNor.Baidu.Feed;
using Prilarix.Data;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 百度请求参数
    /// </summary>
    public class RequestArgsBaiduFeed : RequestArgs
    {
        #region public
        /// <summary>
        /// 限制每次返回数据的数量  最大取值：5000
        /// </summary>
        public long PerPage { get; set; }
        /// <summary>
        /// 页码，表示需要获取的分页页码  若为空，则响应整体计量的 numFound 字段
        /// </summary>
        public long CurrentPage { get; set; }
        #endregion
    }
}
