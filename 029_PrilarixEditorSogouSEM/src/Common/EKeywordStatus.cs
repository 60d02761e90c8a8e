/*
 * Keyword statuses with labels, starting at 401; Stoppage takes 402 implicitly, the rest are
 * explicit, and Tobereviewed is 1000 like the other status enums.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 关键词状态
	/// </summary>
	public enum EKeywordStatus
	{
		[AttachBinderData("有效")]
		Effective = 401,
		[AttachBinderData("暂停")]
		Stoppage,
		[AttachBinderData("搜索无效")]
		InvalidSearch = 404,
		[AttachBinderData("审核中")]
		UnderReview = 406,
		[AttachBinderData("计算机搜索无效")]
		InvalidPCSearch = 409,
		[AttachBinderData("移动搜索无效")]
		InvalidMobilbrilaVia = 410,
		[AttachBinderData("审核未通过")]
		ReviewRefuse = 415,
		[AttachBinderData("待审核")]
		Tobereviewed = 1000
	}
}
