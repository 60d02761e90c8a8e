/*
 * Presents one row of a per-creative report grid as read-only text properties. Each property reads
 * a typed value from the row through the base class indexer, using column constants from the
 * HuiChuan data model. The row's identity combines the platform and account from the base DBIndex
 * with the first element of Key, which GetKey joins into one string. Name columns turn null into
 * an empty string, id columns are unboxed directly, and metric columns are cast to nullable long
 * or double and passed to a DisplayHelper formatter. The day column comes from a static selection
 * on BaseReport_IdeaStatic rather than from the row, and every count column from deepconv onward
 * is blank unless the platform index is 0.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Grid row item for the creative statistics report. Every public member is a getter that
    /// recomputes its value from the base row on each access, because the class declares no fields
    /// of its own.
    /// </summary>
    public class BaseReportIdeaStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins the platform, the account and the first key element with underscores, so rows that
        /// share a Key[0] but belong to different accounts or platforms still get distinct keys.
        /// For example, Plat 0, ID 123 and Key[0] "456" give "0_123_456".
        /// </summary>
        public override string GetKey()
        {
            // Key[0] must be a string or null: any other boxed type makes the explicit cast throw
            // InvalidCastException, and a null is concatenated as nothing, giving for example
            // "0_123_".
            return this.platid + "_" + this.accountid + "_" + (string)this.Key[0];
        }

        /// <summary>
        /// Platform index taken from the base DBIndex. The summary-region count getters compare it
        /// with 0 to decide whether to show a value or an empty string.
        /// </summary>
        public int platid =>base.DBIndex.Plat;
        /// <summary>
        /// Account id taken from the base DBIndex; it is the middle part of the string GetKey
        /// returns.
        /// </summary>
        public long accountid =>base.DBIndex.ID;
        /// <summary>
        /// Numeric form of the same Key[0] string that GetKey uses, converted through
        /// MyConvert.ToLong with 0L passed as its second argument.
        /// </summary>
        public long ideaid => MyConvert.ToLong((string)base.Key[0], 0L);

        #region 基础
        /// <summary>
        /// Title read from the IdeaList column set. A cell holding a non-string value throws on the
        /// cast, and a null becomes an empty string, so the grid never receives null for this cell.
        /// </summary>
        public string title
        {
            get
            {
                var val = (string)this[IdeaList.Title];
                // ToString on a string returns the same instance, so the non-null branch passes
                // the value through unchanged.
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Follows the same null-to-empty pattern as title, but reads from the
        /// IdeaReportConvertStatis column set instead of IdeaList.
        /// </summary>
        public string ideastyle
        {
            get
            {
                var val = (string)this[IdeaReportConvertStatis.IdeaStyle];
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Objective type as text, with the same string cast and the same empty-string fallback for
        /// a null cell.
        /// </summary>
        public string objectivetype
        {
            get
            {
                var val = (string)this[IdeaReportConvertStatis.ObjectiveType];
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Group id, unboxed straight from the GroupList.GroupId column.
        /// </summary>
        public long groupid
        {
            get
            {
                // Unlike the name columns, there is no null check here. A null cell makes the
                // unboxing throw NullReferenceException, and a cell boxed as int or another type
                // throws InvalidCastException, so the row must carry a long in this column.
                var val = (long)this[GroupList.GroupId];
                return val;
            }
        }
        /// <summary>
        /// Group name with the empty-string fallback. Because it is a string cast, a missing name
        /// does not throw, unlike groupid.
        /// </summary>
        public string groupname
        {
            get
            {
                var val = (string)this[GroupList.GroupName];
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Plan id, unboxed the same way as groupid, so it has the same requirement: a non-null
        /// long must be present in PlanList.PlanId.
        /// </summary>
        public long planid
        {
            get
            {
                var val = (long)this[PlanList.PlanId];
                return val;
            }
        }
        /// <summary>
        /// Plan name read from PlanList, with null shown as an empty string.
        /// </summary>
        public string planname
        {
            get
            {
                var val = (string)this[PlanList.PlanName];
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Account name read from the Account column set, with null shown as an empty string. This
        /// is the only account-level text on the row; accountid comes from DBIndex instead.
        /// </summary>
        public string accountname
        {
            get
            {
                var val = (string)this[Account.AccountName];
                if (val != null) return val.ToString(); else return "";
            }
        }
        /// <summary>
        /// Always returns an empty string; no device column is read for this report.
        /// </summary>
        public string device
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Taken from a static call rather than from the row, so every row shows the same day, and
        /// all rows pick up a new value the next time they are read after GetSelectedDay returns
        /// something different.
        /// </summary>
        public string day
        {
            get
            {
                return BaseReport_IdeaStatic.GetSelectedDay();
            }
        }
        /// <summary>
        /// Metric getters cast the cell to a nullable type before formatting, so a missing value
        /// reaches DisplayHelper as null instead of throwing. A value boxed as a different numeric
        /// type, such as an int under a long? cast, still throws InvalidCastException.
        /// </summary>
        public string display
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Display]);
        }
        /// <summary>
        /// Click count, cast to long? and formatted with DisplayHelper.Long like display.
        /// </summary>
        public string click
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Click]);
        }
        /// <summary>
        /// Cost, CPC and CPM are read as double? and go through DisplayHelper.Double. Whole counts
        /// such as display and click go through DisplayHelper.Long.
        /// </summary>
        public string cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Cost]);
        }
        /// <summary>
        /// The click-through ratio uses DoublePercent. The stored value is passed as is, so any
        /// scaling into a percentage is left to DisplayHelper.
        /// </summary>
        public string ctr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CTR]);
        }
        /// <summary>
        /// Reads its own CPC column instead of dividing cost by click here, so it shows whatever
        /// the data source supplied.
        /// </summary>
        public string cpc
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPC]);
        }
        public string cpm
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CPM]);
        }
       
        /// <summary>
        /// The per-event conversion counts from here through other_conversion all use the same
        /// pattern: one column constant each, cast to long?, formatted with DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepBindingConversion]);
        }
        public string bindingconversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.BindingConversion]);
        }
        /// <summary>
        /// Read from the DownloadCreate_conversion column. Its rate and cost partners are
        /// downloadcreate_cvr and downloadcreate_cpa in the conversion-rate region.
        /// </summary>
        public string downloadcreate_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DownloadCreate_conversion]);
        }
        public string downloaded_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Downloaded_conversion]);
        }
        public string activate_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activate_conversion]);
        }
        /// <summary>
        /// The api-suffixed events read columns separate from their plain counterparts
        /// (completeregistration_conversion, addtocart_conversion, purchase_conversion), so the two
        /// are never summed here.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistrationApi_conversion]);
        }
        public string addtocartapi_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCartApi_conversion]);
        }
        public string purchaseapi_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PurchaseApi_conversion]);
        }
        public string retained_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Retained_conversion]);
        }
        public string viewcontent_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ViewContent_conversion]);
        }
        public string search_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Search_conversion]);
        }
        public string formsubmit_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.FormSubmit_conversion]);
        }
        public string phone_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone_conversion]);
        }
        public string download_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download_conversion]);
        }
        public string addtocart_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToCart_conversion]);
        }
        public string addtowishlist_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AddToWishlist_conversion]);
        }
        public string initiatecheckout_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InitiateCheckout_conversion]);
        }
        public string purchase_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Purchase_conversion]);
        }
        public string completeregistration_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CompleteRegistration_conversion]);
        }
        public string consult_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Consult_conversion]);
        }
        public string other_conversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Other_conversion]);
        }
        /// <summary>
        /// The scheme count is formatted as a whole number; its rate and cost appear later as
        /// scheme_cvr and scheme_cpa.
        /// </summary>
        public string scheme_schemenum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Scheme_schemeNum]);
        }
        /// <summary>
        /// The attached-creative phone and form counts are whole numbers. Their ratios,
        /// attachcreative_phonectr and attachcreative_formctr, are the only attached-creative
        /// values in the rate region.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_phoneClick]);
        }
        public string attachcreative_formsubmit
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.AttachCreative_formSubmit]);
        }
        /// <summary>
        /// Read as long? and formatted as a whole number, like the seven-day conversion and state
        /// columns below. A present value must therefore be boxed as long, not double.
        /// </summary>
        public string sevendayconsume
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConsume]);
        }
        public string sevendayconversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayConversion]);
        }
        /// <summary>
        /// The state columns (sevendaycoststate, daycoststate, paidstate) are formatted with
        /// DisplayHelper.Long like counts, so whatever integer the column holds is shown as a
        /// number.
        /// </summary>
        public string sevendaycoststate
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayCostState]);
        }
        public string sevendaydeepconversion
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.SevenDayDeepConversion]);
        }
        public string daycoststate
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DayCostState]);
        }
        /// <summary>
        /// Amount-type columns (acceptamount, amount) are read as double? and formatted with
        /// DisplayHelper.Double.
        /// </summary>
        public string acceptamount
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AcceptAmount]);
        }
        public string paidstate
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.PaidState]);
        }
        public string amount
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Amount]);
        }
        /// <summary>
        /// Passed through DisplayHelper.Double rather than DoublePercent, unlike the cvr columns in
        /// the next region.
        /// </summary>
        public string paidrate
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaidRate]);
        }
        /// <summary>
        /// Video play counts, including the effective-play count, are read as long? and formatted
        /// as whole numbers.
        /// </summary>
        public string video_playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_playNum]);
        }
        public string video_effectplaynum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_effectPlayNum]);
        }
        /// <summary>
        /// The progress-bucket counts p25 through p100 each read their own column. None of them is
        /// derived from video_playnum or from another bucket.
        /// </summary>
        public string video_p25playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p25PlayNum]);
        }
        public string video_p50playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p50PlayNum]);
        }
        public string video_p75playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p75PlayNum]);
        }
        public string video_p90playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p90PlayNum]);
        }
        public string video_p100playnum
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Video_p100PlayNum]);
        }
        /// <summary>
        /// Despite the cvr suffix, this goes through DisplayHelper.Double, not DoublePercent.
        /// </summary>
        public string video_viewtimecvr
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_viewTimeCvr]);
        }
        #endregion
        #region 转化率统计
        /// <summary>
        /// The conversion-rate region holds pairs: a *_cvr value formatted with DoublePercent and a
        /// *_cpa value formatted with Double. Each reads its own precomputed column instead of
        /// being derived from the counts in the basic region.
        /// </summary>
        public string bindingcvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.BindingCvr]);
        }
        /// <summary>
        /// Cost per binding conversion as a plain double. A null cell reaches DisplayHelper.Double
        /// as null, so a row without conversions does not throw here.
        /// </summary>
        public string bindingcpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.BindingCpa]);
        }
        /// <summary>
        /// The deep binding pair mirrors bindingcvr and bindingcpa, using the DeepBinding columns.
        /// </summary>
        public string deepbindingcvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DeepBindingCvr]);
        }
        public string deepbindingcpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepBindingCpa]);
        }
        public string downloadcreate_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.DownloadCreate_cvr]);
        }
        public string downloadcreate_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCreate_cpa]);
        }
        public string downloaded_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Downloaded_cvr]);
        }
        public string downloaded_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Downloaded_cpa]);
        }
        public string activate_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Activate_cvr]);
        }
        public string activate_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Activate_cpa]);
        }
        /// <summary>
        /// The api-suffixed rate pairs read columns separate from the plain completeregistration,
        /// addtocart and purchase pairs further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cvr]);
        }
        public string completeregistrationapi_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistrationApi_cpa]);
        }
        public string addtocartapi_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCartApi_cvr]);
        }
        public string addtocartapi_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCartApi_cpa]);
        }
        public string purchaseapi_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.PurchaseApi_cvr]);
        }
        public string purchaseapi_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PurchaseApi_cpa]);
        }
        public string retained_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Retained_cvr]);
        }
        public string retained_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Retained_cpa]);
        }
        public string viewcontent_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ViewContent_cvr]);
        }
        public string viewcontent_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ViewContent_cpa]);
        }
        public string search_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Search_cvr]);
        }
        public string search_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Search_cpa]);
        }
        public string formsubmit_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.FormSubmit_cvr]);
        }
        public string formsubmit_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FormSubmit_cpa]);
        }
        /// <summary>
        /// The phone rate pair belongs to phone_conversion in the basic region, not to the
        /// platform-gated phone count in the summary region.
        /// </summary>
        public string phone_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Phone_cvr]);
        }
        public string phone_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Phone_cpa]);
        }
        public string download_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Download_cvr]);
        }
        public string download_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Download_cpa]);
        }
        public string addtocart_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToCart_cvr]);
        }
        public string addtocart_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToCart_cpa]);
        }
        public string addtowishlist_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AddToWishlist_cvr]);
        }
        public string addtowishlist_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.AddToWishlist_cpa]);
        }
        public string initiatecheckout_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.InitiateCheckout_cvr]);
        }
        public string initiatecheckout_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.InitiateCheckout_cpa]);
        }
        public string purchase_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Purchase_cvr]);
        }
        public string purchase_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Purchase_cpa]);
        }
        public string completeregistration_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CompleteRegistration_cvr]);
        }
        public string completeregistration_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CompleteRegistration_cpa]);
        }
        public string consult_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Consult_cvr]);
        }
        public string consult_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Consult_cpa]);
        }
        public string other_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Other_cvr]);
        }
        public string other_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Other_cpa]);
        }
        /// <summary>
        /// Scheme rate pair, the partner of scheme_schemenum.
        /// </summary>
        public string scheme_cvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Scheme_cvr]);
        }
        public string scheme_cpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Scheme_cpa]);
        }
        /// <summary>
        /// The seven-day rate pairs use the same cvr/cpa split as the per-event pairs above.
        /// </summary>
        public string sevendaycvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayCvr]);
        }
        public string sevendaycpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayCpa]);
        }
        public string sevendaydeepcvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.SevenDayDeepCvr]);
        }
        public string sevendaydeepcpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SevenDayDeepCpa]);
        }
        /// <summary>
        /// The video effective-play and finish-play pairs follow the cvr/cpa split, unlike
        /// video_viewtimecvr, which uses plain Double.
        /// </summary>
        public string video_effectplaycvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_effectPlayCvr]);
        }
        public string video_effectplaycpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_effectPlayCpa]);
        }
        public string video_finishplaycvr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.Video_finishPlayCvr]);
        }
        public string video_finishplaycpa
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.Video_finishPlayCpa]);
        }
        /// <summary>
        /// Both attached-creative ratios are percent-formatted and have no cpa partner.
        /// </summary>
        public string attachcreative_phonectr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_phoneCtr]);
        }
        public string attachcreative_formctr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.AttachCreative_formCtr]);
        }
        #endregion
        #region 汇总统计
        /// <summary>
        /// In the summary region, conv, dialogue, guest and fleave are shown for every platform.
        /// Each count from deepconv onward is an empty string unless platid is 0.
        /// </summary>
        public string conv
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Conv]);
        }
        /// <summary>
        /// Cost per conversion as a plain double, shown regardless of platform like every *cost
        /// getter in this region.
        /// </summary>
        public string convcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ConvCost]);
        }
        public string dialogue
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Dialogue]);
        }
        public string dialoguecost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DialogueCost]);
        }
        /// <summary>
        /// The guest count is not gated on platid, so it is formatted for all platforms together
        /// with guestcost.
        /// </summary>
        public string guest
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Guest]);
        }
        public string guestcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.GuestCost]);
        }
        public string fleave
        {
            get => DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Fleave]);
        }
        public string fleavecost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.FleaveCost]);
        }
        /// <summary>
        /// ITR, WSR and CAR are ratios and use DoublePercent, the only percent columns in the
        /// summary region.
        /// </summary>
        public string itr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.ITR]);
        }
        public string wsr
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.WSR]);
        }
        public string car
        {
            get => DisplayHelper.DoublePercent((double?)this[IdeaReportConvertStatis.CAR]);
        }
        /// <summary>
        /// When platid is not 0, the conditional returns "" without reading the indexer, so a
        /// missing or wrongly typed DeepConv cell cannot throw on other platforms. For platid 0, a
        /// null cell is still passed to DisplayHelper.Long.
        /// </summary>
        public string deepconv
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DeepConv]) : "";
        }
        /// <summary>
        /// The cost partner is not gated on platid, so it is formatted for every platform even when
        /// deepconv on the same row is an empty string.
        /// </summary>
        public string deepconvcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DeepConvCost]);
        }
        /// <summary>
        /// Gated on platform 0 like deepconv; this class has no cost column paired with it.
        /// </summary>
        public string invalidconv
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.InvalidConv]) : "";
        }
        /// <summary>
        /// kfconv1 to kfconv6 each pair a platform-gated count with a cost getter that is not
        /// gated.
        /// </summary>
        public string kfconv1
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv1]) : "";
        }
        public string kfconv1cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv1Cost]);
        }
        public string kfconv2
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv2]) : "";
        }
        public string kfconv2cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv2Cost]);
        }
        public string kfconv3
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv3]) : "";
        }
        public string kfconv3cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv3Cost]);
        }
        public string kfconv4
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv4]) : "";
        }
        public string kfconv4cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv4Cost]);
        }
        public string kfconv5
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv5]) : "";
        }
        public string kfconv5cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv5Cost]);
        }
        public string kfconv6
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.KfConv6]) : "";
        }
        public string kfconv6cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.KfConv6Cost]);
        }
        /// <summary>
        /// The WeChat-related counts (clickwx, clickbtnwx, copywx, openwx, scanwx) use the same
        /// rule: the count is blank off platform 0, and the matching cost is always formatted.
        /// </summary>
        public string clickwx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ClickWx]) : "";
        }
        public string clickwxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ClickWxCost]);
        }
        public string clickbtnwx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ClickBtnWx]) : "";
        }
        public string clickbtnwxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ClickBtnWxCost]);
        }
        public string copywx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.CopyWx]) : "";
        }
        public string copywxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CopyWxCost]);
        }
        public string openwx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.OpenWx]) : "";
        }
        public string openwxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OpenWxCost]);
        }
        public string scanwx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.ScanWx]) : "";
        }
        public string scanwxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ScanWxCost]);
        }
        /// <summary>
        /// Submit, phone, download, register, login and dialoguezx counts all depend on platid
        /// being 0. Each one's cost partner reads a separate *Cost column.
        /// </summary>
        public string submit
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Submit]) : "";
        }
        public string submitcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SubmitCost]);
        }
        public string phone
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Phone]) : "";
        }
        public string phonecost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PhoneCost]);
        }
        public string download
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Download]) : "";
        }
        public string downloadcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DownloadCost]);
        }
        public string register
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Register]) : "";
        }
        public string registercost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.RegisterCost]);
        }
        public string login
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Login]) : "";
        }
        public string logincost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.LoginCost]);
        }
        public string dialoguezx
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.DialogueZx]) : "";
        }
        public string dialoguezxcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.DialogueZxCost]);
        }
        /// <summary>
        /// The cart, order, payment, signup and activity counts continue the same gated-count,
        /// ungated-cost pairing to the end of the region.
        /// </summary>
        public string cart
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Cart]) : "";
        }
        public string cartcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.CartCost]);
        }
        /// <summary>
        /// Exposed as forder, but reads the Order column; its partner ordercost reads OrderCost.
        /// </summary>
        public string forder
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Order]) : "";
        }
        public string ordercost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.OrderCost]);
        }
        public string payment
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Payment]) : "";
        }
        public string paymentcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.PaymentCost]);
        }
        public string signup
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Signup]) : "";
        }
        public string signupcost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.SignupCost]);
        }
        public string activity
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.Activity]) : "";
        }
        public string activitycost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.ActivityCost]);
        }

        /// <summary>
        /// tconv1 to tconv3 follow the same rule as the other summary counts: empty off platform 0,
        /// with the cost getter formatted for every platform.
        /// </summary>
        public string tconv1
        {
            get=> platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv1]) : "";
        }
        /// <summary>
        /// Reads TConv1Cost as double?. It is not tied to tconv1 being shown, so it still appears
        /// when platid is not 0.
        /// </summary>
        public string tconv1cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv1Cost]);
        }
        /// <summary>
        /// Second of the three tconv counts, gated on platid in the same way as tconv1.
        /// </summary>
        public string tconv2
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv2]) : "";
        }
        public string tconv2cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv2Cost]);
        }
        /// <summary>
        /// Last gated count in the class. tconv3cost after it is formatted for every platform.
        /// </summary>
        public string tconv3
        {
            get => platid == 0 ? DisplayHelper.Long((long?)this[IdeaReportConvertStatis.TConv3]) : "";
        }
        public string tconv3cost
        {
            get => DisplayHelper.Double((double?)this[IdeaReportConvertStatis.TConv3Cost]);
        }
        #endregion
    }
}
