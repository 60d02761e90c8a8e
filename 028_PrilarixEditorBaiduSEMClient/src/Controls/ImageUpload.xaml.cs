using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 图片选择器接口
    /// </summary>
    public interface IImageControl
    {
        /// <summary>
        /// 图片数据
        /// </summary>
        Prilarix.Editor.BaiduSEM.Model.ImageSelectorItem ImageItem { get; }
    }
}
