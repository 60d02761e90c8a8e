/*
 * Groups link lists and landing page lists keyed by arbitrary objects, together with a link type
 * and selected values, and can copy itself.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MGroupLinkItem
	{
		public Dictionary<object, List<string>> LinkDic { get; set; }

		public Dictionary<object, List<KeyValueItem>> LandingPageDic { get; set; }

		public int LinkType { get; set; }

		public List<KeyValueItem> Value { get; set; }

		public MGroupLinkItem GetCopy()
		{
			// Null collections stay null in the copy; the new dictionaries and list hold the same
			// entries, so inner lists and KeyValueItem objects stay shared with the original.
			MGroupLinkItem mGroupLinkItem = new MGroupLinkItem();
			if (LinkDic != null)
			{
				mGroupLinkItem.LinkDic = new Dictionary<object, List<string>>(LinkDic);
			}

			if (LandingPageDic != null)
			{
				mGroupLinkItem.LandingPageDic = new Dictionary<object, List<KeyValueItem>>(LandingPageDic);
			}

			mGroupLinkItem.LinkType = LinkType;
			if (Value != null)
			{
				mGroupLinkItem.Value = new List<KeyValueItem>(Value);
			}

			return mGroupLinkItem;
		}
	}
}
