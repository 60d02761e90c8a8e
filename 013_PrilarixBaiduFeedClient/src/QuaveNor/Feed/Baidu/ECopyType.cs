/*
 * Library kinds with labels: 图片库 is 1, 视频库 2 and 文案库 3, so zero is unnamed.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ECopyType
{
	[AttachBinderData("图片")]
	图片库 = 1,
	[AttachBinderData("视频")]
	视频库,
	[AttachBinderData("文案")]
	文案库
}
