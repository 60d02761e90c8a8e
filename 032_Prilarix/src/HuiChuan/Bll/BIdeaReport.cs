/*
 * Builds six fixed lookup tables for idea-level report queries, each mapping a column's alias name
 * to the SqlColumn that produces it. There are three grains: hourly rows from IdeaReportHour,
 * daily rows from IdeaReport plus IdeaReportConvert, and rows from IdeaReportConvertStatis. Each
 * grain has a detail table, which pairs the shared Account, PlanList, GroupList and IdeaList
 * identity columns with that grain's metrics, and a summary table with a short list of metric
 * keys. Every summary key also appears in its detail table, so one name finds both the row column
 * and its totals column. The HuiChuan alias declared inside the namespace is matched before the
 * enclosing Prilarix.HuiChuan namespace, so HuiChuan.X here means Prilarix.Data.V3.HuiChuan.X; the
 * imported Prilarix.Data.V3.Huichuan differs only in letter case and is a separate name.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Holds only static readonly fields, so all six tables are built in text order the first time
    /// any of them is read, and every caller shares the same instances. If any initializer throws,
    /// the runtime wraps the error in a TypeInitializationException. After that, every later access
    /// to any field of this class fails the same way, not just access to the table that caused it.
    /// So one bad entry in a single table makes all six tables unusable. The field is readonly, but
    /// the Dictionary itself is not. Any Add or Remove made through one of these fields is
    /// therefore seen by every other user.
    /// </summary>
    public class BIdeaReport
    {
        /// <summary>
        /// Table for hourly rows, keyed by each column's AliasName. It covers both
        /// IdeaReportHour.Hour and IdeaReportHour.Day, plus Device, IdeaStyle and ObjectiveType, so
        /// a row can be told apart down to the hour. The collection initializer calls Add once per
        /// entry. Two columns with the same AliasName would throw ArgumentException, and a null
        /// AliasName would throw ArgumentNullException, both while the type is being initialized.
        /// Unlike the day and statis tables, this one has no 通用转化 block and takes nothing from
        /// IdeaReportConvert. Reading a missing key with the indexer throws KeyNotFoundException,
        /// while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseHourColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.Account.PlatId.AliasName, HuiChuan.Account.PlatId},
            {HuiChuan.Account.AccountId.AliasName, HuiChuan.Account.AccountId},
            {HuiChuan.Account.AccountName.AliasName, HuiChuan.Account.AccountName},
            {HuiChuan.PlanList.PlanId.AliasName, HuiChuan.PlanList.PlanId},
            {HuiChuan.PlanList.PlanName.AliasName, HuiChuan.PlanList.PlanName},
            {HuiChuan.GroupList.GroupId.AliasName, HuiChuan.GroupList.GroupId},
            {HuiChuan.GroupList.GroupName.AliasName, HuiChuan.GroupList.GroupName},
            {HuiChuan.IdeaList.IdeaId.AliasName, HuiChuan.IdeaList.IdeaId},
            {HuiChuan.IdeaList.Title.AliasName, HuiChuan.IdeaList.Title},
            {HuiChuan.IdeaReportHour.Hour.AliasName, HuiChuan.IdeaReportHour.Hour},
            {HuiChuan.IdeaReportHour.Day.AliasName, HuiChuan.IdeaReportHour.Day},
            {HuiChuan.IdeaReportHour.Device.AliasName, HuiChuan.IdeaReportHour.Device},
            {HuiChuan.IdeaReportHour.IdeaStyle.AliasName, HuiChuan.IdeaReportHour.IdeaStyle},
            {HuiChuan.IdeaReportHour.ObjectiveType.AliasName, HuiChuan.IdeaReportHour.ObjectiveType},

            #region 常规新版
            {HuiChuan.IdeaReportHour.Display.AliasName, HuiChuan.IdeaReportHour.Display},
            {HuiChuan.IdeaReportHour.Click.AliasName, HuiChuan.IdeaReportHour.Click},
            {HuiChuan.IdeaReportHour.Cost.AliasName, HuiChuan.IdeaReportHour.Cost},
            {HuiChuan.IdeaReportHour.CTR.AliasName, HuiChuan.IdeaReportHour.CTR},
            {HuiChuan.IdeaReportHour.CPC.AliasName, HuiChuan.IdeaReportHour.CPC},
            {HuiChuan.IdeaReportHour.CPM.AliasName, HuiChuan.IdeaReportHour.CPM},

            {HuiChuan.IdeaReportHour.DeepBindingConversion.AliasName, HuiChuan.IdeaReportHour.DeepBindingConversion},
            {HuiChuan.IdeaReportHour.BindingConversion.AliasName, HuiChuan.IdeaReportHour.BindingConversion},
            {HuiChuan.IdeaReportHour.DownloadCreate_conversion.AliasName, HuiChuan.IdeaReportHour.DownloadCreate_conversion},
            {HuiChuan.IdeaReportHour.Downloaded_conversion.AliasName, HuiChuan.IdeaReportHour.Downloaded_conversion},
            {HuiChuan.IdeaReportHour.Activate_conversion.AliasName, HuiChuan.IdeaReportHour.Activate_conversion},
            {HuiChuan.IdeaReportHour.CompleteRegistrationApi_conversion.AliasName, HuiChuan.IdeaReportHour.CompleteRegistrationApi_conversion},
            {HuiChuan.IdeaReportHour.AddToCartApi_conversion.AliasName, HuiChuan.IdeaReportHour.AddToCartApi_conversion},
            {HuiChuan.IdeaReportHour.PurchaseApi_conversion.AliasName, HuiChuan.IdeaReportHour.PurchaseApi_conversion},
            {HuiChuan.IdeaReportHour.Retained_conversion.AliasName, HuiChuan.IdeaReportHour.Retained_conversion},
            {HuiChuan.IdeaReportHour.ViewContent_conversion.AliasName, HuiChuan.IdeaReportHour.ViewContent_conversion},
            {HuiChuan.IdeaReportHour.Search_conversion.AliasName, HuiChuan.IdeaReportHour.Search_conversion},
            {HuiChuan.IdeaReportHour.FormSubmit_conversion.AliasName, HuiChuan.IdeaReportHour.FormSubmit_conversion},
            {HuiChuan.IdeaReportHour.Phone_conversion.AliasName, HuiChuan.IdeaReportHour.Phone_conversion},
            {HuiChuan.IdeaReportHour.Download_conversion.AliasName, HuiChuan.IdeaReportHour.Download_conversion},
            {HuiChuan.IdeaReportHour.AddToCart_conversion.AliasName, HuiChuan.IdeaReportHour.AddToCart_conversion},
            {HuiChuan.IdeaReportHour.AddToWishlist_conversion.AliasName, HuiChuan.IdeaReportHour.AddToWishlist_conversion},
            {HuiChuan.IdeaReportHour.InitiateCheckout_conversion.AliasName, HuiChuan.IdeaReportHour.InitiateCheckout_conversion},
            {HuiChuan.IdeaReportHour.Purchase_conversion.AliasName, HuiChuan.IdeaReportHour.Purchase_conversion},
            {HuiChuan.IdeaReportHour.CompleteRegistration_conversion.AliasName, HuiChuan.IdeaReportHour.CompleteRegistration_conversion},
            {HuiChuan.IdeaReportHour.Consult_conversion.AliasName, HuiChuan.IdeaReportHour.Consult_conversion},
            {HuiChuan.IdeaReportHour.Other_conversion.AliasName, HuiChuan.IdeaReportHour.Other_conversion},
            {HuiChuan.IdeaReportHour.Scheme_schemeNum.AliasName, HuiChuan.IdeaReportHour.Scheme_schemeNum},
            {HuiChuan.IdeaReportHour.AttachCreative_phoneClick.AliasName, HuiChuan.IdeaReportHour.AttachCreative_phoneClick},
            {HuiChuan.IdeaReportHour.AttachCreative_formSubmit.AliasName, HuiChuan.IdeaReportHour.AttachCreative_formSubmit},

            #endregion

            {HuiChuan.IdeaReportHour.SevenDayConsume.AliasName, HuiChuan.IdeaReportHour.SevenDayConsume},
            {HuiChuan.IdeaReportHour.SevenDayConversion.AliasName, HuiChuan.IdeaReportHour.SevenDayConversion},

            {HuiChuan.IdeaReportHour.SevenDayCostState.AliasName, HuiChuan.IdeaReportHour.SevenDayCostState},
            {HuiChuan.IdeaReportHour.SevenDayDeepConversion.AliasName, HuiChuan.IdeaReportHour.SevenDayDeepConversion},

            {HuiChuan.IdeaReportHour.DayCostState.AliasName, HuiChuan.IdeaReportHour.DayCostState},
            {HuiChuan.IdeaReportHour.AcceptAmount.AliasName, HuiChuan.IdeaReportHour.AcceptAmount},

            {HuiChuan.IdeaReportHour.PaidState.AliasName, HuiChuan.IdeaReportHour.PaidState},
            {HuiChuan.IdeaReportHour.Amount.AliasName, HuiChuan.IdeaReportHour.Amount},
            {HuiChuan.IdeaReportHour.PaidRate.AliasName, HuiChuan.IdeaReportHour.PaidRate},

            {HuiChuan.IdeaReportHour.Video_playNum.AliasName, HuiChuan.IdeaReportHour.Video_playNum},
            {HuiChuan.IdeaReportHour.Video_effectPlayNum.AliasName, HuiChuan.IdeaReportHour.Video_effectPlayNum},
            {HuiChuan.IdeaReportHour.Video_p25PlayNum.AliasName, HuiChuan.IdeaReportHour.Video_p25PlayNum},
            {HuiChuan.IdeaReportHour.Video_p50PlayNum.AliasName, HuiChuan.IdeaReportHour.Video_p50PlayNum},
            {HuiChuan.IdeaReportHour.Video_p75PlayNum.AliasName, HuiChuan.IdeaReportHour.Video_p75PlayNum},
            {HuiChuan.IdeaReportHour.Video_p90PlayNum.AliasName, HuiChuan.IdeaReportHour.Video_p90PlayNum},
            {HuiChuan.IdeaReportHour.Video_p100PlayNum.AliasName, HuiChuan.IdeaReportHour.Video_p100PlayNum},
            {HuiChuan.IdeaReportHour.Video_viewTimeCvr.AliasName, HuiChuan.IdeaReportHour.Video_viewTimeCvr},

            #region 常规率
            {HuiChuan.IdeaReportHour.BindingCvr.AliasName, HuiChuan.IdeaReportHour.BindingCvr},
            {HuiChuan.IdeaReportHour.BindingCpa.AliasName, HuiChuan.IdeaReportHour.BindingCpa},

            {HuiChuan.IdeaReportHour.DeepBindingCvr.AliasName, HuiChuan.IdeaReportHour.DeepBindingCvr},
            {HuiChuan.IdeaReportHour.DeepBindingCpa.AliasName, HuiChuan.IdeaReportHour.DeepBindingCpa},

            {HuiChuan.IdeaReportHour.DownloadCreate_cvr.AliasName, HuiChuan.IdeaReportHour.DownloadCreate_cvr},
            {HuiChuan.IdeaReportHour.DownloadCreate_cpa.AliasName, HuiChuan.IdeaReportHour.DownloadCreate_cpa},

            {HuiChuan.IdeaReportHour.Downloaded_cvr.AliasName, HuiChuan.IdeaReportHour.Downloaded_cvr},
            {HuiChuan.IdeaReportHour.Downloaded_cpa.AliasName, HuiChuan.IdeaReportHour.Downloaded_cpa},

            {HuiChuan.IdeaReportHour.Activate_cvr.AliasName, HuiChuan.IdeaReportHour.Activate_cvr},
            {HuiChuan.IdeaReportHour.Activate_cpa.AliasName, HuiChuan.IdeaReportHour.Activate_cpa},

            {HuiChuan.IdeaReportHour.CompleteRegistrationApi_cvr.AliasName, HuiChuan.IdeaReportHour.CompleteRegistrationApi_cvr},
            {HuiChuan.IdeaReportHour.CompleteRegistrationApi_cpa.AliasName, HuiChuan.IdeaReportHour.CompleteRegistrationApi_cpa},

            {HuiChuan.IdeaReportHour.AddToCartApi_cvr.AliasName, HuiChuan.IdeaReportHour.AddToCartApi_cvr},
            {HuiChuan.IdeaReportHour.AddToCartApi_cpa.AliasName, HuiChuan.IdeaReportHour.AddToCartApi_cpa},

            {HuiChuan.IdeaReportHour.PurchaseApi_cvr.AliasName, HuiChuan.IdeaReportHour.PurchaseApi_cvr},
            {HuiChuan.IdeaReportHour.PurchaseApi_cpa.AliasName, HuiChuan.IdeaReportHour.PurchaseApi_cpa},

            {HuiChuan.IdeaReportHour.Retained_cvr.AliasName, HuiChuan.IdeaReportHour.Retained_cvr},
            {HuiChuan.IdeaReportHour.Retained_cpa.AliasName, HuiChuan.IdeaReportHour.Retained_cpa},

            {HuiChuan.IdeaReportHour.ViewContent_cvr.AliasName, HuiChuan.IdeaReportHour.ViewContent_cvr},
            {HuiChuan.IdeaReportHour.ViewContent_cpa.AliasName, HuiChuan.IdeaReportHour.ViewContent_cpa},

            {HuiChuan.IdeaReportHour.Search_cvr.AliasName, HuiChuan.IdeaReportHour.Search_cvr},
            {HuiChuan.IdeaReportHour.Search_cpa.AliasName, HuiChuan.IdeaReportHour.Search_cpa},

            {HuiChuan.IdeaReportHour.FormSubmit_cvr.AliasName, HuiChuan.IdeaReportHour.FormSubmit_cvr},
            {HuiChuan.IdeaReportHour.FormSubmit_cpa.AliasName, HuiChuan.IdeaReportHour.FormSubmit_cpa},

            {HuiChuan.IdeaReportHour.Phone_cvr.AliasName, HuiChuan.IdeaReportHour.Phone_cvr},
            {HuiChuan.IdeaReportHour.Phone_cpa.AliasName, HuiChuan.IdeaReportHour.Phone_cpa},

            {HuiChuan.IdeaReportHour.Download_cvr.AliasName, HuiChuan.IdeaReportHour.Download_cvr},
            {HuiChuan.IdeaReportHour.Download_cpa.AliasName, HuiChuan.IdeaReportHour.Download_cpa},

            {HuiChuan.IdeaReportHour.AddToCart_cvr.AliasName, HuiChuan.IdeaReportHour.AddToCart_cvr},
            {HuiChuan.IdeaReportHour.AddToCart_cpa.AliasName, HuiChuan.IdeaReportHour.AddToCart_cpa},

            {HuiChuan.IdeaReportHour.AddToWishlist_cvr.AliasName, HuiChuan.IdeaReportHour.AddToWishlist_cvr},
            {HuiChuan.IdeaReportHour.AddToWishlist_cpa.AliasName, HuiChuan.IdeaReportHour.AddToWishlist_cpa},

            {HuiChuan.IdeaReportHour.InitiateCheckout_cvr.AliasName, HuiChuan.IdeaReportHour.InitiateCheckout_cvr},
            {HuiChuan.IdeaReportHour.InitiateCheckout_cpa.AliasName, HuiChuan.IdeaReportHour.InitiateCheckout_cpa},

            {HuiChuan.IdeaReportHour.Purchase_cvr.AliasName, HuiChuan.IdeaReportHour.Purchase_cvr},
            {HuiChuan.IdeaReportHour.Purchase_cpa.AliasName, HuiChuan.IdeaReportHour.Purchase_cpa},

            {HuiChuan.IdeaReportHour.CompleteRegistration_cvr.AliasName, HuiChuan.IdeaReportHour.CompleteRegistration_cvr},
            {HuiChuan.IdeaReportHour.CompleteRegistration_cpa.AliasName, HuiChuan.IdeaReportHour.CompleteRegistration_cpa},

            {HuiChuan.IdeaReportHour.Consult_cvr.AliasName, HuiChuan.IdeaReportHour.Consult_cvr},
            {HuiChuan.IdeaReportHour.Consult_cpa.AliasName, HuiChuan.IdeaReportHour.Consult_cpa},

            {HuiChuan.IdeaReportHour.Other_cvr.AliasName, HuiChuan.IdeaReportHour.Other_cvr},
            {HuiChuan.IdeaReportHour.Other_cpa.AliasName, HuiChuan.IdeaReportHour.Other_cpa},

            {HuiChuan.IdeaReportHour.Scheme_cvr.AliasName, HuiChuan.IdeaReportHour.Scheme_cvr},
            {HuiChuan.IdeaReportHour.Scheme_cpa.AliasName, HuiChuan.IdeaReportHour.Scheme_cpa},

            {HuiChuan.IdeaReportHour.SevenDayCvr.AliasName, HuiChuan.IdeaReportHour.SevenDayCvr},
            {HuiChuan.IdeaReportHour.SevenDayCpa.AliasName, HuiChuan.IdeaReportHour.SevenDayCpa},

            {HuiChuan.IdeaReportHour.SevenDayDeepCvr.AliasName, HuiChuan.IdeaReportHour.SevenDayDeepCvr},
            {HuiChuan.IdeaReportHour.SevenDayDeepCpa.AliasName, HuiChuan.IdeaReportHour.SevenDayDeepCpa},

            {HuiChuan.IdeaReportHour.Video_effectPlayCvr.AliasName, HuiChuan.IdeaReportHour.Video_effectPlayCvr},
            {HuiChuan.IdeaReportHour.Video_effectPlayCpa.AliasName, HuiChuan.IdeaReportHour.Video_effectPlayCpa},

            {HuiChuan.IdeaReportHour.Video_finishPlayCvr.AliasName, HuiChuan.IdeaReportHour.Video_finishPlayCvr},
            {HuiChuan.IdeaReportHour.Video_finishPlayCpa.AliasName, HuiChuan.IdeaReportHour.Video_finishPlayCpa},


            {HuiChuan.IdeaReportHour.AttachCreative_phoneCtr.AliasName, HuiChuan.IdeaReportHour.AttachCreative_phoneCtr},
            {HuiChuan.IdeaReportHour.AttachCreative_formCtr.AliasName, HuiChuan.IdeaReportHour.AttachCreative_formCtr}

            #endregion
        };
        /// <summary>
        /// Table for daily rows. It uses IdeaReport for the dimensions and the 常规新版, 常规率, video and
        /// seven-day metrics, and adds a 通用转化 block whose values come from a different source,
        /// IdeaReportConvert. Because two sources feed one dictionary, an IdeaReport column and an
        /// IdeaReportConvert column must never share an AliasName; if they did, Add would throw
        /// during type initialization. It has Day, Device, IdeaStyle and ObjectiveType but no Hour
        /// key. Looking up the hourly alias here therefore finds nothing, unless some other column
        /// happens to carry the same alias.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.Account.PlatId.AliasName, HuiChuan.Account.PlatId},
            {HuiChuan.Account.AccountId.AliasName, HuiChuan.Account.AccountId},
            {HuiChuan.Account.AccountName.AliasName, HuiChuan.Account.AccountName},
            {HuiChuan.PlanList.PlanId.AliasName, HuiChuan.PlanList.PlanId},
            {HuiChuan.PlanList.PlanName.AliasName, HuiChuan.PlanList.PlanName},
            {HuiChuan.GroupList.GroupId.AliasName, HuiChuan.GroupList.GroupId},
            {HuiChuan.GroupList.GroupName.AliasName, HuiChuan.GroupList.GroupName},
            {HuiChuan.IdeaList.IdeaId.AliasName, HuiChuan.IdeaList.IdeaId},
            {HuiChuan.IdeaList.Title.AliasName, HuiChuan.IdeaList.Title},
            {HuiChuan.IdeaReport.Day.AliasName, HuiChuan.IdeaReport.Day},
            {HuiChuan.IdeaReport.Device.AliasName, HuiChuan.IdeaReport.Device},
            {HuiChuan.IdeaReport.IdeaStyle.AliasName, HuiChuan.IdeaReport.IdeaStyle},
            {HuiChuan.IdeaReport.ObjectiveType.AliasName, HuiChuan.IdeaReport.ObjectiveType},

            #region 常规新版
            {HuiChuan.IdeaReport.Display.AliasName, HuiChuan.IdeaReport.Display},
            {HuiChuan.IdeaReport.Click.AliasName, HuiChuan.IdeaReport.Click},
            {HuiChuan.IdeaReport.Cost.AliasName, HuiChuan.IdeaReport.Cost},
            {HuiChuan.IdeaReport.CTR.AliasName, HuiChuan.IdeaReport.CTR},
            {HuiChuan.IdeaReport.CPC.AliasName, HuiChuan.IdeaReport.CPC},
            {HuiChuan.IdeaReport.CPM.AliasName, HuiChuan.IdeaReport.CPM},

            {HuiChuan.IdeaReport.DeepBindingConversion.AliasName, HuiChuan.IdeaReport.DeepBindingConversion},
            {HuiChuan.IdeaReport.BindingConversion.AliasName, HuiChuan.IdeaReport.BindingConversion},
            {HuiChuan.IdeaReport.DownloadCreate_conversion.AliasName, HuiChuan.IdeaReport.DownloadCreate_conversion},
            {HuiChuan.IdeaReport.Downloaded_conversion.AliasName, HuiChuan.IdeaReport.Downloaded_conversion},
            {HuiChuan.IdeaReport.Activate_conversion.AliasName, HuiChuan.IdeaReport.Activate_conversion},
            {HuiChuan.IdeaReport.CompleteRegistrationApi_conversion.AliasName, HuiChuan.IdeaReport.CompleteRegistrationApi_conversion},
            {HuiChuan.IdeaReport.AddToCartApi_conversion.AliasName, HuiChuan.IdeaReport.AddToCartApi_conversion},
            {HuiChuan.IdeaReport.PurchaseApi_conversion.AliasName, HuiChuan.IdeaReport.PurchaseApi_conversion},
            {HuiChuan.IdeaReport.Retained_conversion.AliasName, HuiChuan.IdeaReport.Retained_conversion},
            {HuiChuan.IdeaReport.ViewContent_conversion.AliasName, HuiChuan.IdeaReport.ViewContent_conversion},
            {HuiChuan.IdeaReport.Search_conversion.AliasName, HuiChuan.IdeaReport.Search_conversion},
            {HuiChuan.IdeaReport.FormSubmit_conversion.AliasName, HuiChuan.IdeaReport.FormSubmit_conversion},
            {HuiChuan.IdeaReport.Phone_conversion.AliasName, HuiChuan.IdeaReport.Phone_conversion},
            {HuiChuan.IdeaReport.Download_conversion.AliasName, HuiChuan.IdeaReport.Download_conversion},
            {HuiChuan.IdeaReport.AddToCart_conversion.AliasName, HuiChuan.IdeaReport.AddToCart_conversion},
            {HuiChuan.IdeaReport.AddToWishlist_conversion.AliasName, HuiChuan.IdeaReport.AddToWishlist_conversion},
            {HuiChuan.IdeaReport.InitiateCheckout_conversion.AliasName, HuiChuan.IdeaReport.InitiateCheckout_conversion},
            {HuiChuan.IdeaReport.Purchase_conversion.AliasName, HuiChuan.IdeaReport.Purchase_conversion},
            {HuiChuan.IdeaReport.CompleteRegistration_conversion.AliasName, HuiChuan.IdeaReport.CompleteRegistration_conversion},
            {HuiChuan.IdeaReport.Consult_conversion.AliasName, HuiChuan.IdeaReport.Consult_conversion},
            {HuiChuan.IdeaReport.Other_conversion.AliasName, HuiChuan.IdeaReport.Other_conversion},
            {HuiChuan.IdeaReport.Scheme_schemeNum.AliasName, HuiChuan.IdeaReport.Scheme_schemeNum},
            {HuiChuan.IdeaReport.AttachCreative_phoneClick.AliasName, HuiChuan.IdeaReport.AttachCreative_phoneClick},
            {HuiChuan.IdeaReport.AttachCreative_formSubmit.AliasName, HuiChuan.IdeaReport.AttachCreative_formSubmit},

            #endregion

            {HuiChuan.IdeaReport.SevenDayConsume.AliasName, HuiChuan.IdeaReport.SevenDayConsume},
            {HuiChuan.IdeaReport.SevenDayConversion.AliasName, HuiChuan.IdeaReport.SevenDayConversion},
            {HuiChuan.IdeaReport.SevenDayCostState.AliasName, HuiChuan.IdeaReport.SevenDayCostState},

            {HuiChuan.IdeaReport.SevenDayDeepConversion.AliasName, HuiChuan.IdeaReport.SevenDayDeepConversion},
            {HuiChuan.IdeaReport.DayCostState.AliasName, HuiChuan.IdeaReport.DayCostState},

            {HuiChuan.IdeaReport.AcceptAmount.AliasName, HuiChuan.IdeaReport.AcceptAmount},
            {HuiChuan.IdeaReport.PaidState.AliasName, HuiChuan.IdeaReport.PaidState},
            {HuiChuan.IdeaReport.Amount.AliasName, HuiChuan.IdeaReport.Amount},
            {HuiChuan.IdeaReport.PaidRate.AliasName, HuiChuan.IdeaReport.PaidRate},

            {HuiChuan.IdeaReport.Video_playNum.AliasName, HuiChuan.IdeaReport.Video_playNum},
            {HuiChuan.IdeaReport.Video_effectPlayNum.AliasName, HuiChuan.IdeaReport.Video_effectPlayNum},
            {HuiChuan.IdeaReport.Video_p25PlayNum.AliasName, HuiChuan.IdeaReport.Video_p25PlayNum},
            {HuiChuan.IdeaReport.Video_p50PlayNum.AliasName, HuiChuan.IdeaReport.Video_p50PlayNum},
            {HuiChuan.IdeaReport.Video_p75PlayNum.AliasName, HuiChuan.IdeaReport.Video_p75PlayNum},
            {HuiChuan.IdeaReport.Video_p90PlayNum.AliasName, HuiChuan.IdeaReport.Video_p90PlayNum},
            {HuiChuan.IdeaReport.Video_p100PlayNum.AliasName, HuiChuan.IdeaReport.Video_p100PlayNum},
            {HuiChuan.IdeaReport.Video_viewTimeCvr.AliasName, HuiChuan.IdeaReport.Video_viewTimeCvr},

            #region 常规率
            {HuiChuan.IdeaReport.BindingCvr.AliasName, HuiChuan.IdeaReport.BindingCvr},
            {HuiChuan.IdeaReport.BindingCpa.AliasName, HuiChuan.IdeaReport.BindingCpa},

            {HuiChuan.IdeaReport.DeepBindingCvr.AliasName, HuiChuan.IdeaReport.DeepBindingCvr},
            {HuiChuan.IdeaReport.DeepBindingCpa.AliasName, HuiChuan.IdeaReport.DeepBindingCpa},

            {HuiChuan.IdeaReport.DownloadCreate_cvr.AliasName, HuiChuan.IdeaReport.DownloadCreate_cvr},
            {HuiChuan.IdeaReport.DownloadCreate_cpa.AliasName, HuiChuan.IdeaReport.DownloadCreate_cpa},

            {HuiChuan.IdeaReport.Downloaded_cvr.AliasName, HuiChuan.IdeaReport.Downloaded_cvr},
            {HuiChuan.IdeaReport.Downloaded_cpa.AliasName, HuiChuan.IdeaReport.Downloaded_cpa},

            {HuiChuan.IdeaReport.Activate_cvr.AliasName, HuiChuan.IdeaReport.Activate_cvr},
            {HuiChuan.IdeaReport.Activate_cpa.AliasName, HuiChuan.IdeaReport.Activate_cpa},

            {HuiChuan.IdeaReport.CompleteRegistrationApi_cvr.AliasName, HuiChuan.IdeaReport.CompleteRegistrationApi_cvr},
            {HuiChuan.IdeaReport.CompleteRegistrationApi_cpa.AliasName, HuiChuan.IdeaReport.CompleteRegistrationApi_cpa},

            {HuiChuan.IdeaReport.AddToCartApi_cvr.AliasName, HuiChuan.IdeaReport.AddToCartApi_cvr},
            {HuiChuan.IdeaReport.AddToCartApi_cpa.AliasName, HuiChuan.IdeaReport.AddToCartApi_cpa},

            {HuiChuan.IdeaReport.PurchaseApi_cvr.AliasName, HuiChuan.IdeaReport.PurchaseApi_cvr},
            {HuiChuan.IdeaReport.PurchaseApi_cpa.AliasName, HuiChuan.IdeaReport.PurchaseApi_cpa},

            {HuiChuan.IdeaReport.Retained_cvr.AliasName, HuiChuan.IdeaReport.Retained_cvr},
            {HuiChuan.IdeaReport.Retained_cpa.AliasName, HuiChuan.IdeaReport.Retained_cpa},

            {HuiChuan.IdeaReport.ViewContent_cvr.AliasName, HuiChuan.IdeaReport.ViewContent_cvr},
            {HuiChuan.IdeaReport.ViewContent_cpa.AliasName, HuiChuan.IdeaReport.ViewContent_cpa},

            {HuiChuan.IdeaReport.Search_cvr.AliasName, HuiChuan.IdeaReport.Search_cvr},
            {HuiChuan.IdeaReport.Search_cpa.AliasName, HuiChuan.IdeaReport.Search_cpa},

            {HuiChuan.IdeaReport.FormSubmit_cvr.AliasName, HuiChuan.IdeaReport.FormSubmit_cvr},
            {HuiChuan.IdeaReport.FormSubmit_cpa.AliasName, HuiChuan.IdeaReport.FormSubmit_cpa},

            {HuiChuan.IdeaReport.Phone_cvr.AliasName, HuiChuan.IdeaReport.Phone_cvr},
            {HuiChuan.IdeaReport.Phone_cpa.AliasName, HuiChuan.IdeaReport.Phone_cpa},

            {HuiChuan.IdeaReport.Download_cvr.AliasName, HuiChuan.IdeaReport.Download_cvr},
            {HuiChuan.IdeaReport.Download_cpa.AliasName, HuiChuan.IdeaReport.Download_cpa},

            {HuiChuan.IdeaReport.AddToCart_cvr.AliasName, HuiChuan.IdeaReport.AddToCart_cvr},
            {HuiChuan.IdeaReport.AddToCart_cpa.AliasName, HuiChuan.IdeaReport.AddToCart_cpa},

            {HuiChuan.IdeaReport.AddToWishlist_cvr.AliasName, HuiChuan.IdeaReport.AddToWishlist_cvr},
            {HuiChuan.IdeaReport.AddToWishlist_cpa.AliasName, HuiChuan.IdeaReport.AddToWishlist_cpa},

            {HuiChuan.IdeaReport.InitiateCheckout_cvr.AliasName, HuiChuan.IdeaReport.InitiateCheckout_cvr},
            {HuiChuan.IdeaReport.InitiateCheckout_cpa.AliasName, HuiChuan.IdeaReport.InitiateCheckout_cpa},

            {HuiChuan.IdeaReport.Purchase_cvr.AliasName, HuiChuan.IdeaReport.Purchase_cvr},
            {HuiChuan.IdeaReport.Purchase_cpa.AliasName, HuiChuan.IdeaReport.Purchase_cpa},

            {HuiChuan.IdeaReport.CompleteRegistration_cvr.AliasName, HuiChuan.IdeaReport.CompleteRegistration_cvr},
            {HuiChuan.IdeaReport.CompleteRegistration_cpa.AliasName, HuiChuan.IdeaReport.CompleteRegistration_cpa},

            {HuiChuan.IdeaReport.Consult_cvr.AliasName, HuiChuan.IdeaReport.Consult_cvr},
            {HuiChuan.IdeaReport.Consult_cpa.AliasName, HuiChuan.IdeaReport.Consult_cpa},

            {HuiChuan.IdeaReport.Other_cvr.AliasName, HuiChuan.IdeaReport.Other_cvr},
            {HuiChuan.IdeaReport.Other_cpa.AliasName, HuiChuan.IdeaReport.Other_cpa},

            {HuiChuan.IdeaReport.Scheme_cvr.AliasName, HuiChuan.IdeaReport.Scheme_cvr},
            {HuiChuan.IdeaReport.Scheme_cpa.AliasName, HuiChuan.IdeaReport.Scheme_cpa},

            {HuiChuan.IdeaReport.SevenDayCvr.AliasName, HuiChuan.IdeaReport.SevenDayCvr},
            {HuiChuan.IdeaReport.SevenDayCpa.AliasName, HuiChuan.IdeaReport.SevenDayCpa},

            {HuiChuan.IdeaReport.SevenDayDeepCvr.AliasName, HuiChuan.IdeaReport.SevenDayDeepCvr},
            {HuiChuan.IdeaReport.SevenDayDeepCpa.AliasName, HuiChuan.IdeaReport.SevenDayDeepCpa},

            {HuiChuan.IdeaReport.Video_effectPlayCvr.AliasName, HuiChuan.IdeaReport.Video_effectPlayCvr},
            {HuiChuan.IdeaReport.Video_effectPlayCpa.AliasName, HuiChuan.IdeaReport.Video_effectPlayCpa},

            {HuiChuan.IdeaReport.Video_finishPlayCvr.AliasName, HuiChuan.IdeaReport.Video_finishPlayCvr},
            {HuiChuan.IdeaReport.Video_finishPlayCpa.AliasName, HuiChuan.IdeaReport.Video_finishPlayCpa},

            {HuiChuan.IdeaReport.AttachCreative_phoneCtr.AliasName, HuiChuan.IdeaReport.AttachCreative_phoneCtr},
            {HuiChuan.IdeaReport.AttachCreative_formCtr.AliasName, HuiChuan.IdeaReport.AttachCreative_formCtr},

            #endregion

            #region 通用转化
            {HuiChuan.IdeaReportConvert.Conv.AliasName, HuiChuan.IdeaReportConvert.Conv},
            {HuiChuan.IdeaReportConvert.ConvCost.AliasName, HuiChuan.IdeaReportConvert.ConvCost},

            {HuiChuan.IdeaReportConvert.Dialogue.AliasName, HuiChuan.IdeaReportConvert.Dialogue},
            {HuiChuan.IdeaReportConvert.DialogueCost.AliasName, HuiChuan.IdeaReportConvert.DialogueCost},

            {HuiChuan.IdeaReportConvert.Guest.AliasName, HuiChuan.IdeaReportConvert.Guest},
            {HuiChuan.IdeaReportConvert.GuestCost.AliasName, HuiChuan.IdeaReportConvert.GuestCost},

            {HuiChuan.IdeaReportConvert.Fleave.AliasName, HuiChuan.IdeaReportConvert.Fleave},
            {HuiChuan.IdeaReportConvert.FleaveCost.AliasName, HuiChuan.IdeaReportConvert.FleaveCost},

            {HuiChuan.IdeaReportConvert.ITR.AliasName, HuiChuan.IdeaReportConvert.ITR},
            {HuiChuan.IdeaReportConvert.WSR.AliasName, HuiChuan.IdeaReportConvert.WSR},
            {HuiChuan.IdeaReportConvert.CAR.AliasName, HuiChuan.IdeaReportConvert.CAR},

            {HuiChuan.IdeaReportConvert.DeepConv.AliasName, HuiChuan.IdeaReportConvert.DeepConv},
            {HuiChuan.IdeaReportConvert.DeepConvCost.AliasName, HuiChuan.IdeaReportConvert.DeepConvCost},

            {HuiChuan.IdeaReportConvert.InvalidConv.AliasName, HuiChuan.IdeaReportConvert.InvalidConv},

            {HuiChuan.IdeaReportConvert.KfConv1.AliasName, HuiChuan.IdeaReportConvert.KfConv1},
            {HuiChuan.IdeaReportConvert.KfConv2.AliasName, HuiChuan.IdeaReportConvert.KfConv2},
            {HuiChuan.IdeaReportConvert.KfConv3.AliasName, HuiChuan.IdeaReportConvert.KfConv3},
            {HuiChuan.IdeaReportConvert.KfConv4.AliasName, HuiChuan.IdeaReportConvert.KfConv4},
            {HuiChuan.IdeaReportConvert.KfConv5.AliasName, HuiChuan.IdeaReportConvert.KfConv5},
            {HuiChuan.IdeaReportConvert.KfConv6.AliasName, HuiChuan.IdeaReportConvert.KfConv6},

            {HuiChuan.IdeaReportConvert.KfConv1Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv1Cost},
            {HuiChuan.IdeaReportConvert.KfConv2Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv2Cost},
            {HuiChuan.IdeaReportConvert.KfConv3Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv3Cost},
            {HuiChuan.IdeaReportConvert.KfConv4Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv4Cost},
            {HuiChuan.IdeaReportConvert.KfConv5Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv5Cost},
            {HuiChuan.IdeaReportConvert.KfConv6Cost.AliasName, HuiChuan.IdeaReportConvert.KfConv6Cost},


            {HuiChuan.IdeaReportConvert.ClickWx.AliasName, HuiChuan.IdeaReportConvert.ClickWx},
            {HuiChuan.IdeaReportConvert.ClickWxCost.AliasName, HuiChuan.IdeaReportConvert.ClickWxCost},

            {HuiChuan.IdeaReportConvert.ClickBtnWx.AliasName, HuiChuan.IdeaReportConvert.ClickBtnWx},
            {HuiChuan.IdeaReportConvert.ClickBtnWxCost.AliasName, HuiChuan.IdeaReportConvert.ClickBtnWxCost},

            {HuiChuan.IdeaReportConvert.CopyWx.AliasName, HuiChuan.IdeaReportConvert.CopyWx},
            {HuiChuan.IdeaReportConvert.CopyWxCost.AliasName, HuiChuan.IdeaReportConvert.CopyWxCost},

            {HuiChuan.IdeaReportConvert.OpenWx.AliasName, HuiChuan.IdeaReportConvert.OpenWx},
            {HuiChuan.IdeaReportConvert.OpenWxCost.AliasName, HuiChuan.IdeaReportConvert.OpenWxCost},

            {HuiChuan.IdeaReportConvert.ScanWx.AliasName, HuiChuan.IdeaReportConvert.ScanWx},
            {HuiChuan.IdeaReportConvert.ScanWxCost.AliasName, HuiChuan.IdeaReportConvert.ScanWxCost},

            {HuiChuan.IdeaReportConvert.Submit.AliasName, HuiChuan.IdeaReportConvert.Submit},
            {HuiChuan.IdeaReportConvert.SubmitCost.AliasName, HuiChuan.IdeaReportConvert.SubmitCost},

            {HuiChuan.IdeaReportConvert.Phone.AliasName, HuiChuan.IdeaReportConvert.Phone},
            {HuiChuan.IdeaReportConvert.PhoneCost.AliasName, HuiChuan.IdeaReportConvert.PhoneCost},

            {HuiChuan.IdeaReportConvert.Download.AliasName, HuiChuan.IdeaReportConvert.Download},
            {HuiChuan.IdeaReportConvert.DownloadCost.AliasName, HuiChuan.IdeaReportConvert.DownloadCost},

            {HuiChuan.IdeaReportConvert.Register.AliasName, HuiChuan.IdeaReportConvert.Register},
            {HuiChuan.IdeaReportConvert.RegisterCost.AliasName, HuiChuan.IdeaReportConvert.RegisterCost},

            {HuiChuan.IdeaReportConvert.Login.AliasName, HuiChuan.IdeaReportConvert.Login},
            {HuiChuan.IdeaReportConvert.LoginCost.AliasName, HuiChuan.IdeaReportConvert.LoginCost},

            {HuiChuan.IdeaReportConvert.DialogueZx.AliasName, HuiChuan.IdeaReportConvert.DialogueZx},
            {HuiChuan.IdeaReportConvert.DialogueZxCost.AliasName, HuiChuan.IdeaReportConvert.DialogueZxCost},

            {HuiChuan.IdeaReportConvert.Cart.AliasName, HuiChuan.IdeaReportConvert.Cart},
            {HuiChuan.IdeaReportConvert.CartCost.AliasName, HuiChuan.IdeaReportConvert.CartCost},

            {HuiChuan.IdeaReportConvert.Order.AliasName, HuiChuan.IdeaReportConvert.Order},
            {HuiChuan.IdeaReportConvert.OrderCost.AliasName, HuiChuan.IdeaReportConvert.OrderCost},

            {HuiChuan.IdeaReportConvert.Payment.AliasName, HuiChuan.IdeaReportConvert.Payment},
            {HuiChuan.IdeaReportConvert.PaymentCost.AliasName, HuiChuan.IdeaReportConvert.PaymentCost},

            {HuiChuan.IdeaReportConvert.Signup.AliasName, HuiChuan.IdeaReportConvert.Signup},
            {HuiChuan.IdeaReportConvert.SignupCost.AliasName, HuiChuan.IdeaReportConvert.SignupCost},

            {HuiChuan.IdeaReportConvert.Activity.AliasName, HuiChuan.IdeaReportConvert.Activity},
            {HuiChuan.IdeaReportConvert.ActivityCost.AliasName, HuiChuan.IdeaReportConvert.ActivityCost},

            {HuiChuan.IdeaReportConvert.TConv1.AliasName, HuiChuan.IdeaReportConvert.TConv1},
            {HuiChuan.IdeaReportConvert.TConv1Cost.AliasName, HuiChuan.IdeaReportConvert.TConv1Cost},

            {HuiChuan.IdeaReportConvert.TConv2.AliasName, HuiChuan.IdeaReportConvert.TConv2},
            {HuiChuan.IdeaReportConvert.TConv2Cost.AliasName, HuiChuan.IdeaReportConvert.TConv2Cost},

            {HuiChuan.IdeaReportConvert.TConv3.AliasName, HuiChuan.IdeaReportConvert.TConv3},
            {HuiChuan.IdeaReportConvert.TConv3Cost.AliasName, HuiChuan.IdeaReportConvert.TConv3Cost}

            #endregion
        };
        /// <summary>
        /// Table for rows from IdeaReportConvertStatis. It has no Day, Hour or Device key, so a row
        /// is identified only by the shared account, plan, group and idea columns plus IdeaStyle
        /// and ObjectiveType. Unlike the day table, its 通用转化 metrics (Conv, the KfConv and TConv
        /// pairs, the Wx pairs and so on) come from IdeaReportConvertStatis itself, not from a
        /// second source. Each key is that column's own AliasName, so the key and the column name
        /// the SqlColumn carries stay the same, as long as As is not applied elsewhere.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.Account.PlatId.AliasName, HuiChuan.Account.PlatId},
            {HuiChuan.Account.AccountId.AliasName, HuiChuan.Account.AccountId},
            {HuiChuan.Account.AccountName.AliasName, HuiChuan.Account.AccountName},
            {HuiChuan.PlanList.PlanId.AliasName, HuiChuan.PlanList.PlanId},
            {HuiChuan.PlanList.PlanName.AliasName, HuiChuan.PlanList.PlanName},
            {HuiChuan.GroupList.GroupId.AliasName, HuiChuan.GroupList.GroupId},
            {HuiChuan.GroupList.GroupName.AliasName, HuiChuan.GroupList.GroupName},
            {HuiChuan.IdeaList.IdeaId.AliasName, HuiChuan.IdeaList.IdeaId},
            {HuiChuan.IdeaList.Title.AliasName, HuiChuan.IdeaList.Title},
            {HuiChuan.IdeaReportConvertStatis.IdeaStyle.AliasName, HuiChuan.IdeaReportConvertStatis.IdeaStyle},
            {HuiChuan.IdeaReportConvertStatis.ObjectiveType.AliasName, HuiChuan.IdeaReportConvertStatis.ObjectiveType},

            #region 常规新版
            {HuiChuan.IdeaReportConvertStatis.Display.AliasName, HuiChuan.IdeaReportConvertStatis.Display},
            {HuiChuan.IdeaReportConvertStatis.Click.AliasName, HuiChuan.IdeaReportConvertStatis.Click},
            {HuiChuan.IdeaReportConvertStatis.Cost.AliasName, HuiChuan.IdeaReportConvertStatis.Cost},
            {HuiChuan.IdeaReportConvertStatis.CTR.AliasName, HuiChuan.IdeaReportConvertStatis.CTR},
            {HuiChuan.IdeaReportConvertStatis.CPC.AliasName, HuiChuan.IdeaReportConvertStatis.CPC},
            {HuiChuan.IdeaReportConvertStatis.CPM.AliasName, HuiChuan.IdeaReportConvertStatis.CPM},

            {HuiChuan.IdeaReportConvertStatis.DeepBindingConversion.AliasName, HuiChuan.IdeaReportConvertStatis.DeepBindingConversion},
            {HuiChuan.IdeaReportConvertStatis.BindingConversion.AliasName, HuiChuan.IdeaReportConvertStatis.BindingConversion},
            {HuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.DownloadCreate_conversion},
            {HuiChuan.IdeaReportConvertStatis.Downloaded_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Downloaded_conversion},
            {HuiChuan.IdeaReportConvertStatis.Activate_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Activate_conversion},
            {HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_conversion},
            {HuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCartApi_conversion},
            {HuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.PurchaseApi_conversion},
            {HuiChuan.IdeaReportConvertStatis.Retained_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Retained_conversion},
            {HuiChuan.IdeaReportConvertStatis.ViewContent_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.ViewContent_conversion},
            {HuiChuan.IdeaReportConvertStatis.Search_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Search_conversion},
            {HuiChuan.IdeaReportConvertStatis.FormSubmit_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.FormSubmit_conversion},
            {HuiChuan.IdeaReportConvertStatis.Phone_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Phone_conversion},
            {HuiChuan.IdeaReportConvertStatis.Download_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Download_conversion},
            {HuiChuan.IdeaReportConvertStatis.AddToCart_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCart_conversion},
            {HuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.AddToWishlist_conversion},
            {HuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.InitiateCheckout_conversion},
            {HuiChuan.IdeaReportConvertStatis.Purchase_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Purchase_conversion},
            {HuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistration_conversion},
            {HuiChuan.IdeaReportConvertStatis.Consult_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Consult_conversion},
            {HuiChuan.IdeaReportConvertStatis.Other_conversion.AliasName, HuiChuan.IdeaReportConvertStatis.Other_conversion},
            {HuiChuan.IdeaReportConvertStatis.Scheme_schemeNum.AliasName, HuiChuan.IdeaReportConvertStatis.Scheme_schemeNum},
            {HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick.AliasName, HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneClick},
            {HuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit.AliasName, HuiChuan.IdeaReportConvertStatis.AttachCreative_formSubmit},

            #endregion

            {HuiChuan.IdeaReportConvertStatis.SevenDayConsume.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayConsume},
            {HuiChuan.IdeaReportConvertStatis.SevenDayConversion.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayConversion},

            {HuiChuan.IdeaReportConvertStatis.SevenDayCostState.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayCostState},
            {HuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayDeepConversion},

            {HuiChuan.IdeaReportConvertStatis.DayCostState.AliasName, HuiChuan.IdeaReportConvertStatis.DayCostState},
            {HuiChuan.IdeaReportConvertStatis.AcceptAmount.AliasName, HuiChuan.IdeaReportConvertStatis.AcceptAmount},

            {HuiChuan.IdeaReportConvertStatis.PaidState.AliasName, HuiChuan.IdeaReportConvertStatis.PaidState},
            {HuiChuan.IdeaReportConvertStatis.Amount.AliasName, HuiChuan.IdeaReportConvertStatis.Amount},
            {HuiChuan.IdeaReportConvertStatis.PaidRate.AliasName, HuiChuan.IdeaReportConvertStatis.PaidRate},

            {HuiChuan.IdeaReportConvertStatis.Video_playNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_playNum},
            {HuiChuan.IdeaReportConvertStatis.Video_effectPlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_effectPlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_p25PlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_p25PlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_p50PlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_p50PlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_p75PlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_p75PlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_p90PlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_p90PlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_p100PlayNum.AliasName, HuiChuan.IdeaReportConvertStatis.Video_p100PlayNum},
            {HuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr.AliasName, HuiChuan.IdeaReportConvertStatis.Video_viewTimeCvr},

            #region 常规率
            {HuiChuan.IdeaReportConvertStatis.BindingCvr.AliasName, HuiChuan.IdeaReportConvertStatis.BindingCvr},
            {HuiChuan.IdeaReportConvertStatis.BindingCpa.AliasName, HuiChuan.IdeaReportConvertStatis.BindingCpa},

            {HuiChuan.IdeaReportConvertStatis.DeepBindingCvr.AliasName, HuiChuan.IdeaReportConvertStatis.DeepBindingCvr},
            {HuiChuan.IdeaReportConvertStatis.DeepBindingCpa.AliasName, HuiChuan.IdeaReportConvertStatis.DeepBindingCpa},

            {HuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.DownloadCreate_cvr},
            {HuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.DownloadCreate_cpa},

            {HuiChuan.IdeaReportConvertStatis.Downloaded_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Downloaded_cvr},
            {HuiChuan.IdeaReportConvertStatis.Downloaded_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Downloaded_cpa},

            {HuiChuan.IdeaReportConvertStatis.Activate_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Activate_cvr},
            {HuiChuan.IdeaReportConvertStatis.Activate_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Activate_cpa},

            {HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cvr},
            {HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistrationApi_cpa},

            {HuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCartApi_cvr},
            {HuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCartApi_cpa},

            {HuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.PurchaseApi_cvr},
            {HuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.PurchaseApi_cpa},

            {HuiChuan.IdeaReportConvertStatis.Retained_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Retained_cvr},
            {HuiChuan.IdeaReportConvertStatis.Retained_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Retained_cpa},

            {HuiChuan.IdeaReportConvertStatis.ViewContent_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.ViewContent_cvr},
            {HuiChuan.IdeaReportConvertStatis.ViewContent_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.ViewContent_cpa},

            {HuiChuan.IdeaReportConvertStatis.Search_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Search_cvr},
            {HuiChuan.IdeaReportConvertStatis.Search_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Search_cpa},

            {HuiChuan.IdeaReportConvertStatis.FormSubmit_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.FormSubmit_cvr},
            {HuiChuan.IdeaReportConvertStatis.FormSubmit_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.FormSubmit_cpa},

            {HuiChuan.IdeaReportConvertStatis.Phone_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Phone_cvr},
            {HuiChuan.IdeaReportConvertStatis.Phone_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Phone_cpa},

            {HuiChuan.IdeaReportConvertStatis.Download_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Download_cvr},
            {HuiChuan.IdeaReportConvertStatis.Download_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Download_cpa},

            {HuiChuan.IdeaReportConvertStatis.AddToCart_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCart_cvr},
            {HuiChuan.IdeaReportConvertStatis.AddToCart_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.AddToCart_cpa},

            {HuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.AddToWishlist_cvr},
            {HuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.AddToWishlist_cpa},

            {HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cvr},
            {HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.InitiateCheckout_cpa},

            {HuiChuan.IdeaReportConvertStatis.Purchase_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Purchase_cvr},
            {HuiChuan.IdeaReportConvertStatis.Purchase_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Purchase_cpa},

            {HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cvr},
            {HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.CompleteRegistration_cpa},

            {HuiChuan.IdeaReportConvertStatis.Consult_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Consult_cvr},
            {HuiChuan.IdeaReportConvertStatis.Consult_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Consult_cpa},

            {HuiChuan.IdeaReportConvertStatis.Other_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Other_cvr},
            {HuiChuan.IdeaReportConvertStatis.Other_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Other_cpa},

            {HuiChuan.IdeaReportConvertStatis.Scheme_cvr.AliasName, HuiChuan.IdeaReportConvertStatis.Scheme_cvr},
            {HuiChuan.IdeaReportConvertStatis.Scheme_cpa.AliasName, HuiChuan.IdeaReportConvertStatis.Scheme_cpa},

            {HuiChuan.IdeaReportConvertStatis.SevenDayCvr.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayCvr},
            {HuiChuan.IdeaReportConvertStatis.SevenDayCpa.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayCpa},

            {HuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayDeepCvr},
            {HuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa.AliasName, HuiChuan.IdeaReportConvertStatis.SevenDayDeepCpa},

            {HuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr.AliasName, HuiChuan.IdeaReportConvertStatis.Video_effectPlayCvr},
            {HuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa.AliasName, HuiChuan.IdeaReportConvertStatis.Video_effectPlayCpa},

            {HuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr.AliasName, HuiChuan.IdeaReportConvertStatis.Video_finishPlayCvr},
            {HuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa.AliasName, HuiChuan.IdeaReportConvertStatis.Video_finishPlayCpa},

            {HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr.AliasName, HuiChuan.IdeaReportConvertStatis.AttachCreative_phoneCtr},
            {HuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr.AliasName, HuiChuan.IdeaReportConvertStatis.AttachCreative_formCtr},

            #endregion 

            #region 通用转化
            {HuiChuan.IdeaReportConvertStatis.Conv.AliasName, HuiChuan.IdeaReportConvertStatis.Conv},
            {HuiChuan.IdeaReportConvertStatis.ConvCost.AliasName, HuiChuan.IdeaReportConvertStatis.ConvCost},

            {HuiChuan.IdeaReportConvertStatis.Dialogue.AliasName, HuiChuan.IdeaReportConvertStatis.Dialogue},
            {HuiChuan.IdeaReportConvertStatis.DialogueCost.AliasName, HuiChuan.IdeaReportConvertStatis.DialogueCost},

            {HuiChuan.IdeaReportConvertStatis.Guest.AliasName, HuiChuan.IdeaReportConvertStatis.Guest},
            {HuiChuan.IdeaReportConvertStatis.GuestCost.AliasName, HuiChuan.IdeaReportConvertStatis.GuestCost},

            {HuiChuan.IdeaReportConvertStatis.Fleave.AliasName, HuiChuan.IdeaReportConvertStatis.Fleave},
            {HuiChuan.IdeaReportConvertStatis.FleaveCost.AliasName, HuiChuan.IdeaReportConvertStatis.FleaveCost},

            {HuiChuan.IdeaReportConvertStatis.ITR.AliasName, HuiChuan.IdeaReportConvertStatis.ITR},
            {HuiChuan.IdeaReportConvertStatis.WSR.AliasName, HuiChuan.IdeaReportConvertStatis.WSR},
            {HuiChuan.IdeaReportConvertStatis.CAR.AliasName, HuiChuan.IdeaReportConvertStatis.CAR},

            {HuiChuan.IdeaReportConvertStatis.DeepConv.AliasName, HuiChuan.IdeaReportConvertStatis.DeepConv},
            {HuiChuan.IdeaReportConvertStatis.DeepConvCost.AliasName, HuiChuan.IdeaReportConvertStatis.DeepConvCost},

            {HuiChuan.IdeaReportConvertStatis.InvalidConv.AliasName, HuiChuan.IdeaReportConvertStatis.InvalidConv},

            {HuiChuan.IdeaReportConvertStatis.KfConv1.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv1},
            {HuiChuan.IdeaReportConvertStatis.KfConv2.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv2},
            {HuiChuan.IdeaReportConvertStatis.KfConv3.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv3},
            {HuiChuan.IdeaReportConvertStatis.KfConv4.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv4},
            {HuiChuan.IdeaReportConvertStatis.KfConv5.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv5},
            {HuiChuan.IdeaReportConvertStatis.KfConv6.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv6},

            {HuiChuan.IdeaReportConvertStatis.KfConv1Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv1Cost},
            {HuiChuan.IdeaReportConvertStatis.KfConv2Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv2Cost},
            {HuiChuan.IdeaReportConvertStatis.KfConv3Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv3Cost},
            {HuiChuan.IdeaReportConvertStatis.KfConv4Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv4Cost},
            {HuiChuan.IdeaReportConvertStatis.KfConv5Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv5Cost},
            {HuiChuan.IdeaReportConvertStatis.KfConv6Cost.AliasName, HuiChuan.IdeaReportConvertStatis.KfConv6Cost},


            {HuiChuan.IdeaReportConvertStatis.ClickWx.AliasName, HuiChuan.IdeaReportConvertStatis.ClickWx},
            {HuiChuan.IdeaReportConvertStatis.ClickWxCost.AliasName, HuiChuan.IdeaReportConvertStatis.ClickWxCost},

            {HuiChuan.IdeaReportConvertStatis.ClickBtnWx.AliasName, HuiChuan.IdeaReportConvertStatis.ClickBtnWx},
            {HuiChuan.IdeaReportConvertStatis.ClickBtnWxCost.AliasName, HuiChuan.IdeaReportConvertStatis.ClickBtnWxCost},

            {HuiChuan.IdeaReportConvertStatis.CopyWx.AliasName, HuiChuan.IdeaReportConvertStatis.CopyWx},
            {HuiChuan.IdeaReportConvertStatis.CopyWxCost.AliasName, HuiChuan.IdeaReportConvertStatis.CopyWxCost},

            {HuiChuan.IdeaReportConvertStatis.OpenWx.AliasName, HuiChuan.IdeaReportConvertStatis.OpenWx},
            {HuiChuan.IdeaReportConvertStatis.OpenWxCost.AliasName, HuiChuan.IdeaReportConvertStatis.OpenWxCost},

            {HuiChuan.IdeaReportConvertStatis.ScanWx.AliasName, HuiChuan.IdeaReportConvertStatis.ScanWx},
            {HuiChuan.IdeaReportConvertStatis.ScanWxCost.AliasName, HuiChuan.IdeaReportConvertStatis.ScanWxCost},

            {HuiChuan.IdeaReportConvertStatis.Submit.AliasName, HuiChuan.IdeaReportConvertStatis.Submit},
            {HuiChuan.IdeaReportConvertStatis.SubmitCost.AliasName, HuiChuan.IdeaReportConvertStatis.SubmitCost},

            {HuiChuan.IdeaReportConvertStatis.Phone.AliasName, HuiChuan.IdeaReportConvertStatis.Phone},
            {HuiChuan.IdeaReportConvertStatis.PhoneCost.AliasName, HuiChuan.IdeaReportConvertStatis.PhoneCost},

            {HuiChuan.IdeaReportConvertStatis.Download.AliasName, HuiChuan.IdeaReportConvertStatis.Download},
            {HuiChuan.IdeaReportConvertStatis.DownloadCost.AliasName, HuiChuan.IdeaReportConvertStatis.DownloadCost},

            {HuiChuan.IdeaReportConvertStatis.Register.AliasName, HuiChuan.IdeaReportConvertStatis.Register},
            {HuiChuan.IdeaReportConvertStatis.RegisterCost.AliasName, HuiChuan.IdeaReportConvertStatis.RegisterCost},

            {HuiChuan.IdeaReportConvertStatis.Login.AliasName, HuiChuan.IdeaReportConvertStatis.Login},
            {HuiChuan.IdeaReportConvertStatis.LoginCost.AliasName, HuiChuan.IdeaReportConvertStatis.LoginCost},

            {HuiChuan.IdeaReportConvertStatis.DialogueZx.AliasName, HuiChuan.IdeaReportConvertStatis.DialogueZx},
            {HuiChuan.IdeaReportConvertStatis.DialogueZxCost.AliasName, HuiChuan.IdeaReportConvertStatis.DialogueZxCost},

            {HuiChuan.IdeaReportConvertStatis.Cart.AliasName, HuiChuan.IdeaReportConvertStatis.Cart},
            {HuiChuan.IdeaReportConvertStatis.CartCost.AliasName, HuiChuan.IdeaReportConvertStatis.CartCost},

            {HuiChuan.IdeaReportConvertStatis.Order.AliasName, HuiChuan.IdeaReportConvertStatis.Order},
            {HuiChuan.IdeaReportConvertStatis.OrderCost.AliasName, HuiChuan.IdeaReportConvertStatis.OrderCost},

            {HuiChuan.IdeaReportConvertStatis.Payment.AliasName, HuiChuan.IdeaReportConvertStatis.Payment},
            {HuiChuan.IdeaReportConvertStatis.PaymentCost.AliasName, HuiChuan.IdeaReportConvertStatis.PaymentCost},

            {HuiChuan.IdeaReportConvertStatis.Signup.AliasName, HuiChuan.IdeaReportConvertStatis.Signup},
            {HuiChuan.IdeaReportConvertStatis.SignupCost.AliasName, HuiChuan.IdeaReportConvertStatis.SignupCost},

            {HuiChuan.IdeaReportConvertStatis.Activity.AliasName, HuiChuan.IdeaReportConvertStatis.Activity},
            {HuiChuan.IdeaReportConvertStatis.ActivityCost.AliasName, HuiChuan.IdeaReportConvertStatis.ActivityCost},

            {HuiChuan.IdeaReportConvertStatis.TConv1.AliasName, HuiChuan.IdeaReportConvertStatis.TConv1},
            {HuiChuan.IdeaReportConvertStatis.TConv1Cost.AliasName, HuiChuan.IdeaReportConvertStatis.TConv1Cost},

            {HuiChuan.IdeaReportConvertStatis.TConv2.AliasName, HuiChuan.IdeaReportConvertStatis.TConv2},
            {HuiChuan.IdeaReportConvertStatis.TConv2Cost.AliasName, HuiChuan.IdeaReportConvertStatis.TConv2Cost},

            {HuiChuan.IdeaReportConvertStatis.TConv3.AliasName, HuiChuan.IdeaReportConvertStatis.TConv3},
            {HuiChuan.IdeaReportConvertStatis.TConv3Cost.AliasName, HuiChuan.IdeaReportConvertStatis.TConv3Cost}

            #endregion
        };
        /// <summary>
        /// Totals for the hourly table. The count columns Display, Click, Cost, BindingConversion
        /// and DeepBindingConversion are wrapped in SUM() and renamed with As to their own alias,
        /// so the total comes back under the same name as the detail column and the dictionary key.
        /// The ratio columns CTR, CPM, CPC and the Cvr and Cpa pairs map to Column.ToValue(0)
        /// instead of a sum. Summing row ratios would not give the overall ratio. For example,
        /// hours with Display 100/Click 10 and Display 300/Click 60 have CTR 0.1 and 0.2, which sum
        /// to 0.3, while the combined figure is 70/400 = 0.175. Metrics not listed here, such as
        /// Activate_conversion, have no summary entry.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseHourSummaryColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.IdeaReportHour.Display.AliasName, HuiChuan.IdeaReportHour.Display.SUM().As(HuiChuan.IdeaReportHour.Display.AliasName)},
            {HuiChuan.IdeaReportHour.Click.AliasName, HuiChuan.IdeaReportHour.Click.SUM().As(HuiChuan.IdeaReportHour.Click.AliasName)},
            {HuiChuan.IdeaReportHour.Cost.AliasName, HuiChuan.IdeaReportHour.Cost.SUM().As(HuiChuan.IdeaReportHour.Cost.AliasName)},
            {HuiChuan.IdeaReportHour.CTR.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportHour.CPM.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportHour.CPC.AliasName, Column.ToValue(0)},
            
            {HuiChuan.IdeaReportHour.BindingConversion.AliasName, HuiChuan.IdeaReportHour.BindingConversion.SUM().As(HuiChuan.IdeaReportHour.BindingConversion.AliasName)},
            {HuiChuan.IdeaReportHour.BindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportHour.BindingCpa.AliasName, Column.ToValue(0)},
            
            {HuiChuan.IdeaReportHour.DeepBindingConversion.AliasName, HuiChuan.IdeaReportHour.DeepBindingConversion.SUM().As(HuiChuan.IdeaReportHour.DeepBindingConversion.AliasName)},
            {HuiChuan.IdeaReportHour.DeepBindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportHour.DeepBindingCpa.AliasName, Column.ToValue(0)},
            };
        /// <summary>
        /// Same twelve keys and the same treatment as the hourly summary, over IdeaReport. Display,
        /// Click, Cost, BindingConversion and DeepBindingConversion are summed and aliased back to
        /// their own names; CTR, CPM, CPC and both Cvr and Cpa pairs map to Column.ToValue(0).
        /// Every key here also exists in DisplayBaseDayColumn, so a name taken from this table can
        /// be matched to its detail column. The reverse does not hold: none of the 通用转化 columns
        /// from IdeaReportConvert, or any other metric, has a total here.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDaySummaryColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.IdeaReport.Display.AliasName, HuiChuan.IdeaReport.Display.SUM().As(HuiChuan.IdeaReport.Display.AliasName)},
            {HuiChuan.IdeaReport.Click.AliasName, HuiChuan.IdeaReport.Click.SUM().As(HuiChuan.IdeaReport.Click.AliasName)},
            {HuiChuan.IdeaReport.Cost.AliasName, HuiChuan.IdeaReport.Cost.SUM().As(HuiChuan.IdeaReport.Cost.AliasName)},
            {HuiChuan.IdeaReport.CTR.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReport.CPM.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReport.CPC.AliasName, Column.ToValue(0)},

            {HuiChuan.IdeaReport.BindingConversion.AliasName, HuiChuan.IdeaReport.BindingConversion.SUM().As(HuiChuan.IdeaReport.BindingConversion.AliasName)},
            {HuiChuan.IdeaReport.BindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReport.BindingCpa.AliasName, Column.ToValue(0)},

            {HuiChuan.IdeaReport.DeepBindingConversion.AliasName, HuiChuan.IdeaReport.DeepBindingConversion.SUM().As(HuiChuan.IdeaReport.DeepBindingConversion.AliasName)},
            {HuiChuan.IdeaReport.DeepBindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReport.DeepBindingCpa.AliasName, Column.ToValue(0)},
            };
        /// <summary>
        /// Same twelve keys as the other two summary tables, over IdeaReportConvertStatis. The five
        /// count columns are wrapped in SUM().As(alias), and the six ratio columns map to
        /// Column.ToValue(0). For example, rows with Cost 50 and 30 total 80 under the Cost alias,
        /// while CPC stays 0 however many rows are added. The trailing comma after the last entry
        /// is allowed by C# collection initializers and adds nothing. Adding a new summed metric
        /// means adding it with the same SUM().As pattern so its output name matches the key.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticSummaryColumn = new Dictionary<string, SqlColumn>
        {
            {HuiChuan.IdeaReportConvertStatis.Display.AliasName, HuiChuan.IdeaReportConvertStatis.Display.SUM().As(HuiChuan.IdeaReportConvertStatis.Display.AliasName)},
            {HuiChuan.IdeaReportConvertStatis.Click.AliasName, HuiChuan.IdeaReportConvertStatis.Click.SUM().As(HuiChuan.IdeaReportConvertStatis.Click.AliasName)},
            {HuiChuan.IdeaReportConvertStatis.Cost.AliasName, HuiChuan.IdeaReportConvertStatis.Cost.SUM().As(HuiChuan.IdeaReportConvertStatis.Cost.AliasName)},
            {HuiChuan.IdeaReportConvertStatis.CTR.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportConvertStatis.CPM.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportConvertStatis.CPC.AliasName, Column.ToValue(0)},

            {HuiChuan.IdeaReportConvertStatis.BindingConversion.AliasName, HuiChuan.IdeaReportConvertStatis.BindingConversion.SUM().As(HuiChuan.IdeaReportConvertStatis.BindingConversion.AliasName)},
            {HuiChuan.IdeaReportConvertStatis.BindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportConvertStatis.BindingCpa.AliasName, Column.ToValue(0)},

            {HuiChuan.IdeaReportConvertStatis.DeepBindingConversion.AliasName, HuiChuan.IdeaReportConvertStatis.DeepBindingConversion.SUM().As(HuiChuan.IdeaReportConvertStatis.DeepBindingConversion.AliasName)},
            {HuiChuan.IdeaReportConvertStatis.DeepBindingCvr.AliasName, Column.ToValue(0)},
            {HuiChuan.IdeaReportConvertStatis.DeepBindingCpa.AliasName, Column.ToValue(0)},
            };
    }
}
