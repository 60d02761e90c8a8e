
/*
 * Describes a table schema as a Table subclass. Its fourteen columns sit in readonly fields and
 * are handed out through get-only properties. The constructor passes a ColumnSort over the group
 * id column to SetPrimaryKey, which makes that column the only key column. Callers take the Column
 * objects from the properties to refer to the table's columns, and the class adds no other logic
 * beyond that.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class Group : Table
    {
        // The group id is the row key: GroupControl's cache names no key columns and reads Key[0] as the group id.
        public Group() { SetPrimaryKey(new ColumnSort(_GroupId)); }

        /// <summary>
        /// These fields are readonly, so only an initializer or a constructor can set them. The
        /// Column each property returns therefore stays the same object for the life of the table
        /// instance.
        /// </summary>
        private readonly Column _GroupId;
        private readonly Column _RepeatTag;
        private readonly Column _Budget;
        private readonly Column _Pause;
        private readonly Column _Status;
        private readonly Column _UpdateTime;
        private readonly Column _GroupAddTime;
        private readonly Column _BudgetMode;
        private readonly Column _ModifyTime;

        private readonly Column _DeliveryMode;
        private readonly Column _LandingType;
        private readonly Column _DeliveryRelatedNum;
        private readonly Column _MarketingPurpose;
        private readonly Column _CampaignType;       

        /// <summary>
        /// Each property only returns its field and has no setter, so callers can read a column but
        /// cannot swap it for another.
        /// </summary>
        public Column GroupId
        {
            get { return _GroupId; }
        }
        public Column RepeatTag
        {
            get { return _RepeatTag; }
        }
        public Column Budget
        {
            get { return _Budget; }
        }

        public Column Pause
        {
            get { return _Pause; }
        }

        public Column Status
        {
            get { return _Status; }
        }

        public Column UpdateTime
        {
            get { return _UpdateTime; }
        }
        public Column GroupAddTime
        {
            get { return _GroupAddTime; }
        }
        public Column BudgetMode
        {
            get { return _BudgetMode; }
        }
        public Column ModifyTime
        {
            get { return _ModifyTime; }
        }
        public Column DeliveryMode
        {
            get { return _DeliveryMode; }
        }
        public Column LandingType
        {
            get { return _LandingType; }
        }
        public Column DeliveryRelatedNum
        {
            get { return _DeliveryRelatedNum; }
        }
        public Column MarketingPurpose
        {
            get { return _MarketingPurpose; }
        }
        public Column CampaignType
        {
            get { return _CampaignType; }
        }
    }
}
