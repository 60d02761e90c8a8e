using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 皇冠的状态
	/// </summary>
	public enum ECrownStatus
	{
		/// <summary>
		/// Effective takes 95 implicitly, so 96 is unused and Nopromotion is set to 97.
		/// </summary>
		[AttachBinderData("审核中")]
		Inreview = 93,
		[AttachBinderData("审核未通过")]
		ReviewRefuse = 94,
		[AttachBinderData("正常")]
		Effective,
		[AttachBinderData("暂停")]
		Nopromotion = 97,
		[AttachBinderData("待审核")]
		Tobereviewed = 1000,
		// BCrownStyleEditor.GetEditorInsertParameter: a fresh editor row, marked as the other inserts mark it (Tobereviewed).
		[AttachBinderData("待审核")]
		LivingMark = Tobereviewed,
		// 030 CrownCommonKeyItem: a deleted creative, numbered after Tobereviewed (a choice).
		[AttachBinderData("已删除")]
		Deleted = 1001,
		// BCrownCommonKeyEditor.GetEditorInsertParameter: a fresh common-word row not yet opened, numbered after Deleted (a choice).
		[AttachBinderData("未开启")]
		NoOpen = 1002
	}
}
