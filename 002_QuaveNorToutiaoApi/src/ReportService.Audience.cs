using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 报表相关接口
    /// </summary>
    public partial class ReportService:serviceBaisc
    {
        public partial class ReportCreativeGetItem
        {
            /// <summary>
            /// 发放优惠券金额 metrics
            /// </summary>
            public double luban_live_gift_amount { get { return budgetSpent; } set { budgetSpent = value; } }
            private double budgetSpent;
            /// <summary>
            /// 购物车点击次数 metrics
            /// </summary>
            public int luban_live_slidecart_click_cnt { get { return budgetCount; } set { budgetCount = value; } }
            private int budgetCount;
            /// <summary>
            /// 商品点击次数 metrics
            /// </summary>
            public int luban_live_click_product_cnt { get { return lubanLiveClickProductCnt; } set { lubanLiveClickProductCnt = value; } }
            private int lubanLiveClickProductCnt;
            /// <summary>
            /// 总成交订单数 metrics
            /// </summary>
            public double luban_live_pay_order_count { get { return ecpm; } set { ecpm = value; } }
            private double ecpm;
            /// <summary>
            /// 总成交订单金额 metrics
            /// </summary>
            public double luban_live_pay_order_stat_cost { get { return lubanLivePayOrderStatCost; } set { lubanLivePayOrderStatCost = value; } }
            private double lubanLivePayOrderStatCost;
            /// <summary>
            /// 微信授权登录数 metrics
            /// </summary>
            public double wechat_login_count { get { return avgBid; } set { avgBid = value; } }
            private double avgBid;
            /// <summary>
            /// 流量归因-微信授权登录（30d）数 metrics
            /// </summary>
            public double attribution_wechat_login_30d_count { get { return attributionWechatLogin30dCount; } set { attributionWechatLogin30dCount = value; } }
            private double attributionWechatLogin30dCount;
            /// <summary>
            /// 微信授权首次支付数 metrics
            /// </summary>
            public double wechat_first_pay_count { get { return avgCpc; } set { avgCpc = value; } }
            private double avgCpc;
            /// <summary>
            /// 流量归因-微信授权首次支付（30d）数 metrics
            /// </summary>
            public double attribution_wechat_first_pay_30d_count { get { return attributionWechatFirstPay30dCount; } set { attributionWechatFirstPay30dCount = value; } }
            private double attributionWechatFirstPay30dCount;
            /// <summary>
            /// 微信授权支付金额 metrics
            /// </summary>
            public double wechat_pay_amount { get { return cpa; } set { cpa = value; } }
            private double cpa;
            /// <summary>
            /// 流量归因-微信授权支付金额(30d) metrics
            /// </summary>
            public double attribution_wechat_pay_30d_amount { get { return attributionWechatPay30dAmount; } set { attributionWechatPay30dAmount = value; } }
            private double attributionWechatPay30dAmount;
            /// <summary>
            /// 有效线索量 metrics
            /// </summary>
            public int phone_effective { get { return bidCount; } set { bidCount = value; } }
            private int bidCount;
            /// <summary>
            /// (平均播放时长)/(新计算公式特有，完播百分比为true时才会返回) metrics
            /// </summary>
            public double average_play_time_per_play { get { return averagePlayTimePerPlay; } set { averagePlayTimePerPlay = value; } }
            private double averagePlayTimePerPlay;
            /// <summary>
            /// (升级创意优惠券领取)/(优质综合体验优化相关指标，高级创意组件批量返回) metrics
            /// </summary>
            public int advanced_creative_coupon_addition { get { return advancedCreativeCouponAddition; } set { advancedCreativeCouponAddition = value; } }
            private int advancedCreativeCouponAddition;
            /// <summary>
            /// (升级创意表单提交)/(优质综合体验优化相关指标，高级创意组件批量返回) metrics
            /// </summary>
            public int advanced_creative_form_submit { get { return advancedCreativeFormSubmit; } set { advancedCreativeFormSubmit = value; } }
            private int advancedCreativeFormSubmit;
            /// <summary>
            /// (按钮展示次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int card_show { get { return cardShow; } set { cardShow = value; } }
            private int cardShow;
            /// <summary>
            /// (位置点击次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int location_click { get { return locationClick; } set { locationClick = value; } }
            private int locationClick;
            /// <summary>
            /// (私信互动次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int message_action { get { return messageAction; } set { messageAction = value; } }
            private int messageAction;
            /// <summary>
            /// (落地页点击次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int click_landing_page { get { return clickLandingPage; } set { clickLandingPage = value; } }
            private int clickLandingPage;
            /// <summary>
            /// (抖音小店橱窗点击次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int click_shopwindow { get { return clickShopwindow; } set { clickShopwindow = value; } }
            private int clickShopwindow;
            /// <summary>
            /// (推广网站点击次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int click_website { get { return clickWebsite; } set { clickWebsite = value; } }
            private int clickWebsite;
            /// <summary>
            /// (直接下载app次数)/(当commerce_type为1标识创意类型为挂车推商品) metrics
            /// </summary>
            public int click_download { get { return clickDownload; } set { clickDownload = value; } }
            private int clickDownload;
            /// <summary>
            /// (致电抖音次数)/(当客户是华北一或西区时，支持客户导流到小程序指标【原集客律师】) metrics
            /// </summary>
            public int click_call_dy { get { return clickCallDy; } set { clickCallDy = value; } }
            private int clickCallDy;
            /// <summary>
            /// (提交资料)/(当客户是华北一或西区时，支持客户导流到小程序指标【原集客律师】) metrics
            /// </summary>
            public double submit_certification_count { get { return rateA; } set { rateA = value; } }
            private double rateA;
            /// <summary>
            /// (提交资料审核）/(当客户是华北一或西区时，支持客户导流到小程序指标【原集客律师】) metrics
            /// </summary>
            public double approval_count { get { return approvalCount; } set { approvalCount = value; } }
            private double approvalCount;
            /// <summary>
            /// 首咨数 metrics
            /// </summary>
            public double first_order_count { get { return firstOrderCount; } set { firstOrderCount = value; } }
            private double firstOrderCount;
            /// <summary>
            /// 首租数 metrics
            /// </summary>
            public double first_rental_order_count { get { return firstRentalOrderCount; } set { firstRentalOrderCount = value; } }
            private double firstRentalOrderCount;
            /// <summary>
            /// 通勤线索首次付费数（app领取优惠券之后，用该优惠券进行一次有效付费为一次首次付费） metrics
            /// </summary>
            public double commute_first_pay_count { get { return commuteFirstPayCount; } set { commuteFirstPayCount = value; } }
            private double commuteFirstPayCount;
        }
        /// <summary>
        /// 广告定向综合数据接口
        /// </summary>
        public class ReportAudienceComprehensiveReq
        {
            /// <summary>
            /// 广告主ID must
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 指 定向数据 的 开始时间 must
            /// yyyy-MM-dd(即2020-05-06类似格式)，与数据小于等于，与end_date至少相差1天，2020-06月起可查30天定向数据，2020-01～2020-05可查3个月定向数据
            /// </summary>
            public DateTime start_date { get; set; }
            /// <summary>
            /// 指 定向数据 的 结束时间 must
            /// yyyy-MM-dd(即2020-05-06类似格式)，与start_date至少相差1天，2020-06月起可查30天定向数据，2020-01～2020-05可查3个月定向数据
            /// </summary>
            public DateTime end_date { get; set; }

            /// <summary>
            /// 推广组/推广单元/广告/订单 ,默认值：ADVERTISER ,1: 推广组 ,3: 推广单元 ,5: 广告 ,7: 订单
            /// DCO下的广告级和创意级生效
            /// </summary>
            public string id_type { get; set; }
            /// <summary>
            /// 对象ID列表 
            /// id_type为广告或创意 
            /// </summary>
            public List<long> ids { get; set; }
            /// <summary>
            /// 指标列表 ctr等
            /// </summary>
            public List<string> metrics { get; set; }
        }
        /// <summary>
        /// 数据指标
        /// </summary>
        public class ReportAudienceProvinceRsp
        {
            /// <summary>
            /// 数据指标 metrics
            /// </summary>
            public MetricsDict metrics_dict { get; set; }
            /// <summary>
            /// 省份名称 metrics
            /// </summary>
            public string province_name { get; set; }
        }
        /// <summary>
        /// 数据指标
        /// </summary>
        public class MetricsDict
        {
            /// <summary>
            /// 消耗 metrics
            /// </summary>
            public double cost { get; set; }
            /// <summary>
            /// 展示数 metrics
            /// </summary>
            public string show { get; set; }
            /// <summary>
            /// 点击数 metrics
            /// </summary>
            public string click { get; set; }
            /// <summary>
            /// 应用下载完成数 metrics
            /// </summary>
            public string download_finish { get; set; }
            /// <summary>
            /// 转化数 metrics
            /// </summary>
            public string convert { get; set; }
        }
        /// <summary>
        /// 性别结果
        /// </summary>
        public class ReportAudienceGenderRsp
        {
            /// <summary>
            /// 数据指标 metrics
            /// </summary>
            public MetricsDict metrics_dict{ get; set; }
            /// <summary>
            /// 性别名称 metrics
            /// </summary>
            public string gender_name { get; set; }
        }
        /// <summary>
        /// 定向标签结果
        /// </summary>
        public class ReportAudienceTagRsp
        {
            /// <summary>
            /// 数据指标 metrics
            /// </summary>
            public MetricsDict metrics_dict { get; set; }
            /// <summary>
            /// 行为标签 metrics
            /// </summary>
            public string ad_tag_name { get; set; }
        }
        /// <summary>
        /// 年龄 结果
        /// </summary>
        public class ReportAudienceAgeRsp
        {
            /// <summary>
            /// 数据指标 metrics
            /// </summary>
            public MetricsDict metrics_dict { get; set; }
            /// <summary>
            /// 年龄名称 metrics
            /// </summary>
            public string age_name { get; set; }
        }
        /// <summary>
        /// 结果 metrics
        /// </summary>
        public class ReportAudienceCityRsp
        {
            /// <summary>
            /// 数据指标 metrics
            /// </summary>
            public MetricsDict metrics_dict { get; set; }
            /// <summary>
            /// 城市名称 metrics
            /// </summary>
            public string city_name { get; set; }
            /// <summary>
            /// 省份名称 metrics
            /// </summary>
            public string province_name { get; set; }
        }
    }
}
