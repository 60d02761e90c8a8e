/*
 * Holds one advertiser's history record from an agent report response as a plain property bag
 * nested in ReportService, with times kept as text, money and rate figures as double, and show and
 * click counts as long; it has no behavior of its own.
 */
#pragma warning disable CS1591
namespace QuaveNor.Toutiao.Api;

public partial class ReportService
{
    public partial class ReportAgentGetV2RspHistoryTimeItem
    {
        /// <summary>
        /// Time values stay as strings in the form the comments show, so callers must parse them
        /// before comparing dates.
        /// </summary>
        public string audit_pass_time { get; set; } //审核通过时间 "2018-11-15 21:04:23"
        public string account_status { get; set; } //"ENABLE"
        public long company_id { get; set; } //公司ID
        public string company_name { get; set; } //公司名
        public string register_time { get; set; } //"2017-04-19 12:00:00"
        public double cost { get; set; } //历史总消耗金额(暂只反馈信息流广告)
        /// <summary>
        /// Properties whose comments mark them deprecated are still declared; when a response omits
        /// them they keep the default 0.
        /// </summary>
        public double cash_cost { get; set; } //历史现金消耗  ---已弃用
        public double bid_cost { get; set; } //历史oCPM出价消耗  ---已弃用
        public double brand_cost { get; set; } //历史CPM出价消耗  ---已弃用
        public double grants_cost { get; set; } //历史赠送金额消耗  ---已弃用
        public double cpc_cost { get; set; } //历史CPC计费消耗(暂只反馈信息流广告)
        public double cpm_cost { get; set; } //历史CPM计费消耗(暂只反馈信息流广告)
        public double ocpc_cost { get; set; } //历史oCPC计费消耗(暂只反馈信息流广告)
        public double cpa_cost { get; set; } //历史DPA计费消耗(暂不反馈)
        public double ocpm_cost { get; set; } //历史oCPM计费消耗(暂只反馈信息流广告)
        public double cpv_cost { get; set; } //历史CPV计费消耗(暂只反馈信息流广告)
        public double cpt_cost { get; set; } //历史轮播广告计费消耗
        public double gd_cost { get; set; } //历史GD计费消耗(暂不反馈)
        /// <summary>
        /// Counts use long, while the rates cpm, ctr and cpc use double.
        /// </summary>
        public long show { get; set; } //历史展示量(暂只反馈信息流广告)
        public double cpm { get; set; } //历史CPM(暂只反馈信息流广告)
        public long click { get; set; } //历史点击量(暂只反馈信息流广告)
        public double ctr { get; set; } //历史CTR(暂只反馈信息流广告)
        public double cpc { get; set; } //历史CPC(暂只反馈信息流广告)
        public long transfer_count { get; set; } //历史转账转出金额计数(暂不反馈)
        public double today_cost { get; set; } //今日消耗，当前账户在当日的消耗金额
        public double transfer_amount { get; set; } //历史转账转出总金额(暂不反馈)
        public double history_cost { get; set; } //历史消耗
        public double register_days { get; set; } //成立天数
        public string first_cost_time { get; set; } //首耗时间
    }
}
#pragma warning restore CS1591
