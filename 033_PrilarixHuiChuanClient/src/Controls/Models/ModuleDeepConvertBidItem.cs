/*
 * Holds one deep-conversion bid choice: nullable bid values, a conversion key-value item and two
 * flags.
 */
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModuleDeepConvertBidItem
{
	public double? Bid { get; set; }

	public int? LBidType { get; set; }

	public double? OptBid { get; set; }

	public double? DeepBid { get; set; }

	/// <summary>
	/// Kept as a string, not parsed here.
	/// </summary>
	public string RoiTarget { get; set; }

	public KeyValueItem Conv { get; set; }

	public bool EnableAnxt { get; set; }

	public bool IsChecked { get; set; }
}
