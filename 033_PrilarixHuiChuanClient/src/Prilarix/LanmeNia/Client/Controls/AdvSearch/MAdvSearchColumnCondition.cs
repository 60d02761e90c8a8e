using Prilarix.Data.V3;
using Prilarix.Control;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 单个条件实体
    /// </summary>
    public class MAdvSearchColumnCondition
    {
        /// <summary>
        /// 条件对应的列
        /// </summary>
        public Column Column { get; set; }
        /// <summary>
        /// 搜索的过滤器。
        /// </summary>
        public MSearchFilterItem Filter { get; set; }
    }
}
