/*
 * Plain data types for an advertising report call, nested inside ReportService. ReportAdGetReq
 * carries the advertiser id, date range, paging, grouping, ordering and an optional
 * ReportAdGetFilter, and ReportAdGetRsp pairs a PageInfo with a list of ReportAdGetItem rows. The
 * partial ReportCampaignGetItem gains metric and campaign properties here. Property names are
 * snake_case while the backing fields use camelCase, so the public names form the outward shape of
 * each object. None of the members validates or transforms its value; each accessor only stores
 * and returns it.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class ReportCampaignGetItem
        {
            /// <summary>
            /// Holds the count behind submit_certification_count; like the other metrics in this
            /// class it is a double, so a fractional value round-trips unchanged.
            /// </summary>
            private double submitCertificationCount;
            public double submit_certification_count
            {
                get { return submitCertificationCount; }
                set { submitCertificationCount = value; }
            }



/// <summary>
/// Backing field for approval_count; its name does not follow the camelCase pattern of the
/// neighbouring fields, so find it through the property rather than by name.
/// </summary>
private double ergmav7mdx;
            public double approval_count
            {
                get { return ergmav7mdx; }
                set { ergmav7mdx = value; }
            }



/// <summary>
/// First-order, first-rental-order and commute-first-pay counts below follow the same pattern of a
/// double field and a get/set pair with no checks.
/// </summary>
private double firstOrderCount;
            public double first_order_count
            {
                get { return firstOrderCount; }
                set { firstOrderCount = value; }
            }



private double firstRentalOrderCount;
            public double first_rental_order_count
            {
                get { return firstRentalOrderCount; }
                set { firstRentalOrderCount = value; }
            }



private double commuteFirstPayCount;
            public double commute_first_pay_count
            {
                get { return commuteFirstPayCount; }
                set { commuteFirstPayCount = value; }
            }



            /// <summary>
            ///  广告组Id
            /// </summary>
            private long campaignId;
            /// <summary>
            /// A long, so ids beyond the int range are kept without loss; the default of 0 means no
            /// id was set.
            /// </summary>
            public long campaign_id
            {
                get { return campaignId; }
                set { campaignId = value; }
            }



/// <summary>
/// Null until assigned, since the field has no initialiser.
/// </summary>
private string campaignName;
            public string campaign_name
            {
                get { return campaignName; }
                set { campaignName = value; }
            }



        }


        /// <summary>
        /// Request object for the ad-level report; only its properties are shown, so any rule
        /// linking the fields is applied by whatever code consumes it.
        /// </summary>
        public class ReportAdGetReq
        {
            /// <summary>
            ///  广告账户id
            /// </summary>
            public long advertiser_id { get; set; }



            /// <summary>
            /// A full DateTime, so any time-of-day part travels with the date; nothing here checks
            /// that start_date is on or before end_date.
            /// </summary>
            public DateTime start_date { get; set; }



            public DateTime end_date { get; set; }



            /// <summary>
            /// Nullable, so leaving page and page_size unset gives null instead of 0, which lets a
            /// caller tell "not given" apart from an explicit value.
            /// </summary>
            public int? page { get; set; }



            public int? page_size { get; set; }



            /// <summary>
            ///  聚合维度
            /// </summary>
            public List<string> group_by { get; set; }



            /// <summary>
            ///  时间维度
            /// </summary>
            public string time_granularity { get; set; }



            /// <summary>
            /// Optional; null means no filter object is attached to the request.
            /// </summary>
            public ReportAdGetFilter filtering { get; set; }



            /// <summary>
            ///  排序字段
            /// </summary>
            public string order_field { get; set; }



            /// <summary>
            /// A free string with no validation, paired with order_field to choose the sort
            /// direction.
            /// </summary>
            public string order_type { get; set; }




        }

        /// <summary>
        /// Filter criteria for the ad report; each list property narrows by several values and
        /// stays null unless assigned.
        /// </summary>
        public class ReportAdGetFilter
        {
            public List<string> campaign_ids { get; set; }



            /// <summary>
            /// A single string, unlike the id filters, so it matches one name value rather than a
            /// set.
            /// </summary>
            public string ad_name { get; set; }



            public List<string> ad_ids { get; set; }



            public List<string> creative_ids { get; set; }



            public List<string> inventory_types { get; set; }



            public List<string> pricings { get; set; }



            public List<string> image_modes { get; set; }



            public List<string> creative_material_modes { get; set; }



            /// <summary>
            /// The only id filter typed as long; campaign, ad and creative ids are strings, so ids
            /// must be converted to match each property.
            /// </summary>
            public List<long> material_ids { get; set; }



            public List<string> landing_types { get; set; }



            /// <summary>
            /// One status string rather than a list, so only a single status can be given.
            /// </summary>
            public string status { get; set; }




        }

        /// <summary>
        /// Response wrapper; page_info describes the paging of the result and list holds the rows
        /// of that page.
        /// </summary>
        public class ReportAdGetRsp
        {
            public PageInfo page_info { get; set; }



            /// <summary>
            /// May be null when no rows were assigned, so callers should check before iterating.
            /// </summary>
            public List<ReportAdGetItem> list { get; set; }



        }


        public partial class ReportAdGetItem
        {
            /// <summary>
            /// Backing field for advertiser_id, the only property declared on this part of the
            /// partial class.
            /// </summary>
            private long advertiserId;
            private long adId;
            private string adName;
            private string adId2;
            private long show2;
            private long click2;
            private long convert2;
            private double cost2;
            private long active2;
            private long activeRegister;
            private long downloadStart;
            private long clickInstall;
            private long installFinish;
            private long followCount;
            private long shareCount;
            private long appInstallCount;
            private long appActivateCount;
            private long dialCount;
            private long effectiveClickCount;
            private double costPerClick;
            private long formSubmitCount;
            private long couponCount;
            private long mapSearch;
            private long button3;
            private long consultCount;
            private long qq2;
            private long lottery2;
            private long productShowCount;
            private long orderCount;
            private long payCount;
            private long shopCount;
            private long cartCount;
            private double costPerAction;
            private long pageViewCount;
            private long consultEffective;
            private long bounceCount;
            private long stayCount;
            private long detailViewCount;
            private long mobileViewCount;
            private long dspCount;
            private long exposureCount;
            private long blockCount;
            private long play100FeedBreak;
            private long advancedCreativePhoneClick;
            private long advancedCreativeCounselClick;
            private long advancedCreativeFormClick;
            private long profileCount;
            private long comment3;
            private long like3;
            private long follow3;
            private long groupJoinCount;
            private long iesChallengeClick;
            private long imAddCount;
            private double costPerImAdd;
            private long nextDayOpen;
            private double nextDayOpenRate;
            private double avgCost;
            private double avgDuration;
            private int deepConvert;
            private int gameAddiction;
            private int loanCompletion;
            private int playCompleteCount;
            private int effectiveBidCount;
            private int ageRangeCount;
            private int genderCount;
            private int couponValue;
            private int couponSinglePage;
            private int osCount;
            private int networkCount;
            private int carrierCount;
            private int interestCount;
            private double costPerPayOrder;
            private double lubanOrderRoi;
            private int hourlyBidCount;
            private double avgBid;
            private int cpmCount;
            private int cpaCount;
            private int ctrCount;
            private int conversionRateCount;
            private int activationRateCount;
            private double cpmPrice;
            private int lubanLiveSlidecartClickCount;
            private int followRateCount;
            private double lubanLivePayOrderCount;
            private double likePrice;
            private double commentPrice;
            private double attributionWechatLogin30dCount;
            private double installPrice;
            private double activatePrice;
            private double registerPrice;
            private double attributionWechatPay30dAmount;
            private int budgetSpentCount;
            private double averagePlayTimePerPlay;
            private int advancedCreativeCouponAddition;
            private int advancedCreativeFormSubmit;
            private int cardShow;
            private int locationClick;
            private int auditCount;
            private int clickLandingPage;
            private int clickShopwindow;
            private int clickWebsite;
            private int clickDownload;
            private int clickCallDy;
            private double roiSpent;
            private double approvalCount;
            private double estimatedCost;
            private double estimatedRevenue;
            private double commuteFirstPayCount;
            private long campaignId;
            private string campaignName;

            /// <summary>
            /// Plain get/set over advertiserId, matching the accessor style used for the campaign
            /// item above.
            /// </summary>
            public long advertiser_id
            {
                get { return advertiserId; }
                set { advertiserId = value; }
            }
        }

    }
}
