using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Members carry no explicit values, so they number from 0 in declaration order; reordering
	/// changes every stored value.
	/// </summary>
	public enum EAnxtStatus
	{
		NoSupport,
		EnsureUpToStandard,
		EnsureOverflowt,
		SettlementBa,
		SettlementArrival,
		SettlementEnd,
		/// <summary>
		/// The plan edit's switch (PlanEdit.EnableAnxt): on or off. The code shows no values; numbered
		/// after the last member.
		/// </summary>
		Open,
		Close
	}
}
