/*
 * Holds one group's account, identity, objective, pause, budget, schedule and region values as
 * settable properties, and Copy returns a partial duplicate.
 */
using Prilarix.HuiChuan.Common;
using System;

namespace Prilarix.HuiChuan.Model.AddModel
{
    public class MGroup
    {
        /// <summary>
        /// Nullable, so null means no value has been set.
        /// </summary>
        public long? AccountId { get; set; }

        public long? GroupId { get; set; }

        public string GroupName { get; set; }

        public EObjType ObjectiveType { get; set; }

        public EPause Pause { get; set; }

        public double Budget { get; set; }

        public string LocalStatus { get; set; }

        public int DeliveryMode { get; set; }

        public string Schedule { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string AllRegion { get; set; }

        public string Regions { get; set; }

        /// <summary>
        /// Only ObjectiveType, AccountId, Budget, GroupId, GroupName and Pause are copied. The
        /// other properties of the new instance keep their defaults: null, or 0 for DeliveryMode.
        /// </summary>
        public MGroup Copy()
        {
            return new MGroup
            {
                ObjectiveType = ObjectiveType,
                AccountId = AccountId,
                Budget = Budget,
                GroupId = GroupId,
                GroupName = GroupName,
                Pause = Pause
            };
        }
    }
}
