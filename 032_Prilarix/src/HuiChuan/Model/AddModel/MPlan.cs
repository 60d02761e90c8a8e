/*
 * Plain data holder for a plan and its group, with names, IDs, a tag and a set of optional bid
 * settings.
 */
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
	public class MPlan
	{
		public string PlanName
		{
			get;
			set;
		}

		public string LocalStatus
		{
			get;
			set;
		}

		public string GroupName
		{
			get;
			set;
		}

		public long GroupID
		{
			get;
			set;
		}

		public long PlanID
		{
			get;
			set;
		}

		public ETagType Tag
		{
			get;
			set;
		}

		/// <summary>
		/// The nullable bid fields stay null unless assigned, which keeps an unset setting distinct
		/// from zero.
		/// </summary>
		public double? Bid
		{
			get;
			set;
		}

		public double? OptBid
		{
			get;
			set;
		}

		public int? BidStage
		{
			get;
			set;
		}

		public int? OperateNum
		{
			get;
			set;
		}

		public int? Percentage
		{
			get;
			set;
		}

		public int? SlotBidding
		{
			get;
			set;
		}

		public double? DeepBid
		{
			get;
			set;
		}

		public int? DeepConvertStrategy
		{
			get;
			set;
		}

		public int? SkipFirstStage
		{
			get;
			set;
		}

		/// <summary>
		/// Kept as a string rather than a number, so its format is whatever the caller stores.
		/// </summary>
		public string RoiTarget
		{
			get;
			set;
		}
	}
}
