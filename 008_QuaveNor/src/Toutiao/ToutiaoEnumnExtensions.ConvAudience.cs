/*
 * Turns values of five advertising enums into Chinese display labels: conversion type, audience
 * extension type, user action type, inventory major type and inventory major scene. Each ToDesc
 * overload is an extension method, and the compiler picks one by the static type of the value it
 * is called on. Each overload is a single switch that returns one fixed literal per listed member.
 * Any value that is not listed reaches the default branch and yields an empty string, so these
 * methods return a string for every input and never throw. They keep no state, so they can be
 * called in any order. Each one is marked MethodImplOptions.NoInlining, which stops the JIT from
 * inlining it into callers.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// 获取转化类型标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvType data)
        {
            // Case labels must be distinct constants, so two EConvType members that share one
            // underlying value cannot both have a case here; the compiler rejects the second one.
            // A member added to EConvType without a matching case here gets the empty string from
            // the default branch, not a compile error.
            switch (data)
            {
                case EConvType.AD_CONVERT_TYPE_PHONE: return "拨打电话";
                case EConvType.AD_CONVERT_TYPE_FORM: return "表单提交";
                case EConvType.AD_CONVERT_TYPE_MAP_SEARCH: return "地图关键词搜索";
                case EConvType.AD_CONVERT_TYPE_DOWNLOAD_FINISH: return "下载安装/下载完成";
                case EConvType.AD_CONVERT_TYPE_BUTTON: return "点击下载按钮";
                case EConvType.AD_CONVERT_TYPE_XPATH: return "点击详情页中redirect-url链接";
                case EConvType.AD_CONVERT_TYPE_VIEW: return "网页不刷新表单提交";
                // Several labels end with a usage note in parentheses, here saying the type is for
                // the mobile internet module. The note is part of the returned string, so any
                // screen that shows the label shows the note as well.
                case EConvType.AD_CONVERT_TYPE_ACTIVE: return "激活（请在移动互联网模块下使用）";
                case EConvType.AD_CONVERT_TYPE_DOWNLOAD_START: return "开始下载（请在移动互联网模块下使用）";
                // The QQ and pay labels also contain a note that iOS is not supported. That fact
                // exists only as text in the label, so code cannot test for it through this
                // method.
                case EConvType.AD_CONVERT_TYPE_QQ: return "qq（ios不支持）（请在移动互联网模块下使用）";
                case EConvType.AD_CONVERT_TYPE_LOTTERY: return "抽奖（请在移动互联网模块下适用）";
                case EConvType.AD_CONVERT_TYPE_VOTE: return "投票";
                case EConvType.AD_CONVERT_TYPE_ACTIVE_REGISTER: return "激活并注册(请在移动互联网模块下使用）)";
                case EConvType.AD_CONVERT_TYPE_PAY: return "付费（ios不支持）（请在移动互联网模块下使用）";
                case EConvType.AD_CONVERT_TYPE_INSTALL_FINISH: return "安装完成（请在移动互联网模块下使用）";
                case EConvType.AD_CONVERT_TYPE_PHONE_CONFIRM: return "拨打电话确认";
                case EConvType.AD_CONVERT_TYPE_PHONE_CONNECT: return "电话接通";
                case EConvType.AD_CONVERT_TYPE_PHONE_EFFECTIVE: return "有效电话";
                case EConvType.AD_CONVERT_TYPE_CONSULT_EFFECTIVE: return "有效咨询";
                case EConvType.AD_CONVERT_TYPE_APP_ORDER: return "下单";
                case EConvType.AD_CONVERT_TYPE_APP_UV: return "独立访客";
                case EConvType.AD_CONVERT_TYPE_APP_CART: return "加购物车";
                case EConvType.AD_CONVERT_TYPE_APP_PAY: return "应用内支付";
                case EConvType.AD_CONVERT_TYPE_SALES_LEAD: return "销售线索";
                case EConvType.AD_CONVERT_TYPE_GAME_ADDICTION: return "游戏成瘾";
                case EConvType.AD_CONVERT_TYPE_CUSTOMER_EFFECTIVE: return "客资有效";
                // This label is the customer-effective label with a copy suffix. Only the enum
                // value tells this member apart from CUSTOMER_EFFECTIVE above.
                case EConvType.AD_CONVERT_TYPE_EFFECTIVE_COPY: return "客资有效副本";
                case EConvType.AD_CONVERT_TYPE_COUPON: return "领取优惠券";
                case EConvType.AD_CONVERT_TYPE_APP_DETAIL_UV: return "商品详情页";
                case EConvType.AD_CONVERT_TYPE_RSS: return "微页面展示量";
                case EConvType.AD_CONVERT_TYPE_FORM_CONNECT: return "表单提交接通";
                case EConvType.AD_CONVERT_TYPE_FORM_ANSWER: return "表单提交客户应答";
                case EConvType.AD_CONVERT_TYPE_DIALBACK: return "回拨电话";
                case EConvType.AD_CONVERT_TYPE_DIALBACK_CONFIRM: return "回拨电话确认";
                case EConvType.AD_CONVERT_TYPE_DIALBACK_CONNECT: return "回拨电话接通";
                case EConvType.AD_CONVERT_TYPE_FORM_DEEP: return "表单提交人数";
                case EConvType.AD_CONVERT_TYPE_UPDATE_LEVEL: return "玩家升级";
                case EConvType.AD_CONVERT_TYPE_CREATE_GAMEROLE: return "创建角色";
                case EConvType.AD_CONVERT_TYPE_NEXT_DAY_OPEN: return "次日打开（请在移动互联网模块下使用）";
                case EConvType.AD_CONVERT_TYPE_INVALID_CLUE: return "无效线索";
                case EConvType.AD_CONVERT_TYPE_INTENTION_CLUE: return "优质线索";
                case EConvType.AD_CONVERT_TYPE_HIGH_VALUE_CLUE: return "高意向线索";
                case EConvType.AD_CONVERT_TYPE_PAID_CLUE: return "付费转化";
                case EConvType.AD_CONVERT_TYPE_NATIVE_ACTION: return "原生表单";
                case EConvType.AD_CONVERT_TYPE_LIKE_ACTION: return "点赞";
                case EConvType.AD_CONVERT_TYPE_FOLLOW_ACTION: return "关注";
                case EConvType.AD_CONVERT_TYPE_COMMENT_ACTION: return "评论";
                case EConvType.AD_CONVERT_TYPE_LOCATION_ACTION: return "定位组件点击";
                case EConvType.AD_CONVERT_TYPE_SHOPPING_ACTION: return "商品组件点击";
                case EConvType.AD_CONVERT_TYPE_REDIRECT_TO_SHOP: return "跳转OLS";
                case EConvType.AD_CONVERT_TYPE_LINK_ACTION: return "链接点击";
                case EConvType.AD_CONVERT_TYPE_DEEP_PURCHASE: return "深度购买行为";
                case EConvType.AD_CONVERT_TYPE_SUCCESSORDER_ACTION: return "支付成功";
                case EConvType.AD_CONVERT_TYPE_POI_COLLECT: return "门店收藏";
                case EConvType.AD_CONVERT_TYPE_POI_ADDRESS_CLICK: return "门店导航";
                // The reservation label limits the type to game or app reservation plans. Like the
                // other usage notes, it is plain text and not something code can check.
                case EConvType.AD_CONVERT_TYPE_RESERVATION: return "预约（请在游戏预约计划/应用预约计划下使用）";
                case EConvType.AD_CONVERT_TYPE_MESSAGE_ACTION: return "消息互动";
                case EConvType.AD_CONVERT_TYPE_SHARE_ACTION: return "分享";
                case EConvType.AD_CONVERT_TYPE_CLICK_LANDING_PAGE: return "落地页访问";
                case EConvType.AD_CONVERT_TYPE_CLICK_SHOPWINDOW: return "进入活动页";
                case EConvType.AD_CONVERT_TYPE_CLICK_DOWNLOAD: return "下载按钮点击";
                case EConvType.AD_CONVERT_TYPE_CLICK_CALL_DY: return "唤起抖音按钮点击";
                case EConvType.AD_CONVERT_TYPE_CLICK_WEBSITE: return "跳转外链按钮点击";
                case EConvType.AD_CONVERT_PAGE_VIEW: return "页面访问";
                case EConvType.AD_CONVERT_TYPE_MESSAGE: return "消息";
                case EConvType.AD_CONVERT_TYPE_REDIRECT: return "跳转";
                case EConvType.AD_CONVERT_TYPE_SHOPPING: return "购物";
                case EConvType.AD_CONVERT_TYPE_CONSULT: return "咨询";
                case EConvType.AD_CONVERT_TYPE_WECHAT: return "获取微信";
                case EConvType.AD_CONVERT_TYPE_OTHER: return "其他";
                case EConvType.AD_CONVERT_TYPE_MULTIPLE: return "多重组合转化事件";
                case EConvType.AD_CONVERT_TYPE_POI_MULTIPLE: return "门店组合事件";
                case EConvType.AD_CONVERT_TYPE_MULTI_NATIVE_ACTION: return "组合原生表单";
                // This label and the six after it carry a note that limits them to the loan and
                // housing-fund industries. That note is part of every string they return.
                case EConvType.AD_CONVERT_TYPE_LOAN_COMPLETION: return "贷款完件(请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_PRE_LOAN_CREDIT: return "预授信(请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_LOAN_CREDIT: return "贷款授信（请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_IDCARD_INFORMATION: return "提交身份证（请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_BANKCARD_INFORMATION: return "提交银行卡（请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_PERSONAL_INFORMATION: return "提交个人信息（请在重复贷款、公积金行业使用）";
                case EConvType.AD_CONVERT_TYPE_CERTIFICATION_INFORMATION: return "提交资质信息（请在重复贷款、公积金行业使用）";
                // LT_ROI and PURCHASE_ROI below both return "ROI", so this label cannot be mapped
                // back to a single member. A reverse lookup from text to enum would have to choose
                // one of the two.
                case EConvType.AD_CONVERT_TYPE_LT_ROI: return "ROI";
                case EConvType.AD_CONVERT_TYPE_LIVE_HOMEPAGE: return "直播主页访问";
                case EConvType.AD_CONVERT_TYPE_REDIRECT_TO_STORE: return "跳转门店";
                case EConvType.AD_CONVERT_TYPE_FEED_LIVE_HOMEPAGE: return "直播主页模块点击";
                case EConvType.AD_CONVERT_TYPE_AUTHORIZATION: return "授权";
                case EConvType.AD_CONVERT_TYPE_COMMODITY_CLICK: return "商品直接点击";
                case EConvType.AD_CONVERT_TYPE_CONSULT_CLUE: return "极速咨询";
                case EConvType.AD_CONVERT_TYPE_BOOST: return "助推";
                case EConvType.AD_CONVERT_TYPE_STAY_TIME: return "页面停留";
                case EConvType.AD_CONVERT_TYPE_PURCHASE_OF_GOODS: return "商品购买";
                // This returns the same text as LT_ROI above, so stored or logged labels lose the
                // difference between the two members. Keep the enum value wherever that difference
                // matters.
                case EConvType.AD_CONVERT_TYPE_PURCHASE_ROI: return "ROI";
                case EConvType.AD_CONVERT_TYPE_LIVE_NATIVE_ACITON: return "直播原生表单";
                case EConvType.AD_CONVERT_TYPE_LIVE_FOLLOW_ACITON: return "直播关注";
                case EConvType.AD_CONVERT_TYPE_LIVE_COMMENT_ACTION: return "直播评论";
                case EConvType.AD_CONVERT_TYPE_LIVE_GIFT_ACTION: return "直播送礼";
                case EConvType.AD_CONVERT_TYPE_LIVE_SLIDECART_CLICK_ACTION: return "直播购物车点击";
                case EConvType.AD_CONVERT_TYPE_LIVE_CLICK_PRODUCT_ACTION: return "直播单品点击";
                case EConvType.AD_CONVERT_TYPE_LIVE_ENTER_ACTION: return "直播进入";
                // This label states that the order total is counted on a paid basis. The basis is
                // given only in the text and is not enforced anywhere in this code.
                case EConvType.AD_CONVERT_TYPE_LIVE_SUCCESSORDER_ACTION: return "直播电商订单总额（支付口径）";
                case EConvType.AD_CONVERT_TYPE_NOTIFY_DOWNLOAD: return "下载开始";
                case EConvType.AD_CONVERT_TYPE_PREMIUM_PAYMENT: return "付款金额";
                case EConvType.AD_CONVERT_TYPE_MESSAGE_CLICK: return "直接消息点击";
                case EConvType.AD_CONVERT_TYPE_UG_ROI: return "工单充值";
                case EConvType.AD_CONVERT_TYPE_ENTER_HOMEPAGE: return "进入主页";
                case EConvType.AD_CONVERT_TYPE_SHOPPING_CART: return "购物加车";
                case EConvType.AD_CONVERT_TYPE_WECHAT_REGISTER: return "完成注册-微信小程序";
                case EConvType.AD_CONVERT_TYPE_WECHAT_PAY: return "完成付款-微信小程序";
                case EConvType.AD_CONVERT_TYPE_MESSAGE_INTERACTION: return "直接消息互动";
                case EConvType.AD_CONVERT_TYPE_LIVE_STAY_TIME: return "直播访问";
                case EConvType.AD_CONVERT_TYPE_NEW_FOLLOW_ACTION: return "复合关注";
                case EConvType.AD_CONVERT_TYPE_APPLET_CLICK: return "小程序访问";
                case EConvType.AD_CONVERT_TYPE_MESSAGE_SERVICE: return "直接消息转客服";
                case EConvType.AD_CONVERT_TYPE_MESSAGE_CLUE: return "直接消息线索";
                case EConvType.AD_CONVERT_TYPE_LIVE_FANS_ACTION: return "计划范围内粉丝";
                case EConvType.AD_CONVERT_TYPE_CLUE_CONFIRM: return "线索预审核";
                case EConvType.AD_CONVERT_TYPE_CLUE_INTERFLOW: return "入池线索";
                case EConvType.AD_CONVERT_TYPE_CLUE_HIGH_INTENTION: return "有效线索";
                case EConvType.AD_CONVERT_TYPE_LIVE_COMPONENT_CLICK: return "直播组件点击";

                // Reached for any EConvType value without a case, for example a cast such as
                // (EConvType)123456. It is also reached by a member that has no case yet. Callers
                // can use string.IsNullOrEmpty to detect it and show the enum name instead.
                default: return "";
            }
        }

        /// <summary>
        /// 定向扩展类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudienceExtensionType data)
        {
            // Nine members are mapped, one literal each. Every other value goes to the default
            // branch.
            switch (data)
            {
                case EAudienceExtensionType.EXTERNAL: return "外链";
                case EAudienceExtensionType.ARTICLE: return "图文";
                case EAudienceExtensionType.GOODS: return "商品";
                case EAudienceExtensionType.DPA: return "商品目录";
                case EAudienceExtensionType.STORE: return "门店";
                case EAudienceExtensionType.AWEME: return "抖音号";
                case EAudienceExtensionType.SHOP: return "小店";
                // The Android and iOS app detail page labels share the same prefix and differ only
                // in the platform after the hyphen.
                case EAudienceExtensionType.APP_ANDROID: return "应用详情页-安卓";
                case EAudienceExtensionType.APP_IOS: return "应用详情页-IOS";

                // Unlisted audience extension values get the empty string, the same result as the
                // other overloads give, so callers can handle all five enums the same way.
                default: return "";
            }
        }

        /// <summary>
        /// 定向类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAwemeUserActionType data)
        {
            // Each of the four labels names users who acted on a target creator's content:
            // following, commenting, liking or sharing. Each ends with a marker for newly added
            // users, and the comment label also includes play components.
            switch (data)
            {
                case EAwemeUserActionType.FOLLOWED_USER: return "关注目标Up主的抖音用户(新增)";
                case EAwemeUserActionType.COMMENTED_USER: return "评论Up主抖音内容的抖音用户，包含播放组件（新增）";
                case EAwemeUserActionType.LIKED_USER: return "点赞目标Up主抖音内容的抖音用户(新增)";
                case EAwemeUserActionType.SHARED_USER: return "转发目标Up主抖音内容的抖音用户(新增)";

                // Any other user action value, including a cast number with no member, returns the
                // empty string.
                default: return "";
            }
        }

        /// <summary>
        /// 库存的大类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorType data)
        {
            // Six members are listed, but there are only five distinct labels, because GOODS and
            // GOODS_V2 return the same text.
            switch (data)
            {
                case EInventoryMajorType.ANDROID: return "Android 应用";
                case EInventoryMajorType.EXTERNAL: return "大外链";
                case EInventoryMajorType.GOODS: return "小店商品";
                // GOODS_V2 returns the same label as GOODS on the line above, so the displayed
                // text does not show which of the two a record used.
                case EInventoryMajorType.GOODS_V2: return "小店商品";
                case EInventoryMajorType.IOS: return "IOS 应用";
                case EInventoryMajorType.LINK: return "企业官网";

                // Inventory major type values with no case return the empty string rather than a
                // generic label.
                default: return "";
            }
        }

        /// <summary>
        /// 库存的大场景
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorScene data)
        {
            // Four scenes are mapped. Anything else, such as a scene value that has no case here,
            // falls to the default branch.
            switch (data)
            {
                case EInventoryMajorScene.COMMON: return "通用";
                case EInventoryMajorScene.GAME: return "游戏";
                case EInventoryMajorScene.INTERNET_SERVICE: return "互联网服务";
                case EInventoryMajorScene.EDUCATION: return "教育";

                // An unmatched inventory major scene returns the empty string, like the other four
                // overloads do.
                default: return "";
            }
        }
    }
}
