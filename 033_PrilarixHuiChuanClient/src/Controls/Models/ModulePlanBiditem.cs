/*
 * Holds plan bid settings as nullable numbers, so unset values stay null rather than zero.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModulePlanBiditem
{
	public double? Bid { get; set; }

	public double? OptBid { get; set; }

	public int? BidStage { get; set; }

	public double? DeepBid { get; set; }

	public int? DeepConvertStrategy { get; set; }

	public int? SkipFirstStage { get; set; }

	/// <summary>
	/// Starts null; nothing here creates the list.
	/// </summary>
	public List<int> planbidstage { get; set; }

	public double? roiTarget { get; set; }
}
