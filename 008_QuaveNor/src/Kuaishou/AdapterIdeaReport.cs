using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Model;
using System;
using Prilarix.Common;
namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Wraps one creative-level daily row (creativeReportInfo) and flattens it into an
    /// IdeaKsReport. The platform's campaign/unit/creative hierarchy is renamed to the internal
    /// plan/group/idea one: campaign_id becomes PlanId, unit_id becomes GroupId and creative_id
    /// becomes IdeaId. Every metric, including cost and averages such as CPM and CPC, is exposed
    /// as int through a plain (int) cast. If a source field holds a fractional value, the cast
    /// truncates it toward zero, so 12.9 becomes 12. A money amount below one unit is therefore
    /// stored as 0. The play ratio is rescaled before the cast: it is multiplied by 100 and
    /// rounded, so 0.85 becomes 85. A cast of a wider value that doesn't fit in int is not checked
    /// here, so it does not throw.
    /// </summary>
    public class AdapterIdeaReport : BasicAdapterKuaishou<creativeReportInfo>, global::QuaveNor.Interface.ISDKModel<IdeaKsReport>
    {
        
        /// <summary>
        /// The row is handed to the base adapter and read back through Value. Nothing is validated
        /// or copied here, so each property reflects the row at the moment it is read. A null row
        /// fails on the first property access, not in this constructor.
        /// </summary>
        public AdapterIdeaReport(creativeReportInfo index) : base(index)
        {
            
        }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId => this.Value.creative_id;
        /// <summary>
        /// 创意名称
        /// </summary>
        public string IdeaName => this.Value.creative_name;
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId => this.Value.campaign_id;
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName => this.Value.campaign_name;
        /// <summary>
        /// 组ID
        /// </summary>
        public long GroupId => this.Value.unit_id;
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName => this.Value.unit_name;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Date => MyConvert.ToDateTime(this.Value.stat_date);
        /// <summary>
        /// 消耗
        /// </summary>
        public int Cost => (int)this.Value.charge;
        /// <summary>
        /// 展示
        /// </summary>
        public int Display => (int)this.Value.show;
        /// <summary>
        /// 点击
        /// </summary>
        public int Click => (int)this.Value.photo_click;
        /// <summary>
        /// 有效点击
        /// </summary>
        public int Aclick => (int)this.Value.aclick;
        /// <summary>
        /// 转化
        /// </summary>
        public int Conv => (int)this.Value.bclick;
        /// <summary>
        /// 3秒播放率
        /// </summary>
        public int Play3sRatio => (int)Math.Round(this.Value.play_3s_ratio * 100);
        /// <summary>
        /// 千次展示消费
        /// </summary>
        public int CPM => (int)this.Value.impression_1k_cost;
        /// <summary>
        /// 点击成本
        /// </summary>
        public int CPC => (int)this.Value.photo_click_cost;
        /// <summary>
        /// 分享
        /// </summary>
        public int Share => (int)this.Value.share;
        /// <summary>
        /// 评论
        /// </summary>
        public int Comment => (int)this.Value.comment;
        /// <summary>
        /// 点赞
        /// </summary>
        public int Like => (int)this.Value.like;
        /// <summary>
        /// 关注
        /// </summary>
        public int Follow => (int)this.Value.follow;
        /// <summary>
        /// 取消关注
        /// </summary>
        public int CancelFollow => (int)this.Value.cancel_follow;
        /// <summary>
        /// 举报
        /// </summary>
        public int Report => (int)this.Value.report;
        /// <summary>
        /// 屏蔽
        /// </summary>
        public int Block => (int)this.Value.block;
        /// <summary>
        /// 负反馈
        /// </summary>
        public int Negative => (int)this.Value.negative;
        /// <summary>
        /// 提交
        /// </summary>
        public int Submit => (int)this.Value.submit;
        /// <summary>
        /// 应用开始下载
        /// </summary>
        public int DownloadStarted => (int)this.Value.download_started;
        /// <summary>
        /// 应用下载完成
        /// </summary>
        public int DownloadCompleted => (int)this.Value.download_completed;
        /// <summary>
        /// 激活数
        /// </summary>
        public int Active => (int)this.Value.activation;
        /// <summary>
        /// EventPayFirstDay
        /// </summary>
        public int EventPayFirstDay => (int)this.Value.event_pay_first_day;
        /// <summary>
        /// EventPayPurchaseAmountFirstDay
        /// </summary>
        public int EventPayPurchaseAmountFirstDay => (int)this.Value.event_pay_purchase_amount_first_day;
        /// <summary>
        /// EventPay
        /// </summary>
        public int EventPay => (int)this.Value.event_pay;
        /// <summary>
        /// EventPayPurchaseAmount
        /// </summary>
        public int EventPayPurchaseAmount => (int)this.Value.event_pay_purchase_amount;
        /// <summary>
        /// EventRegister
        /// </summary>
        public int Register => (int)this.Value.event_register;
        /// <summary>
        /// EventJinJianApp
        /// </summary>
        public int EventJinJianApp => (int)this.Value.event_jin_jian_app;
        /// <summary>
        /// EventCreditGrantApp
        /// </summary>
        public int EventCreditGrantApp => (int)this.Value.event_credit_grant_app;
        /// <summary>
        /// EventOrderPaid
        /// </summary>
        public int EventOrderPaid => (int)this.Value.event_order_paid;
        /// <summary>
        /// EventOrderPaidPurchaseAmount
        /// </summary>
        public int EventOrderPaidPurchaseAmount => (int)this.Value.event_order_paid_purchase_amount;
        /// <summary>
        /// EventNextDayStay
        /// </summary>
        public int EventNextDayStay => (int)this.Value.event_next_day_stay;
        /// <summary>
        /// 表单
        /// </summary>
        public int Form => (int)this.Value.form_count;
        /// <summary>
        /// EventJinJianLandingPage
        /// </summary>
        public int EventJinJianLandingPage => (int)this.Value.event_jin_jian_landing_page;
        /// <summary>
        /// EventCreditGrantLandingPage
        /// </summary>
        public int EventCreditGrantLandingPage => (int)this.Value.event_credit_grant_landing_page;
        /// <summary>
        /// EventValidClues
        /// </summary>
        public int EventValidClues => (int)this.Value.event_valid_clues;
        /// <summary>
        /// EventAddWechat
        /// </summary>
        public int EventAddWechat => (int)this.Value.event_add_wechat;
        /// <summary>
        /// EventGetThrough
        /// </summary>
        public int EventGetThrough => (int)this.Value.event_get_through;
        /// <summary>
        /// 商品数量
        /// </summary>
        public int AdProductCnt => (int)this.Value.ad_product_cnt;
        /// <summary>
        /// 商品详情页浏览
        /// </summary>
        public int EventGoodsView => (int)this.Value.event_goods_view;
        /// <summary>
        /// MerchantRecoFans
        /// </summary>
        public int MerchantRecoFans => (int)this.Value.merchant_reco_fans;
        /// <summary>
        /// EventNewUserPay
        /// </summary>
        public int EventNewUserPay => (int)this.Value.event_new_user_pay;
        /// <summary>
        /// EventButtonClick
        /// </summary>
        public int EventButtonClick => (int)this.Value.event_button_click;
        /// <summary>
        /// EventNewUserJinjianApp
        /// </summary>
        public int EventNewUserJinjianApp => (int)this.Value.event_new_user_jinjian_app;
        /// <summary>
        /// EventNewUserCreditGrantApp
        /// </summary>
        public int EventNewUserCreditGrantApp => (int)this.Value.event_new_user_credit_grant_app;
        /// <summary>
        /// EventNewUserJinjianPage
        /// </summary>
        public int EventNewUserJinjianPage => (int)this.Value.event_new_user_jinjian_page;
        /// <summary>
        /// EventNewUserCreditGrantPage
        /// </summary>
        public int EventNewUserCreditGrantPage => (int)this.Value.event_new_user_credit_grant_page;

        /// <summary>
        /// Builds a new report model on every call, so callers get independent objects. The plan
        /// and group names exposed above are not carried into the model; only their IDs are.
        /// </summary>
        public IdeaKsReport ToModel()
        {
            // Every value is read through the adapter properties rather than from Value directly,
            // so each conversion (the int casts and the date parse) happens in one place only. Two
            // names differ between the sides: CPM is written to Cpm, and DownloadCompleted is
            // written to DownloadFinish. When a field is added to creativeReportInfo, it needs
            // both a property above and an assignment here, or the model keeps its default value
            // for it.
            return new IdeaKsReport
            {
                IdeaId = this.IdeaId,
                IdeaName = this.IdeaName,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                Date = this.Date,
                Cost = this.Cost,
                Display = this.Display,
                Click = this.Click,
                Aclick = this.Aclick,
                Conv = this.Conv,
                Play3sRatio = this.Play3sRatio,
                Cpm = this.CPM,
                CPC = this.CPC,
                Share = this.Share,
                Comment = this.Comment,
                Like = this.Like,
                Follow = this.Follow,
                CancelFollow = this.CancelFollow,
                Report =this.Report,
                Block = this.Block,
                Negative= this.Negative,
                Submit = this.Submit,
                DownloadStarted = this.DownloadStarted,
                DownloadFinish = this.DownloadCompleted,
                Active = this.Active,
                EventPayFirstDay = this.EventPayFirstDay,
                EventPayPurchaseAmountFirstDay = this.EventPayPurchaseAmountFirstDay,
                EventPay = this.EventPay,
                EventPayPurchaseAmount = this.EventPayPurchaseAmount,
                Register = this.Register,
                EventJinJianApp = this.EventJinJianApp,
                EventCreditGrantApp = this.EventCreditGrantApp,
                EventOrderPaid = this.EventOrderPaid,
                EventOrderPaidPurchaseAmount = this.EventOrderPaidPurchaseAmount,
                EventNextDayStay = this.EventNextDayStay,
                Form  = this.Form,
                EventJinJianLandingPage = this.EventJinJianLandingPage,
                EventCreditGrantLandingPage = this.EventCreditGrantLandingPage,
                EventValidClues = this.EventValidClues,
                EventAddWechat = this.EventAddWechat,
                EventGetThrough = this.EventGetThrough,
                AdProductCnt = this.AdProductCnt,
                EventGoodsView = this.EventGoodsView,
                MerchantRecoFans = this.MerchantRecoFans,
                EventNewUserPay = this.EventNewUserPay,
                EventButtonClick = this.EventButtonClick,
                EventNewUserJinjianApp = this.EventNewUserJinjianApp,
                EventNewUserCreditGrantApp = this.EventNewUserCreditGrantApp,
                EventNewUserJinjianPage = this.EventNewUserJinjianPage,
                EventNewUserCreditGrantPage = this.EventNewUserCreditGrantPage
            };
        }
    }
}
