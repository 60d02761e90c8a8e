/*
 * Promotion subjects: 网站链接 is 1, 应用下载IOS 2, 应用下载Android 3 and 电商店铺 7.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ESubject
{
	[AttachBinderData("网站链接")]
	网站链接 = 1,
	[AttachBinderData("应用下载（IOS）")]
	应用下载IOS = 2,
	[AttachBinderData("应用下载（Android）")]
	应用下载Android = 3,
	[AttachBinderData("电商店铺")]
	电商店铺 = 7
}
