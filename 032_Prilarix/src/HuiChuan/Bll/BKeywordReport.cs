/*
 * Holds static lookup tables that map a column key string to the SqlColumn used for it in keyword
 * report queries. The three detail tables list the columns a row can show for hourly, daily and
 * aggregated data. Each of them starts with the same nine account, plan, group and keyword
 * columns. The three summary tables give the expression for a totals row. Counts are wrapped in
 * SUM and aliased back to their own key, and ratio-like keys are fixed at zero. Every table is
 * built once, when the class is first used, and the same instances are shared by all callers.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Value = Prilarix.Data.V3.Value;

namespace Prilarix.HuiChuan.Bll;

/// <summary>
/// Has only static fields, so nothing needs an instance. A Dictionary collection initializer calls
/// Add for each pair, and Add throws on a duplicate key. A repeated key in any table below
/// therefore fails the class's static initialization, and every later access to BKeywordReport then
/// fails too. The fields are readonly, but that only stops the field from being reassigned. Entries
/// can still be added or removed through the shared reference, and such a change affects every user
/// of the table.
/// </summary>
public class BKeywordReport
{
    /// <summary>
    /// Detail columns for hourly rows. Each key is the column's own KEY, so a lookup by a key from
    /// this table returns that column unchanged. The nine shared dimension columns come first,
    /// followed by KeywordReportHour's Hour, Day, Device and six metrics, for eighteen entries in
    /// all. This table has no conversion columns. A key such as BindingConversion is absent here
    /// even though the hourly summary table has it, so a lookup for it in this table throws on the
    /// indexer and returns false from TryGetValue.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseHourColumn = new()
    {
        { Account.PlatId.KEY, Account.PlatId },
        { Account.AccountId.KEY, Account.AccountId },
        { Account.AccountName.KEY, Account.AccountName },
        { PlanList.PlanId.KEY, PlanList.PlanId },
        { PlanList.PlanName.KEY, PlanList.PlanName },
        { GroupList.GroupId.KEY, GroupList.GroupId },
        { GroupList.GroupName.KEY, GroupList.GroupName },
        { KeywordList.KeywordId.KEY, KeywordList.KeywordId },
        { KeywordList.Keyword.KEY, KeywordList.Keyword },
        { KeywordReportHour.Hour.KEY, KeywordReportHour.Hour },
        { KeywordReportHour.Day.KEY, KeywordReportHour.Day },
        { KeywordReportHour.Device.KEY, KeywordReportHour.Device },
        { KeywordReportHour.Display.KEY, KeywordReportHour.Display },
        { KeywordReportHour.Click.KEY, KeywordReportHour.Click },
        { KeywordReportHour.Cost.KEY, KeywordReportHour.Cost },
        { KeywordReportHour.CTR.KEY, KeywordReportHour.CTR },
        { KeywordReportHour.CPC.KEY, KeywordReportHour.CPC },
        { KeywordReportHour.CPM.KEY, KeywordReportHour.CPM }
    };

    /// <summary>
    /// Detail columns for daily rows. Day, Device, the basic metrics and the conversion, cvr and
    /// cpa columns come from KeywordReport. The last block comes from KeywordReportConvert.
    /// Selecting every entry therefore references four dimension sources plus these two report
    /// sources. Unlike the hourly table, it has no Hour key. To add a metric, pair its KEY with the
    /// column itself, as every entry does. Reusing a key that is already present, even from the
    /// other report source, makes the initializer throw.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new()
    {
        { Account.PlatId.KEY, Account.PlatId },
        { Account.AccountId.KEY, Account.AccountId },
        { Account.AccountName.KEY, Account.AccountName },
        { PlanList.PlanId.KEY, PlanList.PlanId },
        { PlanList.PlanName.KEY, PlanList.PlanName },
        { GroupList.GroupId.KEY, GroupList.GroupId },
        { GroupList.GroupName.KEY, GroupList.GroupName },
        { KeywordList.KeywordId.KEY, KeywordList.KeywordId },
        { KeywordList.Keyword.KEY, KeywordList.Keyword },
        { KeywordReport.Day.KEY, KeywordReport.Day },
        { KeywordReport.Device.KEY, KeywordReport.Device },
        { KeywordReport.Display.KEY, KeywordReport.Display },
        { KeywordReport.Click.KEY, KeywordReport.Click },
        { KeywordReport.Cost.KEY, KeywordReport.Cost },
        { KeywordReport.CTR.KEY, KeywordReport.CTR },
        { KeywordReport.CPC.KEY, KeywordReport.CPC },
        { KeywordReport.CPM.KEY, KeywordReport.CPM },
        { KeywordReport.DeepBindingConversion.KEY, KeywordReport.DeepBindingConversion },
        { KeywordReport.BindingConversion.KEY, KeywordReport.BindingConversion },
        { KeywordReport.DownloadCreate_conversion.KEY, KeywordReport.DownloadCreate_conversion },
        { KeywordReport.Downloaded_conversion.KEY, KeywordReport.Downloaded_conversion },
        { KeywordReport.Activate_conversion.KEY, KeywordReport.Activate_conversion },
        { KeywordReport.CompleteRegistrationApi_conversion.KEY, KeywordReport.CompleteRegistrationApi_conversion },
        { KeywordReport.AddToCartApi_conversion.KEY, KeywordReport.AddToCartApi_conversion },
        { KeywordReport.PurchaseApi_conversion.KEY, KeywordReport.PurchaseApi_conversion },
        { KeywordReport.Retained_conversion.KEY, KeywordReport.Retained_conversion },
        { KeywordReport.ViewContent_conversion.KEY, KeywordReport.ViewContent_conversion },
        { KeywordReport.Search_conversion.KEY, KeywordReport.Search_conversion },
        { KeywordReport.FormSubmit_conversion.KEY, KeywordReport.FormSubmit_conversion },
        { KeywordReport.Phone_conversion.KEY, KeywordReport.Phone_conversion },
        { KeywordReport.Download_conversion.KEY, KeywordReport.Download_conversion },
        { KeywordReport.AddToCart_conversion.KEY, KeywordReport.AddToCart_conversion },
        { KeywordReport.AddToWishlist_conversion.KEY, KeywordReport.AddToWishlist_conversion },
        { KeywordReport.InitiateCheckout_conversion.KEY, KeywordReport.InitiateCheckout_conversion },
        { KeywordReport.Purchase_conversion.KEY, KeywordReport.Purchase_conversion },
        { KeywordReport.CompleteRegistration_conversion.KEY, KeywordReport.CompleteRegistration_conversion },
        { KeywordReport.Consult_conversion.KEY, KeywordReport.Consult_conversion },
        { KeywordReport.Other_conversion.KEY, KeywordReport.Other_conversion },
        { KeywordReport.Scheme_schemeNum.KEY, KeywordReport.Scheme_schemeNum },
        { KeywordReport.AttachCreative_phoneClick.KEY, KeywordReport.AttachCreative_phoneClick },
        { KeywordReport.AttachCreative_formSubmit.KEY, KeywordReport.AttachCreative_formSubmit },
        { KeywordReport.SevenDayConsume.KEY, KeywordReport.SevenDayConsume },
        { KeywordReport.SevenDayConversion.KEY, KeywordReport.SevenDayConversion },
        { KeywordReport.SevenDayCostState.KEY, KeywordReport.SevenDayCostState },
        { KeywordReport.SevenDayDeepConversion.KEY, KeywordReport.SevenDayDeepConversion },
        { KeywordReport.DayCostState.KEY, KeywordReport.DayCostState },
        { KeywordReport.AcceptAmount.KEY, KeywordReport.AcceptAmount },
        { KeywordReport.PaidState.KEY, KeywordReport.PaidState },
        { KeywordReport.Amount.KEY, KeywordReport.Amount },
        { KeywordReport.PaidRate.KEY, KeywordReport.PaidRate },
        { KeywordReport.Video_playNum.KEY, KeywordReport.Video_playNum },
        { KeywordReport.Video_effectPlayNum.KEY, KeywordReport.Video_effectPlayNum },
        { KeywordReport.Video_p25PlayNum.KEY, KeywordReport.Video_p25PlayNum },
        { KeywordReport.Video_p50PlayNum.KEY, KeywordReport.Video_p50PlayNum },
        { KeywordReport.Video_p75PlayNum.KEY, KeywordReport.Video_p75PlayNum },
        { KeywordReport.Video_p90PlayNum.KEY, KeywordReport.Video_p90PlayNum },
        { KeywordReport.Video_p100PlayNum.KEY, KeywordReport.Video_p100PlayNum },
        { KeywordReport.Video_viewTimeCvr.KEY, KeywordReport.Video_viewTimeCvr },
        { KeywordReport.BindingCvr.KEY, KeywordReport.BindingCvr },
        { KeywordReport.BindingCpa.KEY, KeywordReport.BindingCpa },
        { KeywordReport.DeepBindingCvr.KEY, KeywordReport.DeepBindingCvr },
        { KeywordReport.DeepBindingCpa.KEY, KeywordReport.DeepBindingCpa },
        { KeywordReport.DownloadCreate_cvr.KEY, KeywordReport.DownloadCreate_cvr },
        { KeywordReport.DownloadCreate_cpa.KEY, KeywordReport.DownloadCreate_cpa },
        { KeywordReport.Downloaded_cvr.KEY, KeywordReport.Downloaded_cvr },
        { KeywordReport.Downloaded_cpa.KEY, KeywordReport.Downloaded_cpa },
        { KeywordReport.Activate_cvr.KEY, KeywordReport.Activate_cvr },
        { KeywordReport.Activate_cpa.KEY, KeywordReport.Activate_cpa },
        { KeywordReport.CompleteRegistrationApi_cvr.KEY, KeywordReport.CompleteRegistrationApi_cvr },
        { KeywordReport.CompleteRegistrationApi_cpa.KEY, KeywordReport.CompleteRegistrationApi_cpa },
        { KeywordReport.AddToCartApi_cvr.KEY, KeywordReport.AddToCartApi_cvr },
        { KeywordReport.AddToCartApi_cpa.KEY, KeywordReport.AddToCartApi_cpa },
        { KeywordReport.PurchaseApi_cvr.KEY, KeywordReport.PurchaseApi_cvr },
        { KeywordReport.PurchaseApi_cpa.KEY, KeywordReport.PurchaseApi_cpa },
        { KeywordReport.Retained_cvr.KEY, KeywordReport.Retained_cvr },
        { KeywordReport.Retained_cpa.KEY, KeywordReport.Retained_cpa },
        { KeywordReport.ViewContent_cvr.KEY, KeywordReport.ViewContent_cvr },
        { KeywordReport.ViewContent_cpa.KEY, KeywordReport.ViewContent_cpa },
        { KeywordReport.Search_cvr.KEY, KeywordReport.Search_cvr },
        { KeywordReport.Search_cpa.KEY, KeywordReport.Search_cpa },
        { KeywordReport.FormSubmit_cvr.KEY, KeywordReport.FormSubmit_cvr },
        { KeywordReport.FormSubmit_cpa.KEY, KeywordReport.FormSubmit_cpa },
        { KeywordReport.Phone_cvr.KEY, KeywordReport.Phone_cvr },
        { KeywordReport.Phone_cpa.KEY, KeywordReport.Phone_cpa },
        { KeywordReport.Download_cvr.KEY, KeywordReport.Download_cvr },
        { KeywordReport.Download_cpa.KEY, KeywordReport.Download_cpa },
        { KeywordReport.AddToCart_cvr.KEY, KeywordReport.AddToCart_cvr },
        { KeywordReport.AddToCart_cpa.KEY, KeywordReport.AddToCart_cpa },
        { KeywordReport.AddToWishlist_cvr.KEY, KeywordReport.AddToWishlist_cvr },
        { KeywordReport.AddToWishlist_cpa.KEY, KeywordReport.AddToWishlist_cpa },
        { KeywordReport.InitiateCheckout_cvr.KEY, KeywordReport.InitiateCheckout_cvr },
        { KeywordReport.InitiateCheckout_cpa.KEY, KeywordReport.InitiateCheckout_cpa },
        { KeywordReport.Purchase_cvr.KEY, KeywordReport.Purchase_cvr },
        { KeywordReport.Purchase_cpa.KEY, KeywordReport.Purchase_cpa },
        { KeywordReport.CompleteRegistration_cvr.KEY, KeywordReport.CompleteRegistration_cvr },
        { KeywordReport.CompleteRegistration_cpa.KEY, KeywordReport.CompleteRegistration_cpa },
        { KeywordReport.Consult_cvr.KEY, KeywordReport.Consult_cvr },
        { KeywordReport.Consult_cpa.KEY, KeywordReport.Consult_cpa },
        { KeywordReport.Other_cvr.KEY, KeywordReport.Other_cvr },
        { KeywordReport.Other_cpa.KEY, KeywordReport.Other_cpa },
        { KeywordReport.Scheme_cvr.KEY, KeywordReport.Scheme_cvr },
        { KeywordReport.Scheme_cpa.KEY, KeywordReport.Scheme_cpa },
        { KeywordReport.SevenDayCvr.KEY, KeywordReport.SevenDayCvr },
        { KeywordReport.SevenDayCpa.KEY, KeywordReport.SevenDayCpa },
        { KeywordReport.SevenDayDeepCvr.KEY, KeywordReport.SevenDayDeepCvr },
        { KeywordReport.SevenDayDeepCpa.KEY, KeywordReport.SevenDayDeepCpa },
        { KeywordReport.Video_effectPlayCvr.KEY, KeywordReport.Video_effectPlayCvr },
        { KeywordReport.Video_effectPlayCpa.KEY, KeywordReport.Video_effectPlayCpa },
        { KeywordReport.Video_finishPlayCvr.KEY, KeywordReport.Video_finishPlayCvr },
        { KeywordReport.Video_finishPlayCpa.KEY, KeywordReport.Video_finishPlayCpa },
        { KeywordReport.AttachCreative_phoneCtr.KEY, KeywordReport.AttachCreative_phoneCtr },
        { KeywordReport.AttachCreative_formCtr.KEY, KeywordReport.AttachCreative_formCtr },
        { KeywordReportConvert.Conv.KEY, KeywordReportConvert.Conv },
        { KeywordReportConvert.ConvCost.KEY, KeywordReportConvert.ConvCost },
        { KeywordReportConvert.Dialogue.KEY, KeywordReportConvert.Dialogue },
        { KeywordReportConvert.DialogueCost.KEY, KeywordReportConvert.DialogueCost },
        { KeywordReportConvert.Guest.KEY, KeywordReportConvert.Guest },
        { KeywordReportConvert.GuestCost.KEY, KeywordReportConvert.GuestCost },
        { KeywordReportConvert.Fleave.KEY, KeywordReportConvert.Fleave },
        { KeywordReportConvert.FleaveCost.KEY, KeywordReportConvert.FleaveCost },
        { KeywordReportConvert.ITR.KEY, KeywordReportConvert.ITR },
        { KeywordReportConvert.WSR.KEY, KeywordReportConvert.WSR },
        { KeywordReportConvert.CAR.KEY, KeywordReportConvert.CAR },
        { KeywordReportConvert.DeepConv.KEY, KeywordReportConvert.DeepConv },
        { KeywordReportConvert.DeepConvCost.KEY, KeywordReportConvert.DeepConvCost },
        { KeywordReportConvert.InvalidConv.KEY, KeywordReportConvert.InvalidConv },
        { KeywordReportConvert.KfConv1.KEY, KeywordReportConvert.KfConv1 },
        { KeywordReportConvert.KfConv2.KEY, KeywordReportConvert.KfConv2 },
        { KeywordReportConvert.KfConv3.KEY, KeywordReportConvert.KfConv3 },
        { KeywordReportConvert.KfConv4.KEY, KeywordReportConvert.KfConv4 },
        { KeywordReportConvert.KfConv5.KEY, KeywordReportConvert.KfConv5 },
        { KeywordReportConvert.KfConv6.KEY, KeywordReportConvert.KfConv6 },
        { KeywordReportConvert.KfConv1Cost.KEY, KeywordReportConvert.KfConv1Cost },
        { KeywordReportConvert.KfConv2Cost.KEY, KeywordReportConvert.KfConv2Cost },
        { KeywordReportConvert.KfConv3Cost.KEY, KeywordReportConvert.KfConv3Cost },
        { KeywordReportConvert.KfConv4Cost.KEY, KeywordReportConvert.KfConv4Cost },
        { KeywordReportConvert.KfConv5Cost.KEY, KeywordReportConvert.KfConv5Cost },
        { KeywordReportConvert.KfConv6Cost.KEY, KeywordReportConvert.KfConv6Cost },
        { KeywordReportConvert.ClickWx.KEY, KeywordReportConvert.ClickWx },
        { KeywordReportConvert.ClickWxCost.KEY, KeywordReportConvert.ClickWxCost },
        { KeywordReportConvert.ClickBtnWx.KEY, KeywordReportConvert.ClickBtnWx },
        { KeywordReportConvert.ClickBtnWxCost.KEY, KeywordReportConvert.ClickBtnWxCost },
        { KeywordReportConvert.CopyWx.KEY, KeywordReportConvert.CopyWx },
        { KeywordReportConvert.CopyWxCost.KEY, KeywordReportConvert.CopyWxCost },
        { KeywordReportConvert.OpenWx.KEY, KeywordReportConvert.OpenWx },
        { KeywordReportConvert.OpenWxCost.KEY, KeywordReportConvert.OpenWxCost },
        { KeywordReportConvert.ScanWx.KEY, KeywordReportConvert.ScanWx },
        { KeywordReportConvert.ScanWxCost.KEY, KeywordReportConvert.ScanWxCost },
        { KeywordReportConvert.Submit.KEY, KeywordReportConvert.Submit },
        { KeywordReportConvert.SubmitCost.KEY, KeywordReportConvert.SubmitCost },
        { KeywordReportConvert.Phone.KEY, KeywordReportConvert.Phone },
        { KeywordReportConvert.PhoneCost.KEY, KeywordReportConvert.PhoneCost },
        { KeywordReportConvert.Download.KEY, KeywordReportConvert.Download },
        { KeywordReportConvert.DownloadCost.KEY, KeywordReportConvert.DownloadCost },
        { KeywordReportConvert.Register.KEY, KeywordReportConvert.Register },
        { KeywordReportConvert.RegisterCost.KEY, KeywordReportConvert.RegisterCost },
        { KeywordReportConvert.Login.KEY, KeywordReportConvert.Login },
        { KeywordReportConvert.LoginCost.KEY, KeywordReportConvert.LoginCost },
        { KeywordReportConvert.DialogueZx.KEY, KeywordReportConvert.DialogueZx },
        { KeywordReportConvert.DialogueZxCost.KEY, KeywordReportConvert.DialogueZxCost },
        { KeywordReportConvert.Cart.KEY, KeywordReportConvert.Cart },
        { KeywordReportConvert.CartCost.KEY, KeywordReportConvert.CartCost },
        { KeywordReportConvert.Order.KEY, KeywordReportConvert.Order },
        { KeywordReportConvert.OrderCost.KEY, KeywordReportConvert.OrderCost },
        { KeywordReportConvert.Payment.KEY, KeywordReportConvert.Payment },
        { KeywordReportConvert.PaymentCost.KEY, KeywordReportConvert.PaymentCost },
        { KeywordReportConvert.Signup.KEY, KeywordReportConvert.Signup },
        { KeywordReportConvert.SignupCost.KEY, KeywordReportConvert.SignupCost },
        { KeywordReportConvert.Activity.KEY, KeywordReportConvert.Activity },
        { KeywordReportConvert.ActivityCost.KEY, KeywordReportConvert.ActivityCost },
        { KeywordReportConvert.TConv1.KEY, KeywordReportConvert.TConv1 },
        { KeywordReportConvert.TConv1Cost.KEY, KeywordReportConvert.TConv1Cost },
        { KeywordReportConvert.TConv2.KEY, KeywordReportConvert.TConv2 },
        { KeywordReportConvert.TConv2Cost.KEY, KeywordReportConvert.TConv2Cost },
        { KeywordReportConvert.TConv3.KEY, KeywordReportConvert.TConv3 },
        { KeywordReportConvert.TConv3Cost.KEY, KeywordReportConvert.TConv3Cost }
    };

    /// <summary>
    /// Detail columns for the aggregated statistics source. After the nine shared dimensions, every
    /// metric is taken from KeywordReportConvertStatis alone, including the block that the daily
    /// table draws from KeywordReportConvert. The table has no Day, Hour or Device entry, so these
    /// columns cannot split a result by time or device. Apart from those missing time and device
    /// keys and the column owners, the metric keys follow the daily table's order.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new()
    {
        { Account.PlatId.KEY, Account.PlatId },
        { Account.AccountId.KEY, Account.AccountId },
        { Account.AccountName.KEY, Account.AccountName },
        { PlanList.PlanId.KEY, PlanList.PlanId },
        { PlanList.PlanName.KEY, PlanList.PlanName },
        { GroupList.GroupId.KEY, GroupList.GroupId },
        { GroupList.GroupName.KEY, GroupList.GroupName },
        { KeywordList.KeywordId.KEY, KeywordList.KeywordId },
        { KeywordList.Keyword.KEY, KeywordList.Keyword },
        { KeywordReportConvertStatis.Display.KEY, KeywordReportConvertStatis.Display },
        { KeywordReportConvertStatis.Click.KEY, KeywordReportConvertStatis.Click },
        { KeywordReportConvertStatis.Cost.KEY, KeywordReportConvertStatis.Cost },
        { KeywordReportConvertStatis.CTR.KEY, KeywordReportConvertStatis.CTR },
        { KeywordReportConvertStatis.CPC.KEY, KeywordReportConvertStatis.CPC },
        { KeywordReportConvertStatis.CPM.KEY, KeywordReportConvertStatis.CPM },
        { KeywordReportConvertStatis.DeepBindingConversion.KEY, KeywordReportConvertStatis.DeepBindingConversion },
        { KeywordReportConvertStatis.BindingConversion.KEY, KeywordReportConvertStatis.BindingConversion },
        { KeywordReportConvertStatis.DownloadCreate_conversion.KEY, KeywordReportConvertStatis.DownloadCreate_conversion },
        { KeywordReportConvertStatis.Downloaded_conversion.KEY, KeywordReportConvertStatis.Downloaded_conversion },
        { KeywordReportConvertStatis.Activate_conversion.KEY, KeywordReportConvertStatis.Activate_conversion },
        { KeywordReportConvertStatis.CompleteRegistrationApi_conversion.KEY, KeywordReportConvertStatis.CompleteRegistrationApi_conversion },
        { KeywordReportConvertStatis.AddToCartApi_conversion.KEY, KeywordReportConvertStatis.AddToCartApi_conversion },
        { KeywordReportConvertStatis.PurchaseApi_conversion.KEY, KeywordReportConvertStatis.PurchaseApi_conversion },
        { KeywordReportConvertStatis.Retained_conversion.KEY, KeywordReportConvertStatis.Retained_conversion },
        { KeywordReportConvertStatis.ViewContent_conversion.KEY, KeywordReportConvertStatis.ViewContent_conversion },
        { KeywordReportConvertStatis.Search_conversion.KEY, KeywordReportConvertStatis.Search_conversion },
        { KeywordReportConvertStatis.FormSubmit_conversion.KEY, KeywordReportConvertStatis.FormSubmit_conversion },
        { KeywordReportConvertStatis.Phone_conversion.KEY, KeywordReportConvertStatis.Phone_conversion },
        { KeywordReportConvertStatis.Download_conversion.KEY, KeywordReportConvertStatis.Download_conversion },
        { KeywordReportConvertStatis.AddToCart_conversion.KEY, KeywordReportConvertStatis.AddToCart_conversion },
        { KeywordReportConvertStatis.AddToWishlist_conversion.KEY, KeywordReportConvertStatis.AddToWishlist_conversion },
        { KeywordReportConvertStatis.InitiateCheckout_conversion.KEY, KeywordReportConvertStatis.InitiateCheckout_conversion },
        { KeywordReportConvertStatis.Purchase_conversion.KEY, KeywordReportConvertStatis.Purchase_conversion },
        { KeywordReportConvertStatis.CompleteRegistration_conversion.KEY, KeywordReportConvertStatis.CompleteRegistration_conversion },
        { KeywordReportConvertStatis.Consult_conversion.KEY, KeywordReportConvertStatis.Consult_conversion },
        { KeywordReportConvertStatis.Other_conversion.KEY, KeywordReportConvertStatis.Other_conversion },
        { KeywordReportConvertStatis.Scheme_schemeNum.KEY, KeywordReportConvertStatis.Scheme_schemeNum },
        { KeywordReportConvertStatis.AttachCreative_phoneClick.KEY, KeywordReportConvertStatis.AttachCreative_phoneClick },
        { KeywordReportConvertStatis.AttachCreative_formSubmit.KEY, KeywordReportConvertStatis.AttachCreative_formSubmit },
        { KeywordReportConvertStatis.SevenDayConsume.KEY, KeywordReportConvertStatis.SevenDayConsume },
        { KeywordReportConvertStatis.SevenDayConversion.KEY, KeywordReportConvertStatis.SevenDayConversion },
        { KeywordReportConvertStatis.SevenDayCostState.KEY, KeywordReportConvertStatis.SevenDayCostState },
        { KeywordReportConvertStatis.SevenDayDeepConversion.KEY, KeywordReportConvertStatis.SevenDayDeepConversion },
        { KeywordReportConvertStatis.DayCostState.KEY, KeywordReportConvertStatis.DayCostState },
        { KeywordReportConvertStatis.AcceptAmount.KEY, KeywordReportConvertStatis.AcceptAmount },
        { KeywordReportConvertStatis.PaidState.KEY, KeywordReportConvertStatis.PaidState },
        { KeywordReportConvertStatis.Amount.KEY, KeywordReportConvertStatis.Amount },
        { KeywordReportConvertStatis.PaidRate.KEY, KeywordReportConvertStatis.PaidRate },
        { KeywordReportConvertStatis.Video_playNum.KEY, KeywordReportConvertStatis.Video_playNum },
        { KeywordReportConvertStatis.Video_effectPlayNum.KEY, KeywordReportConvertStatis.Video_effectPlayNum },
        { KeywordReportConvertStatis.Video_p25PlayNum.KEY, KeywordReportConvertStatis.Video_p25PlayNum },
        { KeywordReportConvertStatis.Video_p50PlayNum.KEY, KeywordReportConvertStatis.Video_p50PlayNum },
        { KeywordReportConvertStatis.Video_p75PlayNum.KEY, KeywordReportConvertStatis.Video_p75PlayNum },
        { KeywordReportConvertStatis.Video_p90PlayNum.KEY, KeywordReportConvertStatis.Video_p90PlayNum },
        { KeywordReportConvertStatis.Video_p100PlayNum.KEY, KeywordReportConvertStatis.Video_p100PlayNum },
        { KeywordReportConvertStatis.Video_viewTimeCvr.KEY, KeywordReportConvertStatis.Video_viewTimeCvr },
        { KeywordReportConvertStatis.BindingCvr.KEY, KeywordReportConvertStatis.BindingCvr },
        { KeywordReportConvertStatis.BindingCpa.KEY, KeywordReportConvertStatis.BindingCpa },
        { KeywordReportConvertStatis.DeepBindingCvr.KEY, KeywordReportConvertStatis.DeepBindingCvr },
        { KeywordReportConvertStatis.DeepBindingCpa.KEY, KeywordReportConvertStatis.DeepBindingCpa },
        { KeywordReportConvertStatis.DownloadCreate_cvr.KEY, KeywordReportConvertStatis.DownloadCreate_cvr },
        { KeywordReportConvertStatis.DownloadCreate_cpa.KEY, KeywordReportConvertStatis.DownloadCreate_cpa },
        { KeywordReportConvertStatis.Downloaded_cvr.KEY, KeywordReportConvertStatis.Downloaded_cvr },
        { KeywordReportConvertStatis.Downloaded_cpa.KEY, KeywordReportConvertStatis.Downloaded_cpa },
        { KeywordReportConvertStatis.Activate_cvr.KEY, KeywordReportConvertStatis.Activate_cvr },
        { KeywordReportConvertStatis.Activate_cpa.KEY, KeywordReportConvertStatis.Activate_cpa },
        { KeywordReportConvertStatis.CompleteRegistrationApi_cvr.KEY, KeywordReportConvertStatis.CompleteRegistrationApi_cvr },
        { KeywordReportConvertStatis.CompleteRegistrationApi_cpa.KEY, KeywordReportConvertStatis.CompleteRegistrationApi_cpa },
        { KeywordReportConvertStatis.AddToCartApi_cvr.KEY, KeywordReportConvertStatis.AddToCartApi_cvr },
        { KeywordReportConvertStatis.AddToCartApi_cpa.KEY, KeywordReportConvertStatis.AddToCartApi_cpa },
        { KeywordReportConvertStatis.PurchaseApi_cvr.KEY, KeywordReportConvertStatis.PurchaseApi_cvr },
        { KeywordReportConvertStatis.PurchaseApi_cpa.KEY, KeywordReportConvertStatis.PurchaseApi_cpa },
        { KeywordReportConvertStatis.Retained_cvr.KEY, KeywordReportConvertStatis.Retained_cvr },
        { KeywordReportConvertStatis.Retained_cpa.KEY, KeywordReportConvertStatis.Retained_cpa },
        { KeywordReportConvertStatis.ViewContent_cvr.KEY, KeywordReportConvertStatis.ViewContent_cvr },
        { KeywordReportConvertStatis.ViewContent_cpa.KEY, KeywordReportConvertStatis.ViewContent_cpa },
        { KeywordReportConvertStatis.Search_cvr.KEY, KeywordReportConvertStatis.Search_cvr },
        { KeywordReportConvertStatis.Search_cpa.KEY, KeywordReportConvertStatis.Search_cpa },
        { KeywordReportConvertStatis.FormSubmit_cvr.KEY, KeywordReportConvertStatis.FormSubmit_cvr },
        { KeywordReportConvertStatis.FormSubmit_cpa.KEY, KeywordReportConvertStatis.FormSubmit_cpa },
        { KeywordReportConvertStatis.Phone_cvr.KEY, KeywordReportConvertStatis.Phone_cvr },
        { KeywordReportConvertStatis.Phone_cpa.KEY, KeywordReportConvertStatis.Phone_cpa },
        { KeywordReportConvertStatis.Download_cvr.KEY, KeywordReportConvertStatis.Download_cvr },
        { KeywordReportConvertStatis.Download_cpa.KEY, KeywordReportConvertStatis.Download_cpa },
        { KeywordReportConvertStatis.AddToCart_cvr.KEY, KeywordReportConvertStatis.AddToCart_cvr },
        { KeywordReportConvertStatis.AddToCart_cpa.KEY, KeywordReportConvertStatis.AddToCart_cpa },
        { KeywordReportConvertStatis.AddToWishlist_cvr.KEY, KeywordReportConvertStatis.AddToWishlist_cvr },
        { KeywordReportConvertStatis.AddToWishlist_cpa.KEY, KeywordReportConvertStatis.AddToWishlist_cpa },
        { KeywordReportConvertStatis.InitiateCheckout_cvr.KEY, KeywordReportConvertStatis.InitiateCheckout_cvr },
        { KeywordReportConvertStatis.InitiateCheckout_cpa.KEY, KeywordReportConvertStatis.InitiateCheckout_cpa },
        { KeywordReportConvertStatis.Purchase_cvr.KEY, KeywordReportConvertStatis.Purchase_cvr },
        { KeywordReportConvertStatis.Purchase_cpa.KEY, KeywordReportConvertStatis.Purchase_cpa },
        { KeywordReportConvertStatis.CompleteRegistration_cvr.KEY, KeywordReportConvertStatis.CompleteRegistration_cvr },
        { KeywordReportConvertStatis.CompleteRegistration_cpa.KEY, KeywordReportConvertStatis.CompleteRegistration_cpa },
        { KeywordReportConvertStatis.Consult_cvr.KEY, KeywordReportConvertStatis.Consult_cvr },
        { KeywordReportConvertStatis.Consult_cpa.KEY, KeywordReportConvertStatis.Consult_cpa },
        { KeywordReportConvertStatis.Other_cvr.KEY, KeywordReportConvertStatis.Other_cvr },
        { KeywordReportConvertStatis.Other_cpa.KEY, KeywordReportConvertStatis.Other_cpa },
        { KeywordReportConvertStatis.Scheme_cvr.KEY, KeywordReportConvertStatis.Scheme_cvr },
        { KeywordReportConvertStatis.Scheme_cpa.KEY, KeywordReportConvertStatis.Scheme_cpa },
        { KeywordReportConvertStatis.SevenDayCvr.KEY, KeywordReportConvertStatis.SevenDayCvr },
        { KeywordReportConvertStatis.SevenDayCpa.KEY, KeywordReportConvertStatis.SevenDayCpa },
        { KeywordReportConvertStatis.SevenDayDeepCvr.KEY, KeywordReportConvertStatis.SevenDayDeepCvr },
        { KeywordReportConvertStatis.SevenDayDeepCpa.KEY, KeywordReportConvertStatis.SevenDayDeepCpa },
        { KeywordReportConvertStatis.Video_effectPlayCvr.KEY, KeywordReportConvertStatis.Video_effectPlayCvr },
        { KeywordReportConvertStatis.Video_effectPlayCpa.KEY, KeywordReportConvertStatis.Video_effectPlayCpa },
        { KeywordReportConvertStatis.Video_finishPlayCvr.KEY, KeywordReportConvertStatis.Video_finishPlayCvr },
        { KeywordReportConvertStatis.Video_finishPlayCpa.KEY, KeywordReportConvertStatis.Video_finishPlayCpa },
        { KeywordReportConvertStatis.AttachCreative_phoneCtr.KEY, KeywordReportConvertStatis.AttachCreative_phoneCtr },
        { KeywordReportConvertStatis.AttachCreative_formCtr.KEY, KeywordReportConvertStatis.AttachCreative_formCtr },
        { KeywordReportConvertStatis.Conv.KEY, KeywordReportConvertStatis.Conv },
        { KeywordReportConvertStatis.ConvCost.KEY, KeywordReportConvertStatis.ConvCost },
        { KeywordReportConvertStatis.Dialogue.KEY, KeywordReportConvertStatis.Dialogue },
        { KeywordReportConvertStatis.DialogueCost.KEY, KeywordReportConvertStatis.DialogueCost },
        { KeywordReportConvertStatis.Guest.KEY, KeywordReportConvertStatis.Guest },
        { KeywordReportConvertStatis.GuestCost.KEY, KeywordReportConvertStatis.GuestCost },
        { KeywordReportConvertStatis.Fleave.KEY, KeywordReportConvertStatis.Fleave },
        { KeywordReportConvertStatis.FleaveCost.KEY, KeywordReportConvertStatis.FleaveCost },
        { KeywordReportConvertStatis.ITR.KEY, KeywordReportConvertStatis.ITR },
        { KeywordReportConvertStatis.WSR.KEY, KeywordReportConvertStatis.WSR },
        { KeywordReportConvertStatis.CAR.KEY, KeywordReportConvertStatis.CAR },
        { KeywordReportConvertStatis.DeepConv.KEY, KeywordReportConvertStatis.DeepConv },
        { KeywordReportConvertStatis.DeepConvCost.KEY, KeywordReportConvertStatis.DeepConvCost },
        { KeywordReportConvertStatis.InvalidConv.KEY, KeywordReportConvertStatis.InvalidConv },
        { KeywordReportConvertStatis.KfConv1.KEY, KeywordReportConvertStatis.KfConv1 },
        { KeywordReportConvertStatis.KfConv2.KEY, KeywordReportConvertStatis.KfConv2 },
        { KeywordReportConvertStatis.KfConv3.KEY, KeywordReportConvertStatis.KfConv3 },
        { KeywordReportConvertStatis.KfConv4.KEY, KeywordReportConvertStatis.KfConv4 },
        { KeywordReportConvertStatis.KfConv5.KEY, KeywordReportConvertStatis.KfConv5 },
        { KeywordReportConvertStatis.KfConv6.KEY, KeywordReportConvertStatis.KfConv6 },
        { KeywordReportConvertStatis.KfConv1Cost.KEY, KeywordReportConvertStatis.KfConv1Cost },
        { KeywordReportConvertStatis.KfConv2Cost.KEY, KeywordReportConvertStatis.KfConv2Cost },
        { KeywordReportConvertStatis.KfConv3Cost.KEY, KeywordReportConvertStatis.KfConv3Cost },
        { KeywordReportConvertStatis.KfConv4Cost.KEY, KeywordReportConvertStatis.KfConv4Cost },
        { KeywordReportConvertStatis.KfConv5Cost.KEY, KeywordReportConvertStatis.KfConv5Cost },
        { KeywordReportConvertStatis.KfConv6Cost.KEY, KeywordReportConvertStatis.KfConv6Cost },
        { KeywordReportConvertStatis.ClickWx.KEY, KeywordReportConvertStatis.ClickWx },
        { KeywordReportConvertStatis.ClickWxCost.KEY, KeywordReportConvertStatis.ClickWxCost },
        { KeywordReportConvertStatis.ClickBtnWx.KEY, KeywordReportConvertStatis.ClickBtnWx },
        { KeywordReportConvertStatis.ClickBtnWxCost.KEY, KeywordReportConvertStatis.ClickBtnWxCost },
        { KeywordReportConvertStatis.CopyWx.KEY, KeywordReportConvertStatis.CopyWx },
        { KeywordReportConvertStatis.CopyWxCost.KEY, KeywordReportConvertStatis.CopyWxCost },
        { KeywordReportConvertStatis.OpenWx.KEY, KeywordReportConvertStatis.OpenWx },
        { KeywordReportConvertStatis.OpenWxCost.KEY, KeywordReportConvertStatis.OpenWxCost },
        { KeywordReportConvertStatis.ScanWx.KEY, KeywordReportConvertStatis.ScanWx },
        { KeywordReportConvertStatis.ScanWxCost.KEY, KeywordReportConvertStatis.ScanWxCost },
        { KeywordReportConvertStatis.Submit.KEY, KeywordReportConvertStatis.Submit },
        { KeywordReportConvertStatis.SubmitCost.KEY, KeywordReportConvertStatis.SubmitCost },
        { KeywordReportConvertStatis.Phone.KEY, KeywordReportConvertStatis.Phone },
        { KeywordReportConvertStatis.PhoneCost.KEY, KeywordReportConvertStatis.PhoneCost },
        { KeywordReportConvertStatis.Download.KEY, KeywordReportConvertStatis.Download },
        { KeywordReportConvertStatis.DownloadCost.KEY, KeywordReportConvertStatis.DownloadCost },
        { KeywordReportConvertStatis.Register.KEY, KeywordReportConvertStatis.Register },
        { KeywordReportConvertStatis.RegisterCost.KEY, KeywordReportConvertStatis.RegisterCost },
        { KeywordReportConvertStatis.Login.KEY, KeywordReportConvertStatis.Login },
        { KeywordReportConvertStatis.LoginCost.KEY, KeywordReportConvertStatis.LoginCost },
        { KeywordReportConvertStatis.DialogueZx.KEY, KeywordReportConvertStatis.DialogueZx },
        { KeywordReportConvertStatis.DialogueZxCost.KEY, KeywordReportConvertStatis.DialogueZxCost },
        { KeywordReportConvertStatis.Cart.KEY, KeywordReportConvertStatis.Cart },
        { KeywordReportConvertStatis.CartCost.KEY, KeywordReportConvertStatis.CartCost },
        { KeywordReportConvertStatis.Order.KEY, KeywordReportConvertStatis.Order },
        { KeywordReportConvertStatis.OrderCost.KEY, KeywordReportConvertStatis.OrderCost },
        { KeywordReportConvertStatis.Payment.KEY, KeywordReportConvertStatis.Payment },
        { KeywordReportConvertStatis.PaymentCost.KEY, KeywordReportConvertStatis.PaymentCost },
        { KeywordReportConvertStatis.Signup.KEY, KeywordReportConvertStatis.Signup },
        { KeywordReportConvertStatis.SignupCost.KEY, KeywordReportConvertStatis.SignupCost },
        { KeywordReportConvertStatis.Activity.KEY, KeywordReportConvertStatis.Activity },
        { KeywordReportConvertStatis.ActivityCost.KEY, KeywordReportConvertStatis.ActivityCost },
        { KeywordReportConvertStatis.TConv1.KEY, KeywordReportConvertStatis.TConv1 },
        { KeywordReportConvertStatis.TConv1Cost.KEY, KeywordReportConvertStatis.TConv1Cost },
        { KeywordReportConvertStatis.TConv2.KEY, KeywordReportConvertStatis.TConv2 },
        { KeywordReportConvertStatis.TConv2Cost.KEY, KeywordReportConvertStatis.TConv2Cost },
        { KeywordReportConvertStatis.TConv3.KEY, KeywordReportConvertStatis.TConv3 },
        { KeywordReportConvertStatis.TConv3Cost.KEY, KeywordReportConvertStatis.TConv3Cost }
    };

    /// <summary>
    /// Totals-row expressions for hourly data, with twelve entries. Display, Click, Cost,
    /// BindingConversion and DeepBindingConversion are summed and aliased with their own KEY, so
    /// the totals column keeps the detail column's name. For example, Click values 10, 20 and 5
    /// give 35 under the Click key. The other seven keys map to a constant zero, because a sum of
    /// per-row ratios is not the ratio of summed totals. Two rows at 1/10 and 50/100 would sum to
    /// 0.6, while 51/110 is about 0.46.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseHourSummaryColumn = new()
    {
        { KeywordReportHour.Display.KEY, KeywordReportHour.Display.SUM().As(KeywordReportHour.Display.KEY) },
        { KeywordReportHour.Click.KEY, KeywordReportHour.Click.SUM().As(KeywordReportHour.Click.KEY) },
        { KeywordReportHour.Cost.KEY, KeywordReportHour.Cost.SUM().As(KeywordReportHour.Cost.KEY) },
        { KeywordReportHour.CTR.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.CPM.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.CPC.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.BindingConversion.KEY, KeywordReportHour.BindingConversion.SUM().As(KeywordReportHour.BindingConversion.KEY) },
        { KeywordReportHour.BindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.BindingCpa.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.DeepBindingConversion.KEY, KeywordReportHour.DeepBindingConversion.SUM().As(KeywordReportHour.DeepBindingConversion.KEY) },
        { KeywordReportHour.DeepBindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReportHour.DeepBindingCpa.KEY, Column.ToValue((Value)0) }
    };

    /// <summary>
    /// Daily counterpart of the hourly summary table, with the same twelve keys over KeywordReport
    /// columns. Five counts are summed, and CTR, CPM, CPC and the four binding cvr and cpa keys
    /// stay at zero. Every key here also appears in DisplayBaseDayColumn, so a totals row can be
    /// lined up with detail rows key by key. Only Display, Click, Cost and the two binding
    /// conversion counts get real totals from this table. Other daily metrics, such as the
    /// KeywordReportConvert counts, have no entry.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseDaySummaryColumn = new()
    {
        { KeywordReport.Display.KEY, KeywordReport.Display.SUM().As(KeywordReport.Display.KEY) },
        { KeywordReport.Click.KEY, KeywordReport.Click.SUM().As(KeywordReport.Click.KEY) },
        { KeywordReport.Cost.KEY, KeywordReport.Cost.SUM().As(KeywordReport.Cost.KEY) },
        { KeywordReport.CTR.KEY, Column.ToValue((Value)0) },
        { KeywordReport.CPM.KEY, Column.ToValue((Value)0) },
        { KeywordReport.CPC.KEY, Column.ToValue((Value)0) },
        { KeywordReport.BindingConversion.KEY, KeywordReport.BindingConversion.SUM().As(KeywordReport.BindingConversion.KEY) },
        { KeywordReport.BindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReport.BindingCpa.KEY, Column.ToValue((Value)0) },
        { KeywordReport.DeepBindingConversion.KEY, KeywordReport.DeepBindingConversion.SUM().As(KeywordReport.DeepBindingConversion.KEY) },
        { KeywordReport.DeepBindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReport.DeepBindingCpa.KEY, Column.ToValue((Value)0) }
    };

    /// <summary>
    /// Summary expressions for the aggregated statistics source, built like the daily one but over
    /// KeywordReportConvertStatis. The same five counts are summed under their own keys, and the
    /// same seven ratio-like keys are constant zero. All twelve keys also appear in
    /// DisplayBaseStaticColumn. Because SUM runs over whatever rows the query returns, the totals
    /// depend on that query's filters and grouping and not on this table.
    /// </summary>
    public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticSummaryColumn = new()
    {
        { KeywordReportConvertStatis.Display.KEY, KeywordReportConvertStatis.Display.SUM().As(KeywordReportConvertStatis.Display.KEY) },
        { KeywordReportConvertStatis.Click.KEY, KeywordReportConvertStatis.Click.SUM().As(KeywordReportConvertStatis.Click.KEY) },
        { KeywordReportConvertStatis.Cost.KEY, KeywordReportConvertStatis.Cost.SUM().As(KeywordReportConvertStatis.Cost.KEY) },
        { KeywordReportConvertStatis.CTR.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.CPM.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.CPC.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.BindingConversion.KEY, KeywordReportConvertStatis.BindingConversion.SUM().As(KeywordReportConvertStatis.BindingConversion.KEY) },
        { KeywordReportConvertStatis.BindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.BindingCpa.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.DeepBindingConversion.KEY, KeywordReportConvertStatis.DeepBindingConversion.SUM().As(KeywordReportConvertStatis.DeepBindingConversion.KEY) },
        { KeywordReportConvertStatis.DeepBindingCvr.KEY, Column.ToValue((Value)0) },
        { KeywordReportConvertStatis.DeepBindingCpa.KEY, Column.ToValue((Value)0) }
    };
}
