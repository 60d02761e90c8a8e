/*
 * Presents one row of a per-day, per-plan report as display strings for a data grid. The class
 * derives from ExGridDataItem and reads most columns through the inherited indexer, using field
 * constants from the HuiChuan Account, GroupList, PlanList, PlanReport and PlanReportConvert
 * definitions. Platform and account come from DBIndex, while the day and plan come from the two
 * Key elements. Null names fall back to a fixed lookup string, coded values become text through
 * equality tests or enum descriptions, and numbers pass through DisplayHelper as counts, decimals
 * or percentages. GetKey joins platform, account and both key parts into one identity string. Many
 * conversion counts are shown only when platid is 0 and otherwise return the same fallback string.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using log4net;
using System;
using System.Windows;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls {
    /// <summary>
    /// The class declares no fields of its own. Every getter recomputes its text from the base
    /// item's indexer, Key or DBIndex on each read, so nothing here has to be refreshed when those
    /// sources change.
    /// </summary>
    public class BaseReportPlanDayItem : ExGridDataItem {
        /// <summary>
        /// Builds the row identity from four parts, each pair joined by the separator string that
        /// the lookup returns for 9192: platid, accountid, then Key[0] and Key[1] cast to string.
        /// For example, platid 0 and accountid 42 make the key start with "0", the separator, then
        /// "42". Rows that share platform, account and both key parts get equal keys. A null Key
        /// element is concatenated as an empty string, so only the separators mark its place.
        /// </summary>
        public override string GetKey() {
            return platid.ToString() + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + accountid.ToString() + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + (string)Key[0] + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + (string)Key[1];
        }
        /// <summary>
        /// Platform number from DBIndex.Plat. The value 0 is the only one for which the gated
        /// conversion counts near the end of the class read their cells.
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }
        /// <summary>
        /// Account id from DBIndex.ID. It is also the second part of the string GetKey builds.
        /// </summary>
        public long accountid {
            get {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// The cell is cast to string, so a non-null cell must already hold a string. A null cell
        /// yields the lookup string for 19576, the fallback that recurs throughout this class.
        /// </summary>
        public string accountname {
            get {
                var obj = ((string)this[Data.V3.HuiChuan.Account.AccountName]);
                return obj != null ? obj.ToString() : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        /// <summary>
        /// Returns the lookup string for 48788 on every row and never reads a cell, so the value is
        /// the same for all platforms and accounts.
        /// </summary>
        public string device { get { return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(48788); } }
        /// <summary>
        /// Key[0] is unboxed as int and turned into a date by DateTimeHelper.GetDateTimeByDay. The
        /// result is formatted with the pattern string that the lookup returns for 21026.
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21026)); } }
        /// <summary>
        /// The cell is unboxed straight to long with no null check. A null or non-long cell
        /// therefore throws instead of showing a fallback, which differs from the name columns
        /// around it.
        /// </summary>
        public long groupid {
            get {
                return (long)this[Data.V3.HuiChuan.GroupList.GroupId];
            }
        }
        /// <summary>
        /// Same null-to-fallback rule as accountname, applied to the group name cell.
        /// </summary>
        public string groupname {
            get {
                var obj = ((string)this[Data.V3.HuiChuan.GroupList.GroupName]);
                return obj != null ? obj.ToString() : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        /// <summary>
        /// Parses the plan id from Key[1] as text through MyConvert.ToLong, passing 0L as its
        /// second argument. Key[1] is the same value that GetKey appends last, so the id and the
        /// key stay consistent.
        /// </summary>
        public long planid {
            get {
                return MyConvert.ToLong((string)Key[1], 0L);
            }
        }
        /// <summary>
        /// Same null-to-fallback rule as accountname, applied to the plan name cell.
        /// </summary>
        public string planname {
            get {
                var obj = ((string)this[Data.V3.HuiChuan.PlanList.PlanName]);
                return obj != null ? obj.ToString() : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        public string objectivetype {
            get {
                Int32? myobjectivetype = null;
                // The cell must be null or a boxed int. Unboxing a boxed long to int? throws
                // InvalidCastException.
                myobjectivetype = (Int32?)this[Data.V3.HuiChuan.PlanReport.ObjectiveType];
                if (myobjectivetype != null) {
                    // Each test is an exact equality, so only 1, 2, 4, 8, 16 and 32 get their own
                    // strings. A value that combines them, such as 3 (1 and 2) or 6 (2 and 4),
                    // matches none of the tests, as does 0. Those values fall through to the 19576
                    // fallback below.
                    if (myobjectivetype == 1) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(50126);
                    if (myobjectivetype == 2) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(50156);
                    if (myobjectivetype == 4) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(102800);
                    if (myobjectivetype == 8) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(102822);
                    if (myobjectivetype == 16) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(102834);
                    if (myobjectivetype == 32) return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(102846);
                }
                return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        public string deliverymode {
            get {
                Int32? mydeliverymode = null;
                mydeliverymode = ((Int32?)this[Data.V3.HuiChuan.PlanReport.DeliveryMode]);
                // Any int converts to EDeliveryMode, even one without a named member. The text for
                // an unknown code is whatever ToDesc returns for it, and only a null cell reaches
                // the fallback.
                if (mydeliverymode != null) { return ((EDeliveryMode)mydeliverymode.Value).ToDesc(); }
                return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        public string chargetype {
            get {
                Int32? mychargetype = null;
                mychargetype = ((Int32?)this[Data.V3.HuiChuan.PlanReport.ChargeType]);
                // Same shape as deliverymode, using EChargeType. A non-null int is always passed
                // to ToDesc, and only null gives the fallback.
                if (mychargetype != null) { return ((EChargeType)mychargetype.Value).ToDesc(); }
                return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);
            }
        }
        /// <summary>
        /// From here each column unboxes its PlanReport cell to long? or double? and hands it to
        /// DisplayHelper. The cell must be null or exactly the boxed type, because unboxing a boxed
        /// int to long? or a boxed float to double? throws InvalidCastException. How null is
        /// rendered is decided by DisplayHelper.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Click]); } }
        /// <summary>
        /// Cost uses DisplayHelper.Double. The helper that is called, not the stored number,
        /// decides whether a column is shown as a plain decimal or a percentage.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Cost]); } }
        /// <summary>
        /// CTR is a rate and goes through DoublePercent. Any scaling of the stored figure into a
        /// percentage happens inside that helper, not here.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.CTR]); } }
        /// <summary>
        /// CPC and CPM are amounts per unit and use the same plain double formatter as cost.
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.CPM]); } }
        /// <summary>
        /// The conversion-count columns from here down to other_conversion each read a long? cell
        /// from PlanReport and show it as an integer through DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.DeepBindingConversion]); } }
        public string bindingconversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.BindingConversion]); } }
        public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.DownloadCreate_conversion]); } }
        public string downloaded_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Downloaded_conversion]); } }
        public string activate_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Activate_conversion]); } }
        public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistrationApi_conversion]); } }
        public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.AddToCartApi_conversion]); } }
        public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.PurchaseApi_conversion]); } }
        public string retained_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Retained_conversion]); } }
        public string viewcontent_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.ViewContent_conversion]); } }
        public string search_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Search_conversion]); } }
        public string formsubmit_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.FormSubmit_conversion]); } }
        public string phone_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Phone_conversion]); } }
        public string download_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Download_conversion]); } }
        public string addtocart_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.AddToCart_conversion]); } }
        public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.AddToWishlist_conversion]); } }
        public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.InitiateCheckout_conversion]); } }
        public string purchase_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Purchase_conversion]); } }
        public string completeregistration_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistration_conversion]); } }
        public string consult_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Consult_conversion]); } }
        public string other_conversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Other_conversion]); } }
        /// <summary>
        /// The scheme count and the two attach-creative counts are also stored and shown as longs.
        /// </summary>
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Scheme_schemeNum]); } }
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.AttachCreative_phoneClick]); } }
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.AttachCreative_formSubmit]); } }
        /// <summary>
        /// The seven-day and one-day cost-state columns are formatted as longs, so their cells must
        /// hold boxed longs even though they carry state values.
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.SevenDayConsume]); } }
        public string sevendayconversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.SevenDayConversion]); } }
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.SevenDayCostState]); } }
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.SevenDayDeepConversion]); } }
        public string daycoststate { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.DayCostState]); } }
        /// <summary>
        /// acceptamount and amount are doubles, while paidstate between them is a long. Changing a
        /// column's formatter also means changing the boxed type expected in its cell.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.AcceptAmount]); } }
        public string paidstate { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.PaidState]); } }
        public string amount { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Amount]); } }
        /// <summary>
        /// paidrate goes through DisplayHelper.Double, not DoublePercent, so it appears in the same
        /// form as an amount.
        /// </summary>
        public string paidrate { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.PaidRate]); } }
        /// <summary>
        /// Video play counts at the 25, 50, 75, 90 and 100 percent marks follow this line. Each is
        /// a long count formatted by DisplayHelper.Long.
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_playNum]); } }
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_effectPlayNum]); } }
        public string video_p25playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_p25PlayNum]); } }
        public string video_p50playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_p50PlayNum]); } }
        public string video_p75playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_p75PlayNum]); } }
        public string video_p90playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_p90PlayNum]); } }
        public string video_p100playnum { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReport.Video_p100PlayNum]); } }
        /// <summary>
        /// Formatted with Double rather than DoublePercent, unlike the cvr columns that follow.
        /// </summary>
        public string video_viewtimecvr { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Video_viewTimeCvr]); } }
        /// <summary>
        /// From here the columns come in cvr/cpa pairs, one pair per conversion type. Each cvr goes
        /// through DoublePercent and each cpa through Double, so adding a conversion type means
        /// adding both properties with these two helpers.
        /// </summary>
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.BindingCvr]); } }
        public string bindingcpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.BindingCpa]); } }
        public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.DeepBindingCvr]); } }
        public string deepbindingcpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.DeepBindingCpa]); } }
        public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.DownloadCreate_cvr]); } }
        public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.DownloadCreate_cpa]); } }
        public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Downloaded_cvr]); } }
        public string downloaded_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Downloaded_cpa]); } }
        public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Activate_cvr]); } }
        public string activate_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Activate_cpa]); } }
        public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistrationApi_cvr]); } }
        public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistrationApi_cpa]); } }
        public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.AddToCartApi_cvr]); } }
        public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.AddToCartApi_cpa]); } }
        public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.PurchaseApi_cvr]); } }
        public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.PurchaseApi_cpa]); } }
        public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Retained_cvr]); } }
        public string retained_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Retained_cpa]); } }
        public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.ViewContent_cvr]); } }
        public string viewcontent_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.ViewContent_cpa]); } }
        public string search_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Search_cvr]); } }
        public string search_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Search_cpa]); } }
        public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.FormSubmit_cvr]); } }
        public string formsubmit_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.FormSubmit_cpa]); } }
        public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Phone_cvr]); } }
        public string phone_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Phone_cpa]); } }
        public string download_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Download_cvr]); } }
        public string download_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Download_cpa]); } }
        public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.AddToCart_cvr]); } }
        public string addtocart_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.AddToCart_cpa]); } }
        public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.AddToWishlist_cvr]); } }
        public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.AddToWishlist_cpa]); } }
        public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.InitiateCheckout_cvr]); } }
        public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.InitiateCheckout_cpa]); } }
        public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Purchase_cvr]); } }
        public string purchase_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Purchase_cpa]); } }
        public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistration_cvr]); } }
        public string completeregistration_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.CompleteRegistration_cpa]); } }
        public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Consult_cvr]); } }
        public string consult_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Consult_cpa]); } }
        public string other_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Other_cvr]); } }
        public string other_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Other_cpa]); } }
        /// <summary>
        /// The scheme pair uses the same cvr-percent and cpa-decimal split as the pairs above it.
        /// </summary>
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Scheme_cvr]); } }
        public string scheme_cpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Scheme_cpa]); } }
        /// <summary>
        /// The seven-day pairs, plain and deep, keep the same split between DoublePercent for cvr
        /// and Double for cpa.
        /// </summary>
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.SevenDayCvr]); } }
        public string sevendaycpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.SevenDayCpa]); } }
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.SevenDayDeepCpa]); } }
        /// <summary>
        /// The video effect-play and finish-play pairs follow the same cvr/cpa pattern.
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReport.Video_finishPlayCpa]); } }
        /// <summary>
        /// Both attach-creative click rates are percentages and, unlike the pairs above, have no
        /// cpa partner.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReport.AttachCreative_formCtr]); } }
        /// <summary>
        /// The remaining columns read PlanReportConvert fields instead of PlanReport through the
        /// same indexer. Counts use Long and costs use Double, as in the PlanReport columns above.
        /// </summary>
        public string conv { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Conv]); } }
        public string convcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.ConvCost]); } }
        /// <summary>
        /// The conv, dialogue, guest and fleave counts are shown for every platform, while the
        /// counts gated on platid start further down.
        /// </summary>
        public string dialogue { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Dialogue]); } }
        public string dialoguecost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.DialogueCost]); } }
        public string guest { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Guest]); } }
        public string guestcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.GuestCost]); } }
        public string fleave { get { return DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Fleave]); } }
        public string fleavecost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.FleaveCost]); } }
        /// <summary>
        /// ITR, WSR and CAR are rates and are rendered with DoublePercent.
        /// </summary>
        public string itr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReportConvert.ITR]); } }
        public string wsr { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReportConvert.WSR]); } }
        public string car { get { return DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.PlanReportConvert.CAR]); } }
        /// <summary>
        /// Gated column. When platid is not 0, the ternary returns the 19576 fallback without
        /// reading the cell, so the cell's type does not matter. When platid is 0, the cell must be
        /// null or a boxed long. For example, a row with DBIndex.Plat 1 shows the fallback here
        /// even if the cell holds 5.
        /// </summary>
        public string deepconv { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.DeepConv]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        /// <summary>
        /// deepconvcost has no platid check, so it is read and formatted on every platform,
        /// including rows where deepconv shows the fallback.
        /// </summary>
        public string deepconvcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.DeepConvCost]); } }
        /// <summary>
        /// Gated exactly like deepconv: the count is read only when platid is 0.
        /// </summary>
        public string invalidconv { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.InvalidConv]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        /// <summary>
        /// kfconv1 to kfconv6 each pair a gated count with an ungated cost, the same shape as
        /// deepconv and deepconvcost.
        /// </summary>
        public string kfconv1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv1]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv1cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv1Cost]); } }
        public string kfconv2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv2]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv2cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv2Cost]); } }
        public string kfconv3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv3]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv3cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv3Cost]); } }
        public string kfconv4 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv4]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv4cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv4Cost]); } }
        public string kfconv5 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv5]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv5cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv5Cost]); } }
        public string kfconv6 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv6]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string kfconv6cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.KfConv6Cost]); } }
        /// <summary>
        /// The five Wx columns (click, button click, copy, open and scan) keep the gated-count,
        /// ungated-cost shape.
        /// </summary>
        public string clickwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.ClickWx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string clickwxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.ClickWxCost]); } }
        public string clickbtnwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.ClickBtnWx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string clickbtnwxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.ClickBtnWxCost]); } }
        public string copywx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.CopyWx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string copywxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.CopyWxCost]); } }
        public string openwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.OpenWx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string openwxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.OpenWxCost]); } }
        public string scanwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.ScanWx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string scanwxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.ScanWxCost]); } }
        /// <summary>
        /// The submit, phone, download, register and login pairs use the same gating on the count
        /// side only.
        /// </summary>
        public string submit { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Submit]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string submitcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.SubmitCost]); } }
        public string phone { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Phone]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string phonecost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.PhoneCost]); } }
        public string download { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Download]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string downloadcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.DownloadCost]); } }
        public string register { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Register]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string registercost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.RegisterCost]); } }
        public string login { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Login]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string logincost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.LoginCost]); } }
        /// <summary>
        /// The dialoguezx and cart counts are gated on platid 0, and their costs are not.
        /// </summary>
        public string dialoguezx { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.DialogueZx]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string dialoguezxcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.DialogueZxCost]); } }
        public string cart { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Cart]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string cartcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.CartCost]); } }
        /// <summary>
        /// The property forder reads the field PlanReportConvert.Order, and orderCost reads
        /// OrderCost. The property name and the field name differ, so a search for one will not
        /// find the other.
        /// </summary>
        public string forder { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Order]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string ordercost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.OrderCost]); } }
        public string payment { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Payment]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string paymentcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.PaymentCost]); } }
        /// <summary>
        /// The signup and activity counts are gated on platid 0 like the ones above, and their
        /// costs are always read.
        /// </summary>
        public string signup { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Signup]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string signupcost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.SignupCost]); } }
        public string activity { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.Activity]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string activitycost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.ActivityCost]); } }
        /// <summary>
        /// tconv1 to tconv3 close the list with the same gating. Across the class, 27 count
        /// properties check platid, and no property ending in cost does.
        /// </summary>
        public string tconv1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.TConv1]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string tconv1cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.TConv1Cost]); } }
        public string tconv2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.TConv2]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        public string tconv2cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.TConv2Cost]); } }
        public string tconv3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[Data.V3.HuiChuan.PlanReportConvert.TConv3]) : GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576); } }
        /// <summary>
        /// The last column. Like every cost here, it is formatted whatever the platform.
        /// </summary>
        public string tconv3cost { get { return DisplayHelper.Double((double?)this[Data.V3.HuiChuan.PlanReportConvert.TConv3Cost]); } }
    }
}
