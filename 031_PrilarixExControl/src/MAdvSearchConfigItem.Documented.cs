using System;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 高级查询条目配置
    /// </summary>
    [Serializable]
    public class MAdvSearchConfigItem
    {
        /// <summary>
        /// 列的表名称(为空时查询当前弹窗对应的表)
        /// </summary>
        public string ColumnTableName { get; set; }
        /// <summary>
        /// 过滤的确定条件
        /// </summary>
        public int FilterSign { get; set; }
        /// <summary>
        /// 值集合
        /// </summary>
        public List<object> ValueList { get; set; }
    }
}
