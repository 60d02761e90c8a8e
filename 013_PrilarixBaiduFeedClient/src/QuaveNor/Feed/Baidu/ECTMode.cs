/*
 * Conversion modes; 下载数据 follows 锦帆建站 (-2), so it is -1, and 咨询工具 is -3.
 */
namespace QuaveNor.Feed.Baidu;

public enum ECTMode
{
	锦帆建站 = -2,
	下载数据,
	咨询工具 = -3,
	未设置 = 0,
	代码监测,
	网页路径监测,
	网页API,
	激活API,
	SDK = 5
}
