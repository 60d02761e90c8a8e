/*
 * Plain data holder for filter settings: a parent node, its name and a WhereBuilder condition, all
 * settable and null until assigned.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;

namespace Prilarix.LanmeNia.Client.Controls
{
    /// <summary>
    /// 设置过滤选项数据模型
    /// </summary>
    public class SetFilterModel
    {
        /// <summary>
        /// 过滤父节点
        /// </summary>
        public string Parent { get; set; } = null;
        /// <summary>
        /// Starts null like Parent; nothing here keeps the two in step, so callers must set both.
        /// </summary>
        public string ParentName { get; set; } = null;

        /// <summary>
        ///过滤条件
        /// </summary>
        public WhereBuilder WhereBuilder { get; set; } = null;
    }
}
