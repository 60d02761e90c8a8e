using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 百度响应参数
    /// </summary>
    public class ResponseArgsBaiduFeed : ResponseArgs
    {
        #region public
        /// <summary>
        /// 当前页返回的元素个数
        /// </summary>
        public long PageSize { get; set; }
        /// <summary>
        /// 满足查询条件的元素总数。
        /// </summary>
        public long NumFound { get; set; }
        #endregion
    }
}
