/*
 * Holds one row of a batch-add grid: an account, a group, its budget and status, landing type,
 * marketing purpose and campaign type. AccId, AccName, GroupId, GroupName, VBudget and VOptStatus
 * raise a change notification through the base class when set; the other properties only store the
 * value. Each instance gets a new identifier when it is constructed, and that identifier is the
 * row key. GetCopy builds a new row from the current values, so the copy carries its own
 * identifier.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    [System.Serializable]
    public class BatchAddGroupGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so the identifier stays
        /// fixed for the object's life.
        /// </summary>
        private string _id;
        public string Guid { get => _id; }
        private long accId;

        public long AccId
        {
            get => accId;
            set
            {
                accId = value;
                this.NotifyPropertyChanged(nameof(AccId));
            }
        }

        private string accName;

        public string AccName
        {
            get => accName;
            set
            {
                accName = value;
                this.NotifyPropertyChanged(nameof(AccName));
            }
        }
        private double budget;

        public double Budget
        {
            get => budget;
            // Budget and BudgetType raise no change notification, unlike VBudget, so setting them
            // alone does not notify listeners.
            set => budget = value;
        }

        private EBudgetType budgetType;

        public EBudgetType BudgetType
        {
            get => budgetType;
            set => budgetType = value;
        }

        private long? groupId;

        public long? GroupId
        {
            get => groupId;
            set
            {
                groupId = value;
                this.NotifyPropertyChanged(nameof(GroupId));
            }
        }

        private string groupName;

        public string GroupName
        {
            get => groupName;
            set
            {
                groupName = value;
                this.NotifyPropertyChanged(nameof(GroupName));
            }
        }

        private List<string> groupNames;

        public List<string> GroupNames
        {
            get => groupNames;
            set => groupNames = value;
        }

        private EOptStatus optStatus;

        public EOptStatus OptStatus
        {
            get => optStatus;
            set => optStatus = value;
        }

        private string vBudget;

        public string VBudget
        {
            get => vBudget;
            set
            {
                vBudget = value;
                this.NotifyPropertyChanged(nameof(VBudget));
            }
        }

        private string vOptStatus;

        public string VOptStatus
        {
            get => vOptStatus;
            set
            {
                vOptStatus = value;
                this.NotifyPropertyChanged(nameof(VOptStatus));
            }
        }
        private EBatchAddLanding landingType;

        public EBatchAddLanding LandingType
        {
            get => landingType;
            set => landingType = value;
        }
        private EMarketingPurpose marketingPurpose;

        public EMarketingPurpose MarketingPurpose
        {
            get => marketingPurpose;
            set => marketingPurpose = value;
        }

        private ECampaignType groupType;

        public ECampaignType GroupType
        {
            get => groupType;
            set => groupType = value;
        }
        /// <summary>
        /// Rows are keyed by the generated identifier rather than by account or group, so two rows
        /// with identical data still have distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return Guid;
        }

        /// <summary>
        /// The copy runs the constructor, so its key differs from the source row's key. GroupNames
        /// receives the same list reference, so changes made to that list through either row show
        /// in both. The initializer also fires the notifications of the notifying setters on the
        /// new object.
        /// </summary>
        public BatchAddGroupGridItem GetCopy() =>
            new BatchAddGroupGridItem()
            {
                AccId = this.AccId,
                AccName = this.AccName,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                GroupNames = this.GroupNames,
                Budget = this.Budget,
                BudgetType = this.BudgetType,
                OptStatus = this.OptStatus,
                LandingType = this.LandingType,
                MarketingPurpose = this.MarketingPurpose,
                GroupType = this.GroupType,
                VBudget = this.VBudget,
                VOptStatus = this.VOptStatus
            };
        public BatchAddGroupGridItem()
        {
            // The identifier is created once here; nothing else in the class replaces it.
            _id = Prilarix.Common.MyGuid.NewGuid();
        }
    }
}
