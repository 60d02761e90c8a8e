/*
 * Budget edit for one group. ToInfo copies the account, group and budget into a new GroupTtInfo
 * and sets no other members.
 */
namespace QuaveNor.Model
{
    using System;

    [Serializable]
    public class GroupTtBudgetEdit
    {
        public long? AccountId { get; set; }
        public long? GroupId { get; set; }
        public double? Budget { get; set; }

        public GroupTtInfo ToInfo()
        {
            return new GroupTtInfo { AccountId = this.AccountId, GroupId = this.GroupId, Budget = this.Budget };
        }
    }
}
