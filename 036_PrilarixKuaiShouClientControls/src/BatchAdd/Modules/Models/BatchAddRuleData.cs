using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules.Models
{
    [Serializable]
    public class BatchAddRuleData
    {
        public List<AccItem> AccList { get; set; }
        public EBatchAddPlanType BatchAddPlanType { get; set; }
        public EScope Scope { get; set; }
        public EOcpxActionType OcpxActionType { get; set; }

        /// <summary>
        /// Copies the account list but shares the AccItem objects. A null AccList, which
        /// SetValue and the manager's null assignment both allow, stays null in the copy.
        /// </summary>
        public BatchAddRuleData GetCopy() => new BatchAddRuleData()
        {
            AccList = this.AccList == null ? null : new List<AccItem>(this.AccList),
            BatchAddPlanType = this.BatchAddPlanType,
            Scope = this.Scope,
            OcpxActionType = this.OcpxActionType,
        };
    }
}
