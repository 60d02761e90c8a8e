/*
 * Batch-edit operation: none 0, Add 1, Edit 2, Delete 3, each labelled.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 批量编辑的操作方式
	/// </summary>
	public enum OperType
	{
		[AttachBinderData("未知")]
		none,
		[AttachBinderData("新增")]
		Add,
		[AttachBinderData("修改")]
		Edit,
		[AttachBinderData("删除")]
		Delete
	}
}
