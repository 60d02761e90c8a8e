/*
 * Openurl switch: Close is 0, labelled off, and Open is 1, labelled on.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

public enum EOpenurl
{
	[AttachBinderData("关闭")]
	Close,
	[AttachBinderData("开启")]
	Open
}
