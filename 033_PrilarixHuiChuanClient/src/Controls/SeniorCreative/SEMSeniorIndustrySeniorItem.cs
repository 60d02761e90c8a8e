/*
 * Holds one row of a grid of creatives, turning the values stored on the row into the ids and text
 * shown in its columns. Each property reads one column through the base class indexer, or through
 * DBIndex and Key, and works out its result again on every read. Nothing is cached on the item.
 * Error codes become messages through ErrorManager, and enum codes become descriptions through
 * ToDesc. The report region formats counts, money and rates through DisplayHelper. Missing names
 * and statuses show as "--", and missing ids as 0. The row's identity in the grid comes from
 * GetKey, which joins the account id and the idea id.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.Login.V3;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Grid row for one creative. All of its data lives in the ExGridDataItem base and is reached
    /// through this[column], DBIndex and Key. Every member here is a read-only computed property
    /// apart from GetKey, so a change to the underlying row shows up on the next read.
    /// </summary>
    public class SEMSeniorIndustrySeniorItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's grid key from accountid (DBIndex.ID) and ideaid (Key[0]), joined by a
        /// hyphen. For example, account 12 and idea 345 give "12-345". A creative is told apart
        /// only by this pair, so two rows with the same account and idea map to the same key.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "-" + ideaid.ToString();
        }
        /// <summary>
        /// Status text for the row. It has one line per local error entry, then the repeat tag
        /// message if there is one. Every line, the last one included, ends with a newline.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds JSON text. It is cast to string and deserialized
                // into a list of LocalStatusModel, whose ErrorCode values are read below.
                var list = (List<LocalStatusModel>)MyJson.Deserialize<List<LocalStatusModel>>((string)this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.LocalStatus]);
                // A null or empty list adds no lines, so the result can then come only from the
                // repeat tag.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each error code becomes a readable message looked up under the HuiChuan
                        // platform, in list order.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list[i].ErrorCode));
                    }
                }
                // The repeat tag message is added after all error lines. An empty or null value
                // from repeattag adds nothing.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // If there are no entries and no repeat tag, this is an empty string. With two
                // entries and a repeat tag, it is three newline-ended lines.
                return sb.ToString();
            }
        }
        /// <summary>
        /// Message for the RepeatTag column, looked up under the HuiChuan platform. A value of zero
        /// means no tag and gives null, and localstatus checks for that before it adds a line.
        /// </summary>
        public string repeattag
        {
            get
            {
                if ((int)this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.RepeatTag]);
                }
                return null;
            }
        }
        /// <summary>
        /// Raw EditorTag value cast to int, with no description lookup.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[global::Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag];
            }
        }
        /// <summary>
        /// Taken from DBIndex.ID rather than from a column. It is the first half of the key that
        /// GetKey builds.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// Shows the account name from the Account column, or "--" when the stored value is null.
        /// </summary>
        public string accountname
        {
            get
            {
                var obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (obj.Value != null)
                    return obj.ToString();
                return "--";
            }
        }
        /// <summary>
        /// Plan id from the PlanList column. A null value gives 0, and a non-null value is
        /// converted with 0 as the default.
        /// </summary>
        public long planid
        {
            get
            {
                var obj = this[PlanList.PlanId];
                if (obj.Value != null)
                    return MyConvert.ToLong(obj, 0);
                return 0;
            }
        }
        /// <summary>
        /// Plan name, or "--" when the stored value is null. It follows the same rule as
        /// accountname.
        /// </summary>
        public string planname
        {
            get
            {
                var obj = this[PlanEditor.PlanName];
                if (obj.Value != null)
                    return obj.ToString();
                return "--";
            }
        }
        /// <summary>
        /// Group id from the GroupList column. Null gives 0, and a non-null value is converted with
        /// 0 as the default, as in planid.
        /// </summary>
        public long groupid
        {
            get
            {
                var obj = this[GroupList.GroupId];
                if (obj.Value != null)
                    return MyConvert.ToLong(obj, 0);
                return 0;
            }
        }
        /// <summary>
        /// Group name, or "--" when the stored value is null.
        /// </summary>
        public string groupname
        {
            get
            {
                var obj = this[GroupEditor.GroupName];
                if (obj.Value != null)
                    return obj.ToString();
                return "--";
            }
        }
        /// <summary>
        /// Idea id as a number, taken from the first entry of the row's Key and converted with 0 as
        /// the default. GetKey uses it as the second half of the row key.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(Key[0], 0);
            }
        }
        /// <summary>
        /// Pause state turned into text by CommonTypeManager.GetPauseDesc, which is passed the raw
        /// column value.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Pause]);
            }
        }
        /// <summary>
        /// ShowMode column cast to int, then to EShowMode, and shown as the enum's description.
        /// showMode below reads the same column but returns its raw text.
        /// </summary>
        public string showmode
        {
            get
            {
                return ((EShowMode)(int)this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// Creative status description, or "--" when the State column is null.
        /// </summary>
        public string state
        {
            get
            {
                EIdeaStatus? state = null;
                var obj = this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.State];
                // state gets a value only when the column is non-null. HasValue below is therefore
                // true exactly in that case, and the int is cast to EIdeaStatus before ToDesc.
                if (obj.Value != null)
                    state = (EIdeaStatus)MyConvert.ToInt(obj, 0);
                if (state.HasValue)
                    return state.Value.ToDesc();
                return "--";
            }
        }
        /// <summary>
        /// Returns the column's own ToString. Unlike the name properties, it has no "--" fallback.
        /// </summary>
        public string negativereason
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.NegativeReason].ToString();
            }
        }
        #region 创意信息
        /// <summary>
        /// Raw text of the IdeaId column. It differs only in case from ideaid, which is numeric and
        /// comes from Key[0] instead.
        /// </summary>
        public string ideaId
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId].ToString();
            }
        }
        /// <summary>
        /// Raw text of the ShowMode column, such as its number. showmode gives the description
        /// instead.
        /// </summary>
        public string showMode
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode].ToString();
            }
        }
        /// <summary>
        /// Style and styleType below both return the column's ToString with no fallback or lookup.
        /// </summary>
        public string style
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Style].ToString();
            }
        }
        public string styleType
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.StyleType].ToString();
            }
        }
        /// <summary>
        /// Title text as stored, passed through ToString.
        /// </summary>
        public string title
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Title].ToString();
            }
        }
        /// <summary>
        /// showurl and targeturl return the stored URL text unchanged.
        /// </summary>
        public string showurl
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl].ToString();
            }
        }
        public string targeturl
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl].ToString();
            }
        }
        /// <summary>
        /// Description text as stored.
        /// </summary>
        public string desctext
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext].ToString();
            }
        }
        /// <summary>
        /// Picture column as stored text.
        /// </summary>
        public string picimg
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg].ToString();
            }
        }

        /// <summary>
        /// Phone column as stored text.
        /// </summary>
        public string telphone
        {
            get
            {
                return this[Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone].ToString();
            }
        }
        #endregion
        #region 报表
        /// <summary>
        /// Report columns start here. Each one casts its statistic to long? or double? and passes
        /// it to DisplayHelper. Counts go through Long, money and cost-per values through Double,
        /// and rates through DoublePercent.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// Click count, formatted as a whole number like display.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// Cost is a double, formatted through DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Click-through rate is formatted as a percentage through DoublePercent.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// cpc and cpm are per-unit costs, formatted through Double like cost.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// From here to other_conversion, each property is a per-event conversion count cast to
        /// long? and formatted through DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// The Api-suffixed counts such as this one and addtocartapi_conversion read their own
        /// statistics, separate from the similarly named counts further down.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// Scheme count is formatted as a whole number like the conversion counts.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// The attach-creative phone click and form submit counts are formatted through Long.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day values below, including the cost state ones, all go through
        /// DisplayHelper.Long.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// Day cost state is formatted through Long like the seven-day state.
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// Accept amount is a double, formatted through Double.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// Paid state is formatted through Long.
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// Amount is formatted through Double.
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); 
            }
        }
        /// <summary>
        /// Paid rate goes through Double rather than DoublePercent, so it is not formatted the way
        /// the cvr columns are.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The video play counts, from play count through each percentile, are formatted through
        /// Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// The p25 to p100 counts below follow the same Long formatting, one statistic each.
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// Video view-time rate is formatted as a percentage.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here, each event comes as a pair. The cvr property formats a rate through
        /// DoublePercent, and the matching cpa property formats a cost through Double.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// The deep binding pair follows the same cvr and cpa pattern as binding.
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// The per-event cvr and cpa pairs start here and follow the conversion counts above, one
        /// statistic each.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// The Api-suffixed pairs read their own rate and cost statistics.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Search_cpa]);
            }
        }
        /// <summary>
        /// The form submit and phone pairs below use the same percentage and cost formatting.
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Consult_cpa]);
            }
        }
        /// <summary>
        /// The other and scheme pairs close the per-event list.
        /// </summary>
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// The seven-day and seven-day deep pairs keep the cvr/cpa split, with rates as percentages
        /// and costs through Double.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The video effect-play and finish-play pairs have the same split, rate through
        /// DoublePercent and cost through Double.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]) ;
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// The attach-creative phone and form click-through rates are both formatted as
        /// percentages.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
        private string FormatRmb(object val)
        {
            return MyConvert.ToDouble(val, 0d).ToString("#0.00") + "元";
        }
        #endregion
    }
}
