/*
 * Column handles linking GroupId with AtpFeedId and TargetMd5, each exposed through a getter-only
 * property.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupTargeting : Table
	{
		private readonly Column groupId;

		private readonly Column atpFeedId;

		private readonly Column targetMd5;

		public Column GroupId
		{
			get
			{
				return this.groupId;
			}
		}

		public Column AtpFeedId
		{
			get
			{
				return this.atpFeedId;
			}
		}

		public Column TargetMd5
		{
			get
			{
				return this.targetMd5;
			}
		}
	}
}
