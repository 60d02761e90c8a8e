using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 优化目标
    /// </summary>
    public enum EOptimizationGoal
    {
        /// <summary>
        /// None
        /// </summary>
        [AttachBinderData("None")]
        OPTIMIZATIONGOAL_NONE,

        /// <summary>
        /// 点击量
        /// </summary>
        [AttachBinderData("点击量")]
        OPTIMIZATIONGOAL_CLICK,

        /// <summary>
        /// 品牌转化
        /// </summary>
        [AttachBinderData("品牌转化")]
        OPTIMIZATIONGOAL_BRAND_CONVERSION,

        /// <summary>
        /// 关注
        /// </summary>
        [AttachBinderData("关注")]
        OPTIMIZATIONGOAL_FOLLOW,

        /// <summary>
        /// 综合线索收集
        /// </summary>
        [AttachBinderData("综合线索收集")]
        OPTIMIZATIONGOAL_LEADS_COLLECT,

        /// <summary>
        /// 曝光
        /// </summary>
        [AttachBinderData("曝光")]
        OPTIMIZATIONGOAL_IMPRESSION,

        /// <summary>
        /// 下载
        /// </summary>
        [AttachBinderData("下载")]
        OPTIMIZATIONGOAL_APP_DOWNLOAD,

        /// <summary>
        /// 激活
        /// </summary>
        [AttachBinderData("激活")]
        OPTIMIZATIONGOAL_APP_ACTIVATE,

        /// <summary>
        /// 注册
        /// </summary>
        [AttachBinderData("注册")]
        OPTIMIZATIONGOAL_APP_REGISTER,

        /// <summary>
        /// 次日留存
        /// </summary>
        [AttachBinderData("次日留存")]
        OPTIMIZATIONGOAL_ONE_DAY_RETENTION,

        /// <summary>
        /// 付费次数
        /// </summary>
        [AttachBinderData("付费次数")]
        OPTIMIZATIONGOAL_APP_PURCHASE,

        /// <summary>
        /// 表单预约
        /// </summary>
        [AttachBinderData("表单预约")]
        OPTIMIZATIONGOAL_LEADS,

        /// <summary>
        /// 下单
        /// </summary>
        [AttachBinderData("下单")]
        OPTIMIZATIONGOAL_ECOMMERCE_ORDER,

        /// <summary>
        /// H5付费次数
        /// </summary>
        [AttachBinderData("H5付费次数")]
        OPTIMIZATIONGOAL_ECOMMERCE_CHECKOUT,

        /// <summary>
        /// H5注册
        /// </summary>
        [AttachBinderData("H5注册")]
        OPTIMIZATIONGOAL_PROMOTION_CLICK_KEY_PAGE,

        /// <summary>
        /// 表单预约
        /// </summary>
        [AttachBinderData("表单预约")]
        OPTIMIZATIONGOAL_PAGE_RESERVATION,

        /// <summary>
        /// 加入购物车
        /// </summary>
        [AttachBinderData("加入购物车")]
        OPTIMIZATIONGOAL_ECOMMERCE_CART,

        /// <summary>
        /// 发货
        /// </summary>
        [AttachBinderData("发货")]
        OPTIMIZATIONGOAL_DELIVERY,

        /// <summary>
        /// 公众号内发消息
        /// </summary>
        [AttachBinderData("公众号内发消息")]
        OPTIMIZATIONGOAL_MESSAGE_AFTER_FOLLOW,

        /// <summary>
        /// 公众号内点击菜单栏
        /// </summary>
        [AttachBinderData("公众号内点击菜单栏")]
        OPTIMIZATIONGOAL_CLICK_MENU_AFTER_FOLLOW,

        /// <summary>
        /// 电话咨询
        /// </summary>
        [AttachBinderData("电话咨询")]
        OPTIMIZATIONGOAL_TELEPHONE_CONSULTATION,

        /// <summary>
        /// 有效在线咨询(待废弃)
        /// </summary>
        [AttachBinderData("有效在线咨询(待废弃)")]
        OPTIMIZATIONGOAL_PAGE_EFFECTIVE_ONLINE_CONSULT,

        /// <summary>
        /// 有效电话拨打(待废弃)
        /// </summary>
        [AttachBinderData("有效电话拨打(待废弃)")]
        OPTIMIZATIONGOAL_PAGE_EFFECTIVE_PHONE_CALL,

        /// <summary>
        /// 有效在线咨询
        /// </summary>
        [AttachBinderData("有效在线咨询")]
        OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_CONSULT,

        /// <summary>
        /// 有效电话拨打
        /// </summary>
        [AttachBinderData("有效电话拨打")]
        OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_PHONE,

        /// <summary>
        /// 首次付费
        /// </summary>
        [AttachBinderData("首次付费")]
        OPTIMIZATIONGOAL_FIRST_PURCHASE,

        /// <summary>
        /// 进件
        /// </summary>
        [AttachBinderData("进件")]
        OPTIMIZATIONGOAL_APPLY,

        /// <summary>
        /// 预授信
        /// </summary>
        [AttachBinderData("预授信")]
        OPTIMIZATIONGOAL_PRE_CREDIT,

        /// <summary>
        /// 授信
        /// </summary>
        [AttachBinderData("授信")]
        OPTIMIZATIONGOAL_CREDIT,

        /// <summary>
        /// 提现
        /// </summary>
        [AttachBinderData("提现")]
        OPTIMIZATIONGOAL_WITHDRAW_DEPOSITS,

        /// <summary>
        /// 关键页面访问
        /// </summary>
        [AttachBinderData("关键页面访问")]
        OPTIMIZATIONGOAL_PROMOTION_VIEW_KEY_PAGE,

        /// <summary>
        /// 网页咨询
        /// </summary>
        [AttachBinderData("网页咨询")]
        OPTIMIZATIONGOAL_ONLINE_CONSULTATION,

        /// <summary>
        /// 商品详情页浏览
        /// </summary>
        [AttachBinderData("商品详情页浏览")]
        OPTIMIZATIONGOAL_VIEW_COMMODITY_PAGE,

        /// <summary>
        /// 小游戏创角
        /// </summary>
        [AttachBinderData("小游戏创角")]
        OPTIMIZATIONGOAL_MOBILE_APP_CREATE_ROLE,

        /// <summary>
        /// 跳转按钮点击
        /// </summary>
        [AttachBinderData("跳转按钮点击")]
        OPTIMIZATIONGOAL_CANVAS_CLICK,

        /// <summary>
        /// 领券
        /// </summary>
        [AttachBinderData("领券")]
        OPTIMIZATIONGOAL_PROMOTION_CLAIM_OFFER,

        /// <summary>
        /// 商品收藏
        /// </summary>
        [AttachBinderData("商品收藏")]
        OPTIMIZATIONGOAL_ECOMMERCE_ADD_TO_WISHLIST,

        /// <summary>
        /// 有效表单预约
        /// </summary>
        [AttachBinderData("有效表单预约")]
        OPTIMIZATIONGOAL_CONFIRM_EFFECTIVE_LEADS_RESERVATION,

        /// <summary>
        /// 签收
        /// </summary>
        [AttachBinderData("签收")]
        OPTIMIZATIONGOAL_PAGE_RECEIPT,

        /// <summary>
        /// 加企业微信客服
        /// </summary>
        [AttachBinderData("加企业微信客服")]
        OPTIMIZATIONGOAL_PAGE_SCAN_CODE,

        /// <summary>
        /// 选课
        /// </summary>
        [AttachBinderData("选课")]
        OPTIMIZATIONGOAL_SELECT_COURSE,

        /// <summary>
        /// 电话潜在客户
        /// </summary>
        [AttachBinderData("电话潜在客户")]
        OPTIMIZATIONGOAL_CONFIRM_POTENTIAL_CUSTOMER_PHONE,

        /// <summary>
        /// 广告变现
        /// </summary>
        [AttachBinderData("广告变现")]
        OPTIMIZATIONGOAL_MOBILE_APP_AD_INCOME,

        /// <summary>
        /// 小游戏授权
        /// </summary>
        [AttachBinderData("小游戏授权")]
        OPTIMIZATIONGOAL_MOBILE_APP_ACCREDIT,

        /// <summary>
        /// 首次会员购买
        /// </summary>
        [AttachBinderData("首次会员购买")]
        OPTIMIZATIONGOAL_PURCHASE_MEMBER_CARD,

        /// <summary>
        /// 有效综合线索
        /// </summary>
        [AttachBinderData("有效综合线索")]
        OPTIMIZATIONGOAL_PAGE_CONFIRM_EFFECTIVE_LEADS,

        /// <summary>
        /// 快应用加桌面
        /// </summary>
        [AttachBinderData("快应用加桌面")]
        OPTIMIZATIONGOAL_ADD_DESKTOP,

        /// <summary>
        /// 微信流量预约行为
        /// </summary>
        [AttachBinderData("微信流量预约行为")]
        OPTIMIZATIONGOAL_RESERVATION,

        /// <summary>
        /// 首次下单
        /// </summary>
        [AttachBinderData("首次下单")]
        OPTIMIZATIONGOAL_FIRST_ECOMMERCE_ORDER,

        /// <summary>
        /// 点赞
        /// </summary>
        [AttachBinderData("点赞")]
        OPTIMIZATIONGOAL_LIKE,
    }
}
