using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ImageSelectorItem comes from Prilarix.Data.V3, and implementers only expose it read-only.
    /// </summary>
    public interface IImageControl
    {
        /// <summary>
        /// 图片数据
        /// </summary>
        ImageSelectorItem ImageItem { get; }
    }
}
