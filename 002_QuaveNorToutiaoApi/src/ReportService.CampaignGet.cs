/*
 * Declares the data shapes for a campaign report query and extends the advertiser report row with
 * more counters and amounts. A request names one advertiser and a date range and may add paging,
 * grouping, time granularity, a filter and an ordering. The response pairs paging info with a list
 * of result rows. The types only hold values, with no logic.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportAdvertiserGetItem
        {
            /// <summary>
            /// This counter is an int, while most counters beside it are doubles, so it holds only
            /// whole numbers and the doubles may hold fractional values.
            /// </summary>
            public int luban_live_click_product_cnt { get; set; }
            public double luban_live_pay_order_count { get; set; }
            public double luban_live_pay_order_stat_cost { get; set; }
            public double wechat_login_count { get; set; }
            public double attribution_wechat_login_30d_count { get; set; }
            public double wechat_first_pay_count { get; set; }
            public double attribution_wechat_first_pay_30d_count { get; set; }
            public double wechat_pay_amount { get; set; }
            public double attribution_wechat_pay_30d_amount { get; set; }
            /// <summary>
            /// Typed int like the click and show counters below, so none of these can hold a
            /// fraction.
            /// </summary>
            public int phone_effective { get; set; }
            public double average_play_time_per_play { get; set; }
            public int advanced_creative_coupon_addition { get; set; }
            public int advanced_creative_form_submit { get; set; }
            public int card_show { get; set; }
            public int location_click { get; set; }
            public int message_action { get; set; }
            public int click_landing_page { get; set; }
            public int click_shopwindow { get; set; }
            public int click_website { get; set; }
            public int click_download { get; set; }
            public int click_call_dy { get; set; }
            public double submit_certification_count { get; set; }
            public double approval_count { get; set; }
            public double first_order_count { get; set; }
            public double first_rental_order_count { get; set; }
            public double commute_first_pay_count { get; set; }
        }

        public class ReportCampaignGetReq
        {
            public long advertiser_id { get; set; }
            public DateTime start_date { get; set; }
            public DateTime end_date { get; set; }
            /// <summary>
            /// Nullable, so an unset page can be told apart from an explicit zero; the same holds
            /// for page_size.
            /// </summary>
            public int? page { get; set; }
            public int? page_size { get; set; }
            /// <summary>
            /// A list, so several grouping keys can be given at once; it stays null unless set.
            /// </summary>
            public List<string> group_by { get; set; }
            public string time_granularity { get; set; }
            /// <summary>
            /// Left null when the report should not be narrowed by any criteria.
            /// </summary>
            public ReportCampaignGetFilter filtering { get; set; }
            public string order_field { get; set; }
            public string order_type { get; set; }
        }

        public class ReportCampaignGetFilter
        {
            /// <summary>
            /// Campaign ids are a list of longs, while ad_ids and creative_ids below are each a
            /// single string.
            /// </summary>
            public List<long> campaign_ids { get; set; }
            public string campaign_name { get; set; }
            public string ad_ids { get; set; }
            public string creative_ids { get; set; }
            public List<string> inventory_types { get; set; }
            public List<string> pricings { get; set; }
            public List<string> image_modes { get; set; }
            public List<string> creative_material_modes { get; set; }
            public List<long> material_ids { get; set; }
            public List<string> landing_types { get; set; }
            public string status { get; set; }
        }

        public class ReportCampaignGetRsp
        {
            /// <summary>
            /// Describes the paging of the rows held in list.
            /// </summary>
            public PageInfo page_info { get; set; }
            public List<ReportCampaignGetItem> list { get; set; }
        }
    }
}
