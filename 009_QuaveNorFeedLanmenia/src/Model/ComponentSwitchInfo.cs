/*
 * Pairs a long CampaignId with an int ComponentFlag; both start at zero.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model;

[Serializable]
public class ComponentSwitchInfo
{
	public int ComponentFlag { get; set; }

	public long CampaignId { get; set; }
}
