/*
 * Expanded-idea kinds for crown styles, common keys and lists, numbered 0–5 in declaration order,
 * each with a display label.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 摘自批量编辑的创意类型
	/// </summary>
	public enum EExpandIdea
	{
		[AttachBinderData("皇冠样式")]
		CrownStyle,
		[AttachBinderData("移动皇冠样式")]
		MCrownStyle,
		[AttachBinderData("皇冠通用词")]
		CrownCommonKey,
		[AttachBinderData("计算机皇冠通用词")]
		PCCrownCommonKey,
		[AttachBinderData("皇冠列表")]
		CrownList,
		[AttachBinderData("移动皇冠列表")]
		MCrownList
	}
}
