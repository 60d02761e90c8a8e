/*
 * Presents one row of a keyword-by-day report as a grid data item, turning raw column values into
 * display strings. Its identity comes from two places: the platform and account number from
 * DBIndex, and a two-part Key whose first entry is read as a day number and whose second as the
 * keyword id text. Every other property reads one column through the item's indexer, using a
 * column constant from the HuiChuan data classes. It then formats that value with DisplayHelper as
 * a whole number, a decimal or a percentage. Nothing is cached, so each property read goes back to
 * the indexer and formats again.
 */
namespace Prilarix.HuiChuan.Client.Controls;
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using static Prilarix.Data.V3.HuiChuan;

/// <summary>
/// 关键词数据明细Item
/// </summary>
public class BaseReportKeywordDayItem : ExGridDataItem
{
    /// <summary>
    /// Builds the item's identity string by joining platform, account and both Key entries with
    /// hyphens. For platid 1, accountid 42 and Key entries "A" and "B" the result is "1-42-A-B".
    /// Both Key entries are cast to string here. A null entry adds nothing between its hyphens, so
    /// a null first entry gives "1-42--B".
    /// </summary>
    public override string GetKey()
    {
        return platid.ToString() + "-" + accountid.ToString() + "-" + (string)Key[0] + "-" + ((string)Key[1]);
    }
    /// <summary>
    /// Platform number taken from DBIndex. The KeywordReportConvert count properties further down
    /// compare it with 0 to decide whether to read their column at all.
    /// </summary>
    public int platid { get { return DBIndex.Plat; } }
    /// <summary>
    /// Account id from the same DBIndex. GetKey uses it as the second segment, so two accounts with
    /// the same keyword and day still get different keys.
    /// </summary>
    public long accountid { get { return DBIndex.ID; } }
    /// <summary>
    /// Returns "--" only when the account name column is null. An empty string passes through
    /// unchanged, because only null triggers the fallback, and calling ToString on a string returns
    /// the same text.
    /// </summary>
    public string accountname
    {
        get { string rm = ((String)this[Account.AccountName]); return rm != null ? rm.ToString() : "--"; }
    }

    /// <summary>
    /// Never reads the row: the cell is "--" for every item, whatever data it holds.
    /// </summary>
    public string device { get { return "--"; } }
    /// <summary>
    /// Key[0] is unboxed as an Int32 day number and turned into a date by
    /// DateTimeHelper.GetDateTimeByDay. The date is then printed as a four-digit year, two-digit
    /// month and two-digit day joined by hyphens. A null Key[0] cannot be unboxed to Int32 and
    /// throws here.
    /// </summary>
    public string day { get { return DateTimeHelper.GetDateTimeByDay((Int32)Key[0]).ToString("yyyy-MM-dd"); } }
    /// <summary>
    /// Key[1] is the same text that forms the last segment of GetKey. It is parsed with
    /// MyConvert.ToLong, with 0 passed as the second argument.
    /// </summary>
    public long keywordid { get { return MyConvert.ToLong((String)Key[1], 0); } }
    /// <summary>
    /// Uses the same null-to-"--" rule as accountname, applied to the keyword text from the
    /// KeywordList column.
    /// </summary>
    public string keyword
    {
        get { string rm = ((String)this[KeywordList.Keyword]); return rm != null ? rm.ToString() : "--"; }
    }
    /// <summary>
    /// Target URL text from the KeywordReport columns, with null shown as "--" and any other string
    /// returned unchanged.
    /// </summary>
    public string targeturl
    {
        get { string rm = ((String)this[KeywordReport.TargetUrl]); return rm != null ? rm.ToString() : "--"; }
    }
    /// <summary>
    /// No placeholder here: the value is cast straight to Int64. Whenever this property is read,
    /// the row must therefore hold a boxed long for the GroupList id column.
    /// </summary>
    public long groupid
    {
        get { return (Int64)this[GroupList.GroupId]; }
    }
    /// <summary>
    /// Group and plan names follow the null-to-"--" pattern, while the ids next to them use plain
    /// casts.
    /// </summary>
    public string groupname
    {
        get { string rm = ((String)this[GroupList.GroupName]); return rm != null ? rm.ToString() : "--"; }
    }
    /// <summary>
    /// Read like groupid, with a direct Int64 cast of the PlanList id column and no fallback.
    /// </summary>
    public long planid
    {
        get { return (Int64)this[PlanList.PlanId]; }
    }
    public string planname
    {
        get { string rm = ((String)this[PlanList.PlanName]); return rm != null ? rm.ToString() : "--"; }
    }

    /// <summary>
    /// The core KeywordReport metrics start here. Each value is unboxed to a nullable type before
    /// formatting, so a column may be null. A non-null value, however, must be boxed exactly as
    /// long or double: a boxed int, for example, does not unbox to long? and the cast throws. How
    /// null is rendered is left to DisplayHelper.
    /// </summary>
    public string display { get { return DisplayHelper.Long((long?)this[KeywordReport.Display]); } }
    public string click { get { return DisplayHelper.Long((long?)this[KeywordReport.Click]); } }
    /// <summary>
    /// Cost goes through DisplayHelper.Double, while plain counts such as display and click use
    /// DisplayHelper.Long.
    /// </summary>
    public string cost { get { return DisplayHelper.Double((double?)this[KeywordReport.Cost]); } }
    /// <summary>
    /// Ratio columns such as ctr use DoublePercent. This code passes the stored value as it is and
    /// applies no scaling of its own.
    /// </summary>
    public string ctr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.CTR]); } }
    public string cpc { get { return DisplayHelper.Double((double?)this[KeywordReport.CPC]); } }
    public string cpm { get { return DisplayHelper.Double((double?)this[KeywordReport.CPM]); } }
    /// <summary>
    /// Conversion counts for each event type are formatted as whole numbers. The KeywordReport
    /// constant on each line is the only thing that decides which column a property shows.
    /// </summary>
    public string deepbindingconversion { get { return DisplayHelper.Long((long?)this[KeywordReport.DeepBindingConversion]); } }
    public string bindingconversion { get { return DisplayHelper.Long((long?)this[KeywordReport.BindingConversion]); } }
    public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.DownloadCreate_conversion]); } }
    public string downloaded_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Downloaded_conversion]); } }
    public string activate_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Activate_conversion]); } }
    public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.CompleteRegistrationApi_conversion]); } }
    public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.AddToCartApi_conversion]); } }
    public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.PurchaseApi_conversion]); } }
    public string retained_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Retained_conversion]); } }
    public string viewcontent_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.ViewContent_conversion]); } }
    public string search_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Search_conversion]); } }
    public string formsubmit_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.FormSubmit_conversion]); } }
    public string phone_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Phone_conversion]); } }
    public string download_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Download_conversion]); } }
    public string addtocart_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.AddToCart_conversion]); } }
    public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.AddToWishlist_conversion]); } }
    public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.InitiateCheckout_conversion]); } }
    public string purchase_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Purchase_conversion]); } }
    public string completeregistration_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.CompleteRegistration_conversion]); } }
    public string consult_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Consult_conversion]); } }
    public string other_conversion { get { return DisplayHelper.Long((long?)this[KeywordReport.Other_conversion]); } }
    /// <summary>
    /// The scheme count, the attach-creative counters and the seven-day and daily state columns
    /// that follow are also formatted as whole numbers through DisplayHelper.Long.
    /// </summary>
    public string scheme_schemenum { get { return DisplayHelper.Long((long?)this[KeywordReport.Scheme_schemeNum]); } }
    public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)this[KeywordReport.AttachCreative_phoneClick]); } }
    public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)this[KeywordReport.AttachCreative_formSubmit]); } }
    public string sevendayconsume { get { return DisplayHelper.Long((long?)this[KeywordReport.SevenDayConsume]); } }
    public string sevendayconversion { get { return DisplayHelper.Long((long?)this[KeywordReport.SevenDayConversion]); } }
    public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[KeywordReport.SevenDayCostState]); } }
    public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[KeywordReport.SevenDayDeepConversion]); } }
    public string daycoststate { get { return DisplayHelper.Long((long?)this[KeywordReport.DayCostState]); } }
    /// <summary>
    /// Amount values switch to DisplayHelper.Double, while paidstate between them stays a whole
    /// number.
    /// </summary>
    public string acceptamount { get { return DisplayHelper.Double((double?)this[KeywordReport.AcceptAmount]); } }
    public string paidstate { get { return DisplayHelper.Long((long?)this[KeywordReport.PaidState]); } }
    public string amount { get { return DisplayHelper.Double((double?)this[KeywordReport.Amount]); } }
    /// <summary>
    /// paidrate is formatted with Double, not DoublePercent, so it is rendered differently from the
    /// cvr rate columns.
    /// </summary>
    public string paidrate { get { return DisplayHelper.Double((double?)this[KeywordReport.PaidRate]); } }
    /// <summary>
    /// Video play counts at each progress mark, from any play through full play, each formatted as
    /// a whole number.
    /// </summary>
    public string video_playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_playNum]); } }
    public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_effectPlayNum]); } }
    public string video_p25playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_p25PlayNum]); } }
    public string video_p50playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_p50PlayNum]); } }
    public string video_p75playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_p75PlayNum]); } }
    public string video_p90playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_p90PlayNum]); } }
    public string video_p100playnum { get { return DisplayHelper.Long((long?)this[KeywordReport.Video_p100PlayNum]); } }
    /// <summary>
    /// The view-time value uses Double, like paidrate, rather than the percentage helper.
    /// </summary>
    public string video_viewtimecvr { get { return DisplayHelper.Double((double?)this[KeywordReport.Video_viewTimeCvr]); } }
    /// <summary>
    /// From here each conversion type comes as a pair: the cvr rate through DoublePercent and the
    /// cpa cost through Double. Adding a type means adding both lines with their matching
    /// KeywordReport constants.
    /// </summary>
    public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.BindingCvr]); } }
    public string bindingcpa { get { return DisplayHelper.Double((double?)this[KeywordReport.BindingCpa]); } }
    public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.DeepBindingCvr]); } }
    public string deepbindingcpa { get { return DisplayHelper.Double((double?)this[KeywordReport.DeepBindingCpa]); } }
    public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.DownloadCreate_cvr]); } }
    public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.DownloadCreate_cpa]); } }
    public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Downloaded_cvr]); } }
    public string downloaded_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Downloaded_cpa]); } }
    public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Activate_cvr]); } }
    public string activate_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Activate_cpa]); } }
    public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.CompleteRegistrationApi_cvr]); } }
    public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.CompleteRegistrationApi_cpa]); } }
    public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.AddToCartApi_cvr]); } }
    public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.AddToCartApi_cpa]); } }
    public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.PurchaseApi_cvr]); } }
    public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.PurchaseApi_cpa]); } }
    public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Retained_cvr]); } }
    public string retained_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Retained_cpa]); } }
    public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.ViewContent_cvr]); } }
    public string viewcontent_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.ViewContent_cpa]); } }
    public string search_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Search_cvr]); } }
    public string search_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Search_cpa]); } }
    public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.FormSubmit_cvr]); } }
    public string formsubmit_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.FormSubmit_cpa]); } }
    public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Phone_cvr]); } }
    public string phone_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Phone_cpa]); } }
    public string download_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Download_cvr]); } }
    public string download_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Download_cpa]); } }
    public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.AddToCart_cvr]); } }
    public string addtocart_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.AddToCart_cpa]); } }
    public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.AddToWishlist_cvr]); } }
    public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.AddToWishlist_cpa]); } }
    public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.InitiateCheckout_cvr]); } }
    public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.InitiateCheckout_cpa]); } }
    public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Purchase_cvr]); } }
    public string purchase_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Purchase_cpa]); } }
    public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.CompleteRegistration_cvr]); } }
    public string completeregistration_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.CompleteRegistration_cpa]); } }
    public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Consult_cvr]); } }
    public string consult_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Consult_cpa]); } }
    public string other_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Other_cvr]); } }
    public string other_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Other_cpa]); } }
    public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Scheme_cvr]); } }
    public string scheme_cpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Scheme_cpa]); } }
    /// <summary>
    /// Seven-day figures keep the same cvr and cpa pairing, first for the plain totals and then for
    /// the deep ones.
    /// </summary>
    public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.SevenDayCvr]); } }
    public string sevendaycpa { get { return DisplayHelper.Double((double?)this[KeywordReport.SevenDayCpa]); } }
    public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.SevenDayDeepCvr]); } }
    public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[KeywordReport.SevenDayDeepCpa]); } }
    /// <summary>
    /// Video effective-play and finish-play values are paired the same way, with the rate as a
    /// percentage and the cost as a decimal.
    /// </summary>
    public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Video_effectPlayCvr]); } }
    public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Video_effectPlayCpa]); } }
    public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.Video_finishPlayCvr]); } }
    public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[KeywordReport.Video_finishPlayCpa]); } }
    /// <summary>
    /// The last two KeywordReport columns are percentage rates only, with no cost partner.
    /// </summary>
    public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.AttachCreative_phoneCtr]); } }
    public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReport.AttachCreative_formCtr]); } }


    /// <summary>
    /// The KeywordReportConvert columns start here. The ones before deepconv, and deepconvcost
    /// itself, are read and formatted for every platform.
    /// </summary>
    public string conv { get { return DisplayHelper.Long((long?)this[KeywordReportConvert.Conv]); } }
    public string convcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.ConvCost]); } }
    public string dialogue { get { return DisplayHelper.Long((long?)this[KeywordReportConvert.Dialogue]); } }
    public string dialoguecost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.DialogueCost]); } }
    public string guest { get { return DisplayHelper.Long((long?)this[KeywordReportConvert.Guest]); } }
    public string guestcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.GuestCost]); } }
    public string fleave { get { return DisplayHelper.Long((long?)this[KeywordReportConvert.Fleave]); } }
    public string fleavecost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.FleaveCost]); } }
    /// <summary>
    /// Three rates formatted as percentages, using the ITR, WSR and CAR constants as they are
    /// named.
    /// </summary>
    public string itr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvert.ITR]); } }
    public string wsr { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvert.WSR]); } }
    public string car { get { return DisplayHelper.DoublePercent((double?)this[KeywordReportConvert.CAR]); } }
    /// <summary>
    /// Counts from here on are read only when platid is 0. For any other platform the indexer is
    /// not touched and "--" is returned, so the column's value and type play no part there.
    /// </summary>
    public string deepconv { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.DeepConv]) : "--"; } }
    /// <summary>
    /// The cost partner is not gated: it is read and formatted for every platform. With a nonzero
    /// platid, the count next to it therefore shows "--" beside a formatted cost.
    /// </summary>
    public string deepconvcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.DeepConvCost]); } }
    public string invalidconv { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.InvalidConv]) : "--"; } }
    /// <summary>
    /// kfconv1 through kfconv6 repeat the pattern of a gated count and an ungated cost, each pair
    /// using its own numbered columns.
    /// </summary>
    public string kfconv1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv1]) : "--"; } }
    public string kfconv1cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv1Cost]); } }
    public string kfconv2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv2]) : "--"; } }
    public string kfconv2cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv2Cost]); } }
    public string kfconv3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv3]) : "--"; } }
    public string kfconv3cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv3Cost]); } }
    public string kfconv4 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv4]) : "--"; } }
    public string kfconv4cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv4Cost]); } }
    public string kfconv5 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv5]) : "--"; } }
    public string kfconv5cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv5Cost]); } }
    public string kfconv6 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.KfConv6]) : "--"; } }
    public string kfconv6cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.KfConv6Cost]); } }
    /// <summary>
    /// The wx group of clicks, button clicks, copies, opens and scans follows the same pattern of
    /// gated count and ungated cost.
    /// </summary>
    public string clickwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.ClickWx]) : "--"; } }
    public string clickwxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.ClickWxCost]); } }
    public string clickbtnwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.ClickBtnWx]) : "--"; } }
    public string clickbtnwxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.ClickBtnWxCost]); } }
    public string copywx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.CopyWx]) : "--"; } }
    public string copywxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.CopyWxCost]); } }
    public string openwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.OpenWx]) : "--"; } }
    public string openwxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.OpenWxCost]); } }
    public string scanwx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.ScanWx]) : "--"; } }
    public string scanwxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.ScanWxCost]); } }
    /// <summary>
    /// Submit, phone, download, register and login counts are each gated on platid 0, while their
    /// cost partners are read for every platform.
    /// </summary>
    public string submit { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Submit]) : "--"; } }
    public string submitcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.SubmitCost]); } }
    public string phone { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Phone]) : "--"; } }
    public string phonecost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.PhoneCost]); } }
    public string download { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Download]) : "--"; } }
    public string downloadcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.DownloadCost]); } }
    public string register { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Register]) : "--"; } }
    public string registercost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.RegisterCost]); } }
    public string login { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Login]) : "--"; } }
    public string logincost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.LoginCost]); } }
    public string dialoguezx { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.DialogueZx]) : "--"; } }
    public string dialoguezxcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.DialogueZxCost]); } }
    public string cart { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Cart]) : "--"; } }
    public string cartcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.CartCost]); } }
    /// <summary>
    /// The property is named forder while the column constant is Order. Anything that refers to
    /// this value by property name must use forder.
    /// </summary>
    public string forder { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Order]) : "--"; } }
    public string ordercost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.OrderCost]); } }
    public string payment { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Payment]) : "--"; } }
    public string paymentcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.PaymentCost]); } }
    public string signup { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Signup]) : "--"; } }
    public string signupcost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.SignupCost]); } }
    public string activity { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.Activity]) : "--"; } }
    public string activitycost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.ActivityCost]); } }
    /// <summary>
    /// tconv1 to tconv3 close the list with the same pattern. A new pair added here should follow
    /// the gated-count and plain-cost shape.
    /// </summary>
    public string tconv1 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.TConv1]) : "--"; } }
    public string tconv1cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.TConv1Cost]); } }
    public string tconv2 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.TConv2]) : "--"; } }
    public string tconv2cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.TConv2Cost]); } }
    public string tconv3 { get { return platid == 0 ? DisplayHelper.Long((long?)this[KeywordReportConvert.TConv3]) : "--"; } }
    public string tconv3cost { get { return DisplayHelper.Double((double?)this[KeywordReportConvert.TConv3Cost]); } }
}
