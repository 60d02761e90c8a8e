/*
 * Serializable report row for one plan in one hour, extending BaseReport with platform and group.
 */
using System;
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public class PlanHourReport : BaseReport
	{
		public EPlatform Plat { get; set; }

		public long GroupId { get; set; }

		public long PlanId { get; set; }

		public string PlanName { get; set; }

		public int Hour { get; set; }

		public int ObjectiveType { get; set; }

		public int DeliveryMode { get; set; }

		/// <summary>
		/// Held as a plain int, not the EChargeType enum.
		/// </summary>
		public int ChargeType { get; set; }
	}
}
