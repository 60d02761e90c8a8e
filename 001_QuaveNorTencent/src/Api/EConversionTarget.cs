/*
 * Verbs a conversion target can use, such as get, reserve, buy, apply, download, read, follow and
 * use, each tagged with its Chinese label through AttachBinderData. CONVERSION_TARGET_DEFAULT is
 * 0, so an unset field means the target is not used.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EConversionTarget
	{
		[AttachBinderData("不使用")]
		CONVERSION_TARGET_DEFAULT,
		[AttachBinderData("领取")]
		CONVERSION_TARGET_GET,
		[AttachBinderData("预约")]
		CONVERSION_TARGET_RESERVE,
		[AttachBinderData("预定")]
		CONVERSION_TARGET_BOOK,
		[AttachBinderData("购买")]
		CONVERSION_TARGET_BUY,
		[AttachBinderData("申请")]
		CONVERSION_TARGET_APPLY,
		[AttachBinderData("咨询")]
		CONVERSION_TARGET_CONSULT,
		[AttachBinderData("下载")]
		CONVERSION_TARGET_DOWNLOAD,
		[AttachBinderData("在玩")]
		CONVERSION_TARGET_PLAYING,
		/// <summary>
		/// CLICK is labelled "view" rather than "click", so the label, not the member name, gives
		/// the verb that is shown.
		/// </summary>
		[AttachBinderData("查看")]
		CONVERSION_TARGET_CLICK,
		[AttachBinderData("了解")]
		CONVERSION_TARGET_SEE,
		[AttachBinderData("参与")]
		CONVERSION_TARGET_INVOLVE,
		[AttachBinderData("打开")]
		CONVERSION_TARGET_OPEN,
		/// <summary>
		/// PURCHASE is labelled as a rush buy, a label apart from BUY, so the two stay separate
		/// choices.
		/// </summary>
		[AttachBinderData("抢购")]
		CONVERSION_TARGET_PURCHASE,
		[AttachBinderData("浏览")]
		CONVERSION_TARGET_BROWSE,
		[AttachBinderData("试玩")]
		CONVERSION_TARGET_TRY,
		[AttachBinderData("试驾")]
		CONVERSION_TARGET_DRIVE,
		[AttachBinderData("进入")]
		CONVERSION_TARGET_ENTER,
		[AttachBinderData("阅读")]
		CONVERSION_TARGET_READ,
		[AttachBinderData("关注")]
		CONVERSION_TARGET_FOLLOW,
		[AttachBinderData("使用")]
		CONVERSION_TARGET_USE
	}
}
