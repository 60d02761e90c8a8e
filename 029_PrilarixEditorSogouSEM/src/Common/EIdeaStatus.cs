/*
 * Idea statuses with labels; explicit values leave gaps (300, 301, 304, 309, 311), and
 * Tobereviewed is 1000.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	public enum EIdeaStatus
	{
		[AttachBinderData("有效")]
		Effective = 300,
		[AttachBinderData("暂停推广")]
		Nopromotion,
		[AttachBinderData("审核中")]
		Inreview = 304,
		[AttachBinderData("审核未通过")]
		ReviewRefuse = 309,
		[AttachBinderData("移动显示URL无效")]
		MobileDisplayURLInvalid = 311,
		[AttachBinderData("待审核")]
		Tobereviewed = 1000
	}
}
