/*
 * Feed types keyed by Chinese names, using the same numbers as EFtype: 0, 1, 2, 4, 8 and 64.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum EFtypes
{
	[AttachBinderData("默认")]
	默认 = 0,
	[AttachBinderData("自定义类-百度信息流")]
	百度信息流 = 1,
	[AttachBinderData("自定义类-贴吧")]
	贴吧 = 2,
	[AttachBinderData("百青藤")]
	百青藤 = 4,
	[AttachBinderData("自定义类-好看视频")]
	好看视频 = 8,
	[AttachBinderData("自定义类-百度小说")]
	百度小说 = 0x40
}
