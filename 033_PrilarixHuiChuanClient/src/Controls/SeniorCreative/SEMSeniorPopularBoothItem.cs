/*
 * Exposes one row of a grid of popular-booth creatives as properties the grid can bind to, reading
 * every value at access time through the inherited indexer by a column key, so the item keeps no
 * state of its own. Identity comes from the account index plus the first key element, which
 * together form the row key. Status text is built from a JSON list of error codes and a separate
 * repeat tag, each turned into a message through ErrorManager. Names and ids fall back to empty or
 * zero when a cell has no value. Report metrics are cast to nullable numbers and formatted by
 * DisplayHelper as counts, decimals or percentages.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using QuaveNor.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.Control;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative {
    /// <summary>
    /// Row model for the booth-creative grid; each public property is a column the grid reads by
    /// name, and every read goes back to the indexer, so values always reflect the current cells.
    /// </summary>
    public class SEMSeniorPopularBoothItem : ExGridDataItem {

        /// <summary>
        /// Joins the account id and the idea id with the index separator, so two rows with the same
        /// idea id under different accounts get distinct keys; for account 12 and idea 345 the key
        /// is "12", then CONS_TAG, then "345".
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + DBIndexUtility.CONS_TAG + this.ideaid.ToString();
        }

        public string localstatus
        {
            get {
                // Collects one line per message; because AppendLine is used, a non-empty result
                // ends with a line break, and a row with neither errors nor a repeat tag yields an
                // empty string.
                System.Text.StringBuilder sb = new StringBuilder();
                // The local-status cell holds a JSON array of LocalStatusModel entries, and only
                // their ErrorCode is used.
                List<LocalStatusModel> listModel = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorPopularBoothEditor.LocalStatus]);
                // A null or empty list skips straight to the repeat tag, so a row can show only
                // the repeat message.
                if (listModel != null && listModel.Count > 0)
                {
                    for (int i = 0; i < listModel.Count; i++)
                    {
                        // Each error code is looked up against the Baidu platform with an empty
                        // fallback, giving one message line per entry in list order.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Baidu, listModel[i].ErrorCode, ""));
                    }
                }
                // The repeat message is appended after all error lines, so it always comes last.
                if (!String.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                return sb.ToString();
            }
        }
        public string repeattag
        {
            get {
                // A repeat tag of zero means no repeat; any other value is treated as an error
                // code for the same Baidu lookup used by localstatus.
                if ((int)this[SEMSeniorPopularBoothEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Baidu, (int)this[SEMSeniorPopularBoothEditor.RepeatTag], "");
                }
                // Returning null here is what lets localstatus skip the repeat line.
                return null;
            }
        }
        public int tag
        {
            get {
                // Raw integer from the editor tag column, returned without translation.
                return (int)this[SEMSeniorPopularBoothEditor.EditorTag];
            }
        }
        public long accountid
        {
            get
            {
                // Taken from the row's DBIndex, not from a grid column, and also used as the first
                // half of GetKey.
                return DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The indexer returns a wrapper, so the null test is on its Value rather than on
                // the wrapper.
                var val = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // A cell with no value shows as an empty string instead of whatever the wrapper
                // would print.
                if (val.Value != null)
                    return val.ToString();
                return "";
            }
        }

        public long planid
        {
            get
            {
                // Same wrapper check as the name properties; a missing plan id becomes 0, and
                // conversion also falls back to 0.
                var val = this[PlanList.PlanId];
                if (val.Value != null)
                    return MyConvert.ToLong(val, 0);
                return 0;
            }
        }

        public string planname
        {
            get
            {
                // Plan name comes from the plan editor's column, while planid comes from the plan
                // list's column.
                var val = this[PlanEditor.PlanName];
                if (val.Value != null)
                    return val.ToString();
                return "";
            }
        }

        public long groupid
        {
            get
            {
                // Conditional form of the planid logic: no value gives 0, otherwise the value is
                // converted with 0 as its default.
                var val = this[GroupList.GroupId];
                return val.Value == null ? 0 : MyConvert.ToLong(val, 0);
            }
        }

        public string groupname
        {
            get
            {
                // No value gives an empty string, matching accountname and planname.
                var val = this[GroupEditor.GroupName];
                return val.Value == null ? "" : val.ToString();
            }
        }

        public long ideaid
        {
            // Parsed from the first element of the item key with 0 as default; this is the value
            // GetKey uses, distinct from the string ideaId read from the IdeaId column.
            get => MyConvert.ToLong(Key[0], 0); 
        }

        public string pause
        {
            // The raw pause cell is handed to CommonTypeManager, which produces the display text.
            get => CommonTypeManager.GetPauseDesc(this[SEMSeniorPopularBoothEditor.Pause]); 
        }
        public string showmode
        {
            // The stored integer is cast to EShowMode and shown by its description; showMode below
            // returns the same cell as its raw text.
            get => ((EShowMode)(int)this[SEMSeniorPopularBoothEditor.ShowMode]).ToDesc();
        }

        public string state
        {
            get
            {
                // A missing state yields an empty string; otherwise the value is converted to int
                // with default 0, cast to EIdeaStatus and shown by its description.
                var val = this[SEMSeniorPopularBoothEditor.State];
                if (val.Value != null)
                    return ((EIdeaStatus)MyConvert.ToInt(val, 0)).ToDesc();
                return "";
            }
        }
        /// <summary>
        /// The following text columns pass the wrapper's ToString through directly, without the
        /// Value null check used by the name properties.
        /// </summary>
        public string negativereason => this[SEMSeniorPopularBoothEditor.NegativeReason].ToString();
        public string ideaId => this[SEMSeniorPopularBoothEditor.IdeaId].ToString();
        /// <summary>
        /// Raw text of the show-mode cell, unlike showmode which shows the enum description.
        /// </summary>
        public string showMode => this[SEMSeniorPopularBoothEditor.ShowMode].ToString();
        public string style => this[SEMSeniorPopularBoothEditor.Style].ToString();
        public string styleType => this[SEMSeniorPopularBoothEditor.StyleType].ToString();
        public string title => this[SEMSeniorPopularBoothEditor.Title].ToString();
        public string showurl => this[SEMSeniorPopularBoothEditor.Showurl].ToString();
        public string targeturl => this[SEMSeniorPopularBoothEditor.Targeturl].ToString();
        /// <summary>
        /// Three sub-path entries, numbered 1 to 3, each with a heading, a text and a url column.
        /// </summary>
        public string subpathh1_1 => this[SEMSeniorPopularBoothEditor.Subpathh1_1].ToString();
        public string subpathtext_1 => this[SEMSeniorPopularBoothEditor.Subpathtext_1].ToString();
        public string subpathurl_1 => this[SEMSeniorPopularBoothEditor.Subpathurl_1].ToString();
        public string subpathh1_2 => this[SEMSeniorPopularBoothEditor.Subpathh1_2].ToString();
        public string subpathtext_2 => this[SEMSeniorPopularBoothEditor.Subpathtext_2].ToString();
        public string subpathurl_2 => this[SEMSeniorPopularBoothEditor.Subpathurl_2].ToString();
        public string subpathh1_3 => this[SEMSeniorPopularBoothEditor.Subpathh1_3].ToString();
        public string subpathtext_3 => this[SEMSeniorPopularBoothEditor.Subpathtext_3].ToString();
        public string subpathurl_3 => this[SEMSeniorPopularBoothEditor.Subpathurl_3].ToString();
        /// <summary>
        /// Three picture columns, numbered 1 to 3.
        /// </summary>
        public string pic1img => this[SEMSeniorPopularBoothEditor.Pic1img].ToString();
        public string pic2img => this[SEMSeniorPopularBoothEditor.Pic2img].ToString();
        public string pic3img => this[SEMSeniorPopularBoothEditor.Pic3img].ToString();

        /// <summary>
        /// Report metrics begin here; each cell is cast to a nullable long or double so an absent
        /// value can reach DisplayHelper as null, and counts go through Long.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
        /// <summary>
        /// Click-through rate is shown with DoublePercent; the other rate columns below follow the
        /// same rule.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
        /// <summary>
        /// Per-click and per-thousand costs are decimals, so they use Double rather than Long.
        /// </summary>
        public string cpc => DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
        public string deepbindingconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
        public string bindingconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
        public string downloadcreate_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
        public string downloaded_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
        public string activate_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
        public string completeregistrationapi_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
        public string addtocartapi_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
        public string purchaseapi_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
        public string retained_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
        public string viewcontent_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
        public string search_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
        public string formsubmit_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
        public string phone_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
        public string download_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
        public string addtocart_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
        public string addtowishlist_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
        public string initiatecheckout_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
        public string purchase_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
        public string completeregistration_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
        public string consult_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
        public string other_conversion => DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
        public string scheme_schemenum => DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
        /// <summary>
        /// The seven-day and daily fields are all formatted as whole counts through Long.
        /// </summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
        public string sevendayconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
        public string sevendaycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
        public string daycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
        /// <summary>
        /// Accepted amount, amount and paid rate are shown as plain decimals; paidrate uses Double,
        /// not DoublePercent.
        /// </summary>
        public string acceptamount => DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
        public string paidstate => DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
        public string amount => DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
        public string paidrate => DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
        /// <summary>
        /// Video play counts: total, effective, and plays reaching 25, 50, 75, 90 and 100 percent.
        /// </summary>
        public string video_playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
        public string video_effectplaynum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
        public string video_p25playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
        public string video_p50playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
        public string video_p75playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
        public string video_p90playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
        public string video_p100playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
        /// <summary>
        /// View-time conversion rate is a percentage, unlike the play counts above it.
        /// </summary>
        public string video_viewtimecvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
        /// <summary>
        /// From here columns come in pairs: each _cvr or Cvr rate uses DoublePercent and each _cpa
        /// or Cpa cost uses Double.
        /// </summary>
        public string bindingcvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
        public string bindingcpa => DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
        public string deepbindingcvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
        public string deepbindingcpa => DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
        public string downloadcreate_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
        public string downloadcreate_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
        public string downloaded_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
        public string downloaded_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
        public string activate_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
        public string activate_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
        public string completeregistrationapi_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
        public string completeregistrationapi_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
        public string addtocartapi_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
        public string addtocartapi_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
        public string purchaseapi_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
        public string purchaseapi_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
        public string retained_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
        public string retained_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
        public string viewcontent_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
        public string viewcontent_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
        public string search_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
        public string search_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
        public string formsubmit_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
        public string formsubmit_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
        public string phone_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
        public string phone_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
        public string download_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
        public string download_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
        public string addtocart_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
        public string addtocart_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
        public string addtowishlist_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
        public string addtowishlist_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
        public string initiatecheckout_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
        public string initiatecheckout_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
        public string purchase_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
        public string purchase_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
        public string completeregistration_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
        public string completeregistration_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
        public string consult_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
        public string consult_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
        public string other_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
        public string other_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
        public string scheme_cvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
        public string scheme_cpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
        /// <summary>
        /// Seven-day rate and cost pairs follow the same cvr-as-percent, cpa-as-decimal rule.
        /// </summary>
        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
        public string sevendaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
        /// <summary>
        /// Effective-play and finish-play video pairs, again rate as percent and cost as decimal.
        /// </summary>
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
        public string video_effectplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
        public string video_finishplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
        /// <summary>
        /// Attached-creative phone and form click rates, both shown as percentages.
        /// </summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
        /// <summary>
        /// Converts the value to double with default 0 and prints four decimals plus a percent sign
        /// without scaling, so 0.5 becomes "0.5000%" and 12.3456789 becomes "12.3457%".
        /// </summary>
        private string FormatPercent(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("0.0000") + "%";
        }
        /// <summary>
        /// Only calls the base constructor; all values arrive later through the indexer's cells and
        /// the item key.
        /// </summary>
        public SEMSeniorPopularBoothItem() : base()
        {
        }
    }
}
