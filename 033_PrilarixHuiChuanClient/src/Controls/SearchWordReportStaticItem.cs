/*
 * Exposes one row of a search-word statistics report as a grid item. Each read-only property pulls
 * a cell out of the row through the inherited indexer, keyed by a column constant, and returns it
 * either as a raw id or as display text. Plat and account ids come from DBIndex, and the day comes
 * from a static call, so those values are not read from the row. Metric properties use one of
 * three formatters: counts use DisplayHelper.Long, amounts and unit costs use
 * DisplayHelper.Double, and ratios use DisplayHelper.DoublePercent. GetKey combines six of these
 * properties into the item's identity string, and nothing is cached, so every access reads the row
 * again.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Holds no fields of its own; all state lives in the ExGridDataItem row behind the indexer, so
    /// the cell types stored there must match the casts below or a getter throws when it is read.
    /// </summary>
    public class SearchWordReportStaticItem : ExGridDataItem
    {

        /// <summary>
        /// Joins six values with commas in fixed order: platid, accountid, ideaid, keywordid,
        /// searchword, matchtype. For example plat 3, account 1001, idea 55, keyword 7, search word
        /// "shoes" and match type "2" give "3,1001,55,7,shoes,2". Day, group and plan are not part
        /// of it, so two rows that differ only in those produce the same key. Every row whose
        /// keyword test in searchword is negative contributes the same placeholder text in the
        /// fifth position.
        /// </summary>
        public override string GetKey()
        {
            return platid + ","
      + accountid + ","
      + ideaid + ","
      + keywordid + ","
                + searchword + ","
                + matchtype;
        }

        /// <summary>
        /// Taken from DBIndex instead of the row, so items read while DBIndex holds the same plat
        /// all report it; it is the first part of GetKey.
        /// </summary>
        public int platid { get => DBIndex.Plat; }

        /// <summary>
        /// Fixed value; no row cell is consulted.
        /// </summary>
        public string device { get => "pc"; }

        /// <summary>
        /// Comes from a static call on SearchWordReport_Statis, not from this item's row.
        /// </summary>
        public string day { get { return SearchWordReport_Statis.Day(); } }
        /// <summary>
        /// Also taken from DBIndex rather than the row; it is the second part of GetKey.
        /// </summary>
        public long accountid { get => DBIndex.ID; }

        /// <summary>
        /// Adding "" turns a null cell into an empty string and any other object into its ToString
        /// text; the same pattern is used by every name and text property below.
        /// </summary>
        public string accountname { get => this[Account.AccountName] + ""; }

        /// <summary>
        /// Plain unboxing: the cell must hold a boxed long; a null cell throws
        /// NullReferenceException and a boxed int throws InvalidCastException.
        /// </summary>
        public long groupid { get => (long)this[GroupList.GroupId]; }

        public string groupname { get => this[GroupList.GroupName] + ""; }

        /// <summary>
        /// Same unboxing rule as groupid, applied to the plan id cell.
        /// </summary>
        public long planid { get => (long)this[PlanList.PlanId]; }

        public string planname { get => this[PlanList.PlanName] + ""; }

        /// <summary>
        /// The cell is expected to be a string (null passes the cast) and is parsed by
        /// MyConvert.ToLong; a cell holding a numeric object fails the string cast with
        /// InvalidCastException.
        /// </summary>
        public long ideaid { get => MyConvert.ToLong((string)this[SearchwordReportStatis.IdeaId]); }

        public string ideatitle { get => this[SearchwordReportStatis.IdeaTitle] + ""; }

        /// <summary>
        /// Parsed from the string KeywordId column of SearchwordReportStatis in the same way as
        /// ideaid; this is the value GetKey uses.
        /// </summary>
        public long keywordid { get => MyConvert.ToLong((string)this[SearchwordReportStatis.KeywordId]); }

        public string keyword { get => this[SearchwordReportStatis.Keyword] + ""; }

        public string searchword
        {
            get
            {
                // This test reads SearchwordReport.KeywordId unboxed as int, a different column
                // constant from the string one keywordid parses; a negative value there replaces
                // the search word with the fixed placeholder below, otherwise the stored word is
                // returned with null mapped to an empty string.
                if ((int)this[SearchwordReport.KeywordId] < 0)
                {
                    return "搜索词无意向";
                }
                return this[SearchwordReportStatis.Searchword] + "";
            }
        }

        /// <summary>
        /// Kept as text and used as the last part of GetKey, so a null cell and an empty one give
        /// the same key.
        /// </summary>
        public string matchtype { get => this[SearchwordReportStatis.MatchType] + ""; }

        public string planstatus { get => this[SearchwordReportStatis.PlanStatus] + ""; }

        /// <summary>
        /// From here on each metric cell is cast to a nullable type, so an empty cell reaches the
        /// formatter as null; a filled cell must still hold exactly a long or a double, since
        /// unboxing a boxed int to long? throws InvalidCastException.
        /// </summary>
        public string display { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Display]); }

        public string click { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Click]); }

        /// <summary>
        /// Cost and the unit-cost values (cpc, cpm and each *_cpa) go through DisplayHelper.Double,
        /// not the percent formatter.
        /// </summary>
        public string cost { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Cost]); }

        /// <summary>
        /// Click-through rate is a ratio and uses DoublePercent, as every *_cvr and *_ctr property
        /// below does.
        /// </summary>
        public string ctr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.CTR]); }

        public string cpc { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.CPC]); }

        public string cpm { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.CPM]); }

        public string deepbindingconversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.DeepBindingConversion]); }

        public string bindingconversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.BindingConversion]); }

        /// <summary>
        /// The *_conversion counts that follow all use the same long? to DisplayHelper.Long path;
        /// only the column constant differs.
        /// </summary>
        public string downloadcreate_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.DownloadCreate_conversion]); }

        public string downloaded_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Downloaded_conversion]); }

        public string activate_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Activate_conversion]); }

        public string completeregistrationapi_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.CompleteRegistrationApi_conversion]); }

        public string addtocartapi_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.AddToCartApi_conversion]); }

        public string purchaseapi_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.PurchaseApi_conversion]); }

        public string retained_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Retained_conversion]); }

        public string viewcontent_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.ViewContent_conversion]); }

        public string search_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Search_conversion]); }

        public string formsubmit_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.FormSubmit_conversion]); }

        public string phone_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Phone_conversion]); }

        public string download_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Download_conversion]); }

        public string addtocart_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.AddToCart_conversion]); }

        public string addtowishlist_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.AddToWishlist_conversion]); }

        public string initiatecheckout_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.InitiateCheckout_conversion]); }

        public string purchase_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Purchase_conversion]); }

        public string completeregistration_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.CompleteRegistration_conversion]); }

        public string consult_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Consult_conversion]); }

        public string other_conversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Other_conversion]); }

        public string scheme_schemenum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Scheme_schemeNum]); }

        public string attachcreative_phoneclick { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.AttachCreative_phoneClick]); }

        public string attachcreative_formsubmit { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.AttachCreative_formSubmit]); }

        /// <summary>
        /// The consume, conversion and state values in this seven-day block are read as long? and
        /// formatted as counts, so their cells must store longs.
        /// </summary>
        public string sevendayconsume { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.SevenDayConsume]); }

        public string sevendayconversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.SevenDayConversion]); }

        public string sevendaycoststate { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.SevenDayCostState]); }

        public string sevendaydeepconversion { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.SevenDayDeepConversion]); }

        public string daycoststate { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.DayCostState]); }

        /// <summary>
        /// acceptamount, amount and paidrate switch to double? and DisplayHelper.Double; paidrate
        /// goes through Double, not DoublePercent.
        /// </summary>
        public string acceptamount { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.AcceptAmount]); }

        public string paidstate { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.PaidState]); }

        public string amount { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Amount]); }

        public string paidrate { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.PaidRate]); }

        /// <summary>
        /// Video play counts, including each milestone count from p25 to p100, are formatted by
        /// DisplayHelper.Long.
        /// </summary>
        public string video_playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_playNum]); }

        public string video_effectplaynum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_effectPlayNum]); }

        public string video_p25playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_p25PlayNum]); }

        public string video_p50playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_p50PlayNum]); }

        public string video_p75playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_p75PlayNum]); }

        public string video_p90playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_p90PlayNum]); }

        public string video_p100playnum { get => DisplayHelper.Long((long?)this[SearchwordReportStatis.Video_p100PlayNum]); }

        /// <summary>
        /// View-time conversion rate is the first ratio in the video group and uses DoublePercent.
        /// </summary>
        public string video_viewtimecvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Video_viewTimeCvr]); }

        /// <summary>
        /// From here the properties come in pairs per conversion type: the rate goes through
        /// DoublePercent, then the cost per action through DisplayHelper.Double. Each reads its own
        /// stored column rather than deriving the value from the counts above.
        /// </summary>
        public string bindingcvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.BindingCvr]); }

        public string bindingcpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.BindingCpa]); }

        public string deepbindingcvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.DeepBindingCvr]); }

        public string deepbindingcpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.DeepBindingCpa]); }

        public string downloadcreate_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.DownloadCreate_cvr]); }

        public string downloadcreate_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.DownloadCreate_cpa]); }

        public string downloaded_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Downloaded_cvr]); }

        public string downloaded_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Downloaded_cpa]); }

        public string activate_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Activate_cvr]); }

        public string activate_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Activate_cpa]); }

        public string completeregistrationapi_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.CompleteRegistrationApi_cvr]); }

        public string completeregistrationapi_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.CompleteRegistrationApi_cpa]); }

        public string addtocartapi_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.AddToCartApi_cvr]); }

        public string addtocartapi_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.AddToCartApi_cpa]); }

        public string purchaseapi_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.PurchaseApi_cvr]); }

        public string purchaseapi_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.PurchaseApi_cpa]); }

        public string retained_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Retained_cvr]); }

        public string retained_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Retained_cpa]); }

        public string viewcontent_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.ViewContent_cvr]); }

        public string viewcontent_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.ViewContent_cpa]); }

        public string search_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Search_cvr]); }

        public string search_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Search_cpa]); }

        public string formsubmit_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.FormSubmit_cvr]); }

        public string formsubmit_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.FormSubmit_cpa]); }

        public string phone_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Phone_cvr]); }

        public string phone_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Phone_cpa]); }

        public string download_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Download_cvr]); }

        public string download_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Download_cpa]); }

        public string addtocart_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.AddToCart_cvr]); }

        public string addtocart_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.AddToCart_cpa]); }

        public string addtowishlist_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.AddToWishlist_cvr]); }

        public string addtowishlist_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.AddToWishlist_cpa]); }

        public string initiatecheckout_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.InitiateCheckout_cvr]); }

        public string initiatecheckout_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.InitiateCheckout_cpa]); }

        public string purchase_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Purchase_cvr]); }

        public string purchase_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Purchase_cpa]); }

        public string completeregistration_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.CompleteRegistration_cvr]); }

        public string completeregistration_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.CompleteRegistration_cpa]); }

        public string consult_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Consult_cvr]); }

        public string consult_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Consult_cpa]); }

        public string other_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Other_cvr]); }

        public string other_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Other_cpa]); }

        public string scheme_cvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Scheme_cvr]); }

        public string scheme_cpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Scheme_cpa]); }

        /// <summary>
        /// The seven-day rates and costs follow the same pair pattern and are read straight from
        /// their stored columns.
        /// </summary>
        public string sevendaycvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.SevenDayCvr]); }

        public string sevendaycpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.SevenDayCpa]); }

        public string sevendaydeepcvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.SevenDayDeepCvr]); }

        public string sevendaydeepcpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.SevenDayDeepCpa]); }

        /// <summary>
        /// The effective-play and finish-play video pairs keep the same rate-then-cost formatting.
        /// </summary>
        public string video_effectplaycvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Video_effectPlayCvr]); }

        public string video_effectplaycpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Video_effectPlayCpa]); }

        public string video_finishplaycvr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.Video_finishPlayCvr]); }

        public string video_finishplaycpa { get => DisplayHelper.Double((double?)this[SearchwordReportStatis.Video_finishPlayCpa]); }

        /// <summary>
        /// Both attached-creative click-through rates are ratios and use DoublePercent, matching
        /// ctr above.
        /// </summary>
        public string attachcreative_phonectr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.AttachCreative_phoneCtr]); }

        public string attachcreative_formctr { get => DisplayHelper.DoublePercent((double?)this[SearchwordReportStatis.AttachCreative_formCtr]); }
    }
}
