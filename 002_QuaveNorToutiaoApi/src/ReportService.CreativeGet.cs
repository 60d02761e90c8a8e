/*
 * Plain data shapes for a creative-level report query with no behaviour of their own. The request
 * gains an ordering field, the filter narrows rows by ID and category lists, and the response
 * pairs paging details with a list of metric rows, one per item.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportCreativeGetReq
        {
            /// <summary>
            /// Ordering choice for the report rows, held as free text and not checked here.
            /// </summary>
            public string order_type { get; set; }
        }
        /// <summary>
        /// Every criterion defaults to null, and nothing here validates or combines them.
        /// </summary>
        public class ReportCreativeGetFilter
        {
            public List<long> campaign_ids { get; set; }
            public List<long> ad_ids { get; set; }
            /// <summary>
            /// Creative IDs are strings here but the returned creative_id is a long, so rows must
            /// be converted before being fed back as a filter.
            /// </summary>
            public List<string> creative_ids { get; set; }
            public List<string> inventory_types { get; set; }
            public List<string> pricings { get; set; }
            public List<string> image_modes { get; set; }
            public List<string> creative_material_modes { get; set; }
            public List<string> landing_types { get; set; }
            public string status { get; set; }
        }
        public class ReportCreativeGetRsp
        {
            public PageInfo page_info { get; set; }
            public List<ReportCreativeGetItem> list { get; set; }
        }
        public partial class ReportCreativeGetItem
        {

            public long advertiser_id { get; set; }
            public long creative_id { get; set; }
            public long campaign_id { get; set; }
            public string campaign_name { get; set; }
            public long ad_id { get; set; }
            public string ad_name { get; set; }
            /// <summary>
            /// Kept as a string, so parsing the date is left to the caller.
            /// </summary>
            public string stat_datetime { get; set; }
            public long show { get; set; }
            public long click { get; set; }
            public long convert { get; set; }
            /// <summary>
            /// Money fields are double while counts are long, so summing costs can pick up
            /// floating-point rounding.
            /// </summary>
            public double cost { get; set; }
            public long active { get; set; }
            public long download_finish { get; set; }
            public long download_start { get; set; }
            public long click_install { get; set; }
            public long install_finish { get; set; }
            public long register { get; set; }
            public long pay_count { get; set; }
            public long in_app_uv { get; set; }
            public long in_app_detail_uv { get; set; }
            public long in_app_cart { get; set; }
            public long in_app_order { get; set; }
            public double in_app_pay { get; set; }
        }
    }
}
