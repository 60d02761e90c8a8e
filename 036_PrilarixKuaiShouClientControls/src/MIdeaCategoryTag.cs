/*
 * Holds a category id, name and tag strings; GetCopy gives the copy its own tag list and needs
 * CategoryTag to be non-null, since the List constructor throws on null.
 */
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MIdeaCategoryTag
	{
		public int CategoryId { get; set; }

		public string CategoryName { get; set; }

		public List<string> CategoryTag { get; set; }

		public MIdeaCategoryTag GetCopy()
		{
			return new MIdeaCategoryTag
			{
				CategoryId = CategoryId,
				CategoryName = CategoryName,
				CategoryTag = new List<string>(CategoryTag)
			};
		}
	}
}
