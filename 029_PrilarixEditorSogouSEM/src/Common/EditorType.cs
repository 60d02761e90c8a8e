/*
 * Batch-edit kinds with labels; none is 0, and the others run from Budget at 101 through Mathtype
 * at 109 in declaration order.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 批量编辑的类型
	/// </summary>
	public enum EditorType
	{
		[AttachBinderData("未知")]
		none,
		[AttachBinderData("预算")]
		Budget = 101,
		[AttachBinderData("IP排除")]
		IP,
		[AttachBinderData("启用/暂停")]
		Pause,
		[AttachBinderData("时段")]
		Schedule,
		[AttachBinderData("地域")]
		Region,
		[AttachBinderData("否定关键词")]
		NegativeWord,
		[AttachBinderData("精确否定关键词")]
		ExNegativeWord,
		[AttachBinderData("出价")]
		Price,
		[AttachBinderData("匹配模式")]
		Mathtype
	}
}
