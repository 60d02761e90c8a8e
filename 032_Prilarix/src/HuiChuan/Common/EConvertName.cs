/*
 * Lists conversion types, each with an explicit number and a Chinese label through
 * AttachBinderData from Prilarix.Common. None is 0 and labelled with a dash, so a field that is
 * never assigned reads as None. The numbers form a low block up to 83 with gaps, and a consecutive
 * block from 1000 to 1017. Several labels repeat under different numbers, so a label alone does
 * not pick out one member.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  /// <summary>
  /// An int received for this enum maps to a member only by number. Ints in the gaps (42, 43,
  /// 45–49, 71–73, 78, 80 and 84–999) have no member name, and Enum.IsDefined is false for them.
  /// </summary>
  public enum EConvertName
  {
    [AttachBinderData("-")] None = 0,
    [AttachBinderData("激活")] Acctive = 1,
    [AttachBinderData("下载完成")] Downloaded = 2,
    [AttachBinderData("浏览")] ViewContent = 3,
    [AttachBinderData("搜索")] Search = 4,
    [AttachBinderData("表单提交")] FormSubmit = 5,
    [AttachBinderData("电话拨打")] Phone = 6,
    [AttachBinderData("开始下载")] StartDownload = 7,
    [AttachBinderData("加入购物车")] AddToCart = 8,
    [AttachBinderData("加入心愿单")] AddToWishlist = 9,
    [AttachBinderData("发起结账")] InitiateCheckout = 10, // 0x0000000A
    [AttachBinderData("下单购买")] Purchase = 11, // 0x0000000B
    /// <summary>
    /// CompleteRegistration and Register (27) share the label 注册. In the same way, Save (28) and
    /// Retained (54) share 留存, and Credit (30) and Approval (1007) share 授信.
    /// </summary>
    [AttachBinderData("注册")] CompleteRegistration = 12, // 0x0000000C
    [AttachBinderData("在线咨询")] Consult = 13, // 0x0000000D
    [AttachBinderData("其他")] Other = 14, // 0x0000000E
    [AttachBinderData("页面加载")] LoadingPage = 15, // 0x0000000F
    [AttachBinderData("视频")] Video = 16, // 0x00000010
    [AttachBinderData("分享")] Share = 17, // 0x00000011
    [AttachBinderData("微信")] WeChat = 18, // 0x00000012
    [AttachBinderData("关注店铺")] StoreAction = 19, // 0x00000013
    [AttachBinderData("二维码")] CodeImage = 20, // 0x00000014
    [AttachBinderData("地图导航")] Map = 21, // 0x00000015
    [AttachBinderData("普通点击")] CommonClick = 22, // 0x00000016
    [AttachBinderData("普通跳转")] CommonSkip = 23, // 0x00000017
    [AttachBinderData("打开宝贝")] OpenBaby = 24, // 0x00000018
    [AttachBinderData("打开店铺")] OpenStore = 25, // 0x00000019
    [AttachBinderData("优惠券")] Coupon = 26, // 0x0000001A
    [AttachBinderData("注册")] Register = 27, // 0x0000001B
    [AttachBinderData("留存")] Save = 28, // 0x0000001C
    [AttachBinderData("购买")] Buy = 29, // 0x0000001D
    [AttachBinderData("授信")] Credit = 30, // 0x0000001E
    /// <summary>
    /// DownAndroidStart (31) and StartDownload (7) are different numbers, as are Download (57) and
    /// Downloaded (2), even though their labels overlap in wording.
    /// </summary>
    [AttachBinderData("安卓下载开始")] DownAndroidStart = 31, // 0x0000001F
    [AttachBinderData("一句话咨询")] AskOneWord = 32, // 0x00000020
    [AttachBinderData("三句话咨询")] AskThreeWords = 33, // 0x00000021
    [AttachBinderData("启动小程序")] StartLitterApp = 34, // 0x00000022
    [AttachBinderData("支付发起")] PayActive = 35, // 0x00000023
    [AttachBinderData("小程序跳转")] LitterAppSkip = 36, // 0x00000024
    [AttachBinderData("挽留弹窗")] SaveJumpWindow = 37, // 0x00000025
    [AttachBinderData("支付方式展示")] PayStyleShow = 38, // 0x00000026
    [AttachBinderData("点击下单购买")] ClickBuy = 39, // 0x00000027
    [AttachBinderData("下单前调起登陆")] BeforePayLogin = 40, // 0x00000028
    [AttachBinderData("隐私组件")] PrivayContent = 41, // 0x00000029
    [AttachBinderData("快应用")] FastApp = 44, // 0x0000002C
    [AttachBinderData("调起")] TuneUp = 50, // 0x00000032
    [AttachBinderData("访问商品详情页")] AskGoodsPage = 51, // 0x00000033
    [AttachBinderData("深度页面访问")] ASKDeepPage = 52, // 0x00000034
    [AttachBinderData("领取卡券")] GetCard = 53, // 0x00000035
    [AttachBinderData("留存")] Retained = 54, // 0x00000036
    [AttachBinderData("访客数")] VisitorNum = 55, // 0x00000037
    [AttachBinderData("浏览关键词页面")] BrowseKeywordsPage = 56, // 0x00000038
    [AttachBinderData("下载")] Download = 57, // 0x00000039
    [AttachBinderData("激活且付费")] ActivateAndPay = 58, // 0x0000003A
    [AttachBinderData("激活且注册且付费")] ActivateAndRegisterAndPay = 59, // 0x0000003B
    [AttachBinderData("电话或咨询")] PhoneOrConsult = 60, // 0x0000003C
    [AttachBinderData("电话或表单")] PhoneOrForm = 61, // 0x0000003D
    [AttachBinderData("电话或表单")] PhoneOrFormOrConsult = 62, // 0x0000003E
    [AttachBinderData("提交订单")] SubmitOrder = 63, // 0x0000003F
    [AttachBinderData("二跳广告点击(金额)")] TwoHopAdClick_Amount = 64, // 0x00000040
    [AttachBinderData("微信关注")] WeChatAttention = 65, // 0x00000041
    [AttachBinderData("微信付费")] WeChatPay = 66, // 0x00000042
    [AttachBinderData("快应用打开")] FastAppOpen = 67, // 0x00000043
    [AttachBinderData("快应用加桌")] FastAppAddDesktop = 68, // 0x00000044
    [AttachBinderData("快应用付费")] FastAppAddPay = 69, // 0x00000045
    [AttachBinderData("支付成功")] PaySuccess = 70, // 0x00000046
    /// <summary>
    /// UserIdcCard_WoLong (74) and UserIdcCard (1003) carry related labels under numbers in
    /// different blocks.
    /// </summary>
    [AttachBinderData("用户名片-卧龙")] UserIdcCard_WoLong = 74, // 0x0000004A
    [AttachBinderData("创角")] CreateRole = 75, // 0x0000004B
    [AttachBinderData("获取验证码")] GetCAPTCHA = 76, // 0x0000004C
    [AttachBinderData("付费金额页面")] PayPage = 77, // 0x0000004D
    [AttachBinderData("二跳广告曝光")] SecondSkipAdExposure = 79, // 0x0000004F
    [AttachBinderData("升级")] UpLevel = 81, // 0x00000051
    [AttachBinderData("充值金额页面")] RechargeAmountPage = 82, // 0x00000052
    [AttachBinderData("直播关注")] LiveFollow = 83, // 0x00000053
    /// <summary>
    /// ResumeUpdate reuses 83 from LiveFollow, so the two compare equal and a switch cannot list
    /// both as cases. Turning 83 back into a name gives one of them, with no fixed choice of which.
    /// </summary>
    [AttachBinderData("简历更新")] ResumeUpdate = 83, // 0x00000053
    /// <summary>
    /// The high block starts here and runs from 1000 to 1017 without a gap. Free is labelled 付费, so
    /// its name and its label do not read alike.
    /// </summary>
    [AttachBinderData("付费")] Free = 1000, // 0x000003E8
    [AttachBinderData("次日留存")] AcctiveNextDay = 1001, // 0x000003E9
    [AttachBinderData("有效咨询")] ValidAsk = 1002, // 0x000003EA
    [AttachBinderData("用户名片")] UserIdcCard = 1003, // 0x000003EB
    [AttachBinderData("有效电话")] ValidPhone = 1004, // 0x000003EC
    [AttachBinderData("申请完件")] ApplicationComplete = 1005, // 0x000003ED
    [AttachBinderData("预授信")] Pre_Approval = 1006, // 0x000003EE
    [AttachBinderData("授信")] Approval = 1007, // 0x000003EF
    [AttachBinderData("身份证信息完成")] IDCardInformationCompleted = 1008, // 0x000003F0
    [AttachBinderData("银行卡信息完成")] BankCardInformationComplete = 1009, // 0x000003F1
    [AttachBinderData("个人信息完成")] PersonalCardInformationComplete = 1010, // 0x000003F2
    [AttachBinderData("用户活体认证信息完成")] InVivoAuthenticationInformationCompleted = 1011, // 0x000003F3
    [AttachBinderData("订单发货")] OrderSendOutGoods = 1012, // 0x000003F4
    [AttachBinderData("订单签收")] OrderSignFor = 1013, // 0x000003F5
    [AttachBinderData("有效沟通")] EffectiveCommunicate = 1014, // 0x000003F6
    [AttachBinderData("有效观看")] EffectiveWatch = 1015, // 0x000003F7
    [AttachBinderData("放款")] MakeLoans = 1016, // 0x000003F8
    /// <summary>
    /// Every member states its number, so a new member needs an explicit unused value; written
    /// without one, it would take 1018.
    /// </summary>
    [AttachBinderData("开户")] OpenAnAccount = 1017, // 0x000003F9
  }
}
