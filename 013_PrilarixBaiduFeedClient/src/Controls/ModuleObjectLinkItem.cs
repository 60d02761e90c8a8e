using Prilarix.Common;

using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 对象链接结果表
    /// </summary>
    public class ModuleObjectLinkItem
    {
        /// <summary>
        /// 账户下的对象链接
        /// </summary>
        public Dictionary<object, List<string>> LinkDic { get; set; }

        /// <summary>
        /// 推广站点
        /// </summary>
        public Dictionary<object, List<KeyValueItem>> JfSiteDic { get; set; }

        /// <summary>
        /// 链接类型 0推广计划页面 1 落地页页面
        /// </summary>
        public int LinkType { get; set; }

        /// <summary>
        /// 链接
        /// </summary>
        public List<KeyValueItem> Value { get; set; }

    }
}
