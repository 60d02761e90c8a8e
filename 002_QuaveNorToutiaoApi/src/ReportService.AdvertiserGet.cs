/*
 * Builds query strings for the video and video-frame report requests, and defines the request,
 * response and item shapes for the advertiser report. Each builder first appends advertiser id,
 * start date and end date, then appends optional parts only when their values are set. Every key
 * text and the date format come from Endpoints.StringTable.PcdZNvPjW03 by integer key, and list or
 * object values go through MyJson.SerializeObject. The builders keep no state, so they can be
 * called in any order, and ReportAdvertiserGetRsp wraps page_info with a list of
 * ReportAdvertiserGetItem rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 报表相关
    /// </summary>
    public partial class ReportService : serviceBaisc
    {
        /// <summary>
        /// 组装视频报表查询参数
        /// </summary>
        private string BuildVideoGetQuery(ReportVideoGetReq o)
        {
            // The three mandatory parts are appended first and in this order, so the result always
            // starts with advertiser id, start date and end date, whichever optional values are
            // present.
            StringBuilder query = new StringBuilder();
            // advertiser_id is a long, so its default 0 is still appended when the caller never
            // set it; nothing here rejects it.
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            // Both dates use the same format string, key 7446, so start and end render alike; the
            // time of day appears only if that format contains time parts.
            query.Append(Endpoints.StringTable.PcdZNvPjW03(4064) + o.start_date.ToString(Endpoints.StringTable.PcdZNvPjW03(7446)));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(4092) + o.end_date.ToString(Endpoints.StringTable.PcdZNvPjW03(7446)));
            // Paging is skipped entirely when unset. When set, for example page = 3, the table
            // text for key 2972 is followed by "3", since ToString on a Nullable with a value
            // returns the value's text.
            if (o.page.HasValue)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2972) + o.page.ToString());
            // page_size follows page, so when both are set the paging parts sit together directly
            // after the dates.
            if (o.page_size.HasValue)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(2988) + o.page_size.ToString());
            // group_by, filtering and fields are checked only for null, so an empty list is still
            // serialized and appended.
            if (o.group_by != null)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(7470) + MyJson.SerializeObject(o.group_by, ""));
            if (o.filtering != null)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3014) + MyJson.SerializeObject(o.filtering, ""));
            // The order strings use IsNullOrEmpty, so an empty string counts as absent and adds no
            // part, while whitespace-only text is appended as given.
            if (!string.IsNullOrEmpty(o.order_field))
                query.Append(Endpoints.StringTable.PcdZNvPjW03(7534) + o.order_field);
            if (!string.IsNullOrEmpty(o.order_type))
                query.Append(Endpoints.StringTable.PcdZNvPjW03(7564) + o.order_type);
            // fields is appended last, so when present it always ends the query string.
            if (o.fields != null)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3040) + MyJson.SerializeObject(o.fields, ""));
            return query.ToString();
        }

        /// <summary>
        /// 组装视频帧报表查询参数
        /// </summary>
        private string BuildVideoFrameQuery(ReportVideoFrameGetReq o)
        {
            // Uses the same keys 2940, 4064, 4092, 7446 and 3014 as the video builder, so both
            // queries share the same lead and the same filtering part; paging, grouping, ordering
            // and fields are not read here.
            StringBuilder query = new StringBuilder();
            query.Append(Endpoints.StringTable.PcdZNvPjW03(2940) + o.advertiser_id.ToString());
            query.Append(Endpoints.StringTable.PcdZNvPjW03(4064) + o.start_date.ToString(Endpoints.StringTable.PcdZNvPjW03(7446)));
            query.Append(Endpoints.StringTable.PcdZNvPjW03(4092) + o.end_date.ToString(Endpoints.StringTable.PcdZNvPjW03(7446)));
            // filtering is the only optional part; when it is null the result is just the three
            // mandatory parts.
            if (o.filtering != null)
                query.Append(Endpoints.StringTable.PcdZNvPjW03(3014) + MyJson.SerializeObject(o.filtering, ""));
            return query.ToString();
        }

         /// <summary>
         /// Request parameters for the advertiser report. The paging values are nullable so they
         /// can stay unset, while the id and both dates are value types that default to 0 and
         /// DateTime.MinValue when not assigned.
         /// </summary>
         public class ReportAdvertiserGetReq
         {
             public ReportAdvertiserGetReq()
             {
             }
             /// <summary>
             /// 账户id
             /// </summary>
             public long advertiser_id { get; set; }

             /// <summary>
             /// 开始时间
             /// </summary>
             public DateTime start_date { get; set; }

             /// <summary>
             /// 结束时间
             /// </summary>
             public DateTime end_date { get; set; }

             /// <summary>
             /// 页数
             /// </summary>
             public int? page { get; set; }

             /// <summary>
             /// 每页数量
             /// </summary>
             public int? page_size { get; set; }

             /// <summary>
             /// 聚合层级；可选维度：
             /// </summary>
             public List<string> group_by { get; set; }

             /// <summary>
             /// 可选维度：DAY, HOUR
             /// </summary>
             public string time_granularity { get; set; }

         }

         /// <summary>
         /// 分页信息
         /// </summary>
         public class ReportAdvertiserGetRsp
         {
             /// <summary>
             /// 分页信息
             /// </summary>
             public PageInfo page_info { get; set; }

             /// <summary>
             /// 列表
             /// </summary>
             public List<ReportAdvertiserGetItem> list { get; set; }
         }

         /// <summary>
         /// 基础报表 API
         /// 返回数据列表：各广告账户返回数据情况；四种模板账户返回数据和千川账户返回数据必须通过fields字段传入对应模板下的指标，只支持对应账户权限返回数据
         // 千川账户相关指标可参考千川指标说明文档
         /// </summary>
         public partial class ReportAdvertiserGetItem
         {
            /// <summary>
            /// Private values whose types differ: int fields top out at int.MaxValue, long fields
            /// give a wider count range, and double fields such as phoneConfirmValue can hold
            /// fractional values.
            /// </summary>
            private long mapSearchValue;
            private long buttonValue;
            private long statLong03;
            private long statLong04;
            private long lotteryValue;
            private long statLong06;
            private long redirectValue;
            private long shoppingValue;
            private long statLong09;
            private long statLong10;
            /// <summary>
            /// phoneConfirmValue is a double although the neighbouring phone counts are long, so it
            /// can carry a fraction where they cannot.
            /// </summary>
            private double phoneConfirmValue;
            private long phoneConnectValue;
            private long consultEffectiveValue;
            private long statLong13;
            private long statLong14;
            private long statLong15;
            private long playDurationSumValue;
            private long play25FeedBreakValue;
            private long play50FeedBreakValue;
            private long play75FeedBreakValue;
            private long statLong21;
            private long advancedCreativePhoneClickValue;
            private long advancedCreativeCounselClickValue;
            private long advancedCreativeFormClickValue;
            private long shareValue;
            private long commentValue;
            private long likeValue;
            private long followValue;
            private long homeVisitedValue;
            private long iesChallengeClickValue;
            private long iesMusicClickValue;
            private double interactPerCostValue;
            private long nextDayOpenValue;
            private double nextDayOpenRateValue;
            private double statDouble35;
            private double ctrValue;
            /// <summary>
            /// From here most counters are int rather than long, which narrows their range to that
            /// of a 32-bit signed integer.
            /// </summary>
            private int deepConvertValue;
            private int gameAddictionValue;
            private int loanCompletionValue;
            private int preLoanCreditValue;
            private int loanCreditValue;
            private int downloadValue;
            private int statInt43;
            private int couponValue;
            private int couponSinglePageValue;
            private int redirectToShopValue;
            private int poiCollectValue;
            private int poiAddressClickValue;
            private int lubanOrderCntValue;
            /// <summary>
            /// The order amount and ROI are doubles, so money and ratios keep their fractions,
            /// unlike the int order count before them.
            /// </summary>
            private double lubanOrderStatAmountValue;
            private double lubanOrderRoiValue;
            private int lubanLiveEnterCntValue;
            /// <summary>
            /// liveWatchOneMinuteCountValue is a double despite being named as a count, so a
            /// fractional value is kept rather than truncated.
            /// </summary>
            private double liveWatchOneMinuteCountValue;
            private int lubanLiveFollowCntValue;
            private int liveFansClubJoinCntValue;
            private int lubanLiveCommentCntValue;
            private int lubanLiveShareCntValue;
            private int lubanLiveGiftCntValue;
            private double lubanLiveGiftAmountValue;
            private int lubanLiveSlidecartClickCntValue;
            private int liveClickProductCnt;
            private double livePayOrderCount;
            private double livePayOrderStatCost;
            private double statDouble12;
            /// <summary>
            /// The 30-day attribution values are doubles for counts as well as for the amount, so
            /// none of them is limited to whole numbers.
            /// </summary>
            private double attributionWechatLogin30dCount;
            private double statDouble14;
            private double attributionWechatFirstPay30dCount;
            private double statDouble16;
            private double attributionWechatPay30dAmount;
            private int phoneEffective;
            private double averagePlayTimePerPlay;
            private int advancedCreativeCouponAddition;
            private int advancedCreativeFormSubmit;
            private int cardShow;
            private int locationClick;
            private int messageAction;
            private int clickLandingPage;
            private int clickShopwindow;
            private int clickWebsite;
            private int clickDownload;
            private int clickCallDy;
            private double statDouble19;
            /// <summary>
            /// approvalCount and the order counts that follow are doubles as well, unlike the int
            /// click counters above them.
            /// </summary>
            private double approvalCount;
            private double firstOrderCount;
            private double firstRentalOrderCount;
            private double commuteFirstPayCount;

             /// <summary>
             /// 账户id
             /// </summary>
             public long advertiser_id { get; set; }
             /// <summary>
             /// 日期
             /// </summary>
             public string stat_datetime { get; set; }

             /// <summary>
             /// 展示数
             /// </summary>
             public long show { get; set; }
             /// <summary>
             /// 点击数
             /// </summary>
             public long click { get; set; }
             /// <summary>
             /// 转化数
             /// </summary>
             public long convert { get; set; }
             /// <summary>
             /// 消耗-元
             /// </summary>
             public double cost { get; set; }

             /// <summary>
             ///  激活数
             /// </summary>
             public long active { get; set; }
             /// <summary>
             ///  	 下载完成数
             /// </summary>
             public long download_finish { get; set; }
             /// <summary>
             ///  	 开始下载数
             /// </summary>
             public long download_start { get; set; }
             /// <summary>
             ///  	 点击安装数
             /// </summary>
             public long click_install { get; set; }
             /// <summary>
             ///  	安装完成数
             /// </summary>
             public long install_finish { get; set; }
             /// <summary>
             ///  	注册数
             /// </summary>
             public long register { get; set; }
             /// <summary>
             ///  	付费数
             /// </summary>
             public long pay_count { get; set; }
             /// <summary>
             ///  	站内到达数UV
             /// </summary>
             public long in_app_uv { get; set; }

             /// <summary>
             ///  	站内详情页UV
             /// </summary>
             public long in_app_detail_uv { get; set; }
             /// <summary>
             ///  	站内加购
             /// </summary>
             public long in_app_cart { get; set; }
             /// <summary>
             ///  	站内下单
             /// </summary>
             public long in_app_order { get; set; }
             /// <summary>
             ///  	站内支付
             /// </summary>
             public double in_app_pay { get; set; }
             /// <summary>
             ///  	留电
             /// </summary>
             public long phone { get; set; }
             /// <summary>
             ///  	表单成功
             /// </summary>
             public long form { get; set; }
        }
    }
}
