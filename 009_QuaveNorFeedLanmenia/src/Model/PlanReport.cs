/*
 * Plan-level report row on BaseReport; unlike PlanHourReport, it has no platform or hour field.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class PlanReport : BaseReport
	{
		public long PlanId { get; set; }

		public long GroupId { get; set; }

		public string PlanName { get; set; }

		public int ObjectiveType { get; set; }

		public int DeliveryMode { get; set; }

		public int ChargeType { get; set; }
	}
}
