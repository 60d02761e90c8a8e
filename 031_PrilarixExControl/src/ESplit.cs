using Prilarix.Common;
namespace Prilarix.ExControl
{
	/// <summary>
	/// Tab is zero and is therefore the default separator; the other two are Chinese and English
	/// commas.
	/// </summary>
	public enum ESplit
	{
		[AttachBinderData("Tab制表符")]
		Tab = 0,

		[AttachBinderData("中文逗号")]
		CComma,

		[AttachBinderData("英文逗号")]
		EComma,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		[AttachBinderData("中文逗号")] Chian = CComma,
		// 033 BatchAddManager.GetSpltType names the two commas so.
		[AttachBinderData("中文逗号")] ChineseComma = CComma,
		[AttachBinderData("英文逗号")] Comma = EComma,
		[AttachBinderData("英文逗号")] En = EComma,
	}
}
