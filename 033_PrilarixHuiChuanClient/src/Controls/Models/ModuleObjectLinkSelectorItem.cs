using Prilarix.Common;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Models
{
    /// <summary>
    /// 选择的链接数据
    /// </summary>
    public class ModuleObjectLinkSelectorItem
    {
        /// <summary>
        /// Plain data holder for a chosen link; SelectType says whether Value (single choice) or
        /// Values (multiple choices) carries the selection.
        /// </summary>
        public int LinkType { get; set; }

        /// <summary>
        /// 单选数据
        /// </summary>
        public KeyValueItem Value { get; set; }
        /// <summary>
        /// 复选数据
        /// </summary>
        public List<KeyValueItem> Values { get; set; }

        /// <summary>
        /// 1单选 2复选
        /// </summary>
        public int SelectType { get; set; }

        /// <summary>
        /// 自建页时指定的页面类型
        /// </summary>
        public int SitePageType { get; set; }
    }
}
