/*
 * Holds a batch-add landing page type, a page item and an optional video flag.
 */
using Prilarix.Common;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;

namespace Prilarix.KuaiShou.Client.Controls
{
	public class MLandingPage
	{
		public EBatchAddLandingPageType BatchAddLandingPageType { get; set; }

		public KeyValueItem PageItem { get; set; }

		public bool? VideoLandingPage { get; set; }

		public MLandingPage GetCopy()
		{
			// PageItem goes into a new KeyValueItem built from it instead of being shared.
			return new MLandingPage
			{
				BatchAddLandingPageType = BatchAddLandingPageType,
				PageItem = new KeyValueItem(PageItem),
				VideoLandingPage = VideoLandingPage
			};
		}
	}
}
