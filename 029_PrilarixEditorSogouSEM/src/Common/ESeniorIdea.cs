/*
 * Super crown idea kinds numbered 0–2; EExportDateType has the same names at 12–14.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 摘自批量编辑的创意类型
	/// </summary>
	public enum ESeniorIdea
	{
		[AttachBinderData("计算机超级皇冠创意")]
		PCSuperCrownIdea,
		[AttachBinderData("移动超级皇冠创意")]
		MSuperCrownIdea,
		[AttachBinderData("移动超级皇冠创意普通样式")]
		MSuperCrownIdeaNormal
	}
}
