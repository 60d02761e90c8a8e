using Prilarix.Common;

namespace Prilarix.Control;

/// <summary>
/// Each AttachBinderData label is the Chinese display text for that operator in bound lists.
/// </summary>
public enum EFilterSign
{
	/// <summary>
	/// Custom is -1 and None is 0, so default(EFilterSign) means no setting.
	/// </summary>
	[AttachBinderData("自定义")]
	Custom = -1,
	[AttachBinderData("无设置")]
	None = 0,
	[AttachBinderData("等于")]
	Equal = 1,
	[AttachBinderData("包含")]
	Contain = 2,
	[AttachBinderData("不包含")]
	NotContain = 3,
	[AttachBinderData("匹配")]
	Like = 4,
	[AttachBinderData("不匹配")]
	NotLike = 5,
	[AttachBinderData("大于")]
	Greater = 6,
	[AttachBinderData("小于")]
	Lesser = 7,
	[AttachBinderData("大于等于")]
	GreaterEqual = 8,
	[AttachBinderData("小于等于")]
	LesserEqual = 9,
	/// <summary>
	/// BetweenAnd takes a range, while IsNull and NotNull need no operand value.
	/// </summary>
	[AttachBinderData("区间范围")]
	BetweenAnd = 10,
	[AttachBinderData("不等于")]
	UnEqual = 11,
	[AttachBinderData("为空")]
	IsNull = 12,
	[AttachBinderData("不为空")]
	NotNull = 13,
	[AttachBinderData("以...开始")]
	StartsWith = 14,
	[AttachBinderData("以...结尾")]
	EndsWith = 15
}
