/*
 * Extended-idea statuses with labels: text states run 51–54 and picture states 61–64 in the same
 * order, so each picture state is its text state plus 10.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 创意状态
	/// </summary>
	public enum EExIdeaStatus
	{
		[AttachBinderData("审核未通过")]
		ReviewRefuse = 51,
		[AttachBinderData("审核中")]
		Inreview,
		[AttachBinderData("正常")]
		Effective,
		[AttachBinderData("暂停")]
		Nopromotion,
		[AttachBinderData("审核未通过")]
		PicReviewRefuse = 61,
		[AttachBinderData("审核中")]
		PicInreview,
		[AttachBinderData("正常")]
		PicEffective,
		[AttachBinderData("暂停")]
		PicNopromotion,
		/// <summary>
		/// Set to 1000, as in the other status enums here.
		/// </summary>
		[AttachBinderData("待审核")]
		Tobereviewed = 1000
	}
}
