/*
 * Pairs a link type number with one selected KeyValueItem.
 */
using Prilarix.Common;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MGroupLinkSelectorItem
	{
		public int LinkType { get; set; }

		public KeyValueItem Value { get; set; }
	}
}
