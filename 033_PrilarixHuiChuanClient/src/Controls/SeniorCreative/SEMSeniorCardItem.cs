/*
 * Wraps one grid row of creative ideas and turns its raw column values into display text. Every
 * property reads through the base indexer at call time, using column keys from
 * SEMSeniorCardEditor, Account, PlanList, PlanEditor, GroupList, GroupEditor and IdeaReportStatis,
 * and nothing is cached. Identity comes from two places: accountid from DBIndex.ID and ideaid from
 * Key[0], which GetKey joins into the row key. Status text is built from a JSON list of error
 * codes plus an optional repeat tag, both resolved through ErrorManager for EPlatform.BaiduUnion.
 * Enum codes become descriptions via ToDesc, missing names become "未知", and report statistics are
 * formatted through DisplayHelper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Common;using QuaveNor;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// The indexer, Key and DBIndex used by every getter below come from ExGridDataItem, so each
    /// property is only a view over the row's stored values.
    /// </summary>
    public class SEMSeniorCardItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account and idea ids with a "p" between them, so account 12 with idea 345
        /// gives "12p345". The separator keeps "1p23" and "12p3" distinct, which plain
        /// concatenation would merge into "123".
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "p" + ideaid.ToString();
        }
        //公共，所有图端创意列表都应该有的列
        public string localstatus
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // The LocalStatus column is cast to string and parsed as JSON into a list of
                // LocalStatusModel. This runs again on every read of localstatus.
                var lstLocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)this[SEMSeniorCardEditor.LocalStatus]);
                // A null or empty list adds no lines, so the result then holds only the repeat tag
                // line or is the empty string.
                if (lstLocalStatusModels != null && lstLocalStatusModels.Count > 0)
                {
                    for (int i = 0; i < lstLocalStatusModels.Count; i++)
                    {
                        // Each status entry adds one line, the BaiduUnion error message for its
                        // ErrorCode with "" passed as the last argument. AppendLine ends each line
                        // with Environment.NewLine.
                        builder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.BaiduUnion, lstLocalStatusModels[i].ErrorCode, ""));
                    }
                }

                // Reading repeattag here means its casts run on every read of localstatus. Its
                // message always comes last, so two status entries plus a repeat tag give three
                // newline-terminated lines in that order.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    builder.AppendLine(repeattag);
                }
                return builder.ToString();
            }
        }
        public string repeattag
        {
            get
            {
                // A value of zero means no repeat tag and yields null, which the IsNullOrEmpty
                // check in localstatus then skips.
                if ((int)this[SEMSeniorCardEditor.RepeatTag] != 0)
                {
                    // A non-zero code is looked up as a BaiduUnion error message, the same way as
                    // the status entries in localstatus.
                    return ErrorManager.GetErrorMessage(EPlatform.BaiduUnion, (long)this[SEMSeniorCardEditor.RepeatTag], "");
                }
                return null;
            }
        }
        public int tag
        {
            get
            {
                // The EditorTag column is unboxed straight to int, so it must hold a boxed int; a
                // null value raises NullReferenceException on unboxing.
                return (int)this[SEMSeniorCardEditor.EditorTag];
            }
        }
        public long accountid
        {
            // Comes from the row's DBIndex, not from a column, and supplies the first half of
            // GetKey.
            get { return this.DBIndex.ID; }
        }
        public string accountname
        {
            get
            {
                object prototype = this[Account.AccountName];
                // Only null is replaced by "未知"; any other object, an empty string included, is
                // shown through its own ToString.
                return prototype == null ? "未知" : prototype.ToString();
            }
        }
        public long planid
        {
            get
            {
                object prototype = this[PlanList.PlanId];
                // A missing plan id reads as 0, otherwise the value is converted with ToLong(0).
                return prototype == null ? 0 : prototype.ToLong(0);
            }
        }
        public string planname
        {
            get
            {
                object prototype = this[PlanEditor.PlanName];
                // Same null-to-"未知" rule as accountname, applied to the plan name column.
                return prototype == null ? "未知" : prototype.ToString();
            }
        }
        public long groupid
        {
            get
            {
                object prototype = this[GroupList.GroupId];
                // Same null-to-0 rule as planid, applied to the group id column.
                return prototype == null ? 0 : prototype.ToLong(0);
            }
        }
        public string groupname
        {
            get
            {
                object prototype = this[GroupEditor.GroupName];
                // Same null-to-"未知" rule as accountname, applied to the group name column.
                return prototype == null ? "未知" : prototype.ToString();
            }
        }
        public long ideaid
        {
            get
            {
                // Taken from the first element of Key, which is a different source from the IdeaId
                // column that ideaId reads as text; GetKey uses this one.
                return this.Key[0].ToLong(0);
            }
        }
        public string pause
        {
            get
            {
                // The raw Pause value, null included, is handed unchanged to
                // CommonTypeManager.GetPauseDesc, which produces the text.
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorCardEditor.Pause]);
            }
        }
        public string showmode
        {
            get
            {
                // The ShowMode column must hold a boxed int, which is cast to EShowMode and
                // described with ToDesc. showMode below reads the same column but returns its raw
                // ToString instead.
                return ((EShowMode)(int)this[SEMSeniorCardEditor.ShowMode]).ToDesc();
            }
        }
        public string state
        {
            get
            {
                object prototype = this[SEMSeniorCardEditor.State];
                // Because ToInt(0) always returns a value, status is non-null whenever the column
                // is non-null.
                int? status = prototype == null ? null : prototype.ToInt(0);
                // The else branch is therefore reached only when the State column is null.
                if (status != null)
                {
                    // For example, a stored 1 converts to status 1 and shows
                    // ((EIdeaStatus)1).ToDesc().
                    return ((EIdeaStatus)status).ToDesc();
                }
                else
                {
                    return "未知";
                }
            }
        }
        public string negativereason
        {
            // Unlike the name getters, this and the text getters down to pic2img have no null
            // guard, so their columns must be non-null or ToString raises NullReferenceException.
            get { return this[SEMSeniorCardEditor.NegativeReason].ToString(); }
        }
        public string ideaId
        {
            // Raw text of the IdeaId column; the numeric ideaid above comes from Key[0] instead.
            get { return this[SEMSeniorCardEditor.IdeaId].ToString(); }
        }
        public string showMode
        {
            // Raw text of the same ShowMode column that showmode turns into an enum description.
            get { return this[SEMSeniorCardEditor.ShowMode].ToString(); }
        }
        //附加创意样式
        public string style
        {
            // Style and styleType return the style columns' stored text unchanged, with no mapping
            // to descriptions.
            get { return this[SEMSeniorCardEditor.Style].ToString(); }
        }
        public string styleType
        {
            get { return this[SEMSeniorCardEditor.StyleType].ToString(); }
        }
        public string title
        {
            // Title, description, display URL and target URL are the idea's main texts, returned
            // as stored.
            get { return this[SEMSeniorCardEditor.Title].ToString(); }
        }
        public string desctext
        {
            get { return this[SEMSeniorCardEditor.Desctext].ToString(); }
        }
        public string showurl
        {
            get { return this[SEMSeniorCardEditor.Showurl].ToString(); }
        }
        public string targeturl
        {
            get
            {
                return this[SEMSeniorCardEditor.Targeturl].ToString();
            }
        }
        public string subtitleh1_1
        {
            // The sub-items come in two numbered sets, _1 and _2, each with a subtitle, path text,
            // price and path URL read from its own column.
            get
            {
                return this[SEMSeniorCardEditor.Subtitleh1_1].ToString();
            }
        }
        public string subpathtext_1
        {
            get { return this[SEMSeniorCardEditor.Subpathtext_1].ToString(); }
        }
        public string subpriceh1_1
        {
            get { return this[SEMSeniorCardEditor.Subpriceh1_1].ToString(); }
        }
        public string subpathurl_1
        {
            get { return this[SEMSeniorCardEditor.Subpathurl_1].ToString(); }
        }
        public string subtitleh1_2
        {
            get { return this[SEMSeniorCardEditor.Subtitleh1_2].ToString(); }
        }
        public string subpathtext_2
        {
            get { return this[SEMSeniorCardEditor.Subpathtext_2].ToString(); }
        }
        public string subpriceh1_2
        {
            get { return this[SEMSeniorCardEditor.Subpriceh1_2].ToString(); }
        }
        public string subpathurl_2
        {
            get { return this[SEMSeniorCardEditor.Subpathurl_2].ToString(); }
        }
        public string pic1img
        {
            // The first image column is returned as stored text, like pic2img below.
            get { return this[SEMSeniorCardEditor.Pic1img].ToString(); }
        }
        //图片链接
        public string pic2img
        {
            get { return this[SEMSeniorCardEditor.Pic2img].ToString(); }
        }
        /// <summary>
        /// Report statistics start here. Each value is unboxed to long? or double?, so its column
        /// must hold a boxed value of exactly that type or null; a boxed int, for example, raises
        /// InvalidCastException. A null passes through to DisplayHelper as null.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]); }
        }
        public string click
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]); }
        }
        /// <summary>
        /// Money-like values such as cost, cpc and cpm are formatted with DisplayHelper.Double, so
        /// these columns must hold doubles.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]); }
        }
        public string ctr
        {
            // Rates such as ctr use DisplayHelper.DoublePercent; the stored double is passed as is
            // and any scaling is left to that helper.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]); }
        }
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]); }
        }
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]); }
        }
        /// <summary>
        /// The conversion counts from here through other_conversion each unbox to long? and are
        /// formatted with DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]); }
        }
        public string bindingconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]); }
        }
        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]); }
        }
        public string downloaded_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]); }
        }
        public string activate_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]); }
        }
        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }
        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]); }
        }
        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]); }
        }
        public string retained_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]); }
        }
        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]); }
        }
        public string search_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]); }
        }
        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]); }
        }
        public string phone_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]); }
        }
        public string download_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]); }
        }
        public string addtocart_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]); }
        }
        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]); }
        }
        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]); }
        }
        public string purchase_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]); }
        }
        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]); }
        }
        public string consult_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]); }
        }
        public string other_conversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]); }
        }
        public string scheme_schemenum
        {
            // Scheme and attached-creative phone and form counts follow the same long? rule as the
            // conversion counts.
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]); }
        }
        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]); }
        }
        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]); }
        }
        public string sevendayconsume
        {
            // The seven-day consume value is formatted with Long, unlike cost, so this column must
            // hold a boxed long rather than a double.
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]); }
        }
        public string sevendayconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]); }
        }
        public string sevendaycoststate
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]); }
        }
        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]); }
        }
        public string daycoststate
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]); }
        }
        public string acceptamount
        {
            // AcceptAmount, Amount and PaidRate are read as double?, while PaidState between them
            // is read as long?.
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]); }
        }
        public string paidstate
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]); }
        }
        public string amount
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); }
        }
        public string paidrate
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]); }
        }
        public string video_playnum
        {
            // Video play counts, including the 25, 50, 75, 90 and 100 percent play counts, are all
            // long? values formatted with Long.
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]); }
        }
        public string video_effectplaynum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]); }
        }
        public string video_p25playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]); }
        }
        public string video_p50playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]); }
        }
        public string video_p75playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]); }
        }
        public string video_p90playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]); }
        }
        public string video_p100playnum
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]); }
        }
        public string video_viewtimecvr
        {
            // The view-time rate is a double? shown with DoublePercent, unlike the play counts
            // around it.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]); }
        }
        public string bindingcvr
        {
            // From here on most conversion types come as a pair: the _cvr value is shown with
            // DoublePercent and the _cpa value with Double. Changing a column's stored type means
            // changing the matching cast here.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]); }
        }
        public string bindingcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]); }
        }
        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]); }
        }
        public string deepbindingcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]); }
        }
        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]); }
        }
        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]); }
        }
        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]); }
        }
        public string downloaded_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]); }
        }
        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]); }
        }
        public string activate_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]); }
        }
        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }
        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }
        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]); }
        }
        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]); }
        }
        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]); }
        }
        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]); }
        }
        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]); }
        }
        public string retained_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]); }
        }
        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]); }
        }
        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]); }
        }
        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]); }
        }
        public string search_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]); }
        }
        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]); }
        }
        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]); }
        }
        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]); }
        }
        public string phone_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]); }
        }
        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]); }
        }
        public string download_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]); }
        }
        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]); }
        }
        public string addtocart_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]); }
        }
        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]); }
        }
        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]); }
        }
        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]); }
        }
        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]); }
        }
        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]); }
        }
        public string purchase_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]); }
        }
        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]); }
        }
        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]); }
        }
        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]); }
        }
        public string consult_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]); }
        }
        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]); }
        }
        public string other_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]); }
        }
        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]); }
        }
        public string scheme_cpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]); }
        }
        public string sevendaycvr
        {
            // Seven-day cvr and cpa, plain and deep, follow the same percent and Double pairing.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]); }
        }
        public string sevendaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]); }
        }
        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]); }
        }
        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]); }
        }
        public string video_effectplaycvr
        {
            // Video effective-play and finish-play rates and costs are paired in the same way.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]); }
        }
        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]); }
        }
        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]); }
        }
        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]); }
        }
        public string attachcreative_phonectr
        {
            // The attached-creative phone and form rates are shown only as percentages, with no
            // cpa counterpart.
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]); }
        }
        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]); }
        }
    }
}
