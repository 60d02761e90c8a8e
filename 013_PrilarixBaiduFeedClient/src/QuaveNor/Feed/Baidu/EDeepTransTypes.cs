/*
 * Deep conversion types with Chinese labels, each value set explicitly and spread sparsely between
 * 10 and 79; values 10, 18, 42 and 45 carry the same names and numbers as in ETransTypes, and zero
 * has no member.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum EDeepTransTypes
{
	[AttachBinderData("服务购买成功")]
	PurchaseSuccessful = 10,
	[AttachBinderData("留线索")]
	LeaveClues = 18,
	/// <summary>
	/// The entries 25 through 28, together with 42, are the ones labelled as small-traffic (小流量)
	/// options.
	/// </summary>
	[AttachBinderData("注册（小流量）")]
	register = 25,
	[AttachBinderData("付费（小流量）")]
	pay = 26,
	[AttachBinderData("客户自定义（小流量）")]
	CustomerCustomization = 27,
	[AttachBinderData("次日留存（小流量）")]
	RetainedDay = 28,
	[AttachBinderData("授信（小流量）")]
	Credit = 42,
	[AttachBinderData("商品下单成功")]
	ProductOrderSucceeded = 45,
	[AttachBinderData("订单核对成功")]
	OrderCheckSucceeded = 53,
	[AttachBinderData("收货成功")]
	GoodsReceivedSuccessfully = 54,
	[AttachBinderData("到店")]
	ToTheStore = 56,
	[AttachBinderData("聊到相关业务")]
	TalkAboutRelatedBusiness = 72,
	[AttachBinderData("回访-电话接通")]
	FollowUpPhoneConnection = 73,
	[AttachBinderData("回访-信息确认")]
	returnVisitInformationConfirmation = 74,
	[AttachBinderData("回访-发现意向")]
	ReturnVisitFindIntention = 75,
	[AttachBinderData("回访-高潜成交")]
	ReturnVisitHighPotentialTransaction = 76,
	[AttachBinderData("回访-成单客户")]
	RollowUpSingleCustomer = 77,
	[AttachBinderData("微信加粉成功")]
	WechatPowderedSuccessfully = 79
}
