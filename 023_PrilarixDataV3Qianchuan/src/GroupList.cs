/*
 * Describes the Qianchuan ad group drop-down list table as a Table subclass with three columns:
 * account ID, group ID and group name. Each column is returned as its private readonly Column
 * field, and the class has no logic beyond these getters.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告组下拉列表
    /// </summary>
    public class GroupList : Table
    {
        /// <summary>
        /// 广告主ID
        /// </summary>
		public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return accountId;
			}
        }
        /// <summary>
        /// 广告组ID
        /// </summary>
		public Column GroupId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupId;
			}
        }
        /// <summary>
        /// 广告组名称
        /// </summary>
		public Column GroupName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupName;
			}
        }
        /// <summary>
        /// AccountId sits beside GroupId here, so a list row pairs a group with its advertiser ID,
        /// a column the Group table does not have.
        /// </summary>
        private readonly Column accountId;
        private readonly Column groupId;
        private readonly Column groupName;
    }
}
