/*
 * Conversion types with labels; 无转化 to 其他 run 0–14 in order, 填写信息 is 27 and shares the 注册 label
 * with 注册 (12), and 付费 is 1000, so 次日留存 is 1001.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ECType
{
	[AttachBinderData("--")]
	无转化,
	[AttachBinderData("激活")]
	激活,
	[AttachBinderData("下载完成")]
	下载完成,
	[AttachBinderData("浏览")]
	浏览,
	[AttachBinderData("搜索")]
	搜索,
	[AttachBinderData("表单提交")]
	表单提交,
	[AttachBinderData("电话拨打")]
	电话拨打,
	[AttachBinderData("开始下载")]
	开始下载,
	[AttachBinderData("加入购物车")]
	加入购物车,
	[AttachBinderData("加入心愿单")]
	加入心愿单,
	[AttachBinderData("发起结账")]
	发起结账,
	[AttachBinderData("下单购买")]
	下单购买,
	[AttachBinderData("注册")]
	注册,
	[AttachBinderData("在线咨询")]
	在线咨询,
	[AttachBinderData("其他")]
	其他,
	[AttachBinderData("注册")]
	填写信息 = 27,
	[AttachBinderData("付费")]
	付费 = 1000,
	[AttachBinderData("次日留存")]
	次日留存
}
