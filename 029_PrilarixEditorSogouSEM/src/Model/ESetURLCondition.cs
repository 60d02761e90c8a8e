/*
 * Sources a formatted URL can draw on, each labelled: NONE is 0, then name, full spelling and
 * first-letter spelling for plan (1–3), group (4–6) and keyword (7–9).
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 链接格式化条件
	/// </summary>
	public enum ESetURLCondition
	{
		[AttachBinderData("空")]
		NONE,
		[AttachBinderData("计划名称")]
		PlanName,
		[AttachBinderData("计划拼音")]
		PlanAllSpell,
		[AttachBinderData("计划简拼")]
		PlanFirstSpell,
		[AttachBinderData("组名称")]
		GroupName,
		[AttachBinderData("组拼音")]
		GroupAllSpell,
		[AttachBinderData("组简拼")]
		GroupFirstSpell,
		[AttachBinderData("关键词名称")]
		WordName,
		[AttachBinderData("关键词拼音")]
		WordAllSpell,
		[AttachBinderData("关键词简拼")]
		WordFirstSpell,
		[AttachBinderData("创意标题名称")]
		TitleName,
		/// <summary>
		/// The title has no first-letter entry, so Custom follows at 12.
		/// </summary>
		[AttachBinderData("创意拼音")]
		TitleAllSpell,
		[AttachBinderData("自定义")]
		Custom
	}
}
