using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量添加推广计划，推广组绑定数据
    /// </summary>
    public class BatchAddRuleGroupItem
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// Group names offered for this account. GroupName is presumably the one picked from them.
        /// </summary>
        public List<string> GroupNames { get; set; }
        /// <summary>
        /// 推广组id
        /// </summary>
        public long GroupID { get; set; }
        public string GroupName { get; set; }
    }

}
