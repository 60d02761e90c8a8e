using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using log4net.Repository.Hierarchy;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 设置规则
    /// </summary>
    public class ModuleBatchAddRule
    {
        /// <summary>
        /// Keyed by account id, so choosing the same account twice keeps one entry. The dictionary
        /// is created empty on construction and the field is never null unless reassigned.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        /// <summary>
        /// 推广目的
        /// </summary>
        public int ObjectiveType { get; set; } = 0;

        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget OptTarget { get; set; } = EOptTarget.应用下载;

        /// <summary>
        /// 计划过滤类型
        /// </summary>
        public int[] FTypes { get; set; }

        /// <summary>
        /// 投放类型
        /// </summary>
        public int[] DeliveryType { get; set; }
    }
}
