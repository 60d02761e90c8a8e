/*
 * Holds the metric values of one ad report item and the parameters of a creative report request as
 * plain data. Each public snake_case property reads and writes exactly one private field. The
 * setters do no validation, conversion or other work, so the value read back is the value last
 * set. No two of these properties share a backing field, so setting one metric never changes
 * another. Every accessor is marked NoInlining, so each read or write is a real method call that
 * the JIT does not fold into the caller.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportAdGetItem
        {
            /// <summary>
            /// Counts such as this one are int, so they reach at most 2147483647. A caller who adds
            /// past that limit in default unchecked arithmetic passes a wrapped negative number,
            /// and the setter stores it without complaint.
            /// </summary>
            public int loan_credit { [MethodImpl(MethodImplOptions.NoInlining)] get { return effectiveBidCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { effectiveBidCount = value; } }

            public int download { [MethodImpl(MethodImplOptions.NoInlining)] get { return ageRangeCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { ageRangeCount = value; } }

            public int message { [MethodImpl(MethodImplOptions.NoInlining)] get { return genderCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { genderCount = value; } }

            /// <summary>
            /// coupon and coupon_single_page each keep their own field. Setting coupon to 4 leaves
            /// coupon_single_page at whatever it already held.
            /// </summary>
            public int coupon { [MethodImpl(MethodImplOptions.NoInlining)] get { return couponValue; } [MethodImpl(MethodImplOptions.NoInlining)] set { couponValue = value; } }

            public int coupon_single_page { [MethodImpl(MethodImplOptions.NoInlining)] get { return couponSinglePage; } [MethodImpl(MethodImplOptions.NoInlining)] set { couponSinglePage = value; } }

            public int redirect_to_shop { [MethodImpl(MethodImplOptions.NoInlining)] get { return osCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { osCount = value; } }

            public int poi_collect { [MethodImpl(MethodImplOptions.NoInlining)] get { return networkCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { networkCount = value; } }
            public int poi_address_click { [MethodImpl(MethodImplOptions.NoInlining)] get { return carrierCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { carrierCount = value; } }

            /// <summary>
            /// luban_order_cnt is an int while the amount below it is a double. Assigning 12.5 to
            /// this count does not compile without an explicit cast, and that cast truncates the
            /// value to 12.
            /// </summary>
            public int luban_order_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return interestCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { interestCount = value; } }

            public double luban_order_stat_amount { [MethodImpl(MethodImplOptions.NoInlining)] get { return costPerPayOrder; } [MethodImpl(MethodImplOptions.NoInlining)] set { costPerPayOrder = value; } }

            /// <summary>
            /// If a caller works out this ratio in double arithmetic with a zero denominator, the
            /// result is Infinity or NaN rather than an exception. The setter stores that value
            /// unchanged.
            /// </summary>
            public double luban_order_roi { [MethodImpl(MethodImplOptions.NoInlining)] get { return lubanOrderRoi; } [MethodImpl(MethodImplOptions.NoInlining)] set { lubanOrderRoi = value; } }

            public int luban_live_enter_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return hourlyBidCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { hourlyBidCount = value; } }

            /// <summary>
            /// The type here is double, so fractional values are kept. An int assigned to it
            /// converts implicitly, so 7 is stored as 7.0.
            /// </summary>
            public double live_watch_one_minute_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return avgBid; } [MethodImpl(MethodImplOptions.NoInlining)] set { avgBid = value; } }

            public int luban_live_follow_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return cpmCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { cpmCount = value; } }

            public int live_fans_club_join_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return cpaCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { cpaCount = value; } }

            public int luban_live_comment_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return ctrCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { ctrCount = value; } }

            public int luban_live_share_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return conversionRateCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { conversionRateCount = value; } }

            public int luban_live_gift_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return activationRateCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { activationRateCount = value; } }

            public double luban_live_gift_amount { [MethodImpl(MethodImplOptions.NoInlining)] get { return cpmPrice; } [MethodImpl(MethodImplOptions.NoInlining)] set { cpmPrice = value; } }

            public int luban_live_slidecart_click_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return lubanLiveSlidecartClickCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { lubanLiveSlidecartClickCount = value; } }

            public int luban_live_click_product_cnt { [MethodImpl(MethodImplOptions.NoInlining)] get { return followRateCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { followRateCount = value; } }

            /// <summary>
            /// This count property is typed double like its neighbours below, so a caller can read
            /// it into an int only through an explicit cast.
            /// </summary>
            public double luban_live_pay_order_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return lubanLivePayOrderCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { lubanLivePayOrderCount = value; } }

            public double luban_live_pay_order_stat_cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return likePrice; } [MethodImpl(MethodImplOptions.NoInlining)] set { likePrice = value; } }

            public double wechat_login_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return commentPrice; } [MethodImpl(MethodImplOptions.NoInlining)] set { commentPrice = value; } }

            /// <summary>
            /// This property and the next few are double, so they accept fractional values even
            /// where a caller only ever supplies whole numbers.
            /// </summary>
            public double attribution_wechat_login_30d_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return attributionWechatLogin30dCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { attributionWechatLogin30dCount = value; } }

            public double wechat_first_pay_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return installPrice; } [MethodImpl(MethodImplOptions.NoInlining)] set { installPrice = value; } }

            public double attribution_wechat_first_pay_30d_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return activatePrice; } [MethodImpl(MethodImplOptions.NoInlining)] set { activatePrice = value; } }

            public double wechat_pay_amount { [MethodImpl(MethodImplOptions.NoInlining)] get { return wechatPayAmountValue; } [MethodImpl(MethodImplOptions.NoInlining)] set { wechatPayAmountValue = value; } }
            /// <summary>
            /// Backing field for wechat_pay_amount. As a double it is subject to binary rounding,
            /// so a caller summing 0.1 and 0.2 into it stores 0.30000000000000004, not exactly 0.3.
            /// </summary>
            private double wechatPayAmountValue;

            public double attribution_wechat_pay_30d_amount { [MethodImpl(MethodImplOptions.NoInlining)] get { return attributionWechatPay30dAmount; } [MethodImpl(MethodImplOptions.NoInlining)] set { attributionWechatPay30dAmount = value; } }
            /// <summary>
            /// phone_effective is an int count and follows the same overflow behaviour as the other
            /// int properties.
            /// </summary>
            public int phone_effective { [MethodImpl(MethodImplOptions.NoInlining)] get { return budgetSpentCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { budgetSpentCount = value; } }

            public double average_play_time_per_play { [MethodImpl(MethodImplOptions.NoInlining)] get { return averagePlayTimePerPlay; } [MethodImpl(MethodImplOptions.NoInlining)] set { averagePlayTimePerPlay = value; } }

            public int advanced_creative_coupon_addition { [MethodImpl(MethodImplOptions.NoInlining)] get { return advancedCreativeCouponAddition; } [MethodImpl(MethodImplOptions.NoInlining)] set { advancedCreativeCouponAddition = value; } }

            public int advanced_creative_form_submit { [MethodImpl(MethodImplOptions.NoInlining)] get { return advancedCreativeFormSubmit; } [MethodImpl(MethodImplOptions.NoInlining)] set { advancedCreativeFormSubmit = value; } }

            public int card_show { [MethodImpl(MethodImplOptions.NoInlining)] get { return cardShow; } [MethodImpl(MethodImplOptions.NoInlining)] set { cardShow = value; } }

            public int location_click { [MethodImpl(MethodImplOptions.NoInlining)] get { return locationClick; } [MethodImpl(MethodImplOptions.NoInlining)] set { locationClick = value; } }

            /// <summary>
            /// message_action reads and writes its own field, separate from the one behind the
            /// message property above. The two values can differ freely.
            /// </summary>
            public int message_action { [MethodImpl(MethodImplOptions.NoInlining)] get { return auditCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { auditCount = value; } }

            public int click_landing_page { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickLandingPage; } [MethodImpl(MethodImplOptions.NoInlining)] set { clickLandingPage = value; } }

            public int click_shopwindow { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickShopwindow; } [MethodImpl(MethodImplOptions.NoInlining)] set { clickShopwindow = value; } }

            public int click_website { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickWebsiteValue; } [MethodImpl(MethodImplOptions.NoInlining)] set { clickWebsiteValue = value; } }
            /// <summary>
            /// Backing field for click_website. Being an int, it holds whole counts only.
            /// </summary>
            private int clickWebsiteValue;

            public int click_download { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickDownload; } [MethodImpl(MethodImplOptions.NoInlining)] set { clickDownload = value; } }

            public int click_call_dy { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickCallDy; } [MethodImpl(MethodImplOptions.NoInlining)] set { clickCallDy = value; } }

            /// <summary>
            /// The double properties from here to commute_first_pay_count each wrap a distinct
            /// field. Rounding a value before storing it is left to the caller.
            /// </summary>
            public double submit_certification_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return roiSpent; } [MethodImpl(MethodImplOptions.NoInlining)] set { roiSpent = value; } }

            public double approval_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return approvalCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { approvalCount = value; } }

            public double first_order_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return estimatedCost; } [MethodImpl(MethodImplOptions.NoInlining)] set { estimatedCost = value; } }

            public double first_rental_order_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return estimatedRevenue; } [MethodImpl(MethodImplOptions.NoInlining)] set { estimatedRevenue = value; } }

            public double commute_first_pay_count { [MethodImpl(MethodImplOptions.NoInlining)] get { return commuteFirstPayCount; } [MethodImpl(MethodImplOptions.NoInlining)] set { commuteFirstPayCount = value; } }
            /// <summary>
            /// campaign_id is a long, so identifiers beyond the int range, such as 3000000000, fit
            /// without overflow.
            /// </summary>
            public long campaign_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return campaignId; } [MethodImpl(MethodImplOptions.NoInlining)] set { campaignId = value; } }

            /// <summary>
            /// campaign_name is a reference, and the setter accepts null or an empty string as is.
            /// Any reader must handle both.
            /// </summary>
            public string campaign_name { [MethodImpl(MethodImplOptions.NoInlining)] get { return campaignName; } [MethodImpl(MethodImplOptions.NoInlining)] set { campaignName = value; } }
            /// <summary>
            /// The constructor does no work. Each value stays at its field default, or any
            /// initializer, until a setter runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReportAdGetItem()
            {
            }
        }
        public partial class ReportCreativeGetReq
        {
            /// <summary>
            /// No range check is applied to the advertiser identifier, so any long is stored,
            /// including 0 or a negative value.
            /// </summary>
            private long advertiserId;
            /// <summary>
            /// start_date and end_date have no ordering check, so an end earlier than the start is
            /// kept as given. A DateTime left at its default equals DateTime.MinValue.
            /// </summary>
            private System.DateTime startDate;
            private System.DateTime endDate;
            /// <summary>
            /// page and page_size are nullable so that "not given" (null) stays distinct from 0.
            /// HasValue tells the two apart, and reading .Value on a null one throws
            /// InvalidOperationException.
            /// </summary>
            private Nullable<int> pageValue;
            private Nullable<int> pageSize;
            /// <summary>
            /// group_by stores the list reference itself, not a copy. A caller who adds
            /// "stat_time_day" to that list after assigning it changes what this request holds.
            /// </summary>
            private System.Collections.Generic.List<string> groupBy;
            /// <summary>
            /// time_granularity is a free string that is never checked against a set of allowed
            /// values.
            /// </summary>
            private string timeGranularity;
            /// <summary>
            /// filtering holds a reference to a ReportCreativeGetFilter object, so changes made to
            /// that object after assignment are visible through this request.
            /// </summary>
            private Api.ReportService.ReportCreativeGetFilter filteringValue;
            private string orderField;
            private string orderTypeValue;

            public long advertiser_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return advertiserId; } [MethodImpl(MethodImplOptions.NoInlining)] set { advertiserId = value; } }

            public System.DateTime start_date { [MethodImpl(MethodImplOptions.NoInlining)] get { return startDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { startDate = value; } }

            public System.DateTime end_date { [MethodImpl(MethodImplOptions.NoInlining)] get { return endDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { endDate = value; } }

            /// <summary>
            /// The getter returns the nullable exactly as stored and supplies no default page
            /// number, so a null stays null for whoever reads it.
            /// </summary>
            public Nullable<int> page { [MethodImpl(MethodImplOptions.NoInlining)] get { return pageValue; } [MethodImpl(MethodImplOptions.NoInlining)] set { pageValue = value; } }

            public Nullable<int> page_size { [MethodImpl(MethodImplOptions.NoInlining)] get { return pageSize; } [MethodImpl(MethodImplOptions.NoInlining)] set { pageSize = value; } }

            /// <summary>
            /// The setter also accepts null, so readers of group_by must check for it before
            /// enumerating. Calling foreach on a null list throws NullReferenceException.
            /// </summary>
            public System.Collections.Generic.List<string> group_by { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupBy; } [MethodImpl(MethodImplOptions.NoInlining)] set { groupBy = value; } }

            public string time_granularity { [MethodImpl(MethodImplOptions.NoInlining)] get { return timeGranularity; } [MethodImpl(MethodImplOptions.NoInlining)] set { timeGranularity = value; } }

            /// <summary>
            /// Like group_by, this exposes the stored object directly rather than a snapshot.
            /// </summary>
            public Api.ReportService.ReportCreativeGetFilter filtering { [MethodImpl(MethodImplOptions.NoInlining)] get { return filteringValue; } [MethodImpl(MethodImplOptions.NoInlining)] set { filteringValue = value; } }

            /// <summary>
            /// order_field is stored without validation. An empty string and null are both kept as
            /// given.
            /// </summary>
            public string order_field { [MethodImpl(MethodImplOptions.NoInlining)] get { return orderField; } [MethodImpl(MethodImplOptions.NoInlining)] set { orderField = value; } }
        }
    }
}
