/*
 * Holds component data as fourteen settable properties, and ToInfo copies every one of them into a
 * new ComponentInfo. Together with ComponentInfo.ToEdit, this lets callers convert between the two
 * types in either direction.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model;

[Serializable]
public class ComponentEdit
{
	public long[] AppLibRelations { get; set; }

	public long[] ComponentAdgroupTypeScope { get; set; }

	public long[] ComponentCampaignScope { get; set; }

	public string ComponentContent { get; set; }

	public long? ComponentId { get; set; }

	public int ComponentLevel { get; set; }

	public int Pause { get; set; }

	public string ComponentTemplateType { get; set; }

	public long[] ImageLibRelations { get; set; }

	public string NegativeReason { get; set; }

	public long[] PhoneLibRelations { get; set; }

	public int Status { get; set; }

	public int? StyleType { get; set; }

	public long[] VideoLibRelations { get; set; }

	/// <summary>
	/// The copy is shallow: each long[] is assigned by reference, so changing an element through
	/// the returned ComponentInfo also changes it here. Null arrays, strings, ComponentId and
	/// StyleType stay null.
	/// </summary>
	public ComponentInfo ToInfo()
	{
		return new ComponentInfo
		{
			AppLibRelations = AppLibRelations,
			ComponentAdgroupTypeScope = ComponentAdgroupTypeScope,
			ComponentCampaignScope = ComponentCampaignScope,
			ComponentContent = ComponentContent,
			ComponentId = ComponentId,
			ComponentLevel = ComponentLevel,
			Pause = Pause,
			ComponentTemplateType = ComponentTemplateType,
			ImageLibRelations = ImageLibRelations,
			NegativeReason = NegativeReason,
			PhoneLibRelations = PhoneLibRelations,
			Status = Status,
			StyleType = StyleType,
			VideoLibRelations = VideoLibRelations
		};
	}
}
