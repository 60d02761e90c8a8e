/*
 * Holds one row of advertising report metrics as plain integers, on top of whatever BasicReport
 * supplies. Each property reads and writes its own private field with no validation, conversion or
 * link to any other property, so callers can fill them in any order. Every value starts at zero
 * until assigned, and the empty constructor changes nothing. Ratio, amount and ROAS values are
 * stored as given, so they hold whole numbers only.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// Adds only integer properties and a parameterless constructor. Any behavior beyond storing
    /// and returning these values must come from BasicReport.
    /// </summary>
    public class BasicKsReport : BasicReport
    {
        /// <summary>
        /// 曝光数
        /// </summary>
        private int _show;
	    /// <summary>
        /// 曝光数
        /// </summary>
        public int Show
        {
            // Returns zero on a new instance, because an int field defaults to 0 and nothing here
            // assigns it.
            get { return _show; }
            // Stores the value unchanged. Negative numbers and zero are accepted, because no
            // setter in this class checks its range.
            set { _show = value; }
        }
	    /// <summary>
        /// CPC
        /// </summary>
        private int _cpc;
	    /// <summary>
        /// CPC
        /// </summary>
        public int CPC
        {
            // The property is spelled in capitals as CPC while its neighbour is Cpm. Reflection
            // and name-based serializers match names case-sensitively, so they will see exactly
            // these spellings.
            get { return _cpc; }
            set { _cpc = value; }
        }
	    /// <summary>
        /// 点击率
        /// </summary>
        private int _ctr;
	    /// <summary>
        /// 点击率
        /// </summary>
        public int Ctr
        {
            // Because the backing type is int, a click-through rate can't carry decimals. A caller
            // casting 3.5 with (int) stores 3, so the caller's chosen scale decides what the
            // number means.
            get { return _ctr; }
            set { _ctr = value; }
        }
	    /// <summary>
        /// CPM
        /// </summary>
        private int _cpm;
	    /// <summary>
        /// CPM
        /// </summary>
        public int Cpm
        {
            // Kept apart from Show and from any cost value: nothing here recomputes it when those
            // change.
            get { return _cpm; }
            set { _cpm = value; }
        }
        private int _conv;
        public int Conv
        {
            // Has no summary comment, but it is the same plain pass-through as the documented
            // properties.
            get { return _conv; }
            set { _conv = value; }
        }
        private int _downloadFinish;
        public int DownloadFinish
        {
            // Stored independently of DownloadStarted. Nothing checks that finished downloads stay
            // at or below started ones.
            get { return _downloadFinish; }
            set { _downloadFinish = value; }
        }
        private int _active;
        public int Active
        {
            get { return _active; }
            set { _active = value; }
        }
        private int _aclick;
        public int Aclick
        {
            // Aclick and Bclick are two unrelated counters here. No property adds them or derives
            // one from the other.
            get { return _aclick; }
            set { _aclick = value; }
        }
        private int _bclick;
        public int Bclick
        {
            get { return _bclick; }
            set { _bclick = value; }
        }
	    /// <summary>
        /// 注册数
        /// </summary>
        private int _register;
	    /// <summary>
        /// 注册数
        /// </summary>
        public int Register
        {
            get { return _register; }
            set { _register = value; }
        }
	    /// <summary>
        /// 留资数
        /// </summary>
        private int _form;
	    /// <summary>
        /// 留资数
        /// </summary>
        public int Form
        {
            get { return _form; }
            set { _form = value; }
        }
	    /// <summary>
        /// 分享数
        /// </summary>
        private int _share;
	    /// <summary>
        /// 分享数
        /// </summary>
        public int Share
        {
            get { return _share; }
            set { _share = value; }
        }
	    /// <summary>
        /// 评论数
        /// </summary>
        private int _comment;
	    /// <summary>
        /// 评论数
        /// </summary>
        public int Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
	    /// <summary>
        /// 点赞数
        /// </summary>
        private int _like;
	    /// <summary>
        /// 点赞数
        /// </summary>
        public int Like
        {
            get { return _like; }
            set { _like = value; }
        }
	    /// <summary>
        /// 关注数
        /// </summary>
        private int _follow;
	    /// <summary>
        /// 关注数
        /// </summary>
        public int Follow
        {
            // Follow and CancelFollow are kept separately and no net value is computed. For
            // example, 120 follows and 20 cancellations give a net of 100 only if the caller
            // subtracts them.
            get { return _follow; }
            set { _follow = value; }
        }
	    /// <summary>
        /// 取消关注数
        /// </summary>
        private int _cancelFollow;
	    /// <summary>
        /// 取消关注数
        /// </summary>
        public int CancelFollow
        {
            // Accepts a value larger than Follow without complaint, since the setter does not read
            // any other field.
            get { return _cancelFollow; }
            set { _cancelFollow = value; }
        }
	    /// <summary>
        /// 举报数
        /// </summary>
        private int _report;
	    /// <summary>
        /// 举报数
        /// </summary>
        public int Report
        {
            get { return _report; }
            set { _report = value; }
        }
	    /// <summary>
        /// 拉黑数
        /// </summary>
        private int _block;
	    /// <summary>
        /// 拉黑数
        /// </summary>
        public int Block
        {
            get { return _block; }
            set { _block = value; }
        }
	    /// <summary>
        /// 负面反馈数
        /// </summary>
        private int _negative;
	    /// <summary>
        /// 负面反馈数
        /// </summary>
        public int Negative
        {
            get { return _negative; }
            set { _negative = value; }
        }
	    /// <summary>
        /// 提交数
        /// </summary>
        private int _submit;
	    /// <summary>
        /// 提交数
        /// </summary>
        public int Submit
        {
            get { return _submit; }
            set { _submit = value; }
        }
        private int _downloadStarted;
        public int DownloadStarted
        {
            get { return _downloadStarted; }
            set { _downloadStarted = value; }
        }
        private int _eventPayFirstDay;
        public int EventPayFirstDay
        {
            // The first-day values are separate from the total counterparts further down. Nothing
            // keeps a first-day figure at or below its total.
            get { return _eventPayFirstDay; }
            set { _eventPayFirstDay = value; }
        }
        private int _eventPayPurchaseAmountFirstDay;
        public int EventPayPurchaseAmountFirstDay
        {
            // An int amount tops out at 2,147,483,647 and holds whole units only. Any fractional
            // currency must be scaled or rounded by the caller before assignment.
            get { return _eventPayPurchaseAmountFirstDay; }
            set { _eventPayPurchaseAmountFirstDay = value; }
        }
        private int _eventPayFirstDayRoi;
        public int EventPayFirstDayRoi
        {
            // The first-day ROAS is stored as an integer. A ratio of 1.8 cast with (int) becomes
            // 1, so the caller's scale decides the precision.
            get { return _eventPayFirstDayRoi; }
            set { _eventPayFirstDayRoi = value; }
        }
	    /// <summary>
        /// 付费总数
        /// </summary>
        private int _eventPay;
	    /// <summary>
        /// 付费总数
        /// </summary>
        public int EventPay
        {
            // Total payment count. It is not summed from EventPayFirstDay or any other field.
            get { return _eventPay; }
            set { _eventPay = value; }
        }
	    /// <summary>
        /// 付费总金额
        /// </summary>
        private int _eventPayPurchaseAmount;
	    /// <summary>
        /// 付费总金额
        /// </summary>
        public int EventPayPurchaseAmount
        {
            get { return _eventPayPurchaseAmount; }
            set { _eventPayPurchaseAmount = value; }
        }
	    /// <summary>
        /// 付费ROAS
        /// </summary>
        private int _eventPayRoi;
	    /// <summary>
        /// 付费ROAS
        /// </summary>
        public int EventPayRoi
        {
            // Same integer limit as the first-day ROAS. The value is stored as assigned, not
            // computed from EventPayPurchaseAmount and a cost.
            get { return _eventPayRoi; }
            set { _eventPayRoi = value; }
        }
	    /// <summary>
        /// 预约（app）有效数
        /// </summary>
        private int _eventJinJianApp;
	    /// <summary>
        /// 预约（app）有效数
        /// </summary>
        public int EventJinJianApp
        {
            get { return _eventJinJianApp; }
            set { _eventJinJianApp = value; }
        }
	    /// <summary>
        /// 授信（app）有效数
        /// </summary>
        private int _eventCreditGrantApp;
	    /// <summary>
        /// 授信（app）有效数
        /// </summary>
        public int EventCreditGrantApp
        {
            get { return _eventCreditGrantApp; }
            set { _eventCreditGrantApp = value; }
        }
	    /// <summary>
        /// 下单（app）数
        /// </summary>
        private int _eventOrderPaid;
	    /// <summary>
        /// 下单（app）数
        /// </summary>
        public int EventOrderPaid
        {
            // The order count and the order amount that follows are independent fields, so an
            // amount can be set while the count stays zero.
            get { return _eventOrderPaid; }
            set { _eventOrderPaid = value; }
        }
	    /// <summary>
        /// 订单金额
        /// </summary>
        private int _eventOrderPaidPurchaseAmount;
	    /// <summary>
        /// 订单金额
        /// </summary>
        public int EventOrderPaidPurchaseAmount
        {
            get { return _eventOrderPaidPurchaseAmount; }
            set { _eventOrderPaidPurchaseAmount = value; }
        }
	    /// <summary>
        /// 次日留存数
        /// </summary>
        private int _eventNextDayStay;
	    /// <summary>
        /// 次日留存数
        /// </summary>
        public int EventNextDayStay
        {
            get { return _eventNextDayStay; }
            set { _eventNextDayStay = value; }
        }
	    /// <summary>
        /// 预约（表单）有效数
        /// </summary>
        private int _eventJinJianLandingPage;
	    /// <summary>
        /// 预约（表单）有效数
        /// </summary>
        public int EventJinJianLandingPage
        {
            // The landing-page booking count is separate from EventJinJianApp. No combined total
            // exists in this class.
            get { return _eventJinJianLandingPage; }
            set { _eventJinJianLandingPage = value; }
        }
	    /// <summary>
        /// 授信（表单）有效数
        /// </summary>
        private int _eventCreditGrantLandingPage;
	    /// <summary>
        /// 授信（表单）有效数
        /// </summary>
        public int EventCreditGrantLandingPage
        {
            // The landing-page credit count is separate from EventCreditGrantApp, with no sum or
            // cross-check.
            get { return _eventCreditGrantLandingPage; }
            set { _eventCreditGrantLandingPage = value; }
        }
	    /// <summary>
        /// 有效获客
        /// </summary>
        private int _eventValidClues;
	    /// <summary>
        /// 有效获客
        /// </summary>
        public int EventValidClues
        {
            get { return _eventValidClues; }
            set { _eventValidClues = value; }
        }
	    /// <summary>
        /// 添加微信
        /// </summary>
        private int _eventAddWechat;
	    /// <summary>
        /// 添加微信
        /// </summary>
        public int EventAddWechat
        {
            get { return _eventAddWechat; }
            set { _eventAddWechat = value; }
        }
        private int _eventGetThrough;
        public int EventGetThrough
        {
            // Has no summary comment. It is a plain integer pass-through like the rest.
            get { return _eventGetThrough; }
            set { _eventGetThrough = value; }
        }
	    /// <summary>
        /// 3秒播放率
        /// </summary>
        private int _play3sRatio;
	    /// <summary>
        /// 3秒播放率
        /// </summary>
        public int Play3sRatio
        {
            // Same whole-number constraint as Ctr. A fractional ratio must be scaled to an integer
            // before it is assigned.
            get { return _play3sRatio; }
            set { _play3sRatio = value; }
        }
        private int _adProductCnt;
        public int AdProductCnt
        {
            // Has no summary comment. It stores whatever integer is assigned.
            get { return _adProductCnt; }
            set { _adProductCnt = value; }
        }
	    /// <summary>
        /// 挂车商品浏览
        /// </summary>
        private int _eventGoodsView;
	    /// <summary>
        /// 挂车商品浏览
        /// </summary>
        public int EventGoodsView
        {
            get { return _eventGoodsView; }
            set { _eventGoodsView = value; }
        }
	    /// <summary>
        /// 推荐涨粉数量
        /// </summary>
        private int _merchantRecoFans;
	    /// <summary>
        /// 推荐涨粉数量
        /// </summary>
        public int MerchantRecoFans
        {
            get { return _merchantRecoFans; }
            set { _merchantRecoFans = value; }
        }
	    /// <summary>
        /// 新用户付费
        /// </summary>
        private int _eventNewUserPay;
	    /// <summary>
        /// 新用户付费
        /// </summary>
        public int EventNewUserPay
        {
            get { return _eventNewUserPay; }
            set { _eventNewUserPay = value; }
        }
        private int _eventButtonClick;
        public int EventButtonClick
        {
            // Has no summary comment. It is independent of Aclick, Bclick and every other
            // click-like counter.
            get { return _eventButtonClick; }
            set { _eventButtonClick = value; }
        }
	    /// <summary>
        /// 新用户授信页面
        /// </summary>
        private int _eventNewUserCreditGrantPage;
	    /// <summary>
        /// 新用户授信页面
        /// </summary>
        public int EventNewUserCreditGrantPage
        {
            // The new-user values are separate from their general counterparts, such as
            // EventCreditGrantLandingPage. Nothing requires a new-user figure to stay within the
            // general one.
            get { return _eventNewUserCreditGrantPage; }
            set { _eventNewUserCreditGrantPage = value; }
        }
	    /// <summary>
        /// 新用户授信（app）有效数
        /// </summary>
        private int _eventNewUserCreditGrantApp;
	    /// <summary>
        /// 新用户授信（app）有效数
        /// </summary>
        public int EventNewUserCreditGrantApp
        {
            // Paired in meaning with EventCreditGrantApp but not linked to it in code.
            get { return _eventNewUserCreditGrantApp; }
            set { _eventNewUserCreditGrantApp = value; }
        }
	    /// <summary>
        /// 新用户预约（app）有效数
        /// </summary>
        private int _eventNewUserJinjianApp;
	    /// <summary>
        /// 新用户预约（app）有效数
        /// </summary>
        public int EventNewUserJinjianApp
        {
            // Paired in meaning with EventJinJianApp. The two are set and read independently.
            get { return _eventNewUserJinjianApp; }
            set { _eventNewUserJinjianApp = value; }
        }
	    /// <summary>
        /// 新用户预约（表单）有效数
        /// </summary>
        private int _eventNewUserJinjianPage;
	    /// <summary>
        /// 新用户预约（表单）有效数
        /// </summary>
        public int EventNewUserJinjianPage
        {
            get { return _eventNewUserJinjianPage; }
            // The parameterless constructor that follows assigns nothing. A fresh instance
            // therefore reports zero for every property declared here until a caller sets it.
            set { _eventNewUserJinjianPage = value; }
        }
	    /// <summary>
        /// 构造新实例
        /// </summary>
        public BasicKsReport()
        {
        }
    }
}
