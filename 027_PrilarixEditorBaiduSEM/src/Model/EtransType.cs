/*
 * Defines the numbered set of conversion event kinds. Each member is tagged through
 * AttachBinderDataAttribute from Prilarix.Common with a Chinese label string. The numbers are set
 * explicitly and leave gaps, so a member's value never follows from its position. An integer is a
 * named member only where it is listed here.
 */
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// No member has value 0, so default(EtransType) and an unset field hold an unnamed value;
    /// Enum.IsDefined returns false for it, as it does for any skipped number.
    /// </summary>
    public enum EtransType
    {
        /// <summary>
        /// The attribute string is the member's Chinese label and the member name is a separate
        /// English identifier; neither is derived from the other.
        /// </summary>
        [AttachBinderDataAttribute("咨询按钮点击")]
        ClickTheConsultationButton = 1,

        [AttachBinderDataAttribute("电话按钮点击")]
        PhoneButtonClick = 2,

        [AttachBinderDataAttribute("表单提交成功")]
        FormSubmittedSuccessfully = 3,

        [AttachBinderDataAttribute("APP激活")]
        AppActivation = 4,

        [AttachBinderDataAttribute("表单按钮点击")]
        FormButtonClick = 5,

        [AttachBinderDataAttribute("下载（预约）按钮点击")]
        DownloadAppointmentbuttonclick = 6,

        [AttachBinderDataAttribute("购买按钮点击")]
        Purchasebuttonclick = 7,

        [AttachBinderDataAttribute("短信咨询按钮点击")]
        ClickSMSinquirybutton = 8,

        [AttachBinderDataAttribute("电商订单")]
        Ecommerceorder = 9,

        [AttachBinderDataAttribute("购买成功")]
        Purchasesuccessful = 10,

        /// <summary>
        /// Value 11 is skipped, so casting 11 gives an EtransType with no name, and its ToString()
        /// returns "11".
        /// </summary>
        [AttachBinderDataAttribute("预约按钮点击")]
        Clickthereservationbutton = 12,

        [AttachBinderDataAttribute("表单有效请求")]
        Formvalidrequest = 13,

        [AttachBinderDataAttribute("订单提交成功")]
        Ordersubmittedsuccessfully = 14,

        [AttachBinderDataAttribute("加入购物车按钮点击")]
        Clicktheaddcartbutton = 15,

        [AttachBinderDataAttribute("表单调起按钮点击")]
        Clicktheformcallbutton = 16,

        [AttachBinderDataAttribute("三句话咨询")]
        Threesentenceconsultation = 17,

        [AttachBinderDataAttribute("留线索")]
        Leaveclues = 18,

        [AttachBinderDataAttribute("一句话咨询")]
        Onesentenceconsultation = 19,

        [AttachBinderDataAttribute("深度页面访问")]
        depthpageaccess = 20,

        /// <summary>
        /// Values 21 to 24 are absent and numbering resumes at 25; changing an existing number
        /// changes what every cast integer maps to, so a new member needs an unused number.
        /// </summary>
        [AttachBinderDataAttribute("APP注册")]
        Appregistration = 25,

        [AttachBinderDataAttribute("APP付费")]
        Apppayment = 26,

        [AttachBinderDataAttribute("客户自定义")]
        Custom = 27,

        [AttachBinderDataAttribute("次日留存")]
        retainedthenextday = 28,

        [AttachBinderDataAttribute("电话拨通")]
        telephonedialing = 30,

        [AttachBinderDataAttribute("地图按钮点击")]
        mapbuttonclick = 31,

        [AttachBinderDataAttribute("QQ咨询按钮点击")]
        QQconsultationbuttonclick = 32,

        [AttachBinderDataAttribute("抽奖按钮点击")]
        lotterybuttonclick = 33,

        [AttachBinderDataAttribute("投票按钮点击")]
        votingbuttonclick = 34,

        [AttachBinderDataAttribute("微信复制按钮点击")]
        wechatcopybuttonclick = 35,

        [AttachBinderDataAttribute("评价按钮点击")]
        Evaluationbuttonclick = 36,

        [AttachBinderDataAttribute("关注按钮点击")]
        followbuttonclick = 40,

        [AttachBinderDataAttribute("申请小额贷款")]
        applyforsmallloans = 41,

        [AttachBinderDataAttribute("小额贷款授信")]
        microfinancefacilities = 42,

        [AttachBinderDataAttribute("小程序线索")]
        appletclues = 43,

        [AttachBinderDataAttribute("加入购物车")]
        addshoppingcart = 46,

        [AttachBinderDataAttribute("注册激活后登录")]
        loginafterregistrationactivation = 49,

        [AttachBinderDataAttribute("预约")]
        appointment = 50,

        [AttachBinderDataAttribute("有意向客户")]
        interestedcustomers = 51,

        [AttachBinderDataAttribute("深度使用")]
        depthuse = 52,

        [AttachBinderDataAttribute("调起点击")]
        tuneupClick = 57,

        [AttachBinderDataAttribute("二次跳转")]
        Secondaryjump = 61,

        [AttachBinderDataAttribute("微信调起按钮点击")]
        wechatstartbuttonclick = 67,

        [AttachBinderDataAttribute("粉丝关注成功")]
        fansfocusonsuccess = 68,

        [AttachBinderDataAttribute("聊到相关业务")]
        talkaboutrelatedbusiness = 72,

        /// <summary>
        /// Other sits at 99, well past the highest other value of 72, which leaves 73 to 98 unused.
        /// </summary>
        [AttachBinderDataAttribute("其他")]
        other = 99,
    }
}
