/*
 * Wraps one row of a plan-level report as a grid item. Each column is a read-only property that
 * pulls a raw value from the base item's indexer and turns it into display text. Row identity
 * comes from the base item's DBIndex (platform and account) plus the first element of Key, which
 * GetKey joins into one string. Name columns fall back to "-" when the stored name is null, and
 * code columns map an integer to an enum description. Metric columns pass a nullable long or
 * double to DisplayHelper.Long, Double or DoublePercent. Every getter carries
 * MethodImplOptions.NoInlining, so the JIT keeps each one as a separate call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using Prilarix.SDKV3.Feed;
using QuaveNor.Feed;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own. All state sits in the base ExGridDataItem and is reached
    /// through DBIndex, Key and the indexer, keyed by members of GroupList, PlanList, the HuiChuan
    /// Account type and PlanReportConvertStatis. Each property reads the current stored value on
    /// every call, so nothing here caches or goes stale.
    /// </summary>
    public class BaseReportPlanStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key by joining three parts with underscores: the platform index, the
        /// account id and the first Key element cast to string. Putting platform and account first
        /// keeps two rows apart when they share the same first key element but come from different
        /// platforms or accounts. Because the parts are joined as text, the key's format changes if
        /// any part's ToString output changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Key[0] is cast directly with no null check, so Key must hold at least one element
            // before GetKey is called.
            return platid.ToString() +
                   "_" +
                   accountid.ToString() +
                   "_" +
                   (string) Key[0];
        }

        /// <summary>
        /// Reads the platform number from the base item's DBIndex. Besides being the first part of
        /// GetKey, this value decides many columns below: for most conversion count getters further
        /// down, only platform 0 returns data and any other value returns "-".
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.Plat; }
        }

        /// <summary>
        /// Reads the account id from the same DBIndex as platid, so both key parts always come from
        /// one index object.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Unlike the name getters, this cast has no null fallback. A group id that was never
        /// stored makes this getter throw instead of returning a placeholder.
        /// </summary>
        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (long) this[GroupList.GroupId]; }
        }

        /// <summary>
        /// Shows "-" in place of a missing group name, so the grid never displays an empty cell for
        /// it.
        /// </summary>
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast succeeds for a string or null. Any other stored type throws
                // InvalidCastException here, before the null check runs.
                string name = (string) this[GroupList.GroupName];
                // Example: a stored null gives "-", and a stored "Brand A" is returned unchanged,
                // since ToString on a string returns the same instance.
                return name == null ? "-" : name.ToString();
            }
        }

        /// <summary>
        /// Reads the same first Key element that GetKey uses, here as a long, and has no null
        /// fallback.
        /// </summary>
        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (long) Key[0]; }
        }

        /// <summary>
        /// Same null-to-"-" rule as groupname, applied to the plan name column.
        /// </summary>
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string name = (string) this[PlanList.PlanName];
                return name == null ? "-" : name.ToString();
            }
        }

        /// <summary>
        /// Same null-to-"-" rule, reading the account name. The column member is given by its fully
        /// qualified name rather than through the static using of HuiChuan.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string name = (string) this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                return name == null ? "-" : name.ToString();
            }
        }

        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "???"; }
        }

        /// <summary>
        /// Takes no row data. Every item returns whatever BaseReport_PlanStatic.GetDayText yields
        /// at the moment the property is read, so all rows show the same day text.
        /// </summary>
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return BaseReport_PlanStatic.GetDayText(); }
        }

        /// <summary>
        /// Maps the stored objective code to the description of a matching EObjectiveType member.
        /// Only the exact values 1, 2, 4, 8, 16 and 32 are recognised. A combined value such as 3
        /// (1 plus 2) matches none of the checks and falls through to "-", as does 0 or any other
        /// unlisted number.
        /// </summary>
        public string objectivetype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? code = null;
                code = (int?) this[PlanReportConvertStatis.ObjectiveType];
                // A missing code skips all comparisons and goes straight to the "-" placeholder.
                if (code != null)
                {
                    // The checks run in order and return at the first match. Since each compares
                    // for equality with a single power of two, the order does not change the
                    // result.
                    if (code == 1)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.SitesLinks);
                    if (code == 2)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.ApplicationPromotion);
                    if (code == 4)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.CommodityBroadcasting);
                    if (code == 8)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.StoreVisits);
                    if (code == 16)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.PotentialApplication);
                    if (code == 32)
                        return HuichuanEnumnExtensions.ToDesc(EObjectiveType.WeChatPotentialApplications);
                }

                // Shared fallback for both a null code and an unrecognised code, so the grid
                // cannot tell these two cases apart.
                return "-";
            }
        }

        /// <summary>
        /// Turns the stored delivery-mode code into text by casting it straight to EDeliveryMode.
        /// Unlike objectivetype, there is no list of accepted values here.
        /// </summary>
        public string deliverymode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? code = null;
                code = (int?) this[PlanReportConvertStatis.DeliveryMode];
                if (code != null)
                {
                    // Any integer passes through this cast, including one with no named
                    // EDeliveryMode member. The text shown for such a value depends entirely on
                    // what ToDesc returns for it.
                    return HuichuanEnumnExtensions.ToDesc((EDeliveryMode) code);
                }

                return "-";
            }
        }

        /// <summary>
        /// Same pattern as deliverymode, applied to EChargeType. A null code gives "-", and any
        /// other integer is cast and described without a range check.
        /// </summary>
        public string chargetype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? code = null;
                code = (int?) this[PlanReportConvertStatis.ChargeType];
                if (code != null)
                {
                    return HuichuanEnumnExtensions.ToDesc((EChargeType) code);
                }

                return "-";
            }
        }

        /// <summary>
        /// Metric columns follow one pattern: read a nullable number from the indexer and pass it
        /// to a DisplayHelper formatter. Counts go through Long, money and averages through Double,
        /// and ratios through DoublePercent. If the indexer returns a boxed object, the value must
        /// be a long or null for this cast to work; a boxed int would throw InvalidCastException.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Display]); }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Click]); }
        }

        /// <summary>
        /// Money column, so it is read as double? and formatted with Double rather than Long.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Cost]); }
        }

        /// <summary>
        /// Click-through rate is a ratio, so it uses DoublePercent. The underlying value must be a
        /// double for the cast to succeed.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.CTR]); }
        }

        /// <summary>
        /// Average cost per click and per thousand impressions (the next getter) are both doubles
        /// shown through Double.
        /// </summary>
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CPC]); }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CPM]); }
        }

        /// <summary>
        /// Conversion counts from here through other_conversion share one shape: read a nullable
        /// long and format it with Long. Unlike the counts further down the file, none of them
        /// depend on platid.
        /// </summary>
        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.DownloadCreate_conversion]); }
        }

        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Activate_conversion]); }
        }

        /// <summary>
        /// Written as a block-bodied getter but does the same work as its neighbours.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?) this[PlanReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Phone_conversion]); }
        }

        /// <summary>
        /// Counts from download_conversion to other_conversion use the same column family as the
        /// API-based counts above, each read from its own PlanReportConvertStatis member.
        /// </summary>
        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Other_conversion]); }
        }

        /// <summary>
        /// Scheme and attached-creative counts are also plain Long columns with no platform
        /// condition.
        /// </summary>
        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// All four seven-day columns, including consume and cost state, are read as long? and
        /// formatted with Long. Changing any of them to a double in the stored data would make this
        /// cast throw.
        /// </summary>
        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.SevenDayConversion]); }
        }

        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.SevenDayDeepConversion]); }
        }

        /// <summary>
        /// Reads the daily cost state as a long count, the same way as the seven-day cost state
        /// above.
        /// </summary>
        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.DayCostState]); }
        }

        /// <summary>
        /// Accept amount and amount are money values read as double? and shown through Double.
        /// </summary>
        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.AcceptAmount]); }
        }

        /// <summary>
        /// Paid state is stored and shown as a long count, not as a money value.
        /// </summary>
        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.PaidState]); }
        }

        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Amount]); }
        }

        /// <summary>
        /// The paid rate is formatted with Double, not DoublePercent, so it appears in the same
        /// style as amounts rather than as a percentage.
        /// </summary>
        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.PaidRate]); }
        }

        /// <summary>
        /// Video play counts from here through the quartile columns are all nullable longs shown
        /// through Long.
        /// </summary>
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_effectPlayNum]); }
        }


        /// <summary>
        /// The p25 to p100 getters read one column each for how many plays reached that share of
        /// the video. They are independent reads, so one missing value does not affect the others.
        /// </summary>
        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_p25PlayNum]); }
        }


        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_p50PlayNum]); }
        }


        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_p75PlayNum]); }
        }


        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_p90PlayNum]); }
        }


        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// Although named as a conversion rate, this column is formatted with Double, not the
        /// DoublePercent used by the other cvr columns.
        /// </summary>
        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here the conversion types come in cvr and cpa pairs. The cvr member is a ratio
        /// shown through DoublePercent, and the cpa member is a cost per action shown through
        /// Double. A new pair should follow the same split so its two cells are formatted
        /// consistently.
        /// </summary>
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.BindingCvr]); }
        }

        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.DeepBindingCvr]); }
        }


        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DeepBindingCpa]); }
        }


        /// <summary>
        /// The download-create pair reads DownloadCreate_cvr and DownloadCreate_cpa, matching the
        /// downloadcreate_conversion count above.
        /// </summary>
        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.DownloadCreate_cvr]); }
        }


        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DownloadCreate_cpa]); }
        }

        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Downloaded_cvr]); }
        }


        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Downloaded_cpa]); }
        }

        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Activate_cvr]); }
        }


        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Activate_cpa]); }
        }

        /// <summary>
        /// The API-reported registration, add-to-cart and purchase pairs below mirror the matching
        /// *_conversion counts, each reading its own member.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.CompleteRegistrationApi_cvr]); }
        }


        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.AddToCartApi_cvr]); }
        }


        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.PurchaseApi_cvr]); }
        }


        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Retained_cvr]); }
        }


        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.ViewContent_cvr]); }
        }


        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ViewContent_cpa]); }
        }

        /// <summary>
        /// The search, form-submit, phone and download pairs keep the same percent-then-cost
        /// layout.
        /// </summary>
        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Search_cvr]); }
        }


        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Search_cpa]); }
        }

        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.FormSubmit_cvr]); }
        }


        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Phone_cvr]); }
        }


        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Download_cvr]); }
        }


        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Download_cpa]); }
        }

        /// <summary>
        /// Add-to-cart and add-to-wishlist pairs, distinct from the API-based add-to-cart pair
        /// above, read non-API members.
        /// </summary>
        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.AddToCart_cvr]); }
        }


        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.AddToWishlist_cvr]); }
        }


        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.InitiateCheckout_cvr]); }
        }


        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.InitiateCheckout_cpa]); }
        }

        /// <summary>
        /// Purchase, registration, consult and other pairs finish the per-conversion-type rate and
        /// cost columns.
        /// </summary>
        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Purchase_cvr]); }
        }


        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.CompleteRegistration_cvr]); }
        }


        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Consult_cvr]); }
        }


        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Consult_cpa]); }
        }

        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Other_cvr]); }
        }


        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Other_cpa]); }
        }

        /// <summary>
        /// The scheme pair reads its own cvr and cpa members, separate from the scheme_schemenum
        /// count.
        /// </summary>
        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Scheme_cvr]); }
        }


        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Scheme_cpa]); }
        }

        /// <summary>
        /// Seven-day rate and cost pairs follow the same DoublePercent and Double split as the
        /// other pairs.
        /// </summary>
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.SevenDayCvr]); }
        }


        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.SevenDayDeepCvr]); }
        }


        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// Video effect-play and finish-play pairs turn play events into a rate and a cost,
        /// formatted like the conversion pairs.
        /// </summary>
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Video_effectPlayCvr]); }
        }


        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Video_effectPlayCpa]); }
        }


        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.Video_finishPlayCvr]); }
        }


        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.Video_finishPlayCpa]); }
        }


        /// <summary>
        /// Attached-creative phone and form rates are ratios, so both use DoublePercent.
        /// </summary>
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.AttachCreative_phoneCtr]); }
        }

        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.AttachCreative_formCtr]); }
        }

        /// <summary>
        /// The overall conversion count and its cost are shown for every platform. This differs
        /// from most of the count columns that follow, which are tied to platid.
        /// </summary>
        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Conv]); }
        }

        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ConvCost]); }
        }

        /// <summary>
        /// Dialogue, guest and fleave each come as a count read as long? and a cost read as
        /// double?. None of these six getters checks platid.
        /// </summary>
        public string dialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Dialogue]); }
        }

        public string dialoguecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DialogueCost]); }
        }

        public string guest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Guest]); }
        }

        public string guestcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.GuestCost]); }
        }

        public string fleave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Fleave]); }
        }

        public string fleavecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.FleaveCost]); }
        }

        /// <summary>
        /// ITR, WSR and CAR are ratios shown through DoublePercent, with no platform condition.
        /// </summary>
        public string itr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.ITR]); }
        }

        public string wsr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.WSR]); }
        }

        public string car
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?) this[PlanReportConvertStatis.CAR]); }
        }

        /// <summary>
        /// From here, most count getters return data only when platid is 0 and return "-" for any
        /// other platform without reading the indexer. For example, with platid 2 this returns "-"
        /// even if DeepConv holds a number.
        /// </summary>
        public string deepconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.DeepConv]);
                return "-";
            }
        }

        /// <summary>
        /// The cost getters paired with the platform-conditioned counts have no platid check. On
        /// platforms other than 0 the count cell shows "-" while this cell still shows whatever
        /// DeepConvCost holds.
        /// </summary>
        public string deepconvcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DeepConvCost]); }
        }

        /// <summary>
        /// Invalid conversions are tied to platform 0 in the same way as deepconv. There is no
        /// matching cost getter.
        /// </summary>
        public string invalidconv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.InvalidConv]);
                return "-";
            }
        }

        /// <summary>
        /// The six kfconv counts each return data only for platform 0, and each is followed by an
        /// unconditioned cost getter reading the matching KfConvNCost member.
        /// </summary>
        public string kfconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv1]);
                return "-";
            }
        }

        public string kfconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv1Cost]); }
        }

        public string kfconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv2]);
                return "-";
            }
        }

        public string kfconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv2Cost]); }
        }

        /// <summary>
        /// Same platform-0 condition as kfconv1 and kfconv2; only the member read differs.
        /// </summary>
        public string kfconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv3]);
                return "-";
            }
        }

        public string kfconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv3Cost]); }
        }

        public string kfconv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv4]);
                return "-";
            }
        }

        public string kfconv4cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv4Cost]); }
        }

        /// <summary>
        /// The last two kfconv counts keep the platid condition, so all six behave the same across
        /// platforms.
        /// </summary>
        public string kfconv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv5]);
                return "-";
            }
        }

        public string kfconv5cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv5Cost]); }
        }

        public string kfconv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.KfConv6]);
                return "-";
            }
        }

        public string kfconv6cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.KfConv6Cost]); }
        }

        /// <summary>
        /// The wx-related counts (click, button click, copy, open, scan) are each shown only for
        /// platform 0. Their cost getters are read for every platform.
        /// </summary>
        public string clickwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.ClickWx]);
                return "-";
            }
        }

        public string clickwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ClickWxCost]); }
        }

        public string clickbtnwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.ClickBtnWx]);
                return "-";
            }
        }

        public string clickbtnwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ClickBtnWxCost]); }
        }

        public string copywx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.CopyWx]);
                return "-";
            }
        }

        public string copywxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CopyWxCost]); }
        }

        /// <summary>
        /// With platid 0 this returns the formatted OpenWx count, and with any other platid it
        /// returns "-" without reading the indexer.
        /// </summary>
        public string openwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.OpenWx]);
                return "-";
            }
        }

        public string openwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.OpenWxCost]); }
        }

        public string scanwx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.ScanWx]);
                return "-";
            }
        }

        public string scanwxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ScanWxCost]); }
        }

        /// <summary>
        /// The submit, phone, download, register and login counts keep the platform-0 condition.
        /// This phone count reads a different member from phone_conversion, which has no platform
        /// check.
        /// </summary>
        public string submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Submit]);
                return "-";
            }
        }

        public string submitcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.SubmitCost]); }
        }

        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Phone]);
                return "-";
            }
        }

        public string phonecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.PhoneCost]); }
        }

        /// <summary>
        /// Reads PlanReportConvertStatis.Download, separate from the Download_conversion member
        /// used by download_conversion.
        /// </summary>
        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Download]);
                return "-";
            }
        }

        public string downloadcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DownloadCost]); }
        }

        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Register]);
                return "-";
            }
        }

        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.RegisterCost]); }
        }

        public string login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Login]);
                return "-";
            }
        }

        public string logincost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.LoginCost]); }
        }

        /// <summary>
        /// The dialoguezx count and its cost are separate from the unconditioned dialogue pair
        /// above and read their own members.
        /// </summary>
        public string dialoguezx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.DialogueZx]);
                return "-";
            }
        }

        public string dialoguezxcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.DialogueZxCost]); }
        }

        /// <summary>
        /// Cart, order, payment, signup and activity counts are each conditioned on platform 0,
        /// with their cost getters left unconditioned.
        /// </summary>
        public string cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Cart]);
                return "-";
            }
        }

        public string cartcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.CartCost]); }
        }

        /// <summary>
        /// Named forder, but it reads PlanReportConvertStatis.Order. Anything that looks up this
        /// column by property name must use forder, while ordercost keeps the plain name.
        /// </summary>
        public string forder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Order]);
                return "-";
            }
        }

        public string ordercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.OrderCost]); }
        }

        public string payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Payment]);
                return "-";
            }
        }

        public string paymentcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.PaymentCost]); }
        }

        /// <summary>
        /// Signup and activity follow the same count-and-cost layout as the commerce columns before
        /// them.
        /// </summary>
        public string signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Signup]);
                return "-";
            }
        }

        public string signupcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.SignupCost]); }
        }

        public string activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.Activity]);
                return "-";
            }
        }

        public string activitycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.ActivityCost]); }
        }

        /// <summary>
        /// The three tconv counts close the platform-0 conditioned group. Each count is followed by
        /// a TConvNCost getter that is read for every platform.
        /// </summary>
        public string tconv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.TConv1]);
                return "-";
            }
        }

        public string tconv1cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.TConv1Cost]); }
        }

        public string tconv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.TConv2]);
                return "-";
            }
        }

        public string tconv2cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.TConv2Cost]); }
        }

        /// <summary>
        /// Last platform-conditioned count in the class. With platid 0 it returns the formatted
        /// TConv3 value, and otherwise it returns "-".
        /// </summary>
        public string tconv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (platid == 0)
                    return DisplayHelper.Long((long?) this[PlanReportConvertStatis.TConv3]);
                return "-";
            }
        }

        public string tconv3cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?) this[PlanReportConvertStatis.TConv3Cost]); }
        }
    }
}
