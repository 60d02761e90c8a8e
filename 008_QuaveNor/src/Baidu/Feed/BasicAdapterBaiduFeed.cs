/*
 * Feed-platform adapter base that supplies Feed-specific region mapping.
 */
using QuaveNor.Model;
using QuaveNor.Baidu.Feed;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 百度基础适配器
    /// </summary>
    public class BasicAdapterBaiduFeed<T> : BasicAdapter<T>
    {
        public BasicAdapterBaiduFeed(T value)
            : base(value)
        {
        }
        #region properties
        #endregion
        /// <summary>
        /// Hides rather than overrides the base method, so calls bound to BasicAdapter&lt;T&gt;
        /// skip this EPlatform.BaiduFeed mapping.
        /// </summary>
        public new int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(EPlatform.BaiduFeed, datas);
        }
    }
}
