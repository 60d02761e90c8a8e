using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

/// <summary>
/// Web is 3, Android 2, iOS 1 and Shop 7. Order here does not follow the numbers.
/// </summary>
public enum EAppType
{
	[AttachBinderData("网站")]
	Web = 3,
	[AttachBinderData("Android")]
	Android = 2,
	[AttachBinderData("iOS")]
	iOS = 1,
	[AttachBinderData("电商店铺")]
	Shop = 7,
	// ConvControl's channel promotion (渠道推广): its AppType filter gives it 3, Web's value.
	Channel = Web
}
