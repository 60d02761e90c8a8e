/*
 * Bundles three enum filter choices: launch range, landing type and group bid type.
 */
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Models
{
	public class FilterContent
	{
		public ELaunchRange launchRange { get; set; }

		public ELandingType landingType { get; set; }

		public EPlanBidType groupBidType { get; set; }
	}
}
