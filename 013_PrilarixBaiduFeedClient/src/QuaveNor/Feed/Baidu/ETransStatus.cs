using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

/// <summary>
/// 0 is an invalid placeholder and must not be read as a real status.
/// </summary>
public enum ETransStatus
{
	[AttachBinderData("无效默认值")]
	无效默认值 = 0,
	[AttachBinderData("已激活")]
	已激活 = 1,
	[AttachBinderData("未激活")]
	未激活 = 2,
	// ConvControl's name for a link not yet activated (its filter's "未完成"): the same state as 未激活.
	unfinished = 未激活
}
