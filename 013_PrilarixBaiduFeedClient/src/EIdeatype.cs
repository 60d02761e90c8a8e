using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

/// <summary>
/// Programming is 0, so an unset value means a programmatic creative.
/// </summary>
public enum EIdeatype
{
	[AttachBinderData("程序化创意")]
	Programming,
	[AttachBinderData("自定义创意")]
	Custom
}
