/*
 * Conversion access routes with labels; values are set explicitly as 0, 1, 2, 4, 5, 7, 8 and 13,
 * and 包含全部接入方式 at 0 covers all routes.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ETransFrom
{
	[AttachBinderData("包含全部接入方式")]
	包含全部接入方式 = 0,
	[AttachBinderData("应用API")]
	应用API = 1,
	[AttachBinderData("基木鱼营销页")]
	基木鱼营销页 = 2,
	[AttachBinderData("API激活")]
	API激活 = 4,
	[AttachBinderData("网页JS布码")]
	网页JS布码 = 5,
	[AttachBinderData("线索API")]
	线索API = 7,
	[AttachBinderData("咨询工具授权")]
	咨询工具授权 = 8,
	[AttachBinderData("应用SDK")]
	应用SDK = 13
}
