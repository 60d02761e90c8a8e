/*
 * Wraps one grid row so each column reads as a ready-to-show string. Every property pulls a cell
 * from the row's indexer by a column constant and converts it. Names fall back to an empty string,
 * ids to 0, enums become their descriptions, and report statistics go through DisplayHelper. The
 * row key joins the account id and the idea id. The local-status column builds its text from a
 * JSON list of error codes stored in the row, plus the repeat-tag message.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Collections.Generic;
using System.Text;
using static Prilarix.Data.V3.Huichuan.SEMSeniorAndroidDetailEditor;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Grid row for one creative: the base ExGridDataItem holds the cell values, and this subclass
    /// adds only computed, read-only properties over them, so nothing here writes back to the row.
    /// </summary>
    public class SEMSeniorAndroidDetailItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity from two values, so rows from different accounts that share an
        /// idea id still get distinct keys.
        /// </summary>
        public override string GetKey()
        {
            // For example, accountid 12 and ideaid 345 give the key "12_345"; both parts come from
            // the properties below, so changing how either is read changes every key.
            return accountid + "_" + ideaid;
        }

        /// <summary>
        /// Recomputed on every read: the JSON is parsed again and the error messages looked up
        /// again each time the column is fetched.
        /// </summary>
        public string localstatus => GetLocalStatus();

        /// <summary>
        /// Produces one line per stored error code followed by the repeat-tag message, each ended
        /// by a newline, so the result always ends with a line break when it is not empty.
        /// </summary>
        private string GetLocalStatus()
        {
            StringBuilder builder = new StringBuilder();

            // The cell holds a JSON array of LocalStatusModel entries; a null result or an empty
            // list simply yields no error lines, so only the repeat tag can then appear.
            List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorAndroidDetailEditor.LocalStatus]);
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Each error code is resolved against the Android platform with an empty
                    // default, so an unknown code still adds an empty line rather than being
                    // skipped.
                    builder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Android, list[i].ErrorCode, ""));
                }
            }

            // The repeat-tag message comes last; with two error codes and a repeat tag set, the
            // text has three lines in that order.
            if (!string.IsNullOrEmpty(repeattag))
            {
                builder.AppendLine(repeattag);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the error message for the repeat-tag code, or null when the stored code is 0,
        /// which GetLocalStatus treats as "no tag". The cell is read as int for the zero test but
        /// as long for the message lookup.
        /// </summary>
        public string repeattag
        {
            get
            {
                if ((int)this[SEMSeniorAndroidDetailEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.Android, (long)this[SEMSeniorAndroidDetailEditor.RepeatTag], "");
                }
                return null;
            }
        }

        /// <summary>
        /// Raw editor tag value from the row, returned unconverted.
        /// </summary>
        public int tag => (int)this[SEMSeniorAndroidDetailEditor.EditorTag];

        /// <summary>
        /// Taken from DBIndex rather than from a row cell, so the account part of GetKey depends on
        /// which database index the row was loaded under.
        /// </summary>
        public long accountid => DBIndex.ID;
        /// <summary>
        /// Text columns read the cell's Value and fall back to an empty string when it is null, so
        /// the grid never shows "null".
        /// </summary>
        public string accountname => this[Prilarix.Data.V3.HuiChuan.Account.AccountName].Value?.ToString() ?? "";
        /// <summary>
        /// Id columns go through MyConvert.ToLong with a fallback of 0, so a missing or unparsable
        /// id reads as 0.
        /// </summary>
        public long planid => MyConvert.ToLong(this[PlanList.PlanId], 0);
        public string planname => this[PlanEditor.PlanName].Value?.ToString() ?? "";
        public long groupid => MyConvert.ToLong(this[GroupList.GroupId], 0);
        public string groupname => this[GroupEditor.GroupName].Value?.ToString() ?? "";
        /// <summary>
        /// The idea id is the first part of the row's Key, not a cell value; a key that cannot be
        /// converted gives 0, and GetKey then ends in "_0".
        /// </summary>
        public long ideaid => MyConvert.ToLong(Key[0], 0);
        /// <summary>
        /// Pause flag turned into display text by CommonTypeManager from the raw cell.
        /// </summary>
        public string pause => CommonTypeManager.GetPauseDesc(this[SEMSeniorAndroidDetailEditor.Pause]);
        /// <summary>
        /// The stored int is cast to EShowMode and shown through its description; a value with no
        /// matching enum member still casts, so the text then depends on what ToDesc returns for
        /// it.
        /// </summary>
        public string showmode => ((EShowMode)(int)this[SEMSeniorAndroidDetailEditor.ShowMode]).ToDesc();
        public string state
        {
            get
            {
                // Kept nullable so an empty cell can be told apart from status 0: a null cell
                // shows an empty string, while any non-null value is converted with 0 as fallback
                // and then described as an EIdeaStatus.
                int? value = null;
                object state = this[SEMSeniorAndroidDetailEditor.State].Value;
                if (state != null)
                {
                    value = MyConvert.ToInt(state, 0);
                }
                if (value.HasValue)
                {
                    return ((EIdeaStatus)value.Value).ToDesc();
                }
                return "";
            }
        }
        /// <summary>
        /// Creative content fields (title, display URL, landing URL) use the same null-to-empty
        /// rule as the names above.
        /// </summary>
        public string title => this[SEMSeniorAndroidDetailEditor.Title].Value?.ToString() ?? "";
        public string showurl => this[SEMSeniorAndroidDetailEditor.Showurl].Value?.ToString() ?? "";
        public string targeturl => this[SEMSeniorAndroidDetailEditor.Targeturl].Value?.ToString() ?? "";
        /// <summary>
        /// Six image columns, each holding the stored image value as text, or empty when the cell
        /// is null.
        /// </summary>
        public string pic1img => this[SEMSeniorAndroidDetailEditor.Pic1img].Value?.ToString() ?? "";
        public string pic2img => this[SEMSeniorAndroidDetailEditor.Pic2img].Value?.ToString() ?? "";
        public string pic3img => this[SEMSeniorAndroidDetailEditor.Pic3img].Value?.ToString() ?? "";
        public string pic4img => this[SEMSeniorAndroidDetailEditor.Pic4img].Value?.ToString() ?? "";
        public string pic5img => this[SEMSeniorAndroidDetailEditor.Pic5img].Value?.ToString() ?? "";
        public string pic6img => this[SEMSeniorAndroidDetailEditor.Pic6img].Value?.ToString() ?? "";
        /// <summary>
        /// App description, tags, name, icon, download URL, version, developer, privacy and
        /// permission text, all read as strings with an empty fallback.
        /// </summary>
        public string appdesc => this[SEMSeniorAndroidDetailEditor.Appdesc].Value?.ToString() ?? "";
        public string apptag1 => this[SEMSeniorAndroidDetailEditor.Apptag1].Value?.ToString() ?? "";
        public string apptag2 => this[SEMSeniorAndroidDetailEditor.Apptag2].Value?.ToString() ?? "";
        public string applongdesc => this[SEMSeniorAndroidDetailEditor.Applongdesc].Value?.ToString() ?? "";
        public string appname => this[SEMSeniorAndroidDetailEditor.Appname].Value?.ToString() ?? "";
        public string apppic => this[SEMSeniorAndroidDetailEditor.Apppic].Value?.ToString() ?? "";
        public string appdownloadurl => this[SEMSeniorAndroidDetailEditor.Appdownloadurl].Value?.ToString() ?? "";
        public string appversionname => this[SEMSeniorAndroidDetailEditor.Appversionname].Value?.ToString() ?? "";
        public string appdeveloper => this[SEMSeniorAndroidDetailEditor.Appdeveloper].Value?.ToString() ?? "";
        public string appprivacy => this[SEMSeniorAndroidDetailEditor.Appprivacy].Value?.ToString() ?? "";
        public string apppermission => this[SEMSeniorAndroidDetailEditor.Apppermission].Value?.ToString() ?? "";
        /// <summary>
        /// Numeric app and channel ids, defaulting to 0 like the plan and group ids.
        /// </summary>
        public long appid => MyConvert.ToLong(this[SEMSeniorAndroidDetailEditor.Appid], 0);
        public long channelid => MyConvert.ToLong(this[SEMSeniorAndroidDetailEditor.Channelid], 0);
        /// <summary>
        /// Report statistics start here. Counts use DisplayHelper.Long, money and average values
        /// use DisplayHelper.Double, and rates use DisplayHelper.DoublePercent. The nullable cast
        /// passes a missing figure to the helper as null instead of zero.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
        /// <summary>
        /// Click-through rate is formatted as a percentage, unlike cost, CPC and CPM on either
        /// side, which use plain double formatting.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
        /// <summary>
        /// Conversion counts per conversion type, each passed as a nullable long to the same count
        /// formatter.
        /// </summary>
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
        /// <summary>
        /// Scheme and attached-creative counts follow the same nullable long path as the conversion
        /// counts above.
        /// </summary>
        public string scheme_schemenum => DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
        /// <summary>
        /// Seven-day and day figures, including the cost-state and paid-state columns, are all
        /// formatted as long counts here.
        /// </summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
        public string sevendayconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
        public string sevendaycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
        public string daycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
        /// <summary>
        /// Amount-type figures and the paid rate use double formatting, not the percent formatter.
        /// </summary>
        public string acceptamount => DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
        public string paidstate => DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
        public string amount => DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
        public string paidrate => DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
        /// <summary>
        /// Video play counts, from total plays through the 25/50/75/90/100 percent play marks.
        /// </summary>
        public string video_playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
        public string video_effectplaynum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
        public string video_p25playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
        public string video_p50playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
        public string video_p75playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
        public string video_p90playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
        public string video_p100playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
        /// <summary>
        /// Video view-time conversion rate is shown as a percentage.
        /// </summary>
        public string video_viewtimecvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
        /// <summary>
        /// From here the rate/cost columns come in pairs for each conversion type: the cvr member
        /// uses DoublePercent and the matching cpa member uses Double.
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
        /// Seven-day rate and cost pairs, formatted the same way as the per-type pairs above.
        /// </summary>
        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
        public string sevendaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
        /// <summary>
        /// Video effective-play and finish-play rate and cost pairs, again percent for cvr and
        /// double for cpa.
        /// </summary>
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
        public string video_effectplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
        public string video_finishplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
        /// <summary>
        /// Attached-creative phone and form click-through rates, both shown as percentages.
        /// </summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);

        /// <summary>
        /// Converts any value to double with 0 as fallback, formats it to one decimal place in the
        /// current culture, and appends "%". For example, 12.345 becomes "12.3%", and null becomes
        /// "0.0%".
        /// </summary>
        private string ToPercent(object num) => $"{MyConvert.ToDouble(num, 0).ToString("0.0")}%";
    }
}
