namespace Prilarix.KuaiShou.Helper
{
    /// <summary>
    /// The captions of the creative lists (BIdea's column maps), each the caption the other Bll
    /// classes of the part give the same column. Written from its callers: the part held none.
    /// </summary>
    public static class KeyHelper
    {
        public const string ACC_ID = "账户ID";
        public const string ACC_NAME = "账户名称";
        public const string IDEA_ID = "创意编号";
        public const string IDEA_NAME = "创意名称";
        public const string IMG_TOKEN = "封面图片";
        public const string PAUSE = "状态";
        public const string AUDIT_STATUS = "状态（枚举）";
        public const string GROUP_ID = "组编号";
        public const string GROUP_NAME = "组名称";
        public const string PLAN_ID = "计划编号";
        public const string PLAN_NAME = "计划名称";
        public const string PLAN_TYPE = "计划类型";
        public const string IDEA_COST = "花费";
        public const string IDEA_SHOW = "展示数";
        public const string IDEA_CLICK = "点击数";
        public const string IDEA_A_CLICK = "二类点击数";
        public const string IDEA_CONV = "转化量";
        public const string IDEA_CTR = "点击率";
        public const string IDEA_3S_R = "3s完播率";
        public const string IDEA_CVR = "转化率";
        public const string IDEA_CPM = "平均千次曝光花费";
        public const string IDEA_CPC = "平均点击单价";
        public const string IDEA_CPA = "平均转化成本";
        public const string IDEA_SHR = "分享数";
        public const string IDEA_CMT = "评论数";
        public const string IDEA_LKE = "点赞数";
        public const string IDEA_FLW = "关注数";
        public const string IDEA_CNL_FLW = "取消关注数";
        public const string IDEA_RPT = "举报数";
        public const string IDEA_BLK = "屏蔽数";
        public const string IDEA_NGT = "负反馈数";
        public const string IDEA_SBMT = "提交量";
        public const string IDEA_DLS = "开始下载次数";
        public const string IDEA_DLE = "下载完成次数";
        public const string IDEA_ACT = "激活次数";
        public const string IDEA_EPDO = "当日内付费转化数";
        public const string IDEA_EPPAO = "当日内付费转化金额";
        public const string IDEA_EPDOROI = "当日内付费roi";
        public const string IDEA_EP = "外部链路7日内付费转化数";
        public const string IDEA_EPPA = "外部链路7日内付费转化金额";
        public const string IDEA_EPROI = "外部链路7日内付费roi";
        public const string IDEA_ERG = "外部链路注册数";
        public const string IDEA_ERGC = "注册成本";
        public const string IDEA_ERGR = "注册比";
        public const string EVENT_JINJIAN_APP = "推荐形态之应用分发页面应用下载";
        public const string EVENT_JINJIAN_APP_COST = "推荐形态之应用分发页面应用下载成本";
        public const string EVENT_CREDITGRANT_APP = "推荐形态之视频表单页面应用下载";
        public const string EVENT_CREDITGRANT_APP_COST = "推荐形态之视频表单页面应用下载成本";
        public const string EVENT_CREDITGRANT_APP_RATIO = "推荐形态之视频表单页面应用下载比例";
        public const string EVENT_ORDER_PAID = "外部链路7日内支付订单数";
        public const string EVENT_ORDER_PAID_PURCHASE_AMOUNT = "外部链路7日内支付订单金额";
        public const string EVENT_ORDER_PAID_COST = "外部链路支付订单数成本";
        public const string EVENT_NEXT_DAY_STAY = "外部链路次日留存数";
        public const string EVENT_NEXT_DAY_STAY_COST = "外部链路次日留存成本";
        public const string EVENT_NEXT_DAY_STAY_RATIO = "外部链路次日留存数转化率";
        public const string FORM_COUNT = "提交表单量";
        public const string FORM_COST = "提交表单平均成本";
        public const string FORM_action_ratio = "表单点击率";
        public const string EVENT_JINJIAN_LANDING_PAGE = "应用分发页面应用下载";
        public const string EVENT_JINJIAN_LANDING_PAGE_COST = "应用分发页面应用下载成本";
        public const string EVENT_CREDITGRANT_LANDING_PAGE = "视频表单页面应用下载";
        public const string EVENT_CREDITGRANT_LANDING_PAGE_COST = "视频表单页面应用下载成本";
        public const string EVENT_CREDITGRANT_LANDING_PAGE_RATIO = "视频表单页面应用下载比例";
        public const string EVENT_VALID_CLUES = "有效线索量";
        public const string EVENT_VALID_CLUES_COST = "有效线索平均成本";
        public const string EVENT_ADVPRODUCT_CNT = "商品点击量";
        public const string EVENTGOODS_VALIE_COUNT = "商智回流到推广主体（组件分享）的商详页浏览数";
        public const string MERCHANT_RECOFANS = "商智回流到推广主体（粉丝注册）的新增粉丝数";
        public const string EVENTGOODS_VALIE_COST = "商详页浏览数平均成本";
        public const string MERCHANT_RECOFANS_COST = "商智回流到推广主体（粉丝注册）的新增粉丝平均成本";
        public const string EVENT_NEWUSER_PAY_COST = "下单成本";
        public const string EVENT_NEWUSER_PAY_RATIO = "付费率";
        public const string EVENT_BUTTONCLICK = "行动号召按钮点击acc";
        public const string EVENT_BUTTONCLICK_COST = "行动号召按钮点击成本";
        public const string EVENT_BUTTONCLICK_RATIO = "行动号召按钮点击率";
        public const string EVENT_PLAY_5SRATIO = "5s完播率";
        public const string EVENT_PLAY_END_RATIO = "播放结束率";
        public const string EVENT_ORDER_PAID_ROI = "支付订单金额/花费";
        public const string EVENT_NEWUSER_JINJIAN_APP = "新用户27天内应用下载";
        public const string EVENT_NEWUSER_JINJIAN_APP_COST = "新用户27天内应用下载成本";
        public const string EVENT_NEWUSER_JINJIAN_APP_ROI = "新用户27天内应用下载金额/花费";
        public const string EVENT_NEWUSER_CREDITGRANT_APP = "新用户推荐形态之视频表单页面应用下载27天内";
        public const string EVENT_NEWUSER_CREDITGRANT_APP_COST = "新用户推荐形态之视频表单页面应用下载27天内成本";
        public const string EVENT_NEWUSER_CREDITGRANT_APP_ROI = "新用户推荐形态之视频表单页面应用下载27天内金额/花费";
        public const string EVENT_NEWUSER_JINJIAN_PAGE = "新用户应用分发页面应用下载27天内";
        public const string EVENT_NEWUSER_JINJIAN_PAGE_COST = "新用户应用分发页面应用下载27天内成本";
        public const string EVENT_NEWUSER_JINJIAN_PAGE_ROI = "新用户应用分发页面应用下载27天内金额/花费";
        public const string EVENT_NEWUSER_CREDITGRANT_PAGE = "新用户视频表单页面应用下载27天内";
        public const string EVENT_NEWUSER_CREDITGRANT_PAGE_COST = "新用户视频表单页面应用下载27天内成本";
        public const string EVENT_NEWUSER_CREDITGRANT_PAGE_ROI = "新用户视频表单页面应用下载27天内金额/花费";
        public const string EVENT_ADD_WECHAT = "加购量";
        public const string EVENT_ADD_WECHAT_COST = "加购成本";
        public const string EVENT_ADD_WECHAT_RATIO = "加购率";
    }
}
