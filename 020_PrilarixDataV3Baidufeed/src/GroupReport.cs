/*
 * Extends TableReport with a single extra GroupId column.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupReport : TableReport
	{
		private readonly Column groupId;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}
	}
}
