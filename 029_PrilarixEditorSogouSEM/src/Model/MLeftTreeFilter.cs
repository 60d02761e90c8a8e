/*
 * Describes one account's filter for the left-side tree: the platform and account id, the ids
 * chosen under that account, and whether the account is checked for a full export. Every list
 * property has no default and stays null until it is set.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 左侧表格过滤一级实体
    /// </summary>
    public class MLeftTreeFilter
    {
        private int platform;

        /// <summary>
        /// 平台
        /// </summary>
        public int plat { get => platform; set => platform = value; }
        private long accountId;

        /// <summary>
        /// 账户Id
        /// </summary>
        public long accId { get => accountId; set => accountId = value; }
        /// <summary>
        /// Ids, FirstLevelIds and HalfFirstLevelIds are plain storage with no checks. Nothing here
        /// relates them to each other or removes duplicates.
        /// </summary>
        private List<long> ids;

        /// <summary>
        /// 总计Aid的集合
        /// </summary>
        public List<long> Ids { get => ids; set => ids = value; }
        private bool isCheckedAcc;

        /// <summary>
        /// 是否为勾选的账户(导出全文档时使用)
        /// </summary>
        public bool IsCheckedAcc { get => isCheckedAcc; set => isCheckedAcc = value; }
        private List<long> firstLevelIds;

        /// <summary>
        /// 每个账户下的Aid(一级)
        /// </summary>
        public List<long> FirstLevelIds { get => firstLevelIds; set => firstLevelIds = value; }
        private List<long> halfFirstLevelIds;
        /// <summary>
        /// 每个账户下的Aid
        /// </summary>
        public List<long> HalfFirstLevelIds { get => halfFirstLevelIds; set => halfFirstLevelIds = value; }
    }
}
