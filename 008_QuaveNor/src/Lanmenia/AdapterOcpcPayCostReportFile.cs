/*
 * Wraps one row of a pay-cost OCPC report and turns it into an OcpcPayCostHcReport. Date and
 * PaidConsume are converted from the row by inherited helpers.
 */
using System;

using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
	public class AdapterOcpcPayCostReportFile : BasicAdapterFileHuichuan<HcOcpcPayCostIndex>, global::QuaveNor.Interface.ISDKModel<OcpcPayCostHcReport>
	{
		public AdapterOcpcPayCostReportFile(string[] values, HcOcpcPayCostIndex index)
			: base(values, index)
		{
		}

		public DateTime Date => this.ToDateTime(this.Index.Date);

		/// <summary>
		/// Not read from the row. The caller must set it before ToModel, or the report gets 0.
		/// </summary>
		long accountId;
		public long AccountId
		{
			get
			{
				return this.accountId;
			}
			set
			{
				this.accountId = value;
			}
		}

		public double PaidConsume => this.ToDouble(this.Index.PaidConsume);

		public OcpcPayCostHcReport ToModel()
		{
			return new OcpcPayCostHcReport
			{
				Date = this.Date,
				AccountId = this.AccountId,
				PaidConsume = PaidConsume,
			};
		}
	}
}
