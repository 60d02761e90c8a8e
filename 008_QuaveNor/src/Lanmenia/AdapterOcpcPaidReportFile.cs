/*
 * Wraps one row of a paid OCPC report, given as an array of string cells plus an index object.
 * Each property passes a member of that index to a helper inherited from BasicAdapterFileHuichuan
 * to read and convert its value. ToModel reads every property once to fill an OcpcPaidHcReport.
 */
using System;

using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
	public class AdapterOcpcPaidReportFile : BasicAdapterFileHuichuan<HcOcpcPaidIndex>, global::QuaveNor.Interface.ISDKModel<OcpcPaidHcReport>
	{
		public AdapterOcpcPaidReportFile(string[] values, HcOcpcPaidIndex index)
			: base(values, index)
		{
		}

		/// <summary>
		/// Each property is expression-bodied, so nothing is cached: reading Date twice converts
		/// its value twice.
		/// </summary>
		public DateTime Date => this.ToDateTime(this.Index.Date);

		public long GroupId => this.ToLong(this.Index.GroupId);

		public string GroupName => this.ToValueOriginal(this.Index.GroupName);

		public long PlanId => this.ToLong(this.Index.PlanId);

		public string PlanName => this.ToValueOriginal(this.Index.PlanName);

		public string PaidDateRange => this.TotValue(this.Index.PaidDateRange);

		public double SevenDayConsume => this.ToDouble(this.Index.SevenDayConsume);

		public int SevenDayConversion => this.ToInt(this.Index.SevenDayConversion);

		public double SevenDayRatio => this.TotDouble(this.Index.SevenDayRatio);

		public double SevenDayCost => this.ToDouble(this.Index.SevenDayCost);

		public string PaidType => this.TotValue(this.Index.PaidType);

		public double AcceptAmount => this.ToDouble(this.Index.AcceptAmount);

		public string PaidState => this.TotValue(this.Index.PaidState);

		public double Amount => this.ToDouble(this.Index.Amount);

		public double PaidRate => this.TotDouble(this.Index.PaidRate);

		public string PaidReason => this.TotValue(this.Index.PaidReason);

		/// <summary>
		/// Every property is evaluated here, so whatever a helper does with a bad or missing cell
		/// happens during this call.
		/// </summary>
		public OcpcPaidHcReport ToModel()
		{
			return new OcpcPaidHcReport
			{
				Date = this.Date,
				GroupId = this.GroupId,
				GroupName = this.GroupName,
				PlanId = this.PlanId,
				PlanName = this.PlanName,
				PaidDateRange = this.PaidDateRange,
				SevenDayConsume = this.SevenDayConsume,
				SevenDayConversion = this.SevenDayConversion,
				SevenDayRatio = this.SevenDayRatio,
				SevenDayCost = this.SevenDayCost,
				PaidType = this.PaidType,
				AcceptAmount = this.AcceptAmount,
				PaidState = this.PaidState,
				Amount = this.Amount,
				PaidRate = this.PaidRate,
				PaidReason = this.PaidReason,
			};
		}
	}
}
