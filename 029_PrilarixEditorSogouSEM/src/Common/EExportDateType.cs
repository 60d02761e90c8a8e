/*
 * Data levels an export covers, each with a display label. NONE is 0, Account is set to 1, and the
 * rest follow one by one up to 14.
 */
using System.Text.RegularExpressions;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 数据关系
	/// </summary>
	public enum EExportDateType
	{
		[AttachBinderData("无效")]
		NONE,
		[AttachBinderData("账户")]
		Account = 1,
		[AttachBinderData("推广计划")]
		Plan,
		[AttachBinderData("推广组")]
		Group,
		[AttachBinderData("创意")]
		Idea,
		[AttachBinderData("关键词")]
		Keyword,
		[AttachBinderData("计算机皇冠样式")]
		CrownStyle,
		[AttachBinderData("移动皇冠样式")]
		MCrownStyle,
		[AttachBinderData("计算机皇冠列表")]
		CrownList,
		[AttachBinderData("移动皇冠列表")]
		MCrownList,
		[AttachBinderData("计算机皇冠通用词")]
		PCCrownCommonKey,
		/// <summary>
		/// Labelled as the mobile common key with value 11, while PCCrownCommonKey (10) carries the
		/// computer label.
		/// </summary>
		[AttachBinderData("移动皇冠通用词")]
		CrownCommonKey,
		[AttachBinderData("计算机超级皇冠创意")]
		PCSuperCrownIdea,
		[AttachBinderData("移动超级皇冠创意")]
		MSuperCrownIdea,
		[AttachBinderData("移动皇冠创意普通样式")]
		MSuperCrownIdeaNormal
	}
}
