/*
 * Column handles for a group list, pairing GroupId with PlanId and GroupName, each exposed through
 * a getter-only property.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupList : Table
	{
		private readonly Column groupId;

		private readonly Column planId;

		private readonly Column groupName;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}

		public Column PlanId
		{
			get
			{
				return this.planId;
			}
		}

		public Column GroupName
		{
			get
			{
				return this.groupName;
			}
		}
	}
}
