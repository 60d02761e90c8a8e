/*
 * Bid edit for one group. ToInfo copies the account, group and bid into a new GroupTtInfo.
 */
namespace QuaveNor.Model
{
    using System;

    [Serializable]
    public class GroupTtBidEdit
    {
        public long? AccountId { get; set; }
        public long? GroupId { get; set; }
        public double? Bid { get; set; }
        /// <summary>
        /// This sets no other GroupTtInfo members.
        /// </summary>
        public GroupTtInfo ToInfo()
        {
            return new GroupTtInfo { AccountId = this.AccountId, GroupId = this.GroupId, Bid = this.Bid };
        }
    }
}
