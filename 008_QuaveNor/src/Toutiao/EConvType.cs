namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 转化事件类型
    /// </summary>
    public enum EConvType
    {
        /// <summary>
        /// 电话拨打
        /// </summary>
        [AttachBinderData("电话拨打")]
        AD_CONVERT_TYPE_PHONE = 1,

        /// <summary>
        /// 表单提交
        /// </summary>
        [AttachBinderData("表单提交")]
        AD_CONVERT_TYPE_FORM = 2,

        /// <summary>
        /// 地图搜索
        /// </summary>
        [AttachBinderData("地图搜索")]
        AD_CONVERT_TYPE_MAP_SEARCH = 3,

        /// <summary>
        /// 下载完成
        /// </summary>
        [AttachBinderData("下载完成")]
        AD_CONVERT_TYPE_DOWNLOAD_FINISH = 4,

        /// <summary>
        /// 按钮button
        /// </summary>
        [AttachBinderData("按钮button")]
        AD_CONVERT_TYPE_BUTTON = 5,

        /// <summary>
        /// xpath类型转换
        /// </summary>
        [AttachBinderData("xpath类型转换")]
        AD_CONVERT_TYPE_XPATH = 6,

        /// <summary>
        /// 关键页面浏览
        /// </summary>
        [AttachBinderData("关键页面浏览")]
        AD_CONVERT_TYPE_VIEW = 7,

        /// <summary>
        /// 激活
        /// </summary>
        [AttachBinderData("激活")]
        AD_CONVERT_TYPE_ACTIVE = 8,

        /// <summary>
        /// 下载按钮download_start
        /// </summary>
        [AttachBinderData("下载按钮download_start")]
        AD_CONVERT_TYPE_DOWNLOAD_START = 9,

        /// <summary>
        /// qq咨询
        /// </summary>
        [AttachBinderData("qq咨询")]
        AD_CONVERT_TYPE_QQ = 10,

        /// <summary>
        /// 抽奖
        /// </summary>
        [AttachBinderData("抽奖")]
        AD_CONVERT_TYPE_LOTTERY = 11,

        /// <summary>
        /// 投票
        /// </summary>
        [AttachBinderData("投票")]
        AD_CONVERT_TYPE_VOTE = 12,

        /// <summary>
        /// 激活且注册
        /// </summary>
        [AttachBinderData("激活且注册")]
        AD_CONVERT_TYPE_ACTIVE_REGISTER = 13,

        /// <summary>
        /// 激活且付费
        /// </summary>
        [AttachBinderData("激活且付费")]
        AD_CONVERT_TYPE_PAY = 14,

        /// <summary>
        /// 安装完成
        /// </summary>
        [AttachBinderData("安装完成")]
        AD_CONVERT_TYPE_INSTALL_FINISH = 15,

        /// <summary>
        /// 智能电话-确认拨打
        /// </summary>
        [AttachBinderData("智能电话-确认拨打")]
        AD_CONVERT_TYPE_PHONE_CONFIRM = 16,

        /// <summary>
        /// 智能电话-确认接通
        /// </summary>
        [AttachBinderData("智能电话-确认接通")]
        AD_CONVERT_TYPE_PHONE_CONNECT = 17,

        /// <summary>
        /// 智能电话-有效接通
        /// </summary>
        [AttachBinderData("智能电话-有效接通")]
        AD_CONVERT_TYPE_PHONE_EFFECTIVE = 18,

        /// <summary>
        /// 有效咨询
        /// </summary>
        [AttachBinderData("有效咨询")]
        AD_CONVERT_TYPE_CONSULT_EFFECTIVE = 19,

        /// <summary>
        /// app内下单
        /// </summary>
        [AttachBinderData("app内下单")]
        AD_CONVERT_TYPE_APP_ORDER = 20,

        /// <summary>
        /// app内访问
        /// </summary>
        [AttachBinderData("app内访问")]
        AD_CONVERT_TYPE_APP_UV = 21,

        /// <summary>
        /// app内添加购物车
        /// </summary>
        [AttachBinderData("app内添加购物车")]
        AD_CONVERT_TYPE_APP_CART = 22,

        /// <summary>
        /// app内付费
        /// </summary>
        [AttachBinderData("app内付费")]
        AD_CONVERT_TYPE_APP_PAY = 23,

        /// <summary>
        /// 销售线索
        /// </summary>
        [AttachBinderData("销售线索")]
        AD_CONVERT_TYPE_SALES_LEAD = 24,

        /// <summary>
        /// 关键行为（原深度转化）
        /// </summary>
        [AttachBinderData("关键行为（原深度转化）")]
        AD_CONVERT_TYPE_GAME_ADDICTION = 25,

        /// <summary>
        /// 有效获客
        /// </summary>
        [AttachBinderData("有效获客")]
        AD_CONVERT_TYPE_CUSTOMER_EFFECTIVE = 26,

        /// <summary>
        /// 关键页面到达&有效内容复制
        /// </summary>
        [AttachBinderData("关键页面到达&有效内容复制")]
        AD_CONVERT_TYPE_EFFECTIVE_COPY = 27,

        /// <summary>
        /// 卡券领取
        /// </summary>
        [AttachBinderData("卡券领取")]
        AD_CONVERT_TYPE_COUPON = 28,

        /// <summary>
        /// The label here shows the event as "app内详情页到站uv". EConvertType has a member with the same
        /// name but the value 8, while this one is 29. The same holds for other names shared by the
        /// two enums, such as AD_CONVERT_TYPE_ACTIVE (8 here, 0 there). So a value from one enum
        /// must be matched to the other by member name, never by casting its number.
        /// </summary>
        [AttachBinderData("app内详情页到站uv")]
        AD_CONVERT_TYPE_APP_DETAIL_UV = 29,

        /// <summary>
        /// 账号关注
        /// </summary>
        [AttachBinderData("账号关注")]
        AD_CONVERT_TYPE_RSS = 30,

        /// <summary>
        /// 表单提交-已接通
        /// </summary>
        [AttachBinderData("表单提交-已接通")]
        AD_CONVERT_TYPE_FORM_CONNECT = 31,

        /// <summary>
        /// 有效沟通
        /// </summary>
        [AttachBinderData("有效沟通")]
        AD_CONVERT_TYPE_FORM_ANSWER = 32,

        /// <summary>
        /// 提交回呼电话
        /// </summary>
        [AttachBinderData("提交回呼电话")]
        AD_CONVERT_TYPE_DIALBACK = 33,

        /// <summary>
        /// 回呼电话-确认拨打
        /// </summary>
        [AttachBinderData("回呼电话-确认拨打")]
        AD_CONVERT_TYPE_DIALBACK_CONFIRM = 34,

        /// <summary>
        /// 回呼电话-确认接通
        /// </summary>
        [AttachBinderData("回呼电话-确认接通")]
        AD_CONVERT_TYPE_DIALBACK_CONNECT = 35,

        /// <summary>
        /// 分层表单
        /// </summary>
        [AttachBinderData("分层表单")]
        AD_CONVERT_TYPE_FORM_DEEP = 36,

        /// <summary>
        /// 激活且升级
        /// </summary>
        [AttachBinderData("激活且升级")]
        AD_CONVERT_TYPE_UPDATE_LEVEL = 37,

        /// <summary>
        /// 激活且创建角色
        /// </summary>
        [AttachBinderData("激活且创建角色")]
        AD_CONVERT_TYPE_CREATE_GAMEROLE = 38,

        /// <summary>
        /// 激活且次留
        /// </summary>
        [AttachBinderData("激活且次留")]
        AD_CONVERT_TYPE_NEXT_DAY_OPEN = 39,

        /// <summary>
        /// 无效线索
        /// </summary>
        [AttachBinderData("无效线索")]
        AD_CONVERT_TYPE_INVALID_CLUE = 40,

        /// <summary>
        /// 有意向客户
        /// </summary>
        [AttachBinderData("有意向客户")]
        AD_CONVERT_TYPE_INTENTION_CLUE = 41,

        /// <summary>
        /// 高价值客户
        /// </summary>
        [AttachBinderData("高价值客户")]
        AD_CONVERT_TYPE_HIGH_VALUE_CLUE = 42,

        /// <summary>
        /// 已成单
        /// </summary>
        [AttachBinderData("已成单")]
        AD_CONVERT_TYPE_PAID_CLUE = 43,

        /// <summary>
        /// 原生互动
        /// </summary>
        [AttachBinderData("原生互动")]
        AD_CONVERT_TYPE_NATIVE_ACTION = 44,

        /// <summary>
        /// 视频点赞
        /// </summary>
        [AttachBinderData("视频点赞")]
        AD_CONVERT_TYPE_LIKE_ACTION = 45,

        /// <summary>
        /// 关注
        /// </summary>
        [AttachBinderData("关注")]
        AD_CONVERT_TYPE_FOLLOW_ACTION = 46,

        /// <summary>
        /// 视频评论
        /// </summary>
        [AttachBinderData("视频评论")]
        AD_CONVERT_TYPE_COMMENT_ACTION = 47,

        /// <summary>
        /// POI点击
        /// </summary>
        [AttachBinderData("POI点击")]
        AD_CONVERT_TYPE_LOCATION_ACTION = 48,

        /// <summary>
        /// 购物车点击
        /// </summary>
        [AttachBinderData("购物车点击")]
        AD_CONVERT_TYPE_SHOPPING_ACTION = 49,

        /// <summary>
        /// 调起店铺
        /// </summary>
        [AttachBinderData("调起店铺")]
        AD_CONVERT_TYPE_REDIRECT_TO_SHOP = 50,

        /// <summary>
        /// link点击
        /// </summary>
        [AttachBinderData("link点击")]
        AD_CONVERT_TYPE_LINK_ACTION = 51,

        /// <summary>
        /// 多次付费
        /// </summary>
        [AttachBinderData("多次付费")]
        AD_CONVERT_TYPE_DEEP_PURCHASE = 52,

        /// <summary>
        /// 小店转化
        /// </summary>
        [AttachBinderData("小店转化")]
        AD_CONVERT_TYPE_SUCCESSORDER_ACTION = 53,

        /// <summary>
        /// poi地址点击
        /// </summary>
        [AttachBinderData("poi地址点击")]
        AD_CONVERT_TYPE_POI_COLLECT = 60,

        /// <summary>
        /// poi收藏
        /// </summary>
        [AttachBinderData("poi收藏")]
        AD_CONVERT_TYPE_POI_ADDRESS_CLICK = 61,

        /// <summary>
        /// poi预定
        /// </summary>
        [AttachBinderData("poi预定")]
        AD_CONVERT_TYPE_RESERVATION = 62,

        /// <summary>
        /// 私信消息
        /// </summary>
        [AttachBinderData("私信消息")]
        AD_CONVERT_TYPE_MESSAGE_ACTION = 63,

        /// <summary>
        /// 分享
        /// </summary>
        [AttachBinderData("分享")]
        AD_CONVERT_TYPE_SHARE_ACTION = 65,

        /// <summary>
        /// 访问推广详情页
        /// </summary>
        [AttachBinderData("访问推广详情页")]
        AD_CONVERT_TYPE_CLICK_LANDING_PAGE = 66,

        /// <summary>
        /// 访问主页商品橱窗
        /// </summary>
        [AttachBinderData("访问主页商品橱窗")]
        AD_CONVERT_TYPE_CLICK_SHOPWINDOW = 67,

        /// <summary>
        /// 访问主页下载应用
        /// </summary>
        [AttachBinderData("访问主页下载应用")]
        AD_CONVERT_TYPE_CLICK_DOWNLOAD = 68,

        /// <summary>
        /// 点击主页内电话拨打
        /// </summary>
        [AttachBinderData("点击主页内电话拨打")]
        AD_CONVERT_TYPE_CLICK_CALL_DY = 69,

        /// <summary>
        /// 访问主页官网
        /// </summary>
        [AttachBinderData("访问主页官网")]
        AD_CONVERT_TYPE_CLICK_WEBSITE = 70, 

        /// <summary>
        /// 访问目标页面
        /// </summary>
        [AttachBinderData("访问目标页面")]
        AD_CONVERT_PAGE_VIEW = 93,

        /// <summary>
        /// 短信
        /// </summary>
        [AttachBinderData("短信")]
        AD_CONVERT_TYPE_MESSAGE = 94,

        /// <summary>
        /// 页面跳转
        /// </summary>
        [AttachBinderData("页面跳转")]
        AD_CONVERT_TYPE_REDIRECT = 95,

        /// <summary>
        /// 商品购买
        /// </summary>
        [AttachBinderData("商品购买")]
        AD_CONVERT_TYPE_SHOPPING = 96,

        /// <summary>
        /// 在线咨询
        /// </summary>
        [AttachBinderData("在线咨询")]
        AD_CONVERT_TYPE_CONSULT = 97,

        /// <summary>
        /// 微信
        /// </summary>
        [AttachBinderData("微信")]
        AD_CONVERT_TYPE_WECHAT = 98,

        /// <summary>
        /// 其他
        /// </summary>
        [AttachBinderData("其他")]
        AD_CONVERT_TYPE_OTHER = 99,

        /// <summary>
        /// 多转化事件
        /// </summary>
        [AttachBinderData("多转化事件")]
        AD_CONVERT_TYPE_MULTIPLE = 100,

        /// <summary>
        /// POI门店多转化目标
        /// </summary>
        [AttachBinderData("POI门店多转化目标")]
        AD_CONVERT_TYPE_POI_MULTIPLE = 101,

        /// <summary>
        /// 互动
        /// </summary>
        [AttachBinderData("互动")]
        AD_CONVERT_TYPE_MULTI_NATIVE_ACTION = 102,

        /// <summary>
        /// 互联网金融-完件
        /// </summary>
        [AttachBinderData("互联网金融-完件")]
        AD_CONVERT_TYPE_LOAN_COMPLETION = 103,

        /// <summary>
        /// 互联网金融-预授信
        /// </summary>
        [AttachBinderData("互联网金融-预授信")]
        AD_CONVERT_TYPE_PRE_LOAN_CREDIT = 104,

        /// <summary>
        /// 互联网金融-授信
        /// </summary>
        [AttachBinderData("互联网金融-授信")]
        AD_CONVERT_TYPE_LOAN_CREDIT = 105,

        /// <summary>
        /// 身份证信息填写完成
        /// </summary>
        [AttachBinderData("身份证信息填写完成")]
        AD_CONVERT_TYPE_IDCARD_INFORMATION = 106,

        /// <summary>
        /// 银行卡信息填写完成
        /// </summary>
        [AttachBinderData("银行卡信息填写完成")]
        AD_CONVERT_TYPE_BANKCARD_INFORMATION = 107,

        /// <summary>
        /// 补充个人信息填写完成
        /// </summary>
        [AttachBinderData("补充个人信息填写完成")]
        AD_CONVERT_TYPE_PERSONAL_INFORMATION = 108,

        /// <summary>
        /// 用户活体认证信息上传完成
        /// </summary>
        [AttachBinderData("用户活体认证信息上传完成")]
        AD_CONVERT_TYPE_CERTIFICATION_INFORMATION = 109,

        /// <summary>
        /// 广告变现ROI
        /// </summary>
        [AttachBinderData("广告变现ROI")]
        AD_CONVERT_TYPE_LT_ROI = 110,

        /// <summary>
        /// 直播导流
        /// </summary>
        [AttachBinderData("直播导流")]
        AD_CONVERT_TYPE_LIVE_HOMEPAGE = 111, 

        /// <summary>
        /// 店铺导流
        /// </summary>
        [AttachBinderData("店铺导流")]
        AD_CONVERT_TYPE_REDIRECT_TO_STORE = 113,

        /// <summary>
        /// 火山feed进入直播页
        /// </summary>
        [AttachBinderData("火山feed进入直播页")]
        AD_CONVERT_TYPE_FEED_LIVE_HOMEPAGE = 120, 

        /// <summary>
        /// 授权
        /// </summary>
        [AttachBinderData("授权")]
        AD_CONVERT_TYPE_AUTHORIZATION = 121,

        /// <summary>
        /// 快上电商推广目的
        /// </summary>
        [AttachBinderData("快上电商推广目的")]
        AD_CONVERT_TYPE_COMMODITY_CLICK = 122,

        /// <summary>
        /// 留咨咨询
        /// </summary>
        [AttachBinderData("留咨咨询")]
        AD_CONVERT_TYPE_CONSULT_CLUE = 123,

        /// <summary>
        /// 自然助推
        /// </summary>
        [AttachBinderData("自然助推")]
        AD_CONVERT_TYPE_BOOST = 124,

        /// <summary>
        /// 店铺停留
        /// </summary>
        [AttachBinderData("店铺停留")]
        AD_CONVERT_TYPE_STAY_TIME = 125,

        /// <summary>
        /// 商品签收
        /// </summary>
        [AttachBinderData("商品签收")]
        AD_CONVERT_TYPE_PURCHASE_OF_GOODS = 156,

        /// <summary>
        /// 付费ROI
        /// </summary>
        [AttachBinderData("付费ROI")]
        AD_CONVERT_TYPE_PURCHASE_ROI = 160,
        /// <summary>
        /// 直播间原生互动
        /// </summary>
        [AttachBinderData("直播间原生互动")]
        AD_CONVERT_TYPE_LIVE_NATIVE_ACITON = 162,

        /// <summary>
        /// 直播间加粉
        /// </summary>
        [AttachBinderData("直播间加粉")]
        AD_CONVERT_TYPE_LIVE_FOLLOW_ACITON = 163,

        /// <summary>
        /// 直播间评论
        /// </summary>
        [AttachBinderData("直播间评论")]
        AD_CONVERT_TYPE_LIVE_COMMENT_ACTION = 164,

        /// <summary>
        /// 直播间内打赏
        /// </summary>
        [AttachBinderData("直播间内打赏")]
        AD_CONVERT_TYPE_LIVE_GIFT_ACTION = 165, 

        /// <summary>
        /// 直播间查看购物车
        /// </summary>
        [AttachBinderData("直播间查看购物车")]
        AD_CONVERT_TYPE_LIVE_SLIDECART_CLICK_ACTION = 166,

        /// <summary>
        /// 直播间商品按钮点击
        /// </summary>
        [AttachBinderData("直播间商品按钮点击")]
        AD_CONVERT_TYPE_LIVE_CLICK_PRODUCT_ACTION = 167, 

        /// <summary>
        /// 直播间观看
        /// </summary>
        [AttachBinderData("直播间观看")]
        AD_CONVERT_TYPE_LIVE_ENTER_ACTION = 171,

        /// <summary>
        /// 直播间成单
        /// </summary>
        [AttachBinderData("直播间成单")]
        AD_CONVERT_TYPE_LIVE_SUCCESSORDER_ACTION = 172, 

        /// <summary>
        /// 预约下载
        /// </summary>
        [AttachBinderData("预约下载")]
        AD_CONVERT_TYPE_NOTIFY_DOWNLOAD = 173,

        /// <summary>
        /// 保险支付
        /// </summary>
        [AttachBinderData("保险支付")]
        AD_CONVERT_TYPE_PREMIUM_PAYMENT = 174,

        /// <summary>
        /// 私信点击
        /// </summary>
        [AttachBinderData("私信点击")]
        AD_CONVERT_TYPE_MESSAGE_CLICK = 177,

        /// <summary>
        /// 内广roi
        /// </summary>
        [AttachBinderData("内广roi")]
        AD_CONVERT_TYPE_UG_ROI = 178,

        /// <summary>
        /// 进入个人主页
        /// </summary>
        [AttachBinderData("进入个人主页")]
        AD_CONVERT_TYPE_ENTER_HOMEPAGE = 181,

        /// <summary>
        /// 商品购物车点击
        /// </summary>
        [AttachBinderData("商品购物车点击")]
        AD_CONVERT_TYPE_SHOPPING_CART = 182,

        /// <summary>
        /// 微信内注册
        /// </summary>
        [AttachBinderData("微信内注册")]
        AD_CONVERT_TYPE_WECHAT_REGISTER = 183,

        /// <summary>
        /// 微信内付费
        /// </summary>
        [AttachBinderData("微信内付费")]
        AD_CONVERT_TYPE_WECHAT_PAY = 184,

        /// <summary>
        /// 沟通互动
        /// </summary>
        [AttachBinderData("沟通互动")]
        AD_CONVERT_TYPE_MESSAGE_INTERACTION = 185, 

        /// <summary>
        /// 直播间停留
        /// </summary>
        [AttachBinderData("直播间停留")]
        AD_CONVERT_TYPE_LIVE_STAY_TIME = 186,

        /// <summary>
        /// 粉丝增长
        /// </summary>
        [AttachBinderData("粉丝增长")]
        AD_CONVERT_TYPE_NEW_FOLLOW_ACTION = 187, 

        /// <summary>
        /// 小程序互动
        /// </summary>
        [AttachBinderData("小程序互动")]
        AD_CONVERT_TYPE_APPLET_CLICK = 189,

        /// <summary>
        /// 私信服务
        /// </summary>
        [AttachBinderData("私信服务")]
        AD_CONVERT_TYPE_MESSAGE_SERVICE = 190, 
        
        /// <summary>
        /// 私信留资
        /// </summary>
        [AttachBinderData("私信留资")]
        AD_CONVERT_TYPE_MESSAGE_CLUE = 192, 

        /// <summary>
        /// 直播间加入粉丝团
        /// </summary>
        [AttachBinderData("直播间加入粉丝团")]
        AD_CONVERT_TYPE_LIVE_FANS_ACTION = 193, 

        /// <summary>
        /// 回访_信息确认
        /// </summary>
        [AttachBinderData("回访_信息确认")]
        AD_CONVERT_TYPE_CLUE_CONFIRM = 194, 

        /// <summary>
        /// 回访_加为好友
        /// </summary>
        [AttachBinderData("回访_加为好友")]
        AD_CONVERT_TYPE_CLUE_INTERFLOW = 195, 

        /// <summary>
        /// 回访_高潜成交
        /// </summary>
        [AttachBinderData("回访_高潜成交")]
        AD_CONVERT_TYPE_CLUE_HIGH_INTENTION = 196, 

        /// <summary>
        /// 组件点击
        /// </summary>
        [AttachBinderData("组件点击")]
        AD_CONVERT_TYPE_LIVE_COMPONENT_CLICK = 215, 

        /// <summary>
        /// 直播间组件点击
        /// </summary>
        [AttachBinderData("直播间组件点击")]
        AD_CONVERT_TYPE_LIVE_BUSINESS_FITTING = 217, 

        /// <summary>
        /// 支付_存在意向
        /// </summary>
        [AttachBinderData("支付_存在意向")]
        AD_CONVERT_TYPE_CLUE_PAY_SUCCEED = 218, 

        /// <summary>
        /// 团单浏览
        /// </summary>
        [AttachBinderData("团单浏览")]
        AD_CONVERT_TYPE_OTO_STAY_TIME = 228, 

        /// <summary>
        /// 团购支付
        /// </summary>
        [AttachBinderData("团购支付")]
        AD_CONVERT_TYPE_OTO_PAY = 229, 

        /// <summary>
        /// 保费ROI
        /// </summary>
        [AttachBinderData("保费ROI")]
        AD_CONVERT_TYPE_PREMIUM_ROI = 232, 

        /// <summary>
        /// 私信成单
        /// </summary>
        [AttachBinderData("私信成单")]
        AD_CONVERT_TYPE_MESSAGE_ORDER_SUCCESS = 235, 

        /// <summary>
        /// 私信用户入群
        /// </summary>
        [AttachBinderData("私信用户入群")]
        AD_CONVERT_TYPE_MESSAGE_JOIN_GROUP = 247, 

        /// <summary>
        /// 粉丝入群
        /// </summary>
        [AttachBinderData("粉丝入群")]
        AD_CONVERT_TYPE_LIVE_JOIN_GROUP = 248, 

        /// <summary>
        /// 预约直播
        /// </summary>
        [AttachBinderData("预约直播")]
        AD_CONVERT_TYPE_LIVE_APPOINTMENT = 249, 

        /// <summary>
        /// 粉丝访问直播
        /// </summary>
        [AttachBinderData("粉丝访问直播")]
        AD_CONVERT_TYPE_FOLLOW_LIVE_ENTER = 250, 

        /// <summary>
        /// 关注并加购
        /// </summary>
        [AttachBinderData("关注并加购")]
        AD_CONVERT_TYPE_FOLLOW_CLICK_PRODUCT = 251, 

        /// <summary>
        /// 粉丝观看
        /// </summary>
        [AttachBinderData("粉丝观看")]
        AD_CONVERT_TYPE_FOLLOW_VIDEO_PLAY_FINISH = 252, 

        /// <summary>
        /// 游戏站下载 - DOU +
        /// </summary>
        [AttachBinderData("游戏站下载 - DOU +")]
        AD_CONVERT_TYPE_GAMESTATION_DOWNLOAD_DOUPLUS = 253,
        // 065 ModuleAdConvert's conversion targets (numbered after the largest: a choice).
        FormSubmit = 254,
        PreviousForm = 255,
        ResidentialForm = 256,
        EmailSubmit = 257,
        EnterpriseWeChat = 258,
        WeChatOfficialAccounts = 259,
        TelephoneConsulting = 260,
        ActiveReg = 261,
        ActivePay = 262,
        MarketingEntryVisit = 263,
        AppClickFormStart = 264,
        ActiveAppOpen = 265,
        OtherEvents = 266,
    }
}
