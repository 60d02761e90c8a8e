/*
 * Sends requests for listing, creating and updating units, and for reading conversion options,
 * each as one method on a serviceBasic subclass. Every method takes an AuthHeader and a typed
 * request object, wraps the request in PostData, builds the target address with the inherited
 * BuildUrl from string table entries, and hands all three to KuaishouHttpClient.PostWithRetry,
 * returning its Result as is. The methods keep no shared state, so they can be called in any
 * order. The nested classes are the request and response shapes, with nullable members wherever a
 * value may be left unset.
 */
using System;
using System.Collections.Generic;
using Kuaishou.Http;

namespace QuaveNor.Kuaishou.API
{
    /// <summary>
    /// Adds no fields of its own, so every method's behaviour depends only on its arguments and on
    /// what it inherits from serviceBasic.
    /// </summary>
    public class UnitService : serviceBasic
    {
        /// <summary>
        /// Builds its address from entry 1772, two empty middle parts and 1620 last.
        /// conversionInfos, updateDayBudget, updateBid and updateStatus also end in 1620, while
        /// create, lmCreate and update end in 1890, so changing either last entry moves a whole
        /// group of calls at once.
        /// </summary>
        public Result<listResponse> list(AuthHeader header, listRequest req)
        {
            // No method here checks header or req for null before this point; whatever PostData
            // and PostWithRetry do with a null is what the caller receives.
            var postData = new PostData<listRequest>(req);
            // Every call passes the same string table entry as the fourth argument, 3 as the retry
            // count, and false as the last flag. A retry count of 3 means a request that keeps
            // failing is posted up to three times before the failed Result comes back. The creates
            // pass 1, as a repeated create can add a second unit.
            return KuaishouHttpClient.PostWithRetry<listResponse, listRequest>(header, BuildUrl(Resources.StringTable.Get(1772), "", "", Resources.StringTable.Get(1620)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// One of four calls whose address has a non-empty second part, here 3644 followed by 3680,
        /// ending in 1620 like the list and status calls.
        /// </summary>
        public Result<conversionInfosResponse> conversionInfos(AuthHeader header, conversionInfosRequest req)
        {
            var postData = new PostData<conversionInfosRequest>(req);
            return KuaishouHttpClient.PostWithRetry<conversionInfosResponse, conversionInfosRequest>(header, BuildUrl(Resources.StringTable.Get(3644), Resources.StringTable.Get(3680), "", Resources.StringTable.Get(1620)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// Uses exactly the same address parts as lmCreate, 1756, empty, empty, 1890, so the two
        /// create paths differ only in the body type they post and both read back a createResponse.
        /// </summary>
        public Result<createResponse> create(AuthHeader header, createRequest req)
        {
            var postData = new PostData<createRequest>(req);
            return KuaishouHttpClient.PostWithRetry<createResponse, createRequest>(header, BuildUrl(Resources.StringTable.Get(1756), "", "", Resources.StringTable.Get(1890)), postData, Resources.StringTable.Get(1032), 1, false);
        }

        /// <summary>
        /// Shares create's response type, so callers take unit_id from either path the same way;
        /// the body is the narrower lmCreateRequest, where deep_conversion_bid is a plain long
        /// rather than nullable.
        /// </summary>
        public Result<createResponse> lmCreate(AuthHeader header, lmCreateRequest req)
        {
            var postData = new PostData<lmCreateRequest>(req);
            return KuaishouHttpClient.PostWithRetry<createResponse, lmCreateRequest>(header, BuildUrl(Resources.StringTable.Get(1756), "", "", Resources.StringTable.Get(1890)), postData, Resources.StringTable.Get(1032), 1, false);
        }

        /// <summary>
        /// The response is typed as object, so nothing here maps the reply to named fields. Its
        /// address starts with 3692 and shares its second part, 1692, with updateBid and
        /// updateStatus.
        /// </summary>
        public Result<object> updateDayBudget(AuthHeader header, updateDayBudgetRequest req)
        {
            var postData = new PostData<updateDayBudgetRequest>(req);
            return KuaishouHttpClient.PostWithRetry<object, updateDayBudgetRequest>(header, BuildUrl(Resources.StringTable.Get(3692), Resources.StringTable.Get(1692), "", Resources.StringTable.Get(1620)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// Same layout as updateDayBudget with 3716 as the first part; the body carries only bid,
        /// so cpa_bid and deep_conversion_bid can only be changed through update.
        /// </summary>
        public Result<object> updateBid(AuthHeader header, updateBidRequest req)
        {
            var postData = new PostData<updateBidRequest>(req);
            return KuaishouHttpClient.PostWithRetry<object, updateBidRequest>(header, BuildUrl(Resources.StringTable.Get(3716), Resources.StringTable.Get(1692), "", Resources.StringTable.Get(1620)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// Puts 1692 first, where the narrower updates put it second, and ends in 1890 like the
        /// creates, yet keeps the retry count of 3 used by the other non-create calls.
        /// </summary>
        public Result<updateResponse> update(AuthHeader header, updateRequest req)
        {
            var postData = new PostData<updateRequest>(req);
            return KuaishouHttpClient.PostWithRetry<updateResponse, updateRequest>(header, BuildUrl(Resources.StringTable.Get(1692), "", "", Resources.StringTable.Get(1890)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// Address is 1898, 1692, empty, 1620, following the same pattern as updateDayBudget and
        /// updateBid.
        /// </summary>
        public Result<updateStatusResponse> updateStatus(AuthHeader header, updateStatusRequest req)
        {
            var postData = new PostData<updateStatusRequest>(req);
            return KuaishouHttpClient.PostWithRetry<updateStatusResponse, updateStatusRequest>(header, BuildUrl(Resources.StringTable.Get(1898), Resources.StringTable.Get(1692), "", Resources.StringTable.Get(1620)), postData, Resources.StringTable.Get(1032), 3, false);
        }

        /// <summary>
        /// Derives from getRequest, whose members are not declared here. Every filter below is
        /// nullable or a reference type, so a fresh listRequest sets none of them; unit_id and
        /// unit_ids let a caller filter by one id or by several.
        /// </summary>
        [Serializable]
        public class listRequest : getRequest
        {
            public long? campaign_id { get; set; }

            public long? unit_id { get; set; }

            public string unit_name { get; set; }

            public long[] unit_ids { get; set; }

            public int? status { get; set; }
        }

        /// <summary>
        /// total_count and details are separate properties; nothing here checks that details.Count
        /// matches total_count.
        /// </summary>
        public class listResponse
        {
            public int total_count { get; set; }

            public List<UnitInfo> details { get; set; }
        }

        /// <summary>
        /// Mixes plain value types with nullable ones: bid, cpa_bid, day_budget, status and the
        /// bool flags cannot be null, so 0 or false is the only way they can show no value, while
        /// smart_bid, roi_ratio, template_id and the other nullable members can stay null.
        /// </summary>
        public class UnitInfo
        {
            public long campaign_id { get; set; }

            public long unit_id { get; set; }

            public string unit_name { get; set; }

            public int status { get; set; }

            public int put_status { get; set; }

            public int create_channel { get; set; }

            public string review_detail { get; set; }

            public int bid_type { get; set; }

            public long bid { get; set; }

            public long cpa_bid { get; set; }

            public int? smart_bid { get; set; }

            public int ocpx_action_type { get; set; }

            public int deep_conversion_type { get; set; }

            public long deep_conversion_bid { get; set; }

            public long day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }

            public double? roi_ratio { get; set; }

            public int speed { get; set; }

            public string begin_time { get; set; }

            public string end_time { get; set; }

            /// <summary>
            /// schedule uses the base class's Schedule type while schedule_time is a plain string;
            /// the two are independent and nothing here keeps them in step.
            /// </summary>
            public serviceBasic.Schedule schedule { get; set; }

            public string schedule_time { get; set; }

            public int[] scene_id { get; set; }

            public int show_mode { get; set; }

            public int unit_type { get; set; }

            public int convert_id { get; set; }

            public int use_app_market { get; set; }

            public string[] app_store { get; set; }

            public int url_type { get; set; }

            public int? web_uri_type { get; set; }

            public string url { get; set; }

            public string schema_uri { get; set; }

            public long app_id { get; set; }

            public string app_icon_url { get; set; }

            public serviceBasic.DiverseData diverse_data { get; set; }

            public Target target { get; set; }

            public int? site_type { get; set; }

            public GiftData gift_data { get; set; }

            public bool? video_landing_page { get; set; }

            public bool auto_target { get; set; }

            public bool smart_cover { get; set; }

            public bool asset_mining { get; set; }

            public bool? auto_create_photo { get; set; }

            public int? template_id { get; set; }

            public string create_time { get; set; }

            public string update_time { get; set; }

            public long? item_id { get; set; }

            public long? fiction_id { get; set; }

            public int? merchant_item_put_type { get; set; }

            public long? consult_id { get; set; }

            public int? adv_card_option { get; set; }

            public AdvCard[] adv_card_list { get; set; }

            public BackflowForecast backflow_forecast { get; set; }

            public long? merchandise_id { get; set; }

            public int? merchandise_type { get; set; }
        }

        /// <summary>
        /// Required choices such as bid_type, unit_type, show_mode and speed are plain ints, while
        /// most amounts are nullable. For example, a createRequest built with only campaign_id and
        /// unit_name holds bid_type 0 but bid null, so the wrapped body gets a number for one and a
        /// null for the other.
        /// </summary>
        [Serializable]
        public class createRequest
        {
            public long advertiser_id { get; set; }

            public long campaign_id { get; set; }

            public string unit_name { get; set; }

            public int? put_status { get; set; }

            public long? template_id { get; set; }

            public int bid_type { get; set; }

            public int use_app_market { get; set; }

            public string[] app_store { get; set; }

            public long? bid { get; set; }

            public long? cpa_bid { get; set; }

            public int? smart_bid { get; set; }

            public int? ocpx_action_type { get; set; }

            /// <summary>
            /// Plain int here, unlike the nullable deep_conversion_bid below, so an unset value is
            /// 0 rather than null.
            /// </summary>
            public int deep_conversion_type { get; set; }

            public double? roi_ratio { get; set; }

            public long? deep_conversion_bid { get; set; }

            public int[] scene_id { get; set; }

            public int unit_type { get; set; }

            public string begin_time { get; set; }

            public string end_time { get; set; }

            public string schedule_time { get; set; }

            public long? day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }

            public int? convert_id { get; set; }

            public int? url_type { get; set; }

            public int? web_uri_type { get; set; }

            public string url { get; set; }

            public string schema_uri { get; set; }

            public long? app_id { get; set; }

            public int show_mode { get; set; }

            public int speed { get; set; }

            public int? site_type { get; set; }

            public GiftData gift_data { get; set; }

            public bool? video_landing_page { get; set; }

            public bool? auto_target { get; set; }

            public bool? auto_create_photo { get; set; }

            public long? item_id { get; set; }

            public int? merchant_item_put_type { get; set; }

            public long? fiction_id { get; set; }

            public bool? smart_cover { get; set; }

            public bool? asset_mining { get; set; }

            public Target target { get; set; }
        }

        /// <summary>
        /// Every member is nullable, so a card with only a url set holds null for its id, type,
        /// titles and prices.
        /// </summary>
        public class AdvCard
        {
            public long? adv_card_id { get; set; }

            public int? card_type { get; set; }

            public string url { get; set; }

            public string title { get; set; }

            public string sub_title { get; set; }

            public int? price { get; set; }

            public int? sale_price { get; set; }


        }

        /// <summary>
        /// backflow_cv_lower and backflow_cv_upper are two separate ints; nothing here checks that
        /// the lower bound does not exceed the upper, and this code does not fix the unit of
        /// backflow_timestamp.
        /// </summary>
        public class BackflowForecast
        {
            public int backflow_cv_lower { get; set; }

            public int backflow_cv_upper { get; set; }

            public long backflow_timestamp { get; set; }


        }

        /// <summary>
        /// target_action_type is a plain int, so a GiftData built without it holds 0; code is a
        /// string and may be null.
        /// </summary>
        public class GiftData
        {
            public int target_action_type { get; set; }

            public string code { get; set; }

        }

        /// <summary>
        /// Shared by createRequest, lmCreateRequest, updateRequest and UnitInfo, so adding,
        /// renaming or retyping a member changes all four shapes at once. age uses the base class's
        /// Age type while ages_range is a plain int array, and nothing here stops both from being
        /// set.
        /// </summary>
        public class Target
        {
            public long[] region { get; set; }

            public long[] district_ids { get; set; }

            public int? user_type { get; set; }

            public serviceBasic.Age age { get; set; }

            public int[] ages_range { get; set; }

            public int? gender { get; set; }

            public int? platform_os { get; set; }

            public int? android_osv { get; set; }

            public int? ios_osv { get; set; }

            public int? network { get; set; }

            public int[] device_brand { get; set; }

            public int[] device_price { get; set; }

            public int? business_interest_type { get; set; }

            public long[] business_interest { get; set; }

            public long[] fans_star { get; set; }

            public long[] interest_video { get; set; }

            public long[] app_interest { get; set; }

            public long[] app_interest_ids { get; set; }

            public long[] app_ids { get; set; }

            public string[] app_names { get; set; }

            public long[] population { get; set; }

            public long[] exclude_population { get; set; }

            public long[] paid_audience { get; set; }

            public serviceBasic.Intelli_Extend intelli_extend { get; set; }

            public int? filter_converted_level { get; set; }

            public BehaviorInterest behavior_interest { get; set; }
        }

        /// <summary>
        /// Either part may be null; Behavior holds keywords as id and name pairs plus string labels
        /// and optional type settings, while Interest holds labels only.
        /// </summary>
        public class BehaviorInterest
        {
            public Behavior behavior { get; set; }

            public Interest interest { get; set; }
        }

        public class Interest
        {
            public List<string> label { get; set; }
        }

        public class Behavior
        {
            public List<Keyword> keyword { get; set; }

            public List<string> label { get; set; }

            public int? time_type { get; set; }

            public int? strength_type { get; set; }

            public List<int> scene_type { get; set; }
        }

        public class Keyword
        {
            public long id { get; set; }

            public string name { get; set; }
        }

        /// <summary>
        /// unit_id is a plain long, so a reply that did not fill it cannot be told apart from an id
        /// of 0.
        /// </summary>
        public class createResponse
        {
            public long unit_id { get; set; }
        }

        /// <summary>
        /// Covers a subset of createRequest's members and posts to the same address through
        /// lmCreate; its target uses the shared Target class, with its nullable scalars.
        /// </summary>
        [Serializable]
        public class lmCreateRequest
        {
            public long advertiser_id { get; set; }

            public long campaign_id { get; set; }

            public string unit_name { get; set; }

            public int bid_type { get; set; }

            public long? bid { get; set; }

            public long? cpa_bid { get; set; }

            public int? ocpx_action_type { get; set; }

            public int deep_conversion_type { get; set; }

            public long deep_conversion_bid { get; set; }

            public int[] scene_id { get; set; }

            public int unit_type { get; set; }

            public string begin_time { get; set; }

            public string end_time { get; set; }

            public string schedule_time { get; set; }

            public long? day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }

            public int? convert_id { get; set; }

            public string url { get; set; }

            public long? app_id { get; set; }

            public int show_mode { get; set; }

            public int speed { get; set; }

            public Target target { get; set; }
        }

        /// <summary>
        /// Every scalar here is a plain int, so gender, platform_os, android_osv, ios_osv and
        /// network are 0 when unset, where Target keeps the same members nullable.
        /// </summary>
        public class lmUnitTarget
        {
            public long[] region { get; set; }

            public serviceBasic.Age age { get; set; }

            public int[] ages_range { get; set; }

            public int gender { get; set; }

            public int platform_os { get; set; }

            public int android_osv { get; set; }

            public int ios_osv { get; set; }

            public int network { get; set; }

            public int[] device_brand { get; set; }

            public int[] device_price { get; set; }

            public long[] app_interest { get; set; }

            public long[] app_ids { get; set; }

            public long[] population { get; set; }

            public long[] exclude_population { get; set; }
        }

        /// <summary>
        /// advertiser_id is required and always has a value; campaign_type and app_id are nullable
        /// and can be left unset.
        /// </summary>
        [Serializable]
        public class conversionInfosRequest
        {
            public long advertiser_id { get; set; }

            public int? campaign_type { get; set; }

            public long? app_id { get; set; }
        }

        /// <summary>
        /// Each flag is an int? that starts as null on a new object, so a flag that was never
        /// filled can be told apart from one set to 0; deep_conversion_types pairs a description
        /// with a numeric type.
        /// </summary>
        public class conversionInfosResponse
        {
            public int? is_activate { get; set; }

            public int? is_form_submit { get; set; }

            public int? is_credit_grant { get; set; }

            public int? is_purchase { get; set; }

            public int? is_wan_jian { get; set; }

            public int? is_valid_clue { get; set; }

            public int? is_firstday_roi { get; set; }

            public int? is_register { get; set; }

            public int? is_order_submit { get; set; }

            public int? is_add_wechat { get; set; }

            public int? is_app_invoked { get; set; }

            public int? is_multi_conversion { get; set; }

            public int? is_ad_watch_times { get; set; }

            public int? is_order_paied { get; set; }

            public deepConversionType[] deep_conversion_types { get; set; }
        }

        public class deepConversionType
        {
            public string desc { get; set; }

            public int deep_conversion_type { get; set; }
        }

        /// <summary>
        /// All three members are required longs; for example, a request that sets advertiser_id and
        /// unit_id but forgets day_budget holds 0 for day_budget, not a missing value.
        /// </summary>
        [Serializable]
        public class updateDayBudgetRequest
        {
            public long advertiser_id { get; set; }

            public long unit_id { get; set; }

            public long day_budget { get; set; }
        }

        /// <summary>
        /// Like updateDayBudgetRequest, every member is a required long, so an unset bid holds 0.
        /// </summary>
        [Serializable]
        public class updateBidRequest
        {
            public long advertiser_id { get; set; }

            public long unit_id { get; set; }

            public long bid { get; set; }
        }

        /// <summary>
        /// Only advertiser_id and unit_id are plain longs; every other member is nullable or a
        /// reference, so a partial update can set, for example, only unit_name and leave bid,
        /// day_budget, target and the rest null.
        /// </summary>
        [Serializable]
        public class updateRequest
        {
            public long advertiser_id { get; set; }

            public long unit_id { get; set; }

            public long? template_id { get; set; }

            public int? use_app_market { get; set; }

            public string unit_name { get; set; }

            public long? bid { get; set; }

            public long? cpa_bid { get; set; }

            public long? deep_conversion_bid { get; set; }

            public string begin_time { get; set; }

            public string end_time { get; set; }

            public string schedule_time { get; set; }

            public long? day_budget { get; set; }

            public long[] day_budget_schedule { get; set; }

            public int? url_type { get; set; }

            public int? web_uri_type { get; set; }

            public string url { get; set; }

            public long? app_id { get; set; }

            public int? show_mode { get; set; }

            public int? speed { get; set; }

            public Target target { get; set; }
        }

        /// <summary>
        /// Holds only the unit id; a plain long, so an unfilled value reads as 0.
        /// </summary>
        public class updateResponse
        {
            public long unit_id { get; set; }
        }

        /// <summary>
        /// put_status is a plain int and so always has a value, 0 when unset; unit_id and unit_ids
        /// let the request name one unit or several, and nothing here stops both from being filled.
        /// </summary>
        [Serializable]
        public class updateStatusRequest
        {
            public long advertiser_id { get; set; }

            public long? unit_id { get; set; }

            public int put_status { get; set; }

            public long[] unit_ids { get; set; }
        }

        /// <summary>
        /// The only response class here marked Serializable; it mirrors the request's single id and
        /// id array, both of which may be null.
        /// </summary>
        [Serializable]
        public class updateStatusResponse
        {
            public long? unit_id { get; set; }

            public long[] unit_ids { get; set; }
        }
    }
}
