using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 推广目的
    /// </summary>
    // 065 TargetCommonControl compares a marketing scene with the search scene; no file declares the
    // enum (its one member from 0).
    public enum EMarketingScene
    {
        搜索 = 0
    }

    public enum ECampaignType
    {
        /// <summary>
        /// 搜索广告
        /// </summary>
        [AttachBinderData("搜索广告")]
        SEARCH = 0,

        [AttachBinderData("转化链路")]
        CAMPAIGN_TRANSFER_LINK = 1,
        // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
        [AttachBinderData("新客")] 新客 = 2,
        [AttachBinderData("直达会话")] 直达会话 = 3,
        // 065 ModuleCopyConvert's in-app (shopping cart) group type, numbered after the largest (a choice).
        INTERNAL_PUSH = 4,
        // 065 SmartAdd's names: search as SEARCH (aliases); the feed group, with the regular group as its alias, and the
        // advanced search, the v3 ad, the programmatic and the micro-promotion groups numbered after the largest (a choice).
        [AttachBinderData("搜索广告")] Search = SEARCH,
        [AttachBinderData("搜索广告")] 搜索 = SEARCH,
        [AttachBinderData("搜索广告")] 搜索推广 = SEARCH,
        Feeds = 5,
        REGULAR = Feeds,
        SearchAdvancedCampaign = 6,
        AD_v3 = 7,
        PROGRAMMATIC = 8,
        SMART_MICRO_PROMOTION = 9,
        // 065 TargetCommonControl: the feed group under its name (alias), the video direct group after the largest (a choice).
        信息流 = Feeds,
        视频直推 = 10,
        // 065 PlanCreateControl's creative group type (numbered after the largest: a choice).
        创意 = 11,
        // 065 BatchAddPolicy's programmatic-account and regular group types (numbered after the largest: a choice).
        ADVANCED_CREATIVE = 12,
        NORMAL = 13,
        // 065 BatchAddTargetCreate's group type that shows the flow package (numbered after the largest: a choice).
        BYTE = 14,
        // 065 BatchAddMain's default and BatchAddPreviewItemGridData's Aweme campaign types (numbered after the largest: a choice).
        UAC_BASIC = 15,
        AwemeCampaign = 16
    }

    /// <summary>
	/// 可以定向创建的定向
	/// </summary>
	public enum ECanOpenAudience
    {
        /// <summary>
        /// 地域
        /// </summary>
        [AttachBinderData("地域")]
        REGION = 0,

        /// <summary>
        /// 性别
        /// </summary>
        [AttachBinderData("性别")]
        GENDER = 1,

        /// <summary>
        /// 年龄
        /// </summary>
        [AttachBinderData("年龄")]
        AGE = 2,

        /// <summary>
        /// 兴趣分类
        /// </summary>
        [AttachBinderData("兴趣分类")]
        AD_TAG = 3,

        /// <summary>
        /// 兴趣关键词
        /// </summary>
        [AttachBinderData("兴趣关键词")]
        INTEREST_TAG = 4,

        /// <summary>
        /// 自定人群-定向
        /// </summary>
        [AttachBinderData("自定人群-定向")]
        CUSTOM_AUDIENCE = 5,

        /// <summary>
        /// 行为兴趣
        /// </summary>
        [AttachBinderData("行为兴趣")]
        INTEREST_ACTION = 6
    }

    /// <summary>
    /// 职业类型
    /// </summary>
    public enum ECareer
    {
        /// <summary>
        /// 大学生
        /// </summary>
        [AttachBinderData("大学生")]
        COLLEGE_STUDENT = 0,

        /// <summary>
        /// 教师
        /// </summary>
        [AttachBinderData("教师")]
        TEACHER = 1,

        /// <summary>
        /// IT
        /// </summary>
        [AttachBinderData("IT")]
        IT = 2,

        /// <summary>
        /// 公务员
        /// </summary>
        [AttachBinderData("公务员")]
        CIVIL_SERVANTS = 3,

        /// <summary>
        /// 金融
        /// </summary>
        [AttachBinderData("金融")]
        FINANCIAL = 4,

        /// <summary>
        /// 医务人员
        /// </summary>
        [AttachBinderData("医务人员")]
        MEDICAL_STAFF = 5
    }

    /// <summary>
    /// 运营商类型
    /// </summary>
    public enum ECarrierType
    {
        /// <summary>
        /// 移动
        /// </summary>
        [AttachBinderData("移动")]
        MOBILE = 0,

        /// <summary>
        /// 联通
        /// </summary>
        [AttachBinderData("联通")]
        UNICOM = 1,

        /// <summary>
        /// 电信
        /// </summary>
        [AttachBinderData("电信")]
        TELCOM = 2
    }

    /// <summary>
	/// 绑定商品类型
	/// </summary>
	public enum ECategoryType
    {
        /// <summary>
        /// 不限
        /// </summary>
        [AttachBinderData("不限")]
        NONE = 0,

        /// <summary>
        /// 选择分类
        /// </summary>
        [AttachBinderData("选择分类")]
        CATEGORY = 1,

        /// <summary>
        /// 指定商品
        /// </summary>
        [AttachBinderData("指定商品")]
        PRODUCT = 2
    }

    /// <summary>
    /// 类目等级
    /// </summary>
    public enum ECategoryWordsLevel
    {
        /// <summary>
        /// 一级类目词
        /// </summary>
        [AttachBinderData("一级类目词")]
        FIRST_LEVEL = 0,

        /// <summary>
        /// 二级类目词
        /// </summary>
        [AttachBinderData("二级类目词")]
        SECOND_LEVEL = 1,

        /// <summary>
        /// 三级类目词
        /// </summary>
        [AttachBinderData("三级类目词")]
        THIRD_LEVEL = 2,

        /// <summary>
        /// 四级类目词
        /// </summary>
        [AttachBinderData("四级类目词")]
        FOURTH_LEVEL = 3,

        /// <summary>
        /// 关键词
        /// </summary>
        [AttachBinderData("关键词")]
        KEYWORD_AWEME = 4
    }

    /// <summary>
    /// 卡券类型
    /// </summary>
    public enum EClueCouponType
    {
        /// <summary>
        /// 通用券
        /// </summary>
        [AttachBinderData("通用券")]
        COMMON = 0,

        /// <summary>
        /// 实物券
        /// </summary>
        [AttachBinderData("实物券")]
        PHYSICAL = 1,

        /// <summary>
        /// 折扣券
        /// </summary>
        [AttachBinderData("折扣券")]
        DISCOUNT = 2,

        /// <summary>
        /// 满减券
        /// </summary>
        [AttachBinderData("满减券")]
        FULL = 3,

        /// <summary>
        /// 游戏礼包
        /// </summary>
        [AttachBinderData("游戏礼包")]
        GAME = 4
    }

    /// <summary>
    /// 短信验证类型
    /// </summary>
    public enum EClueFormValType
    {
        /// <summary>
        /// 优先线索量 1.优先保证线索提交量；2.仅针对系统判定异常的用户进行短信验证
        /// </summary>
        [AttachBinderData("优先线索量 1.优先保证线索提交量；2.仅针对系统判定异常的用户进行短信验证")]
        CLUE_PRIORITY = 0,

        /// <summary>
        /// 优先有效性 1.优先保证线索有效性；2.除高质量用户外、其余用户均进行短信验证
        /// </summary>
        [AttachBinderData("优先有效性 1.优先保证线索有效性；2.除高质量用户外、其余用户均进行短信验证")]
        VALIDITY_PRIORITY = 1,

        /// <summary>
        /// 全量短信验证,所有用户都进行短信验证
        /// </summary>
        [AttachBinderData("全量短信验证,所有用户都进行短信验证")]
        ALL_VERIFICATION = 2,

        /// <summary>
        /// 不使用短信验证
        /// </summary>
        [AttachBinderData("不使用短信验证")]
        NONE_VERIFICATION = 3,

        /// <summary>
        /// 智能验证，历史逻辑，效果等同于全不出【废弃，仅获取，不支持创建】
        /// </summary>
        [AttachBinderData("智能验证，历史逻辑，效果等同于全不出【废弃，仅获取，不支持创建】")]
        AUTO_VERIFICATION = 4
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum ECommentOperateType
    {
        /// <summary>
        /// 回复评论，可批量
        /// </summary>
        [AttachBinderData("回复评论，可批量")]
        REPLY = 0,

        /// <summary>
        /// 二级回复，回复该评论下的其他回复
        /// </summary>
        [AttachBinderData("二级回复，回复该评论下的其他回复")]
        REPLY_TO_REPLY = 1,

        /// <summary>
        /// 置顶
        /// </summary>
        [AttachBinderData("置顶")]
        STICK_ON_TOP = 2,

        /// <summary>
        /// 取消置顶
        /// </summary>
        [AttachBinderData("取消置顶")]
        CANCEL_STICK = 3,

        /// <summary>
        /// 隐藏评论，仅评论者自己可见
        /// </summary>
        [AttachBinderData("隐藏评论，仅评论者自己可见")]
        HIDE = 4,

        /// <summary>
        /// 屏蔽用户，将用户加入黑名单，该用户之后的评论自动设置为仅评论者自见
        /// </summary>
        [AttachBinderData("屏蔽用户，将用户加入黑名单，该用户之后的评论自动设置为仅评论者自见")]
        BLOCK_USERS = 5
    }

    /// <summary>
    /// 电商卡片显示时间
    /// </summary>
    public enum ECommerceCardAppearTime
    {
        /// <summary>
        /// 默认
        /// </summary>
        [AttachBinderData("默认")]
        ADVANCED_DURATION_TYPE_DEFAULT = 0,

        /// <summary>
        /// 自定义
        /// </summary>
        [AttachBinderData("自定义")]
        ADVANCED_DURATION_TYPE_CUSTOMIZE = 1
    }

    /// <summary>
    /// 电商卡片按钮文案
    /// </summary>
    public enum ECommerceCardButtonType
    {
        /// <summary>
        /// 立即购买
        /// </summary>
        [AttachBinderData("立即购买")]
        BUTTON_TEXT_BUY = 0,

        /// <summary>
        /// 立即下单
        /// </summary>
        [AttachBinderData("立即下单")]
        BUTTON_TEXT_ORDER = 1,

        /// <summary>
        /// 去逛逛
        /// </summary>
        [AttachBinderData("去逛逛")]
        BUTTON_TEXT_STROLL = 2,

        /// <summary>
        /// 去看看
        /// </summary>
        [AttachBinderData("去看看")]
        BUTTON_TEXT_LOOK = 3,

        /// <summary>
        /// 立即预约
        /// </summary>
        [AttachBinderData("立即预约")]
        BUTTON_TEXT_RESERVATION = 4,

        /// <summary>
        /// 立即下载查看
        /// </summary>
        [AttachBinderData("立即下载查看")]
        BUTTON_TEXT_DOWNLOAD_AND_VIEW = 5,

        /// <summary>
        /// 立即下载
        /// </summary>
        [AttachBinderData("立即下载")]
        BUTTON_TEXT_DOWNLOAD = 6,

        /// <summary>
        /// 下载查看
        /// </summary>
        [AttachBinderData("下载查看")]
        BUTTON_TEXT_VIEW = 7
    }

    /// <summary>
    /// 电商卡片类型
    /// </summary>
    public enum ECommerceCardType
    {
        /// <summary>
        /// 日常卡片
        /// </summary>
        [AttachBinderData("日常卡片")]
        COMMERCE_CARD_TYPE_NORMAL = 0,

        /// <summary>
        /// 活动卡片
        /// </summary>
        [AttachBinderData("活动卡片")]
        COMMERCE_CARD_TYPE_ACTIVE = 1,

        /// <summary>
        /// dpa卡片
        /// </summary>
        [AttachBinderData("dpa卡片")]
        COMMERCE_CARD_TYPE_DPA_CARD = 2
    }

    /// <summary>
    /// 内容类型
    /// </summary>
    public enum EContentType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [AttachBinderData("未知")]
        UNKNOWN = 0,

        /// <summary>
        /// 应用下载类
        /// </summary>
        [AttachBinderData("应用下载类")]
        DOWNLOAD = 1,

        /// <summary>
        /// 落地页类
        /// </summary>
        [AttachBinderData("落地页类")]
        LANDING = 2,

        /// <summary>
        /// 附加创意-表单
        /// </summary>
        [AttachBinderData("附加创意-表单")]
        TABLE = 3,

        /// <summary>
        /// 附加创意-卡券
        /// </summary>
        [AttachBinderData("附加创意-卡券")]
        CARD = 4,

        /// <summary>
        /// 附加创意-咨询
        /// </summary>
        [AttachBinderData("附加创意-咨询")]
        CONSULT = 5,

        /// <summary>
        /// 附加创意-电话
        /// </summary>
        [AttachBinderData("附加创意-电话")]
        PHONE = 6,

        /// <summary>
        /// 游戏礼包码
        /// </summary>
        [AttachBinderData("游戏礼包码")]
        GAME_PACKAGE = 7,

        /// <summary>
        /// 游戏表单
        /// </summary>
        [AttachBinderData("游戏表单")]
        GAME_FORM = 8,

        /// <summary>
        /// 游戏预约
        /// </summary>
        [AttachBinderData("游戏预约")]
        GAME_SUBSCRIBE = 9
    }

    /// <summary>
    /// 转化统计方式
    /// </summary>
    public enum EConvStatisMode
    {
        /// <summary>
        /// 每一次
        /// </summary>
        [AttachBinderData("每一次")]
        AD_CONVERT_DATA_TYPE_EVERY_ONE = 0,

        /// <summary>
        /// 仅一次
        /// </summary>
        [AttachBinderData("仅一次")]
        AD_CONVERT_DATA_TYPE_ONLY_ONE = 1,

        /// <summary>
        /// 每一次(新)
        /// </summary>
        [AttachBinderData("每一次(新)")]
        AD_CONVERT_DATA_TYPE_EVERY_ONE_NEW = 2,

        /// <summary>
        /// 一天内不超过10次
        /// </summary>
        [AttachBinderData("一天内不超过10次")]
        AD_CONVERT_DATA_TYPE_LESS_THAN_TEN = 3,

        /// <summary>
        /// 一天内不超过100次
        /// </summary>
        [AttachBinderData("一天内不超过100次")]
        AD_CONVERT_DATA_TYPE_LESS_THAN_HUNDRED = 4,

        /// <summary>
        /// 每一次
        /// </summary>
        [AttachBinderData("每一次")]
        AD_CONVERT_DATA_TYPE_PER_TIMES = 5
    }

    /// <summary>
    /// 转化目标生成方式
    /// </summary>
    public enum EConvTargetGenSource
    {
        /// <summary>
        /// 建站 - 预定义
        /// </summary>
        [AttachBinderData("建站 - 预定义")]
        SOURCE_TETRIS = 0,

        /// <summary>
        /// 转化跟踪 - 自定义
        /// </summary>
        [AttachBinderData("转化跟踪 - 自定义")]
        SOURCE_METEOR = 1,

        /// <summary>
        /// 配置固定返回
        /// </summary>
        [AttachBinderData("配置固定返回")]
        SOURCE_CONFIG = 2
    }

    /// <summary>
    /// 转化状态
    /// </summary>
    public enum EConvToolConvStatus
    {
        /// <summary>
        /// 活跃
        /// </summary>
        [AttachBinderData("活跃")]
        AD_CONVERT_STATUS_ACTIVE = 0,

        /// <summary>
        /// 不活跃
        /// </summary>
        [AttachBinderData("不活跃")]
        AD_CONVERT_STATUS_INACTIVE = 1
    }

    /// <summary>
    /// 操作状态
    /// </summary>
    public enum EConvToolOperateStatus
    {
        /// <summary>
        /// 启用
        /// </summary>
        [AttachBinderData("启用")]
        AD_CONVERT_OPT_STATUS_ENABLE = 0,

        /// <summary>
        /// 删除
        /// </summary>
        [AttachBinderData("删除")]
        AD_CONVERT_OPT_STATUS_DISABLE = 1
    }

    /// <summary>
    /// 转化来源
    /// </summary>
    public enum EConvToolSource
    {
        /// <summary>
        /// 平台提供的转化工具
        /// </summary>
        [AttachBinderData("平台提供的转化工具")]
        AD_CONVERT_SOURCE_TYPE_INTERNAL = 0,

        /// <summary>
        /// 代码检测转化
        /// </summary>
        [AttachBinderData("代码检测转化")]
        AD_CONVERT_SOURCE_TYPE_JS = 1,

        /// <summary>
        /// 路径转化
        /// </summary>
        [AttachBinderData("路径转化")]
        AD_CONVERT_SOURCE_TYPE_XPATH = 2,

        /// <summary>
        /// 应用下载API
        /// </summary>
        [AttachBinderData("应用下载API")]
        AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD = 3,

        /// <summary>
        /// 落地页API
        /// </summary>
        [AttachBinderData("落地页API")]
        AD_CONVERT_SOURCE_TYPE_API = 4,

        /// <summary>
        /// 落地页API（H5）
        /// </summary>
        [AttachBinderData("落地页API（H5）")]
        AD_CONVERT_SOURCE_TYPE_H5_API = 5,

        /// <summary>
        /// 应用下载SDK
        /// </summary>
        [AttachBinderData("应用下载SDK")]
        AD_CONVERT_SOURCE_TYPE_SDK = 6,

        /// <summary>
        /// 应用直达API（应用直达链接）
        /// </summary>
        [AttachBinderData("应用直达API（应用直达链接）")]
        AD_CONVERT_SOURCE_TYPE_OPEN_URL = 7,

        /// <summary>
        /// 普通应用下载
        /// </summary>
        [AttachBinderData("普通应用下载")]
        AD_CONVERT_SOURCE_TYPE_NORMAL_APP_DOWNLOAD = 8,

        /// <summary>
        /// 无转化跟踪
        /// </summary>
        [AttachBinderData("无转化跟踪")]
        AD_CONVERT_SOURCE_TYPE_CONFIG = 9,

        /// <summary>
        /// 内部游戏cps应用下载
        /// </summary>
        [AttachBinderData("内部游戏cps应用下载")]
        AD_CONVERT_SOURCE_TYPE_CPS_GAME = 10,

        /// <summary>
        /// 落地页API(支持特卖)
        /// </summary>
        [AttachBinderData("落地页API(支持特卖)")]
        AD_CONVERT_SOURCE_TYPE_APP_API_TEMAI = 11,
        // 065 ModuleConvert's tools (numbered after the largest: a choice).
        点击表单 = 12,
        直接去商店 = 13,
        唤起 = 14,
        咨询 = 15,
        点击拨打电话 = 16,
        有效线索提交 = 17,
        微信预约 = 18,
        微信支付 = 19,
        付费咨询 = 20,
        在线预约 = 21,
        地图导航 = 22,
        深度优化 = 23,
        // 065 ModuleConvertBid's tool sources (numbered after the largest: a choice).
        DPA = 24,
        OCPMSTORE = 25,
        OCPMREDIRECT = 26,
        OCPMNATIVE = 27,
        OPTIMIZED = 28,
        DPA_PLUS = 29,
        GROUP = 30,
        FEED_ECOMMERCE = 31,
        GROUP_ADVANCED = 32,
        STORE_ARCHITECTURE = 33,
        LEAD_GENERATION = 34,
        OTHER = 35,
        // 065 ModuleAdConvert's tool sources (numbered after the largest: a choice).
        IntelAdao = 36,
        HuluWeComAPI = 37,
        HuluPhoneAPI = 38,
        HuluSearchAPI = 39,
        ByteZKAPI = 40,
        HuluNativeAPI = 41,
        ATLJGJAPI = 42,
        GDTAPI = 43,
        KSAPI = 44,
        JW1 = 45,
        JW2 = 46,
        JW3 = 47,
        OneElevenAPI = 48
    }

}
