using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Model
{
	/// <summary>
	/// Numbers start at 0 and Import is pinned to 5, leaving 4 unused; they differ from
	/// ColumnConfigEnum, so don't cast between the two.
	/// </summary>
	public enum NewColumnConfigEnum
	{
		[AttachBinderData("账户属性")]
		Account,
		[AttachBinderData("推广组属性")]
		Plan,
		[AttachBinderData("计划属性")]
		Group,
		[AttachBinderData("创意属性")]
		Idea,
		[AttachBinderData("物料属性")]
		Import = 5,
		// 013 NewColumnConfig's sets it never offers, numbered after the last (a choice).
		CR,
		Crs,
		Crt
	}
}
