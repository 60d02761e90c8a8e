/*
 * Wraps one grid row of component-highlights data and exposes its columns as read-only properties
 * for the grid to bind to. Each getter reads a raw value through the inherited indexer, using
 * column constants from the editor, list and report-statistics types, and then converts it.
 * Identifiers become long with 0 as the fallback, names become strings with "" for null, enum
 * codes become descriptions, and report metrics are passed to DisplayHelper as long, double or
 * percent. Two getters, localstatus and componentlevel, decode JSON held in a column before
 * building text, and the row key joins the account id from DBIndex with the idea id from the first
 * key element. The class declares no fields of its own, so the properties depend only on the
 * underlying row and can be read in any order.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan;
using Prilarix.Control;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Inherits the indexer, Key and DBIndex from ExGridDataItem. The indexer's result is assigned
    /// both to object and to DataReaderValue in the getters below, so whatever conversions
    /// DataReaderValue defines apply at those points.
    /// </summary>
    public class ComponentHighLightsItem : ExGridDataItem
    {
        /// <summary>
        /// Keys the row by account and idea together. For example, accountid 12 and ideaid 345 give
        /// "12_345", so the same idea id under two accounts still produces two distinct keys. Both
        /// parts are derived values rather than columns: accountid comes from DBIndex.ID and ideaid
        /// from Key[0].
        /// </summary>
        public override string GetKey()
        {
            return $"{accountid}_{ideaid}";
        }
        public string localstatus
        {
            get
            {
                // The LocalStatus column is expected to hold a JSON array of LocalStatusModel.
                // Each entry's ErrorCode is looked up with ErrorManager for the
                // ComponentHighlights platform, with "" as the default text.
                StringBuilder desc = new StringBuilder();
                List<LocalStatusModel> errs = MyJson.Deserialize<List<LocalStatusModel>>(this[ComponentHighlightsEditor.LocalStatus]);
                // A null result from deserialization and an empty list are treated the same way:
                // the loop is skipped and the getter returns "".
                if (errs != null && errs.Count > 0)
                {
                    for (int idx = 0; idx < errs.Count; idx++)
                    {
                        // AppendLine puts a line break after every message. Two errors therefore
                        // give two lines plus a trailing break, which the grid cell shows as
                        // multi-line text.
                        desc.AppendLine(ErrorManager.GetErrorMessage(EPlatform.ComponentHighlights, errs[idx].ErrorCode, ""));
                    }
                }
                return desc.ToString();
            }
        }
        public int tag
        {
            // Reads the editor tag column with a direct cast to int rather than through MyConvert
            // with a fallback, as the id getters below do.
            get { return (int)this[ComponentHighlightsEditor.EditorTag]; }
        }
        public long componentid
        {
            get
            {
                // A null cell returns 0 without calling MyConvert. A non-null cell is converted
                // with 0 passed as the fallback. planid, groupid and imageid follow the same
                // pattern.
                object obj = this[ComponentHighlightsEditor.ComponentID];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj, 0);
                }
                return 0;
            }
        }
        public long accountid
        {
            // The account id is not read from a row column but from the DBIndex the item was
            // loaded under. GetKey depends on this value.
            get { return DBIndex.ID; }
        }
        public string accountname
        {
            get
            {
                // Account is written out in full here, while the other column constants are used
                // unqualified. A null cell yields "" so that the grid never binds a null string.
                object obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public long planid
        {
            get
            {
                // The plan id comes from the PlanList column set, while planname below reads
                // PlanEditor. The group getters mix GroupList and GroupEditor in the same way.
                object obj = this[PlanList.PlanId];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj, 0);
                }
                return 0;
            }
        }
        public string planname
        {
            get
            {
                object obj = this[PlanEditor.PlanName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string objectivetype
        {
            get
            {
                // lv stays null only when the cell is null, and in that case the getter returns
                // "". A non-null cell always produces a number, because 0 is the conversion
                // fallback. That number is cast to EObjType and turned into text with ToDesc.
                int? lv = null;
                object obj = this[GroupEditor.ObjectiveType];
                if (obj != null)
                {
                    lv = MyConvert.ToInt(obj, 0);
                }
                if (lv != null)
                {
                    return ((EObjType)lv.Value).ToDesc();
                }
                return "";
            }
        }
        public long groupid
        {
            get
            {
                object obj = this[GroupList.GroupId];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj, 0);
                }
                return 0;
            }
        }
        public long imageid
        {
            get
            {
                // The image id uses the same null check and 0 fallback as the other id getters. It
                // reads from the ComponentHighlightsEditor column set, the same set as imageurl
                // below.
                object obj = this[ComponentHighlightsEditor.ImageID];
                if (obj != null)
                {
                    return MyConvert.ToLong(obj, 0);
                }
                return 0;
            }
        }
        public string groupname
        {
            get
            {
                object obj = this[GroupEditor.GroupName];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public long ideaid
        {
            // The idea id comes from the first element of the row key, not from a data column, and
            // is converted with 0 as the fallback. GetKey combines it with accountid.
            get { return MyConvert.ToLong(this.Key[0], 0); }
        }
        public string imageurl
        {
            get
            {
                // Returns the stored image URL text unchanged, or "" when the cell is null.
                object obj = this[ComponentHighlightsEditor.ImageUrl];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string componentlevel
        {
            get
            {
                object obj = this[ComponentHighlightsEditor.ComponentLevel];
                // A null level column short-circuits to "" before the bindings JSON is parsed.
                if (obj == null)
                {
                    return "";
                }
                // The level code is converted with a fallback of 0 and cast to
                // EComponentBindLevel. The bindings list is parsed from componentbindings with an
                // empty list as the default, so the count below is 0 rather than an exception when
                // nothing usable is stored.
                EComponentBindLevel lv = (EComponentBindLevel)MyConvert.ToInt(obj, 0);
                List<long> bindings = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());

                // The Account level returns only the level's attach-binder text. The All level
                // returns the fixed label "所有计划组件". Neither branch uses the parsed bindings.
                if (lv == EComponentBindLevel.Account)
                {
                    return lv.GetAttachBinderData();
                }
                else if (lv == EComponentBindLevel.All)
                {
                    return "所有计划组件";
                }
                else
                {
                    // Every other level reports how many ids are bound. For example,
                    // componentbindings "[11,22,33]" gives a Count of 3 and the text "3个" followed
                    // by the level's attach-binder text and "组件".
                    return string.Format("{0}个{1}组件", bindings.Count, lv.GetAttachBinderData());
                }
            }
        }
        public string componentbindings
        {
            get
            {
                // Returns the raw JSON string for the bound ids, or "" when the cell is null.
                // componentlevel parses this value.
                object obj = this[ComponentHighlightsEditor.ComponentBindings];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return "";
            }
        }
        public string status
        {
            get
            {
                int? lv = null;
                // The status cell is checked against both null and DBNull.Value, because a
                // database reader reports missing values as DBNull. Only a real value is cast to
                // string and converted to int, with 0 as the fallback.
                DataReaderValue v = this[ComponentHighlightsEditor.Status];
                if (v.Value!=null&&!v.Value.Equals(DBNull.Value))
                {
                    lv = MyConvert.ToInt((string)v, 0);
                }
                if (lv != null)
                {
                    // The resulting code is cast to EComponentStatus and described with ToDesc. A
                    // null or DBNull cell returns "".
                    return ((EComponentStatus)lv.Value).ToDesc();
                }
                return "";
            }
        }
        public string pause
        {
            get
            {
                // Passes the raw ComponentHighlightsEditor.Pause cell straight to
                // CommonTypeManager.GetPauseDesc, which builds the display text. No conversion
                // happens here.
                return CommonTypeManager.GetPauseDesc(this[ComponentHighlightsEditor.Pause]);

            }
        }
        public bool vpause
        {
            // Reads GroupEditor.Pause, which is a different column from the one pause uses. The
            // result is true only when that value converts to exactly 1, so null or any other
            // value gives false.
            get { return MyConvert.ToInt(this[GroupEditor.Pause], 0) == 1; }
        }
        public string display
        {
            // Report metrics start here and run to the end of the class. Each getter hands the raw
            // IdeaReportStatis cell to one DisplayHelper method: Long for count columns such as
            // display and click, Double for cost, cpc and cpm, and DoublePercent for rate columns
            // such as ctr.
            get { return DisplayHelper.Long(this[IdeaReportStatis.Display]); }
        }
        public string click
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Click]); }
        }
        public string cost
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Cost]); }
        }
        public string ctr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]); }
        }
        public string cpc
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPC]); }
        }
        public string cpm
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPM]); }
        }
        /// <summary>
        /// These conversion-count columns, from the deep and shallow binding conversions through
        /// other_conversion, all go through DisplayHelper.Long.
        /// </summary>
        public string deepbindingconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]); }
        }

        public string downloaded_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]); }
        }

        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }

        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]); }
        }

        public string download_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]); }
        }
        /// <summary>
        /// The scheme count and the attached-creative phone-click and form-submit counts also go
        /// through DisplayHelper.Long.
        /// </summary>
        public string scheme_schemenum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// All of the seven-day and single-day columns in this group go through DisplayHelper.Long,
        /// including the consume and cost-state columns.
        /// </summary>
        public string sevendayconsume
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]); }
        }

        public string sevendaycoststate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]); }
        }
        /// <summary>
        /// acceptamount, amount and paidrate go through DisplayHelper.Double, while paidstate
        /// between them uses DisplayHelper.Long. paidrate is formatted as a plain double, not with
        /// DoublePercent.
        /// </summary>
        public string acceptamount
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]); }
        }

        public string paidstate
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.PaidState]); }
        }

        public string amount
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Amount]); }
        }

        public string paidrate
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]); }
        }

        /// <summary>
        /// Video play counts, from the overall and effective plays through the 25 to 100 percent
        /// progress buckets, all go through DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// From here the columns come mostly in cvr and cpa pairs. Each cvr getter uses
        /// DisplayHelper.DoublePercent and each cpa getter uses DisplayHelper.Double, so a new pair
        /// should follow that split.
        /// </summary>
        public string video_viewtimecvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]); }
        }

        public string bindingcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]); }
        }

        public string bindingcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]); }
        }

        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]); }
        }

        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]); }
        }

        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]); }
        }

        public string downloaded_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]); }
        }

        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]); }
        }

        public string activate_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]); }
        }

        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }

        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]); }
        }

        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]); }
        }

        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]); }
        }

        public string retained_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]); }
        }

        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]); }
        }

        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]); }
        }

        public string search_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]); }
        }

        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]); }
        }

        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]); }
        }

        public string phone_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]); }
        }

        public string download_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]); }
        }

        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]); }
        }

        public string addtocart_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]); }
        }

        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]); }
        }

        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]); }
        }

        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]); }
        }

        public string purchase_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]); }
        }

        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]); }
        }

        public string consult_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]); }
        }

        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]); }
        }

        public string other_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]); }
        }
        /// <summary>
        /// The scheme cvr and cpa pair follows the same percent-versus-double split as the
        /// conversion pairs above.
        /// </summary>
        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]); }
        }

        public string scheme_cpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]); }
        }

        /// <summary>
        /// The seven-day cvr and cpa pairs, both shallow and deep, keep the same split:
        /// DoublePercent for cvr and Double for cpa.
        /// </summary>
        public string sevendaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]); }
        }

        public string sevendaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]); }
        }

        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// The video effective-play and finish-play pairs use DoublePercent for cvr and Double for
        /// cpa.
        /// </summary>
        public string video_effectplaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]); }
        }

        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]); }
        }

        /// <summary>
        /// Both attached-creative click-through rates go through DisplayHelper.DoublePercent,
        /// matching ctr near the top of the metrics block.
        /// </summary>
        public string attachcreative_phonectr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]); }
        }

        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]); }
        }
    }
}
