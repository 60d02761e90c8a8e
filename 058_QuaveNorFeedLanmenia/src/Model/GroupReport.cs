/*
 * Extends BaseReport with the account ID, group ID and group name.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class GroupReport : BaseReport
	{
		/// <summary>
		/// Unlike GroupInfo, these IDs are not nullable, so unset values read as 0.
		/// </summary>
		public long AccountId { get; set; }

		public long GroupId { get; set; }

		public string GroupName { get; set; }
	}
}
