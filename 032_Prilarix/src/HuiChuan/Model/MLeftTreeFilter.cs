using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// Tree selection for one account on one platform.
    /// </summary>
    public class MLeftTreeFilter
    {
        /// <summary>
        /// 平台
        /// </summary>
        public Int32 Platform { get; set; }

        /// <summary>
        /// 当前账户
        /// </summary>
        public Int64 AccountId { get; set; }

        // The screens (033) and the Bll (032) read and write Platform/AccountId under these names.
        public Int32 plat { get => Platform; set => Platform = value; }
        public Int64 accId { get => AccountId; set => AccountId = value; }

        /// <summary>
        /// 账户的第一层级的ID
        /// </summary>
        public List<Int64> Ids { get; set; }

        /// <summary>
        /// 账户是否勾选
        /// </summary>
        public Boolean IsCheckedAcc { get; set; }

        /// <summary>
        /// 账户第一层级的ID
        /// </summary>
        public List<Int64> FirstLevelIds { get; set; }

        /// <summary>
        /// Presumably first-level nodes only partly checked, kept apart from FirstLevelIds.
        /// </summary>
        public List<Int64> HalfFirstLevelIds { get; set; }
     }
}
