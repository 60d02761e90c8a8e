/*
 * Conversion kinds, each tagged through AttachBinderData with a Chinese label for display. The
 * numbering has gaps between some members. Two later names reuse earlier values, so one value can
 * map to more than one name. Some labels also repeat, so one label can map to more than one value.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EConvertType
	{
		/// <summary>
		/// The dash label marks no conversion, and as the 0 member this is also
		/// default(EConvertType).
		/// </summary>
		[AttachBinderData("-")]
		None = 0,
		[AttachBinderData("激活")]
		Acctive = 1,
		[AttachBinderData("下载完成")]
		Downloaded = 2,
		[AttachBinderData("浏览")]
		ViewContent = 3,
		[AttachBinderData("搜索")]
		Search = 4,
		[AttachBinderData("表单提交")]
		FormSubmit = 5,
		[AttachBinderData("电话拨打")]
		Phone = 6,
		[AttachBinderData("开始下载")]
		StartDownload = 7,
		[AttachBinderData("加入购物车")]
		AddToCart = 8,
		[AttachBinderData("加入心愿单")]
		AddToWishlist = 9,
		[AttachBinderData("发起结账")]
		InitiateCheckout = 10,
		[AttachBinderData("下单购买")]
		Purchase = 11,
		/// <summary>
		/// Its label is shared with Register (27), so a lookup by label alone cannot tell the two
		/// apart.
		/// </summary>
		[AttachBinderData("注册")]
		CompleteRegistration = 12,
		[AttachBinderData("在线咨询")]
		Consult = 13,
		[AttachBinderData("其他")]
		Other = 14,
		[AttachBinderData("页面加载")]
		LoadingPage = 15,
		[AttachBinderData("视频")]
		Video = 16,
		[AttachBinderData("分享")]
		Share = 17,
		[AttachBinderData("微信")]
		WeChat = 18,
		[AttachBinderData("关注店铺")]
		StoreAction = 19,
		[AttachBinderData("二维码")]
		CodeImage = 20,
		[AttachBinderData("地图导航")]
		Map = 21,
		[AttachBinderData("普通点击")]
		CommonClick = 22,
		[AttachBinderData("普通跳转")]
		CommonSkip = 23,
		[AttachBinderData("打开宝贝")]
		OpenBaby = 24,
		[AttachBinderData("打开店铺")]
		OpenStore = 25,
		[AttachBinderData("优惠券")]
		Coupon = 26,
		[AttachBinderData("注册")]
		Register = 27,
		/// <summary>
		/// Shares its label with Retained (54); the two members differ only by value.
		/// </summary>
		[AttachBinderData("留存")]
		Save = 28,
		[AttachBinderData("购买")]
		Buy = 29,
		[AttachBinderData("授信")]
		Credit = 30,
		[AttachBinderData("安卓下载开始")]
		DownAndroidStart = 31,
		[AttachBinderData("一句话咨询")]
		AskOneWord = 32,
		[AttachBinderData("三句话咨询")]
		AskThreeWords = 33,
		[AttachBinderData("启动小程序")]
		StartLitterApp = 34,
		[AttachBinderData("支付发起")]
		PayActive = 35,
		[AttachBinderData("小程序跳转")]
		LitterAppSkip = 36,
		[AttachBinderData("挽留弹窗")]
		SaveJumpWindow = 37,
		[AttachBinderData("支付方式展示")]
		PayStyleShow = 38,
		[AttachBinderData("点击下单购买")]
		ClickBuy = 39,
		[AttachBinderData("下单前调起登陆")]
		BeforePayLogin = 40,
		[AttachBinderData("隐私组件")]
		PrivayContent = 41,
		/// <summary>
		/// The numbering skips 42 and 43 here, and 45 to 49 before TuneUp, so casting one of those
		/// ints gives an unnamed value.
		/// </summary>
		[AttachBinderData("快应用")]
		FastApp = 44,
		[AttachBinderData("调起")]
		TuneUp = 50,
		[AttachBinderData("访问商品详情页")]
		AskGoodsPage = 51,
		[AttachBinderData("深度页面访问")]
		ASKDeepPage = 52,
		[AttachBinderData("领取卡券")]
		GetCard = 53,
		[AttachBinderData("留存")]
		Retained = 54,
		[AttachBinderData("访客数")]
		VisitorNum = 55,
		[AttachBinderData("浏览关键词页面")]
		BrowseKeywordsPage = 56,
		[AttachBinderData("下载")]
		Download = 57,
		[AttachBinderData("激活且付费")]
		ActivateAndPay = 58,
		[AttachBinderData("激活且注册且付费")]
		ActivateAndRegisterAndPay = 59,
		[AttachBinderData("电话或咨询")]
		PhoneOrConsult = 60,
		[AttachBinderData("电话或表单")]
		PhoneOrForm = 61,
		[AttachBinderData("电话或表单或咨询")]
		PhoneOrFormOrConsult = 62,
		[AttachBinderData("提交订单")]
		SubmitOrder = 63,
		[AttachBinderData("二跳广告点击(金额)")]
		TwoHopAdClick_Amount = 64,
		[AttachBinderData("微信关注")]
		WeChatAttention = 65,
		[AttachBinderData("微信付费")]
		WeChatPay = 66,
		[AttachBinderData("快应用打开")]
		FastAppOpen = 67,
		[AttachBinderData("快应用加桌")]
		FastAppAddDesktop = 68,
		[AttachBinderData("快应用付费")]
		FastAppAddPay = 69,
		[AttachBinderData("支付成功")]
		PaySuccess = 70,
		/// <summary>
		/// After PaySuccess (70) the numbering resumes at 74; 71 to 73, 78 and 80 name nothing.
		/// </summary>
		[AttachBinderData("用户名片-卧龙")]
		UserIdcCard_WoLong = 74,
		[AttachBinderData("创角")]
		CreateRole = 75,
		[AttachBinderData("获取验证码")]
		GetCAPTCHA = 76,
		[AttachBinderData("付费金额页面")]
		PayPage = 77,
		[AttachBinderData("二跳广告曝光")]
		SecondSkipAdExposure = 79,
		[AttachBinderData("升级")]
		UpLevel = 81,
		[AttachBinderData("充值金额页面")]
		RechargeAmountPage = 82,
		[AttachBinderData("直播关注")]
		LiveFollow = 83,
		[AttachBinderData("简历更新")]
		ResumeUpdate = 84,
		// 032 EnumFilterManager's convert-type filter names these: AddCart and DetailPage the cart and goods-detail-page
		// conversions (aliases); the others show no value and no member of their meaning, numbered after the largest (84).
		AddCart = AddToCart,
		/// <summary>
		/// DetailPage and AddCart share values with AskGoodsPage and AddToCart, so Enum.ToString on
		/// 51 or 8 may return either name.
		/// </summary>
		DetailPage = AskGoodsPage,
		/// <summary>
		/// New members carry on from 85; a value must not repeat an existing one unless it is meant
		/// as an alias.
		/// </summary>
		ShopCollect = 85,
		ItemCollect = 86,
		Deal = 87,
		DirectDeal = 88,
		CustomDeal = 89,
		CustomClickToDeal = 90,
		InstallApp = 91,
		Appointment = 92,
		BetterGoods = 93,
		IncreaseFlows = 94,
		PlantBudget = 95
	}
}
