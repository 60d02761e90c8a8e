using Prilarix.QianChuan.Client.Controls.Modules;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 定义图片接口
    /// </summary>
    public interface IImageControl
    {
        /// <summary>
        /// 图片
        /// </summary>
        ImageItem ImageItem { get; }
    }
}
