/*
 * Adds a bid type and an IsDeep flag to the MEditPriceItem base.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MEditPriceItemEx : MEditPriceItem
	{
		public EBidType BidType { get; set; }

		public bool IsDeep { get; set; }
	}
}
