/*
 * Data holder for one audience entry: the wrapped AudienceItem with its audience and account ids,
 * name, description, an optional package type, delivery range and hide flag, and the related plan
 * ids. TargetCreateControl uses it as its result type.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using System.Collections.Generic;
using AudienceItem = global::QuaveNor.Model.AudienceItem;

namespace Prilarix.TouTiao.Client.Controls.Target
{
	public class AudienceContent
	{
		public AudienceItem Audience { get; set; }

		public long AudienceId { get; set; }

		public long AccountId { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public EAudiencePackageType? LandingType { get; set; }

		public ELaunchRange? DeliveryRange { get; set; }

		public int? HideIfExists { get; set; }

		public List<long> PlanIds { get; set; }
	}
}
