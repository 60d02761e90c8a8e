using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Plain data holder. Industry ids and IndustryNames are separate arrays, and nothing here
    /// keeps them the same length or in matching order.
    /// </summary>
    public class IdeaTagItem
    {
        #region 属性

        /// <summary>
        /// 标签列表
        /// </summary>
        public string[] Label { get; set; }

        /// <summary>
        /// 行业id列表
        /// </summary>
        public int[] Industry { get; set; }

        /// <summary>
        /// 行业名列表
        /// </summary>
        public string[] IndustryNames { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Descript { get; set; }

        /// <summary>
        /// 图片素材ID
        /// </summary>
        public string CommonSource { get; set; }

        #endregion

    }

}
