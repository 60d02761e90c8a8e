/*
 * Pairs a GroupId column with an AppTransMd5 column, both exposed through getter-only properties.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupOcpcList : Table
	{
		private readonly Column groupId;

		private readonly Column appTransMd5;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}

		public Column AppTransMd5
		{
			get
			{
				return this.appTransMd5;
			}
		}
	}
}
