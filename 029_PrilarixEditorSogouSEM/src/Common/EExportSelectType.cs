/*
 * How much structure an export includes, numbered 0–3, each labelled.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 导出结构类型
	/// </summary>
	public enum EExportSelectType
	{
		[AttachBinderData("账户结构")]
		Small,
		[AttachBinderData("基本结构")]
		Basic,
		[AttachBinderData("全部结构")]
		All,
		[AttachBinderData("展示结构")]
		Show
	}
}
