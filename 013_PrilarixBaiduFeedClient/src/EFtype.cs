/*
 * Feed types with Chinese display labels; besides Default 0, each value is a power of two (1, 2,
 * 4, 8, 64), and no [Flags] attribute is declared.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

public enum EFtype
{
	[AttachBinderData("默认")]
	Default = 0,
	[AttachBinderData("百度信息流")]
	BaiduFeed = 1,
	[AttachBinderData("贴吧信息流")]
	PostBarFeed = 2,
	[AttachBinderData("百青藤移动")]
	CeladonMobile = 4,
	[AttachBinderData("好看视频")]
	GoodVideo = 8,
	[AttachBinderData("百度小说")]
	BaiduNovel = 0x40
}
