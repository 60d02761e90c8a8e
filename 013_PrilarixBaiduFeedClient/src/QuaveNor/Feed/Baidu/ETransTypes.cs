/*
 * Conversion types with Chinese labels; Consultation starts at 1 and the next five run 2–6, while
 * later entries set explicit, sparse numbers up to 71. Values 10, 18, 42 and 45 match the
 * same-named members of EDeepTransTypes.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ETransTypes
{
	[AttachBinderData("咨询按钮点击")]
	Consultation = 1,
	[AttachBinderData("电话按钮点击")]
	Telephone,
	[AttachBinderData("表单提交成功")]
	FormSubmitted,
	[AttachBinderData("激活")]
	Activation,
	[AttachBinderData("表单按钮点击")]
	FormClick,
	[AttachBinderData("下载（预约）按钮点击（小流量）")]
	DownloadButtonClick,
	[AttachBinderData("购买成功")]
	PurchaseSuccessful = 10,
	[AttachBinderData("订单提交成功")]
	OrderSuccessfully = 14,
	[AttachBinderData("三句话咨询")]
	ThreeSentenceConsultation = 17,
	[AttachBinderData("留线索")]
	LeaveClues = 18,
	[AttachBinderData("一句话咨询")]
	OneConsultation = 19,
	[AttachBinderData("深度页面访问")]
	DepthPageAccess = 20,
	[AttachBinderData("电话拨通")]
	TelephoneDialing = 30,
	[AttachBinderData("微信复制按钮点击（小流量）")]
	ClickWechatCopy = 35,
	[AttachBinderData("申请（小流量）")]
	Application = 41,
	[AttachBinderData("授信（小流量）")]
	Credit = 42,
	[AttachBinderData("商品下单成功")]
	ProductOrderSucceeded = 45,
	/// <summary>
	/// AddToCart, CommodityCollection and ProductDetails follow 45, so they are 46, 47 and 48;
	/// FansFocusSuccess likewise follows 67 and is 68.
	/// </summary>
	[AttachBinderData("加入购物车")]
	AddToCart,
	[AttachBinderData("商品收藏")]
	CommodityCollection,
	[AttachBinderData("商品详情页到达")]
	ProductDetails,
	[AttachBinderData("店铺调起")]
	StoreTransfer = 57,
	[AttachBinderData("微信调起按钮点击")]
	ClickTheWechatStart = 67,
	[AttachBinderData("粉丝关注成功")]
	FansFocusSuccess,
	[AttachBinderData("应用调起")]
	ApplicationTune = 71
}
