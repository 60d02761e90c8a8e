/*
 * Describes the group table as a Table subclass with three columns: account ID, feed group ID and
 * group name. Each column is exposed through a read-only property that returns its readonly
 * backing field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 组表
    /// </summary>
    public class GroupList : Table
    {
        /// <summary>
        /// Each getter below returns this same Column object on every read and never builds a new
        /// one.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _groupId;
        private readonly Prilarix.Data.V3.Column _groupName;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Prilarix.Data.V3.Column AccountId
        {
            get
            {
                return _accountId;
                }
        }
        /// <summary>
        /// 信息流组ID
        /// </summary>
        public Prilarix.Data.V3.Column GroupId
        {
            get
            {
                return _groupId;
                }
        }
        /// <summary>
        /// 信息流组名
        /// </summary>
        public Prilarix.Data.V3.Column GroupName
        {
            get
            {
                return _groupName;
                }
        }
    }
}
