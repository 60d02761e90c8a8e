/*
 * Presents one row of an hourly, per-idea report as properties that an ExGridDataItem grid can
 * show. The identity columns come from the row key and from DBIndex. The descriptive names come
 * from account, idea, group and plan columns. Every metric is read through the base indexer and
 * turned into display text by DisplayHelper. The key array is positional: Key[0] is a day number,
 * Key[1] an hour and Key[2] the idea id held as a string. GetKey, hour, day and ideaid all depend
 * on that layout.
 */
using System;
using Prilarix.Data.V3.Huichuan;
using System.Windows.Controls;
using Prilarix.Control;
using System.Windows;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Every property is get-only and reads the base row on each access, so nothing is cached. Each
    /// value reflects what the row holds at the moment it is read.
    /// </summary>
    public class BaseReportIdeaHourItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity string from five parts in a fixed order: platform, account,
        /// day, hour and idea id. The string returned by the lookup called with 9192 goes between
        /// each pair of parts. Rows that share all five parts produce equal keys.
        /// </summary>
        public override string GetKey()
        {
            // Example: plat 3, account 1001 and Key {20000, 7, "555"} give 3, sep, 1001, sep,
            // 20000, sep, 7, sep, 555 joined together, where sep is that looked-up string. The key
            // parts are joined by plain string concatenation, so each part's ToString form is used
            // as-is, and a null Key[2] adds nothing.
            return this.platid + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + accountid + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + base.Key[0] + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + base.Key[1] + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + base.Key[2];
        }

        #region KeyVal
        /// <summary>
        /// Both identity numbers come from DBIndex, not from Key. GetKey places them ahead of the
        /// three Key entries.
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// A null AccountName is replaced by the string the lookup returns for 19576. The explicit
        /// (string) cast means a stored value of any other type throws InvalidCastException rather
        /// than being converted. Title, ideastyle, objectivetype, groupname and planname follow the
        /// same pattern with the same fallback.
        /// </summary>
        public string accountname { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.Account.AccountName];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        /// <summary>
        /// Returns one fixed looked-up string and never reads the row, so every item shows the same
        /// device text.
        /// </summary>
        public string device { get { return GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(48788); } }
        /// <summary>
        /// Renders the hour slot as a range from Key[1] to Key[1]+1, joined by the string the
        /// lookup returns for 44296. For example, 7 becomes 7, separator, 8. There is no wrap, so
        /// 23 gives 23 and 24. Key[1] must be a boxed int, because the unboxing cast throws on null
        /// and on any other type.
        /// </summary>
        public string hour { get { int hour = (int)base.Key[1];int hour2 = hour + 1; return hour + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(44296) + hour2; } }
        /// <summary>
        /// Key[0] is a day number that DateTimeHelper.GetDateTimeByDay turns into a DateTime. The
        /// result is then formatted with the pattern the lookup returns for 21026. Key[0] must be a
        /// boxed int for the cast to succeed.
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(21026));} }
        /// <summary>
        /// The idea id is stored as a string in Key[2] and parsed here by MyConvert.ToLong, with 0
        /// as the second argument. GetKey uses the raw string, not this parsed number.
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong((string)base.Key[2],0) ; } }
        public string title { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.IdeaList.Title];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        /// <summary>
        /// IdeaStyle and ObjectiveType are read from the hourly report columns themselves, whereas
        /// title is taken from the idea list columns. All of them are reached through the same base
        /// indexer.
        /// </summary>
        public string ideastyle { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.IdeaReportHour.IdeaStyle];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        public string objectivetype { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.IdeaReportHour.ObjectiveType];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        /// <summary>
        /// Unlike the name properties, the group and plan ids use a plain (long) unboxing cast with
        /// no fallback. The cell must therefore hold a boxed long; a null or differently typed
        /// value throws when the property is read.
        /// </summary>
        public long groupid { get { return (long)base[Prilarix.Data.V3.HuiChuan.GroupList.GroupId]; } }
        public string groupname { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.GroupList.GroupName];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        public long planid { get { return (long)base[Prilarix.Data.V3.HuiChuan.PlanList.PlanId]; } }
        public string planname { get { string v = (string)base[Prilarix.Data.V3.HuiChuan.PlanList.PlanName];return v!=null?v:GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19576);} }
        #endregion

        #region Value
        /// <summary>
        /// Each metric unboxes its cell to a nullable type before formatting, so an empty (null)
        /// cell reaches DisplayHelper as null instead of throwing. The stored value must still be
        /// exactly a boxed long for Long columns and a boxed double for Double and DoublePercent
        /// columns, because unboxing never converts between numeric types.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Click]); } }
        /// <summary>
        /// Cost, cpc and cpm go through DisplayHelper.Double, while ctr goes through DoublePercent.
        /// The helper chosen for a column decides how the same double is shown, so changing a
        /// column's helper changes its text in the grid.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Cost]); } }
        public string ctr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.CTR]); } }
        public string cpc { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.CPM]); } }
        /// <summary>
        /// The conversion counts from here through other_conversion all share one shape. Each reads
        /// one IdeaReportHour column as long? and formats it with DisplayHelper.Long, so each of
        /// those cells must hold a boxed long or null.
        /// </summary>
        public string deepbindingconversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.DeepBindingConversion]); } }
        public string bindingconversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.BindingConversion]); } }
        public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.DownloadCreate_conversion]); } }
        public string downloaded_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Downloaded_conversion]); } }
        public string activate_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Activate_conversion]); } }
        public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistrationApi_conversion]); } }
        public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCartApi_conversion]); } }
        public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.PurchaseApi_conversion]); } }
        public string retained_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Retained_conversion]); } }
        public string viewcontent_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.ViewContent_conversion]); } }
        public string search_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Search_conversion]); } }
        public string formsubmit_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.FormSubmit_conversion]); } }
        public string phone_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Phone_conversion]); } }
        public string download_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Download_conversion]); } }
        public string addtocart_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCart_conversion]); } }
        public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.AddToWishlist_conversion]); } }
        public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.InitiateCheckout_conversion]); } }
        public string purchase_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Purchase_conversion]); } }
        public string completeregistration_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistration_conversion]); } }
        public string consult_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Consult_conversion]); } }
        public string other_conversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Other_conversion]); } }
        /// <summary>
        /// The scheme and attached-creative counts take the same long? path. If one of these
        /// columns were stored as a double, its cast would throw on read.
        /// </summary>
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Scheme_schemeNum]); } }
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.AttachCreative_phoneClick]); } }
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.AttachCreative_formSubmit]); } }
        /// <summary>
        /// The seven-day and day-level values are read as long? and formatted with
        /// DisplayHelper.Long, including those named as states. Their cells must therefore hold
        /// boxed longs.
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayConsume]); } }
        public string sevendayconversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayConversion]); } }
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayCostState]); } }
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayDeepConversion]); } }
        public string daycoststate { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.DayCostState]); } }
        /// <summary>
        /// acceptamount, amount and paidrate are doubles and use DisplayHelper.Double, while
        /// paidstate, which sits between them, is a long. Moving a column from one group to the
        /// other means changing both the nullable cast and the helper together.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.AcceptAmount]); } }
        public string paidstate { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.PaidState]); } }
        public string amount { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Amount]); } }
        public string paidrate { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.PaidRate]); } }
        /// <summary>
        /// The video play counts, including the 25, 50, 75, 90 and 100 percent milestones, are
        /// whole numbers read as long? and shown with DisplayHelper.Long.
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_playNum]); } }
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_effectPlayNum]); } }
        public string video_p25playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_p25PlayNum]); } }
        public string video_p50playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_p50PlayNum]); } }
        public string video_p75playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_p75PlayNum]); } }
        public string video_p90playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_p90PlayNum]); } }
        public string video_p100playnum { get { return DisplayHelper.Long((long?)base[Data.V3.HuiChuan.IdeaReportHour.Video_p100PlayNum]); } }
        public string video_viewtimecvr { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Video_viewTimeCvr]); } }
        /// <summary>
        /// From here on, columns come in cvr and cpa pairs, one pair per conversion type listed
        /// above. In each pair the cvr is a double shown through DoublePercent and the cpa is a
        /// double shown through Double. A new conversion type keeps the same pairing, with both
        /// casts set to double?.
        /// </summary>
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.BindingCvr]); } }
        public string bindingcpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.BindingCpa]); } }
        public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.DeepBindingCvr]); } }
        public string deepbindingcpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.DeepBindingCpa]); } }
        public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.DownloadCreate_cvr]); } }
        public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.DownloadCreate_cpa]); } }
        public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Downloaded_cvr]); } }
        public string downloaded_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Downloaded_cpa]); } }
        public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Activate_cvr]); } }
        public string activate_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Activate_cpa]); } }
        public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistrationApi_cvr]); } }
        public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistrationApi_cpa]); } }
        public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCartApi_cvr]); } }
        public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCartApi_cpa]); } }
        public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.PurchaseApi_cvr]); } }
        public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.PurchaseApi_cpa]); } }
        public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Retained_cvr]); } }
        public string retained_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Retained_cpa]); } }
        public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.ViewContent_cvr]); } }
        public string viewcontent_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.ViewContent_cpa]); } }
        public string search_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Search_cvr]); } }
        public string search_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Search_cpa]); } }
        public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.FormSubmit_cvr]); } }
        public string formsubmit_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.FormSubmit_cpa]); } }
        public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Phone_cvr]); } }
        public string phone_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Phone_cpa]); } }
        public string download_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Download_cvr]); } }
        public string download_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Download_cpa]); } }
        public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCart_cvr]); } }
        public string addtocart_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToCart_cpa]); } }
        public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToWishlist_cvr]); } }
        public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.AddToWishlist_cpa]); } }
        public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.InitiateCheckout_cvr]); } }
        public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.InitiateCheckout_cpa]); } }
        public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Purchase_cvr]); } }
        public string purchase_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Purchase_cpa]); } }
        public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistration_cvr]); } }
        public string completeregistration_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.CompleteRegistration_cpa]); } }
        public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Consult_cvr]); } }
        public string consult_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Consult_cpa]); } }
        public string other_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Other_cvr]); } }
        public string other_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Other_cpa]); } }
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Scheme_cvr]); } }
        public string scheme_cpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Scheme_cpa]); } }
        /// <summary>
        /// The seven-day rates follow the same pairing: cvr through DoublePercent and cpa through
        /// Double, both read from double? cells.
        /// </summary>
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayCvr]); } }
        public string sevendaycpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayCpa]); } }
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.SevenDayDeepCpa]); } }
        /// <summary>
        /// The video effect-play and finish-play rates also pair a percent cvr with a plain cpa,
        /// both read as double?.
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)base[Data.V3.HuiChuan.IdeaReportHour.Video_finishPlayCpa]); } }
        /// <summary>
        /// The attached-creative click-through rates have no cpa partner. Both are doubles shown
        /// through DoublePercent, like ctr.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)base[Data.V3.HuiChuan.IdeaReportHour.AttachCreative_formCtr]); } }
        #endregion
    }
}
