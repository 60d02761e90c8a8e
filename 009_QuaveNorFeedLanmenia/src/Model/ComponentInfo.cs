/*
 * Mirrors ComponentEdit property for property, and ToEdit copies all fourteen values into a new
 * ComponentEdit, the reverse of ComponentEdit.ToInfo.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model;

[Serializable]
public class ComponentInfo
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
	/// Arrays are shared, not cloned, so after a round trip through ToEdit and ToInfo every long[]
	/// property still points at the arrays held here.
	/// </summary>
	public ComponentEdit ToEdit()
	{
		return new ComponentEdit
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
