/*
 * Defines the data shapes for an agent-level report call, nested inside the partial ReportService
 * so they sit beside its other request and response types. A caller fills a ReportAgentGetV2Req
 * with an agent ID, an optional date range, optional paging and an optional ReportAgentGetV2Filter
 * through its filtering property. ReportAgentGetV2Rsp carries the result as a list of strings, and
 * ReportAgentGetV2RspRealTimeItem models one account row with public ID, name, industry, status
 * and company properties. Metrics is a separate partial class of count and rate properties. No
 * type here has methods, so the ranges and enum values in the doc comments are not checked by this
 * code; nullable DateTime and int members in the request let an unset value be told apart from
 * zero or the default date.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 基础数据
    /// </summary>
    public partial class ReportService: serviceBaisc
    {
        /// <summary>
        /// 核心转化数据指标
        /// </summary>
        public partial class Metrics
        {
            /// <summary>
            /// 视频播放-有效播放(>=3s)(次)
            /// </summary>
            public long play_100_feed_break { get; set; }
            /// <summary>
            /// 视频播放-单次平均播放时长(秒)
            /// </summary>
            public double average_play_time_per_play { get; set; }
            /// <summary>
            /// 视频播放-视频播放完成(包含跳出前未播放完的次数)(次)
            /// </summary>
            public long play_over { get; set; }
            /// <summary>
            /// 视频播放-视频播放完成率(%)
            /// </summary>
            public double play_over_rate { get; set; }
            /// <summary>
            /// 视频播放-WiFi环境下播放率(%)
            /// </summary>
            public double wifi_play_rate { get; set; }
            /// <summary>
            /// 视频播放-WIFI环境下播放(次)
            /// </summary>
            public long wifi_play { get; set; }
            /// <summary>
            /// 视频播放-视频累计播放时长(秒)
            /// </summary>
            public long play_duration_sum { get; set; }
            /// <summary>
            /// 货基础数据(原为“创意点击-电话点击”）-创意点击-电话点击(次)
            /// </summary>
            public long advanced_creative_phone_click { get; set; }
            /// <summary>
            /// 货基础数据(原为“创意点击-电话点击”）-创意点击-微信咨询点击(次)
            /// </summary>
            public long advanced_creative_counsel_click { get; set; }
            /// <summary>
            /// 货基础数据(原为“创意点击-电话点击”）-创意点击-表单点击(次)
            /// </summary>
            public long advanced_creative_form_click { get; set; }
            /// <summary>
            /// 货基础数据(原为“创意点击-电话点击”）-卡券(次)
            /// </summary>
            public long advanced_creative_coupon_addition { get; set; }
            /// <summary>
            /// 互动量互动量-分享
            /// </summary>
            public long share { get; set; }
            /// <summary>
            /// 互动量互动量-评论
            /// </summary>
            public long comment { get; set; }
            /// <summary>
            /// 互动量互动量-点赞
            /// </summary>
            public long like { get; set; }
            /// <summary>
            /// 互动量互动量-关注
            /// </summary>
            public long follow { get; set; }
            /// <summary>
            /// 主页访问量-主页访问(次)
            /// </summary>
            public long home_visited { get; set; }
            /// <summary>
            /// 其他-挑战赛点击
            /// </summary>
            public long ies_challenge_click { get; set; }
            /// <summary>
            /// 其他-音乐点击
            /// </summary>
            public long ies_music_click { get; set; }
            /// <summary>
            /// 其他-位置点击
            /// </summary>
            public long location_click { get; set; }
        }
        /// <summary>
        /// 账户接口
        /// </summary>
        public class ReportAgentGetV2Req
        {
            /// <summary>
            /// 广告账户ID
            /// <para>Length:[1,16777215]</para>
            /// </summary>
            public long agent_id { set; get; }
            /// <summary>
            /// 查询起始日期, 最早可设置为120天前, 示例："2020-11-10"
            /// </summary>
            public DateTime? start_date { set; get; }
            /// <summary>
            /// 查询结束日期(假设设置为明日, 则查询到今日数据), 示例："2020-11-11"
            /// <para>Maximum:2022-10-01</para>
            /// </summary>
            public DateTime? end_date { set; get; }
            /// <summary>
            /// 页码, 预估的总数据量大于200条时，会自动分页
            /// <para>Maximum:2000</para>
            /// </summary>
            public int? page { set; get; }
            /// <summary>
            /// 分页变量
            /// <para>Enum:10, 20, 50, 100, 200</para>
            /// </summary>
            public int? page_size { set; get; }
            /// <summary>
            /// 筛选条件
            /// </summary>
            public ReportAgentGetV2Filter filtering { get; set; }
        }
        /// <summary>
        /// 筛选条件
        /// </summary>
        public class ReportAgentGetV2Filter
        {
            /// <summary>
            /// 广告账户ID, 组成的list。若为空则查询全部账户数据
            /// </summary>
            public List<long> advertiser_ids { set; get; }
            /// <summary>
            /// 公司名称，传入则根据关键词，模糊搜索
            /// </summary>
            public string company_name { set; get; }
            /// <summary>
            /// 账户状态。若为空则查询全部状态账户
            /// </summary>
            public string active { set; get; }
            /// <summary>
            /// 账户来源。若为空则查询全部来源账户
            /// </summary>
            public string account_source { set; get; }
            /// <summary>
            /// 账户状态筛选。可查询指定广告账户状态的数据。
            /// </summary>
            public string account_status { set; get; }
            /// <summary>
            /// 一级行业
            /// </summary>
            public string first_industry { set; get; }
            /// <summary>
            /// 二级行业
            /// </summary>
            public string second_industry { set; get; }
            /// <summary>
            /// 开始审核通过时间
            /// </summary>
            public string start_audit_pass_time { set; get; }
            /// <summary>
            /// 结束审核通过时间
            /// </summary>
            public string end_audit_pass_time { set; get; }
        }
        /// <summary>
        /// 账户列表
        /// </summary>
        public class ReportAgentGetV2Rsp
        {
            /// <summary>
            /// 列表
            /// </summary>
            public List<string> list { set; get; }
        }
        /// <summary>
        /// 账户列表
        /// </summary>
        public partial class ReportAgentGetV2RspRealTimeItem
        {
            /// <summary>
            /// These private fields belong to this partial class and are not read or written by any
            /// member shown here; until something assigns them, each string field is null and each
            /// numeric field is 0.
            /// </summary>
            private string companyName;
            private string registerTime;
            private string accountSource;
            /// <summary>
            /// The ratioValue fields are all double, so they can hold fractional values, and they
            /// start at 0.0 rather than at any "missing" marker; a caller cannot tell an unset
            /// ratio from a real zero by the value alone.
            /// </summary>
            private double ratioValue1;
            private double ratioValue2;
            /// <summary>
            /// countValue1 is an int, so it tops out at 2,147,483,647, while countValue2 below is a
            /// long with a limit of 9,223,372,036,854,775,807; adding 1 to an int at its maximum
            /// wraps to -2,147,483,648 in an unchecked context.
            /// </summary>
            private int countValue1;
            private double ratioValue3;
            private double ratioValue4;
            private double ratioValue5;
            private long countValue2;
            private long countValue3;
            private long countValue4;
            private double ratioValue6;
            private double ratioValue7;
            private double ratioValue8;
            /// <summary>
            /// countValue5 is likewise an int, unlike its long neighbours countValue6 and
            /// countValue7, so the same 2,147,483,647 ceiling applies to it.
            /// </summary>
            private int countValue5;
            private long countValue6;
            private long countValue7;
            private double ratioValue9;
            private double ratioValue10;
            private double ratioValue11;
            private double ratioValue12;
            private double ratioValue13;
            private double ratioValue14;
            private double ratioValue15;
            private double ratioValue16;
            private double ratioValue17;
            /// <summary>
            /// historyCost and historyCashCost are binary floating-point doubles, so sums of
            /// decimal amounts are not exact; for example 0.1 + 0.2 gives 0.30000000000000004,
            /// which matters if these are ever added up or compared for equality.
            /// </summary>
            private double historyCost;
            private double historyCashCost;
            private double ratioValue20;
            private double ratioValue21;
            /// <summary>
            /// firstRechargeAmount is a double while the matching firstRechargeTime is kept as a
            /// string, so any ordering or comparison of that time needs parsing first, and a null
            /// string must be handled before parsing.
            /// </summary>
            private double firstRechargeAmount;
            private string firstRechargeTime;
            /// <summary>
            /// lastRenewTime and lastRechargeTime are strings too, and string comparison orders
            /// them by characters rather than by date unless every value uses the same fixed-width
            /// format.
            /// </summary>
            private string lastRenewTime;
            private double ratioValue23;
            private double ratioValue24;
            /// <summary>
            /// cashBalance and rantBalance are separate doubles with no total field shown, so a
            /// combined balance has to be computed by adding the two.
            /// </summary>
            private double cashBalance;
            private double rantBalance;
            private string lastRechargeTime;
            /// <summary>
            /// lastRenewAmount is a double paired with the string lastRenewTime above; both start
            /// unset, 0.0 and null respectively.
            /// </summary>
            private double lastRenewAmount;
            /// <summary>
            /// arpu3cd is a double that starts at 0.0 and is not touched by any member shown here.
            /// </summary>
            private double arpu3cd;
            private double ratioValue29;
            private double ratioValue30;
            /// <summary>
            /// customerType is a string, so it is null until assigned, and code that reads it must
            /// check for null before calling string methods on it.
            /// </summary>
            private string customerType;
            /// <summary>
            /// firstCostTime is a double, unlike the string-typed time fields above, so it carries
            /// a number rather than formatted text and starts at 0.0.
            /// </summary>
            private double firstCostTime;

            /// <summary>
            /// 广告账户ID
            /// </summary>
            public long agent_id { set; get; }
            /// <summary>
            /// 广ETA广告账户名
            /// </summary>
            public string agent_name { set; get; }
            /// <summary>
            /// 投手归属账户（cad_advertiser_id）
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 投手归属账户(cad_advertiser_name）
            /// </summary>
            public string advertiser_name { set; get; }
            /// <summary>
            /// 代理投放行业二级分类
            /// </summary>
            public string second_industry { set; get; }
            /// <summary>
            /// 代理投放行业一级分类
            /// </summary>
            public string first_industry { set; get; }
            /// <summary>
            /// 广告账户开户通过时间，与unix_timestamp一致。如果账户没过，该字段为空，请注意空值问题
            /// </summary>
            public string audit_pass_time { set; get; }
            /// <summary>
            /// 广告账户状态
            /// </summary>
            public string account_status { set; get; }
            /// <summary>
            /// 公司主体id，主体信息可请求广告账户列表接口查询
            /// </summary>
            public long company_id { set; get; }
        }
    }
}
