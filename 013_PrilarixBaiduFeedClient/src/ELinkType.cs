/*
 * Landing page link types; HotBook, value 2, carries no display label.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

public enum ELinkType
{
	[AttachBinderData("自由落地页")]
	Custom,
	[AttachBinderData("基木鱼落地页")]
	Bribevik,
	HotBook
}
