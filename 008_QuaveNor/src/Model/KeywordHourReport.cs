using System;

namespace QuaveNor.Model
{
	/// <summary>
	/// This type has no base report class, so it declares its own account, date and metric fields.
	/// </summary>
	public partial class KeywordHourReport
	{
		public long AccountId { get; set; }

		public long PlanId { get; set; }

		public string PlanName { get; set; }

		public long GroupId { get; set; }

		public string GroupName { get; set; }

		public long KeywordId { get; set; }

		public string Keyword { get; set; }

		public double AvgRank { get; set; }

		public DateTime Date { get; set; }

		/// <summary>
		/// Hour and Device are plain ints with no range check in this type.
		/// </summary>
		public int Hour { get; set; }

		public int Device { get; set; }

		public int Display { get; set; }

		public int Click { get; set; }

		public double Cost { get; set; }

		/// <summary>
		/// The row's date, device and figures as a BasicReport, the form the report-table writers
		/// (Prilarix.BllSEM DataMethods.tableReportEventParamters) read.
		/// </summary>
		public static implicit operator BasicReport(KeywordHourReport r)
		{
			return r == null ? null : new BasicReport { Date = r.Date, Device = r.Device, Display = r.Display, Click = r.Click, Cost = r.Cost };
		}
	}
}
