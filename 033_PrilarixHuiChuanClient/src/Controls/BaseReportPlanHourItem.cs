/*
 * Exposes one hourly plan report record as a grid row whose properties are display strings for
 * each report column. Row identity comes from the platform and account in DBIndex plus three
 * entries of Key, used as day number, hour and plan id. Names are read through this item's indexer
 * from account, group and plan columns, and every metric is read by its PlanReportHour column and
 * formatted by DisplayHelper as a whole number, a decimal or a percentage. Missing text values and
 * unmapped codes become empty strings rather than null.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using System;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Each property is computed on every read from the item's current column values, so nothing is
    /// cached and a changed column shows up the next time the grid reads the property.
    /// </summary>
    public class BaseReportPlanHourItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account and the three key entries with "§" between them, so two items
        /// with the same five parts produce the same key string and count as the same row.
        /// </summary>
        public override string GetKey()
        {
            return platid + "§" + accountid + "§" + (string)Key[0] + "§" + (string)Key[1] + "§" + (string)Key[2];
        }

        /// <summary>
        /// Platform and account come from DBIndex rather than from the column data, so they stay
        /// fixed for the item however its columns change.
        /// </summary>
        public int platid => DBIndex.Plat;

        public long accountid => DBIndex.ID;

        /// <summary>
        /// A null account name column yields an empty string, so the grid never receives null for
        /// this cell.
        /// </summary>
        public string accountname => (string)this[Prilarix.Data.V3.HuiChuan.Account.AccountName] ?? "";

        /// <summary>
        /// Always an empty string; no column is read for the device.
        /// </summary>
        public string device => "";

        public string hour
        {
            get
            {
                // Key[1] is the starting hour and the label spans one hour, e.g. 9 gives "9-10";
                // 23 gives "23-24" because the end hour is not wrapped back to 0.
                int h1 = (int)Key[1];
                int h2 = h1 + 1;

                return h1 + "-" + h2;
            }
        }

        /// <summary>
        /// Key[0] holds a day number that GetDateTimeByDay turns into a date, shown as year, month
        /// and day, e.g. "2024-01-05" style output.
        /// </summary>
        public string day => ((int)Key[0]).GetDateTimeByDay().ToString("yyyy-MM-dd");

        /// <summary>
        /// The group id column is stored as a string and parsed with MyConvert.ToLong, with 0L
        /// passed as the second argument.
        /// </summary>
        public long groupid => MyConvert.ToLong((string)this[GroupList.GroupId], 0L);

        public string groupname => (string)this[GroupList.GroupName] ?? "";

        /// <summary>
        /// The plan id is the third key entry, parsed the same way as the group id.
        /// </summary>
        public long planid => MyConvert.ToLong((string)Key[2], 0L);

        public string planname => (string)this[PlanList.PlanName] ?? "";

        public string objectivetype
        {
            get
            {
                // Objective codes are single bits (1, 2, 4, 8, 16, 32) and only these six have
                // labels; null, any other value, or a combination such as 3 falls through to an
                // empty string.
                int? type = (int?)this[PlanReportHour.ObjectiveType];
                if (type != null)
                {
                    switch (type)
                    {
                        case 1: return "触达量";
                        case 2: return "销售";
                        case 4: return "应用安装";
                        case 8: return "应用下载";
                        case 16: return "应用主动使用";
                        case 32: return "应用新增激活";
                    }
                }
                return "";
            }
        }

        public string deliverymode
        {
            get
            {
                // The raw int is cast straight to EDeliveryMode; a C# enum cast does not check
                // that the value is a defined member, so whatever ToDesc returns for an undefined
                // value is what the cell shows. Null gives an empty string.
                int? mode = (int?)this[PlanReportHour.DeliveryMode];
                if (mode != null)
                {
                    return ((EDeliveryMode)mode.Value).ToDesc();
                }
                return "";
            }
        }

        public string chargetype
        {
            get
            {
                // Handled like delivery mode: a null charge type gives an empty string, otherwise
                // the int is cast to EChargeType without a range check and described by ToDesc.
                int? type = (int?)this[PlanReportHour.ChargeType];
                if (type != null)
                {
                    return ((EChargeType)type.Value).ToDesc();
                }
                return "";
            }
        }

        /// <summary>
        /// Count columns are unboxed as long?, so each must hold a boxed long or null; a boxed int
        /// in one of these columns would throw on the cast.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[PlanReportHour.Display]);

        public string click => DisplayHelper.Long((long?)this[PlanReportHour.Click]);

        /// <summary>
        /// Money values are read as double? and go through the plain decimal formatter, not the
        /// percentage one.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)this[PlanReportHour.Cost]);

        /// <summary>
        /// Rate columns such as CTR use DoublePercent, while per-unit costs CPC and CPM below use
        /// the plain decimal formatter.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.CTR]);

        public string cpc => DisplayHelper.Double((double?)this[PlanReportHour.CPC]);

        public string cpm => DisplayHelper.Double((double?)this[PlanReportHour.CPM]);

        /// <summary>
        /// Conversion counts, one per conversion type, all read as long? and shown as whole
        /// numbers.
        /// </summary>
        public string deepbindingconversion => DisplayHelper.Long((long?)this[PlanReportHour.DeepBindingConversion]);

        public string bindingconversion => DisplayHelper.Long((long?)this[PlanReportHour.BindingConversion]);

        public string downloadcreate_conversion => DisplayHelper.Long((long?)this[PlanReportHour.DownloadCreate_conversion]);

        public string downloaded_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Downloaded_conversion]);

        public string activate_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Activate_conversion]);

        public string completeregistrationapi_conversion => DisplayHelper.Long((long?)this[PlanReportHour.CompleteRegistrationApi_conversion]);

        public string addtocartapi_conversion => DisplayHelper.Long((long?)this[PlanReportHour.AddToCartApi_conversion]);

        public string purchaseapi_conversion => DisplayHelper.Long((long?)this[PlanReportHour.PurchaseApi_conversion]);

        public string retained_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Retained_conversion]);

        public string viewcontent_conversion => DisplayHelper.Long((long?)this[PlanReportHour.ViewContent_conversion]);

        public string search_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Search_conversion]);

        public string formsubmit_conversion => DisplayHelper.Long((long?)this[PlanReportHour.FormSubmit_conversion]);

        public string phone_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Phone_conversion]);

        public string download_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Download_conversion]);

        public string addtocart_conversion => DisplayHelper.Long((long?)this[PlanReportHour.AddToCart_conversion]);

        public string addtowishlist_conversion => DisplayHelper.Long((long?)this[PlanReportHour.AddToWishlist_conversion]);

        public string initiatecheckout_conversion => DisplayHelper.Long((long?)this[PlanReportHour.InitiateCheckout_conversion]);

        public string purchase_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Purchase_conversion]);

        public string completeregistration_conversion => DisplayHelper.Long((long?)this[PlanReportHour.CompleteRegistration_conversion]);

        public string consult_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Consult_conversion]);

        public string other_conversion => DisplayHelper.Long((long?)this[PlanReportHour.Other_conversion]);

        /// <summary>
        /// Scheme and attached-creative phone and form counts are also whole-number long? columns.
        /// </summary>
        public string scheme_schemenum => DisplayHelper.Long((long?)this[PlanReportHour.Scheme_schemeNum]);

        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[PlanReportHour.AttachCreative_phoneClick]);

        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[PlanReportHour.AttachCreative_formSubmit]);

        /// <summary>
        /// All seven-day and daily state columns here, including the cost state ones, are read as
        /// long? and shown through the whole-number formatter.
        /// </summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[PlanReportHour.SevenDayConsume]);

        public string sevendayconversion => DisplayHelper.Long((long?)this[PlanReportHour.SevenDayConversion]);

        public string sevendaycoststate => DisplayHelper.Long((long?)this[PlanReportHour.SevenDayCostState]);

        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[PlanReportHour.SevenDayDeepConversion]);

        public string daycoststate => DisplayHelper.Long((long?)this[PlanReportHour.DayCostState]);

        /// <summary>
        /// Amount and paid rate are read as double? and shown as plain decimals; paidrate does not
        /// use the percentage formatter used by the cvr columns.
        /// </summary>
        public string acceptamount => DisplayHelper.Double((double?)this[PlanReportHour.AcceptAmount]);

        public string paidstate => DisplayHelper.Long((long?)this[PlanReportHour.PaidState]);

        public string amount => DisplayHelper.Double((double?)this[PlanReportHour.Amount]);

        public string paidrate => DisplayHelper.Double((double?)this[PlanReportHour.PaidRate]);

        /// <summary>
        /// Video play counts, including the counts at the 25, 50, 75, 90 and 100 percent progress
        /// marks, are whole numbers.
        /// </summary>
        public string video_playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_playNum]);

        public string video_effectplaynum => DisplayHelper.Long((long?)this[PlanReportHour.Video_effectPlayNum]);

        public string video_p25playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_p25PlayNum]);

        public string video_p50playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_p50PlayNum]);

        public string video_p75playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_p75PlayNum]);

        public string video_p90playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_p90PlayNum]);

        public string video_p100playnum => DisplayHelper.Long((long?)this[PlanReportHour.Video_p100PlayNum]);

        /// <summary>
        /// View-time cvr is formatted as a plain decimal, unlike the other cvr columns below, which
        /// use DoublePercent.
        /// </summary>
        public string video_viewtimecvr => DisplayHelper.Double((double?)this[PlanReportHour.Video_viewTimeCvr]);

        /// <summary>
        /// From here the columns come in cvr/cpa pairs per conversion type: the conversion rate
        /// uses DoublePercent and the cost per action uses the plain decimal formatter, all from
        /// double? values.
        /// </summary>
        public string bindingcvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.BindingCvr]);

        public string bindingcpa => DisplayHelper.Double((double?)this[PlanReportHour.BindingCpa]);

        public string deepbindingcvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.DeepBindingCvr]);

        public string deepbindingcpa => DisplayHelper.Double((double?)this[PlanReportHour.DeepBindingCpa]);

        public string downloadcreate_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.DownloadCreate_cvr]);

        public string downloadcreate_cpa => DisplayHelper.Double((double?)this[PlanReportHour.DownloadCreate_cpa]);

        public string downloaded_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Downloaded_cvr]);

        public string downloaded_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Downloaded_cpa]);

        public string activate_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Activate_cvr]);

        public string activate_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Activate_cpa]);

        public string completeregistrationapi_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.CompleteRegistrationApi_cvr]);

        public string completeregistrationapi_cpa => DisplayHelper.Double((double?)this[PlanReportHour.CompleteRegistrationApi_cpa]);

        public string addtocartapi_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.AddToCartApi_cvr]);

        public string addtocartapi_cpa => DisplayHelper.Double((double?)this[PlanReportHour.AddToCartApi_cpa]);

        public string purchaseapi_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.PurchaseApi_cvr]);

        public string purchaseapi_cpa => DisplayHelper.Double((double?)this[PlanReportHour.PurchaseApi_cpa]);

        public string retained_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Retained_cvr]);

        public string retained_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Retained_cpa]);

        public string viewcontent_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.ViewContent_cvr]);

        public string viewcontent_cpa => DisplayHelper.Double((double?)this[PlanReportHour.ViewContent_cpa]);

        public string search_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Search_cvr]);

        public string search_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Search_cpa]);

        public string formsubmit_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.FormSubmit_cvr]);

        public string formsubmit_cpa => DisplayHelper.Double((double?)this[PlanReportHour.FormSubmit_cpa]);

        public string phone_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Phone_cvr]);

        public string phone_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Phone_cpa]);

        public string download_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Download_cvr]);

        public string download_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Download_cpa]);

        public string addtocart_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.AddToCart_cvr]);

        public string addtocart_cpa => DisplayHelper.Double((double?)this[PlanReportHour.AddToCart_cpa]);

        public string addtowishlist_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.AddToWishlist_cvr]);

        public string addtowishlist_cpa => DisplayHelper.Double((double?)this[PlanReportHour.AddToWishlist_cpa]);

        public string initiatecheckout_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.InitiateCheckout_cvr]);

        public string initiatecheckout_cpa => DisplayHelper.Double((double?)this[PlanReportHour.InitiateCheckout_cpa]);

        public string purchase_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Purchase_cvr]);

        public string purchase_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Purchase_cpa]);

        public string completeregistration_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.CompleteRegistration_cvr]);

        public string completeregistration_cpa => DisplayHelper.Double((double?)this[PlanReportHour.CompleteRegistration_cpa]);

        public string consult_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Consult_cvr]);

        public string consult_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Consult_cpa]);

        public string other_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Other_cvr]);

        public string other_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Other_cpa]);

        public string scheme_cvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Scheme_cvr]);

        public string scheme_cpa => DisplayHelper.Double((double?)this[PlanReportHour.Scheme_cpa]);

        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.SevenDayCvr]);

        public string sevendaycpa => DisplayHelper.Double((double?)this[PlanReportHour.SevenDayCpa]);

        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.SevenDayDeepCvr]);

        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[PlanReportHour.SevenDayDeepCpa]);

        /// <summary>
        /// Video effective-play and finish-play rates and costs follow the same pairing: the rate
        /// is a percentage and the cost a decimal.
        /// </summary>
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Video_effectPlayCvr]);

        public string video_effectplaycpa => DisplayHelper.Double((double?)this[PlanReportHour.Video_effectPlayCpa]);

        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.Video_finishPlayCvr]);

        public string video_finishplaycpa => DisplayHelper.Double((double?)this[PlanReportHour.Video_finishPlayCpa]);

        /// <summary>
        /// Attached-creative phone and form click-through rates are both shown as percentages from
        /// double? columns.
        /// </summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.AttachCreative_phoneCtr]);

        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[PlanReportHour.AttachCreative_formCtr]);
    }
}
