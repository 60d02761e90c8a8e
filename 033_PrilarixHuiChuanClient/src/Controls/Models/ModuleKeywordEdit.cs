/*
 * Carries editable keyword fields; the nullable members keep unset values apart from zero or
 * false.
 */
namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModuleKeywordEdit
{
	public long? AccountId { get; set; }

	public long? KeywordId { get; set; }

	public long? GroupId { get; set; }

	public long? PlanId { get; set; }

	public string Keyword { get; set; }

	public double? Price { get; set; }

	public string DestinationUrl { get; set; }

	public int? MatchType { get; set; }

	public bool? Pause { get; set; }

	/// <summary>
	/// Returns a new object with AccountId and GroupId left null; every other field is assigned
	/// as-is.
	/// </summary>
	public ModuleKeywordEdit ToInfo()
	{
		return new ModuleKeywordEdit
		{
			KeywordId = KeywordId,
			PlanId = PlanId,
			Keyword = Keyword,
			Price = Price,
			DestinationUrl = DestinationUrl,
			MatchType = MatchType,
			Pause = Pause
		};
	}
}
