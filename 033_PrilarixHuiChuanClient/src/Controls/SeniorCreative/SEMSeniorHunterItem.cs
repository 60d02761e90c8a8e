/*
 * Turns one row of ad-creative data into display values for a grid. Each property reads one column
 * from the base row's indexer, using a column constant, and converts it to text or a number.
 * Nothing is cached, so every read works from the row's current contents. The row key is built
 * from the account id and the idea id. The status text merges JSON-encoded local error codes with
 * an optional repeat-tag message. The report figures are passed to DisplayHelper as counts,
 * decimals or percentages.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// One grid row for a creative. It keeps no state of its own, and all values come from the base
    /// item's indexer, Key and DBIndex.
    /// </summary>
    public class SEMSeniorHunterItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account id and the idea id with an underscore; for example, account 12 and
        /// idea 345 give "12_345". Two rows with the same idea id under different accounts
        /// therefore still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + ideaid.ToString();
        }
        #region 账户信息
        /// <summary>
        /// Builds multi-line status text: one line per decoded local error code, followed by the
        /// repeat-tag message if there is one. It returns an empty string when there are no codes
        /// and no tag.
        /// </summary>
        public string localstatus
        {
            get
            {
                var desc = new StringBuilder();
                // The LocalStatus column is cast to string and parsed as a JSON list of
                // LocalStatusModel. A null result or an empty list skips the loop, leaving only
                // the repeat-tag part.
                var error_codes = MyJson.Deserialize<List<LocalStatusModel>>((string)this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus]);

                if (error_codes != null && error_codes.Count > 0)
                {
                    // Codes are looked up in list order, so the text lists messages in the order
                    // they were stored.
                    for(int i = 0;i < error_codes.Count; i++)
                    {
                        // Each code is looked up for the Huichuan platform with an empty string as
                        // the third argument. AppendLine ends every message with a newline,
                        // including the last one.
                        desc.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Huichuan, error_codes[i].ErrorCode, ""));
                    }
                }
                // Reading repeattag runs its own lookup again. A null or empty message adds no
                // line, so a zero tag leaves the text unchanged.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    desc.AppendLine(repeattag);
                }
                return desc.ToString();
            }
        } 
        /// <summary>
        /// Converts the RepeatTag column into an error message. Zero means there is no tag, and the
        /// result is then null.
        /// </summary>
        public string repeattag
        {
            get
            {
                // This local variable shadows the property's name inside the getter and holds the
                // raw column value.
                var repeattag = this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag];
                // The value is cast to int for the zero test and to long for the lookup, so the
                // column must support both conversions.
                if ((int)repeattag != 0)
                {
                    // Nonzero tags go through the same Huichuan error table as the local status
                    // codes.
                    return ErrorManager.GetErrorMessage(EPlatform.Huichuan, (long)repeattag, "");
                }
                return null;
            }
        }
        /// <summary>
        /// The raw EditorTag column as an int, with no formatting or fallback.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
            }
        }
        /// <summary>
        /// The account id comes from the row's DBIndex, not from a data column, so GetKey and
        /// accountid always agree.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// The account name, or "未知" when the column's Value is null.
        /// </summary>
        public string accountname
        {
            get
            {
                var v = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }

        /// <summary>
        /// A missing column gives 0. Otherwise MyConvert.ToLong is called with 0 as its fallback
        /// argument.
        /// </summary>
        public long planid
        {
            get
            {
                object v = this[PlanList.PlanId];
                if (v != null)
                {
                    return MyConvert.ToLong(v, 0);
                }
                return 0;
            }
        }
        /// <summary>
        /// The plan name, with the same "未知" fallback as the other name columns.
        /// </summary>
        public string planname
        {
            get
            {
                var v = this[PlanEditor.PlanName];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// Follows the same pattern as planid: a null column gives 0, and anything else goes
        /// through MyConvert.ToLong with 0 as the fallback.
        /// </summary>
        public long groupid
        {
            get
            {
                object v = this[GroupList.GroupId];
                if (v != null)
                {
                    return MyConvert.ToLong(v, 0);
                }
                return 0;
            }
        }
        /// <summary>
        /// The group name, or "未知" when the column's Value is null.
        /// </summary>
        public string groupname
        {
            get
            {
                var v = this[GroupEditor.GroupName];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// The idea id is taken from the first element of the row's Key and converted to long, with
        /// 0 as the fallback argument.
        /// </summary>
        public long ideaid => MyConvert.ToLong(Key[0], 0);
        /// <summary>
        /// CommonTypeManager.GetPauseDesc receives the raw Pause column value and turns it into
        /// display text.
        /// </summary>
        public string pause => CommonTypeManager.GetPauseDesc(this[SEMSeniorHunterEditor.Pause]);
        /// <summary>
        /// The ShowMode column is cast to int, then to EShowMode, and ToDesc gives the display
        /// text; no fallback is applied here.
        /// </summary>
        public string showmode => CommonEnumExtensions.ToDesc((EShowMode)(int)this[SEMSeniorHunterEditor.ShowMode]);
        /// <summary>
        /// The creative's status text. A null State column gives "未知"; otherwise the value is
        /// converted to int and cast to EIdeaStatus.
        /// </summary>
        public string state
        {
            get
            {
                // The nullable acts as a flag: it gets a value only when the column object is
                // non-null.
                EIdeaStatus? v = null;
                object obj = this[SEMSeniorHunterEditor.State];
                if (obj != null)
                {
                    // MyConvert.ToInt receives 0 as its fallback, so the cast to the enum always
                    // runs once the object exists.
                    v = (EIdeaStatus)MyConvert.ToInt(obj, 0);
                }

                if (v.HasValue)
                {
                    return CommonEnumExtensions.ToDesc(v.Value);
                }

                return "未知";
            }
        }
        /// <summary>
        /// The title, or "未知" when the column's Value is null.
        /// </summary>
        public string title
        {
            get
            {
                var v = this[SEMSeniorHunterEditor.Title];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// The description text, with the same Value-null check and "未知" fallback as title.
        /// </summary>
        public string desctext
        {
            get
            {
                var v = this[SEMSeniorHunterEditor.DescText];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// The display URL, or "未知" when the column's Value is null.
        /// </summary>
        public string showurl
        {
            get
            {
                var v = this[SEMSeniorHunterEditor.ShowUrl];
                if (v.Value != null)
                {
                    return v.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// Unlike title or showurl, this getter tests the column object itself against null rather
        /// than its Value property.
        /// </summary>
        public string targeturl
        {
            get
            {
                object obj = this[SEMSeniorHunterEditor.TargetUrl];
                if (obj != null)
                {
                    return obj.ToString();
                }

                return "未知";
            }
        }
        /// <summary>
        /// Uses the same object-null test as targeturl and returns "未知" when the column is absent.
        /// </summary>
        public string h11
        {
            get
            {
                object obj = this[SEMSeniorHunterEditor.H11];
                if (obj != null)
                {
                    return obj.ToString();
                }

                return "未知";
            }
        }
        #endregion

        #region 投放数据
        /// <summary>
        /// The report columns are cast to nullable long or double before formatting. Formatting
        /// empty values is left to DisplayHelper.Long, Double and DoublePercent.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
        /// <summary>
        /// Click-through rate is shown with DoublePercent. The rate columns (ctr and the cvr
        /// family) use it, while costs and per-action prices use Double.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
        /// <summary>
        /// The conversion counts in this run are all shown as whole numbers through
        /// DisplayHelper.Long.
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
        public string scheme_schemenum => DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
        public string attachcreative_phoneclick => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
        public string attachcreative_formsubmit => DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
        /// <summary>
        /// The seven-day and day-level columns here are cast to long and use Long formatting, even
        /// where their names suggest money amounts.
        /// </summary>
        public string sevendayconsume => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
        public string sevendayconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
        public string sevendaycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
        public string sevendaydeepconversion => DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
        public string daycoststate => DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
        /// <summary>
        /// Accept amount, amount and paid rate are cast to double and use Double formatting, not
        /// DoublePercent.
        /// </summary>
        public string acceptamount => DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
        public string paidstate => DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
        public string amount => DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]);
        public string paidrate => DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
        /// <summary>
        /// The video play counts, from total plays through the p25 to p100 milestones, use Long
        /// formatting.
        /// </summary>
        public string video_playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
        public string video_effectplaynum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
        public string video_p25playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
        public string video_p50playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
        public string video_p75playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
        public string video_p90playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
        public string video_p100playnum => DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
        /// <summary>
        /// From here on, most columns come in pairs: the cvr rate is shown as a percentage and the
        /// cpa cost as a plain decimal.
        /// </summary>
        public string video_viewtimecvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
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
        public string sevendaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
        public string sevendaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
        public string sevendaydeepcvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
        public string sevendaydeepcpa => DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
        public string video_effectplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
        public string video_effectplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]);
        public string video_finishplaycvr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
        public string video_finishplaycpa => DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
        /// <summary>
        /// The two attach-creative click rates use percentage formatting, like ctr.
        /// </summary>
        public string attachcreative_phonectr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
        public string attachcreative_formctr => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
        #endregion
        /// <summary>
        /// Converts any value to double, with 0 as the fallback argument, formats it with two
        /// decimals and appends a percent sign; for example, 3.14159 becomes "3.14%".
        /// </summary>
        private string Percent(object v)
        {
            return MyConvert.ToDouble(v, 0).ToString("f2") + "%";
        }
    }
}
