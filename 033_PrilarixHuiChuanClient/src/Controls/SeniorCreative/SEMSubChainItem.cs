/*
 * Exposes one row of a senior sub-chain creative grid as read-only properties, each pulling a
 * column from the row storage inherited from ExGridDataItem. GetKey joins the account index and
 * the first key element into the row's identity. Local status text comes from a JSON list of error
 * codes stored in the row, each turned into a message through ErrorManager, followed by the
 * repeat-review message from repeattag. Report statistics are unboxed from the indexer as nullable
 * long or double and passed to DisplayHelper for formatting. The class declares no fields of its
 * own, so every getter recomputes its value on each read.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;

using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;

using QuaveNor;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Every value is read through the base class accessors at the moment a property is read, so a
    /// property reflects the current row data rather than a cached copy.
    /// </summary>
    public class SEMSubChainItem : ExGridDataItem
    {               
        /// <summary>
        /// Joins the account id and the idea id with a hyphen, e.g. account 1001 and idea 55 give
        /// "1001-55". Because the account comes from DBIndex.ID and the idea from Key[0], the same
        /// idea id under two different accounts still yields two distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "-" + ideaid;
        }

        public string localstatus
        {
            get 
            {
                // Lines are appended in a fixed order: one message per error code in the stored
                // list, then the repeat-review message if there is one.
                StringBuilder sb = new StringBuilder();

                // The LocalStatus column holds a JSON array of LocalStatusModel. A null result or
                // an empty list adds no lines.
                List<LocalStatusModel> modelist = MyJson.Deserialize<List<LocalStatusModel>>(GetValueString(SEMSeniorSubChainEditor.LocalStatus));
                if (modelist != null && modelist.Count > 0)
                {
                    for (int i = 0; i < modelist.Count; i++)
                    {
                        // Each ErrorCode is mapped to text for the HuiChuan platform, with an
                        // empty string as the third argument. For example, a list with codes 101
                        // and 202 yields two lines in that order.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, modelist[i].ErrorCode, ""));
                    }
                }
                // 重复审核渲染
                if (!string.IsNullOrEmpty(repeattag))
                {
                    // Reading repeattag again here runs its lookups a second time on each read of
                    // localstatus.
                    sb.AppendLine(repeattag);
                }

                // AppendLine adds Environment.NewLine after every entry, so a non-empty result
                // ends with a line break. With no codes and no repeat tag, the result is an empty
                // string.
                return sb.ToString();
            }
        }

        /// <summary>
        /// 重复审核渲染
        /// </summary>
        public string repeattag
        {
            get
            {
                // The flag is read from the SEMIdeaEditor column, while the error code below comes
                // from the SEMSeniorSubChainEditor column of the same name.
                int result = GetValueInt(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag);

                // A zero flag yields null, which localstatus treats the same as an empty string
                // and skips.
                if (result == 0)
                    return null;
                else
                {
                    // Any non-zero flag, positive or negative, leads here. The stored code is read
                    // as a long and mapped to a HuiChuan error message.
                    long backCode = GetValueLong(SEMSeniorSubChainEditor.RepeatTag);
                    return ErrorManager.GetErrorMessage(EPlatform.HuiChuan, backCode, "");
                }
            }
        }

        public int tag { get { return GetValueInt(SEMSeniorSubChainEditor.EditorTag); } }

        /// <summary>
        /// The account id is taken from DBIndex.ID rather than from a column, and GetKey uses it as
        /// the first half of the key.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }

        public string accountname { get { return GetValueString(Prilarix.Data.V3.HuiChuan.Account.AccountName); } }

        /// <summary>
        /// Plan and group ids come from the list columns, while their names come from the editor
        /// columns.
        /// </summary>
        public long planid { get { return GetValueLong(PlanList.PlanId); } }
        public string planname { get { return GetValueString(PlanEditor.PlanName); } }

        public long groupid { get { return GetValueLong(GroupList.GroupId); } }
        public string groupname { get { return GetValueString(GroupEditor.GroupName); } }

        /// <summary>
        /// The idea id is the first element of Key, converted with MyConvert.ToLong. It forms the
        /// second half of GetKey.
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong(Key[0]); } }
        /// <summary>
        /// The raw column value is handed to CommonTypeManager.GetPauseDesc without being converted
        /// first.
        /// </summary>
        public string pause { get { return CommonTypeManager.GetPauseDesc(GetValue(SEMSeniorSubChainEditor.Pause)); } }
        /// <summary>
        /// The stored int is cast straight to EShowMode with no range check, and ToDesc supplies
        /// the text.
        /// </summary>
        public string showmode { get { return ((EShowMode)GetValueInt(SEMSeniorSubChainEditor.ShowMode)).ToDesc(); } }
        public string state
        {
            get
            {
                // The raw value is checked first so that a stored status number is shown as the
                // description of the EIdeaStatus member with that value.
                object value = this[SEMSeniorSubChainEditor.State];
                if (value != null)
                    return ((EIdeaStatus)MyConvert.ToInt(value)).ToDesc();
                // Reached only when the raw value is null, so this fallback reads the same State
                // column as a string.
                return GetValueString(SEMSeniorSubChainEditor.State);
            }
        }
        /// <summary>
        /// The creative's text and URL fields are returned exactly as stored, with no formatting.
        /// </summary>
        public string title { get { return GetValueString(SEMSeniorSubChainEditor.Title); } }
        public string desctext { get { return GetValueString(SEMSeniorSubChainEditor.DescText); } }
        public string showurl { get { return GetValueString(SEMSeniorSubChainEditor.ShowUrl); } }
        public string targeturl { get { return GetValueString(SEMSeniorSubChainEditor.TargetUrl); } }
        /// <summary>
        /// The three numbered groups (h11/text1/target1, h21/text2/target2, h31/text3/target3) each
        /// read their own columns and return them as stored.
        /// </summary>
        public string h11 { get { return GetValueString(SEMSeniorSubChainEditor.H11); } }
        public string text1 { get { return GetValueString(SEMSeniorSubChainEditor.Text1); } }
        public string target1 { get { return GetValueString(SEMSeniorSubChainEditor.Target1); } }
        public string h21 { get { return GetValueString(SEMSeniorSubChainEditor.H21); } }
        public string text2 { get { return GetValueString(SEMSeniorSubChainEditor.Text2); } }
        public string target2 { get { return GetValueString(SEMSeniorSubChainEditor.Target2); } }
        public string h31 { get { return GetValueString(SEMSeniorSubChainEditor.H31); } }
        public string text3 { get { return GetValueString(SEMSeniorSubChainEditor.Text3); } }
        public string target3 { get { return GetValueString(SEMSeniorSubChainEditor.Target3); } }
        /// <summary>
        /// Report statistics are unboxed with (long?) or (double?) casts. A null cell gives null,
        /// but a boxed value of any other type, such as an int in a column cast to long, throws
        /// InvalidCastException. Each column must therefore hold exactly the type cast here.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]); } }
        public string cost { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]); } }
        /// <summary>
        /// CTR goes through DoublePercent, while cost, CPC and CPM go through Double, so the helper
        /// chosen here decides how the same kind of number appears.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]); } }
        public string cpc { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]); } }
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
        /// The seven-day and day cost-state figures are read as long and formatted with
        /// DisplayHelper.Long, the same path used for the conversion counts above.
        /// </summary>
        public string sevendayconsume { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]); } }
        public string sevendayconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]); } }
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]); } }
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]); } }
        public string daycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]); } }

        /// <summary>
        /// The amount and rate columns are unboxed as double and paidstate as long. A column
        /// holding the other type throws on the cast instead of converting.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]); } }
        public string paidstate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]); } }
        public string amount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); } }
        public string paidrate { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]); } }

        /// <summary>
        /// Video play counts are longs. In this group, only video_viewtimecvr is a double, and it
        /// is formatted as a percent.
        /// </summary>
        public string video_playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]); } }
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]); } }
        public string video_p25playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]); } }
        public string video_p50playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]); } }
        public string video_p75playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]); } }
        public string video_p90playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]); } }
        public string video_p100playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]); } }
        public string video_viewtimecvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]); } }

        /// <summary>
        /// Each conversion type has a cvr/cpa pair. The cvr getter formats with DoublePercent and
        /// the cpa getter with Double, and both unbox a double.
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
        public string scheme_cvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]); } }
        public string scheme_cpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]); } }
        /// <summary>
        /// The seven-day rates follow the same split: the cvr getters use DoublePercent and the cpa
        /// getters use Double.
        /// </summary>
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]); } }
        public string sevendaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]); } }
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]); } }


        /// <summary>
        /// Video effect-play and finish-play metrics also pair a DoublePercent rate with a Double
        /// cost.
        /// </summary>
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]); } }

        /// <summary>
        /// Both attach-creative ratios are unboxed as double and formatted as percentages.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]); } }        

        /// <summary>
        /// Formats a value with the "#.##" custom pattern and appends 元. For example, 12.345 gives
        /// "12.35元", 3 gives "3元", 0.5 gives ".5元", and 0 gives just "元", because "#" placeholders
        /// print nothing for zero digits.
        /// </summary>
        private string ConvertToMoney(object obj)
        {
            return MyConvert.ToDouble(obj).ToString("#.##") + "元";
        }
    }
}
