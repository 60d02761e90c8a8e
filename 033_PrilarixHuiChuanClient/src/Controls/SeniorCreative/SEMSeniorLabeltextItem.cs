/*
 * Wraps one creative row of a grid and turns each of its columns into display text. Every value is
 * read through the base indexer, keyed by field descriptors from the editor, list, account and
 * report-statistics definitions, and converted on each access; nothing is cached. The row key
 * joins the account id from `DBIndex` with the creative id taken from the first element of `Key`.
 * `localstatus` builds a multi-line message by translating the JSON list of local error codes and
 * then adding the repeat-tag message from `repeattag`. Text columns show an empty string when the
 * value is null. Report metrics go through `DisplayHelper` as counts, amounts or percentages,
 * depending on the column.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// A grid data item whose public properties are the bound columns of a creative row. Each
    /// getter casts or converts the raw indexer value, so the stored types must match the casts
    /// used here or the read throws.
    /// </summary>
    public class SEMSeniorLabeltextItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account id and the creative id joined by an underscore. For
        /// example, account 12 with creative 345 gives "12_345". `ideaid` passes 0 as its fallback
        /// to `MyConvert.ToLong`, so a first key element that cannot be converted yields a key
        /// ending in "_0".
        /// </summary>
        public override string GetKey() { return accountid + "_" + ideaid; }
        /// <summary>
        /// Combines every local error and the repeat-tag message into one newline-separated string,
        /// with the errors first and the repeat tag last. When there are no errors and no repeat
        /// tag, the result is an empty string.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The stored status is a JSON string holding a list of status models. The
                // `(string)` cast lets a null value through, but any other stored type throws
                // here.
                List<LocalStatusModel> errors = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSenitorLabeltextEditor.LocalStatus]);
                // A null or empty list skips the loop, so only the repeat-tag text can appear in
                // the result.
                if (errors != null && errors.Count > 0)
                {
                    for (int i = 0; i < errors.Count; i++)
                    {
                        // Each error code is looked up under the `Apppromotion` platform with an
                        // empty string as the default, and each message becomes its own line. Two
                        // entries with the same code therefore produce two identical lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Apppromotion, errors[i].ErrorCode, ""));
                    }
                }
                // `repeattag` returns null when the tag is zero, so this check leaves the repeat
                // line out in that case.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    // `AppendLine` adds a trailing line break after the repeat message as well, so
                    // a non-empty result always ends with a newline.
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Translates the repeat tag into an error message using the same lookup as the local
        /// errors. A tag of zero means there is nothing to report.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The `(int)` unbox requires the stored value to be a boxed int; a null value
                // throws here before the zero test is reached.
                long repeat_tag = (int)this[SEMSenitorLabeltextEditor.RepeatTag];
                if (repeat_tag != 0)
                    return ErrorManager.GetErrorMessage(EPlatform.Apppromotion, (long)this[SEMSenitorLabeltextEditor.RepeatTag], "");
                // Null, not an empty string, marks the no-repeat case; `localstatus` relies on its
                // null/empty check to skip it.
                return null;
            }
        }
        /// <summary>
        /// Exposes the raw editor tag; the stored value must be a boxed int, and a null value
        /// throws.
        /// </summary>
        public int tag => (int)this[SEMSenitorLabeltextEditor.EditorTag];
        /// <summary>
        /// The account id comes from the row's database index rather than from the indexer.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// Text columns such as this one return the stored value's `ToString()`, or an empty string
        /// when nothing is stored. The grid therefore never receives null for them.
        /// </summary>
        public string accountname
        {
            get
            {
                object obj = this[Account.AccountName];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        /// <summary>
        /// Id columns go through `MyConvert.ToLong` with 0 as the fallback, and a null value also
        /// yields 0. A missing plan and an unconvertible plan id both show as 0.
        /// </summary>
        public long planid
        {
            get
            {
                object obj = this[PlanList.PlanId];
                if (obj != null)
                    return MyConvert.ToLong(obj, 0);
                return 0;
            }
        }
        public string planname
        {
            get
            {
                object obj = this[PlanEditor.PlanName];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        /// <summary>
        /// Reads the group id with the same null-to-0 handling as `planid`.
        /// </summary>
        public long groupid
        {
            get
            {
                object obj = this[GroupList.GroupId];
                if (obj != null)
                    return MyConvert.ToLong(obj, 0);
                return 0;
            }
        }
        public string groupname
        {
            get
            {
                object obj = this[GroupEditor.GroupName];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        /// <summary>
        /// The creative id is the first element of the row's `Key`, converted with 0 as the
        /// fallback.
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong(this.Key[0], 0); } }
        /// <summary>
        /// The raw pause value is handed to `CommonTypeManager.GetPauseDesc` unchanged, and that
        /// method produces the display text.
        /// </summary>
        public string pause { get { return CommonTypeManager.GetPauseDesc(this[SEMSenitorLabeltextEditor.Pause]); } }
        public string showmode
        {
            get
            {
                // Unboxes the stored mode as an int, casts it to `EShowMode` and shows its
                // description; a null value throws at the unbox.
                return ((EShowMode)(int)this[SEMSenitorLabeltextEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// Returns an empty string only when no state is stored. Otherwise the value is converted
        /// to an int with 0 as the fallback and shown as the matching `EIdeaStatus` description.
        /// For example, a stored 3 shows the description of `EIdeaStatus` value 3, and an
        /// unconvertible value shows the description for 0.
        /// </summary>
        public string state
        {
            get
            {
                // The nullable local separates "nothing stored" (null) from a stored value that
                // converts to 0.
                int? state = null;
                object obj = this[SEMSenitorLabeltextEditor.State];
                if (obj != null)
                    state = MyConvert.ToInt(obj, 0);

                if (state != null)
                    return ((EIdeaStatus)state.Value).ToDesc();

                return "";
            }
        }
        /// <summary>
        /// Creative text and link columns (image, title, description, display and target URLs) use
        /// the same null-to-empty pattern as the account name.
        /// </summary>
        public string picimg
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Picimg];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string title
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Title];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string desctext
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Desctext];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string showurl
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Showurl];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string targeturl
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Targeturl];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        /// <summary>
        /// Each of the three numbered sub-link groups has a heading (`tagNh1`), a sub-path text and
        /// a sub-path URL. Each field is read independently with null shown as an empty string.
        /// </summary>
        public string tag1h1
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Tag1h1];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathtext_1
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathtext_1];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathurl_1
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathurl_1];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string tag2h1
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Tag2h1];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathtext_2
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathtext_2];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathurl_2
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathurl_2];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string tag3h1
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Tag3h1];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathtext_3
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathtext_3];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        public string subpathurl_3
        {
            get
            {
                object obj = this[SEMSenitorLabeltextEditor.Subpathurl_3];
                if (obj != null)
                    return obj.ToString();
                return "";
            }
        }
        /// <summary>
        /// Count metrics are cast to `long?` and formatted by `DisplayHelper.Long`. The stored
        /// value must be null or a boxed long; a boxed int or double makes the cast throw.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]); } }
        /// <summary>
        /// Money metrics are cast to `double?` and formatted by `DisplayHelper.Double`, so the
        /// stored value must be null or a boxed double.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]); } }
        /// <summary>
        /// Rate metrics such as click-through rate use `DisplayHelper.DoublePercent` on the
        /// `double?` value, which keeps them apart from plain amounts such as `cost` and `cpc`.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]); } }
        public string cpc { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]); } }
        /// <summary>
        /// The conversion counts below, one per conversion type, all use the `long?` count
        /// formatting, so each stored field must hold a long or null.
        /// </summary>
        public string deepbindingconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]); } }
        public string bindingconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]); } }
        public string downloadcreate_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]); } }
        public string downloaded_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]); } }
        public string activate_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]); } }
        public string completeregistrationapi_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]); } }
        public string addtocartapi_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]); } }
        public string purchaseapi_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]); } }
        public string retained_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]); } }
        public string viewcontent_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]); } }
        public string search_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]); } }
        public string formsubmit_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]); } }
        public string phone_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]); } }
        public string download_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]); } }
        public string addtocart_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]); } }
        public string addtowishlist_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]); } }
        public string initiatecheckout_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]); } }
        public string purchase_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]); } }
        public string completeregistration_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]); } }
        public string consult_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]); } }
        public string other_conversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]); } }
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]); } }
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]); } }
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]); } }
        /// <summary>
        /// The seven-day and daily cost-state fields are formatted as counts through the `long?`
        /// cast, not as amounts.
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]); } }
        public string sevendayconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]); } }
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]); } }
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]); } }
        public string daycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]); } }
        /// <summary>
        /// Accept amount, amount and paid rate go through `DisplayHelper.Double`. The paid rate is
        /// therefore shown as a plain number, not as a percentage.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]); } }
        /// <summary>
        /// Paid state is a count-style field, so it needs a stored long or null.
        /// </summary>
        public string paidstate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]); } }
        public string amount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); } }
        public string paidrate { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]); } }
        /// <summary>
        /// Video play counts, including the 25/50/75/90/100 percent progress counts, are formatted
        /// as `long?` counts.
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]); } }
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]); } }
        public string video_p25playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]); } }
        public string video_p50playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]); } }
        public string video_p75playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]); } }
        public string video_p90playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]); } }
        public string video_p100playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]); } }
        /// <summary>
        /// The video view-time rate is a ratio and uses percentage formatting.
        /// </summary>
        public string video_viewtimecvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]); } }
        /// <summary>
        /// From here on, each conversion type has a pair of columns: the rate (cvr), formatted with
        /// `DoublePercent`, and the cost per action (cpa), formatted with `Double`. Both must be
        /// stored as doubles or null.
        /// </summary>
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]); } }
        public string bindingcpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]); } }
        public string deepbindingcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]); } }
        public string deepbindingcpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]); } }
        public string downloadcreate_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]); } }
        public string downloadcreate_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]); } }
        public string downloaded_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]); } }
        public string downloaded_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]); } }
        public string activate_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]); } }
        public string activate_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]); } }
        public string completeregistrationapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]); } }
        public string completeregistrationapi_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]); } }
        public string addtocartapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]); } }
        public string addtocartapi_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]); } }
        public string purchaseapi_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]); } }
        public string purchaseapi_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]); } }
        public string retained_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]); } }
        public string retained_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]); } }
        public string viewcontent_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]); } }
        public string viewcontent_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]); } }
        public string search_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]); } }
        public string search_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]); } }
        public string formsubmit_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]); } }
        public string formsubmit_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]); } }
        public string phone_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]); } }
        public string phone_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]); } }
        public string download_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]); } }
        public string download_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]); } }
        public string addtocart_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]); } }
        public string addtocart_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]); } }
        public string addtowishlist_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]); } }
        public string addtowishlist_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]); } }
        public string initiatecheckout_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]); } }
        public string initiatecheckout_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]); } }
        public string purchase_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]); } }
        public string purchase_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]); } }
        public string completeregistration_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]); } }
        public string completeregistration_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]); } }
        public string consult_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]); } }
        public string consult_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]); } }
        public string other_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]); } }
        public string other_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]); } }
        /// <summary>
        /// Scheme, seven-day and seven-day deep columns follow the same cvr-percent and cpa-amount
        /// pairing.
        /// </summary>
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]); } }
        public string scheme_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]); } }
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]); } }
        public string sevendaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]); } }
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]); } }
        /// <summary>
        /// Effective-play and finish-play video columns also pair a percentage rate with a plain
        /// cost.
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]); } }
        /// <summary>
        /// The two attached-creative click-through rates use percentage formatting, like `ctr`.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]); } }
        /// <summary>
        /// The constructor does nothing; every column value reaches the item through the base
        /// indexer.
        /// </summary>
        public SEMSeniorLabeltextItem()
        {
        }
    }
}
