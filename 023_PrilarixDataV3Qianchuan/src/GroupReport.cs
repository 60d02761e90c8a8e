/*
 * Describes the Qianchuan ad group report table as a TableReport subclass that adds account ID,
 * group ID and group name columns. Any other report columns and all behaviour come from
 * TableReport. GroupReportStatis reaches this report through a member named QianChuan.GroupReport
 * and passes only its GroupId column.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告组报表
    /// </summary>
    public class GroupReport : TableReport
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
        /// These readonly fields are returned unchanged by the three getters above.
        /// </summary>
        private readonly Column accountId;
        private readonly Column groupId;
        private readonly Column groupName;
    }
}
