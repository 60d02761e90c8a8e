/*
 * Wraps one row of component description data as a grid item and exposes each grid column as a
 * property read from the item's own indexer, keyed by field definitions from editor, list and
 * report-statistics types. Text and ID columns fall back to "-" or 0 when the stored value is
 * null, and enum-backed columns turn a stored integer into the enum's description text. Report
 * metrics pass through DisplayHelper as counts (long), amounts (double) or percentages. The row
 * key joins the account ID from DBIndex with the idea ID taken from Key[0]. Two columns depend on
 * other data: componentlevel counts the JSON ID list returned by componentbindings, and
 * localstatus turns a JSON list of status records into one error message per line.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Every property getter reads the underlying field on each access, so a column shows the
    /// current stored value without any cached copy.
    /// </summary>
    public  class ComponentStructDescriptionItem : ExGridDataItem
    {
        public override string GetKey()
        {
            // Joins the two IDs with the EmptyText separator. For example, account 12 and idea 345
            // give "12-345", so the same idea ID under two accounts still yields two distinct
            // keys.
            return accountid+EmptyText()+ideaid;
        }
        /// <summary>
        /// Builds a multi-line text with one error message per LocalStatusModel entry, looked up by
        /// that entry's ErrorCode under EPlatform.XiaoLu.
        /// </summary>
        public string localstatus
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The stored field is a JSON array string. The direct string cast means the field
                // is expected to hold text, not a number.
                var firstData = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentStructDescriptionEditor.LocalStatus]);
                // A null or empty list skips the loop, so the property returns an empty string
                // rather than "-".
                if(firstData != null && firstData.Count >0) { 
                    for(int i=0;i< firstData.Count; i++)
                    {
                        // AppendLine ends every message with a newline, including the last one.
                        // Two codes therefore produce two lines followed by a trailing line break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.XiaoLu, firstData[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Direct unboxing cast to int, with no null fallback, unlike most other columns.
        /// </summary>
        public int tag { get { return (int)this[ComponentStructDescriptionEditor.EditorTag]; } }
        /// <summary>
        /// Comes from the row's DBIndex rather than from a stored field, so it is always present
        /// even when the account name field is empty.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        /// <summary>
        /// Shows "-" when the account name field holds null.
        /// </summary>
        public string accountname
        {
            get
            {
                var fValue = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        public long planid
        {
            get
            {
                // Converted through MyConvert.ToLong. A null field gives 0, which a caller can
                // treat as "no plan".
                var fValue = this[PlanList.PlanId];
                if (fValue.Value != null)
                    return MyConvert.ToLong(fValue);
                return 0;
            }
        }
        public string planname
        {
            get
            {
                var fValue = this[PlanEditor.PlanName];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        public string objectivetype
        {
            get
            {
                // Stays null unless the field has a value, so an unset objective type shows "-"
                // instead of the description of enum value 0.
                EObjType? fValue = null;
                var firstObjectiveType = this[GroupEditor.ObjectiveType];
                if (firstObjectiveType.Value != null)
                    fValue = (EObjType)MyConvert.ToInt(firstObjectiveType);
                if (fValue.HasValue) { return fValue.Value.ToDesc(); }
                return EmptyText();
            }
        }
        public long groupid
        {
            get
            {
                // Same pattern as planid: a null field maps to 0, anything else goes through
                // MyConvert.ToLong.
                var fValue = this[GroupList.GroupId];
                if (fValue.Value != null)
                    return MyConvert.ToLong(fValue);
                return 0;
            }
        }
        public string groupname
        {
            get
            {
                var fValue = this[GroupEditor.GroupName];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        /// <summary>
        /// The idea ID is the first element of the item's Key, converted to long. GetKey relies on
        /// it.
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong(Key[0]); } }

        public string description1 {
            get {
                // Description columns each read their own field and share the "-" fallback.
                var fValue = this[ComponentStructDescriptionEditor.Description1];
                  if (fValue.Value != null)
                      return fValue.ToString();
                  return EmptyText(); 
            }
        }
        public string description2
        {
            get
            {
                var fValue = this[ComponentStructDescriptionEditor.Description2];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        public string description3
        {
            get
            {
                var fValue = this[ComponentStructDescriptionEditor.Description3];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        /// <summary>
        /// Produces the component level text. The level enum picks between a fixed text, the
        /// account-level label, or a count of bound IDs combined with the level's attached binder
        /// data.
        /// </summary>
        public string componentlevel
        {
            get
            {
                var fValue = this[ComponentStructDescriptionEditor.ComponentLevel];
                // A missing level returns "-" before componentbindings is read.
                if (fValue.Value == null)
                    return EmptyText();
                 EComponentBindLevel eComponentBindLevel1 = (EComponentBindLevel)MyConvert.ToInt(fValue);
                 
                 // Deserializes the JSON ID list with an empty list as the fallback value. This
                 // runs before the level checks, so it happens even when one of the early returns
                 // below is taken.
                 List<long> bindIDCollection = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());
                 // For this level member the text is the enum's attached binder data alone, with
                 // no count.
                 if (eComponentBindLevel1 == EComponentBindLevel.就停不支持设置)
                     return eComponentBindLevel1.GetAttachBinderData();
                 // Account level shows a fixed label and ignores the binding list.
                 if (eComponentBindLevel1 == EComponentBindLevel.账户级)
                     return AccountLevelText();
                 // Any other level fills BindCountFormat. For example, bindings "[101,102,103]"
                 // give a count of 3 in {0}, and the level's attached binder data goes in {1}.
                 return string.Format(BindCountFormat(), bindIDCollection.Count, eComponentBindLevel1.GetAttachBinderData());
             }
        }
        /// <summary>
        /// Returns the raw JSON text of bound IDs, or "-" when null. componentlevel deserializes
        /// whatever this returns.
        /// </summary>
        public string componentbindings
        {
            get
            {
                var fValue = this[ComponentStructDescriptionEditor.ComponentBindings];
                if (fValue.Value != null)
                    return fValue.ToString();
                return EmptyText();
            }
        }
        public string status
        {
            get
            {
                EComponentStatus? fValue = null;
                var firstStatus = this[ComponentStructDescriptionEditor.Status];
                // Unlike the other columns, this check also treats DBNull as missing, so a
                // database null shows "-" instead of reaching the conversion.
                if (!(firstStatus.Value == null || firstStatus.Value.Equals(DBNull.Value)))
                    fValue = (EComponentStatus)MyConvert.ToInt((string)firstStatus);
                if (fValue.HasValue) { return fValue.Value.ToDesc(); }
                    return EmptyText();
            }
        }
        /// <summary>
        /// CommonTypeManager turns the component-level pause field into display text.
        /// </summary>
        public string pause { get { return CommonTypeManager.GetPauseDesc(this[ComponentStructDescriptionEditor.Pause]); } }
        /// <summary>
        /// Reads the group editor's pause field, not the component's, and is true only when that
        /// value converts to exactly 1.
        /// </summary>
        public bool vpause { get {return MyConvert.ToInt(this[GroupEditor.Pause])==1; } }
        /// <summary>
        /// Count metrics are unboxed as long? and shown through DisplayHelper.Long. The same
        /// pattern repeats for every count column below.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Display]); } }
        public string click { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Click]); } }
        /// <summary>
        /// Money-like metrics such as cost, CPC and CPM are unboxed as double? and shown through
        /// DisplayHelper.Double.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Cost]); } }
        /// <summary>
        /// Rate metrics such as CTR use DisplayHelper.DoublePercent instead of plain Double
        /// formatting.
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
        /// <summary>
        /// These attached-creative and seven-day counts follow the same long? pattern as the
        /// conversion counts above.
        /// </summary>
        public string scheme_schemenum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Scheme_schemeNum]); } }
        public string attachcreative_phoneclick { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_phoneClick]); } }
        public string attachcreative_formsubmit { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.AttachCreative_formSubmit]); } }
        public string sevendayconsume { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConsume]); } }
        public string sevendayconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayConversion]); } }
        public string sevendaycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayCostState]); } }
        public string sevendaydeepconversion { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.SevenDayDeepConversion]); } }
        public string daycoststate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.DayCostState]); } }
        /// <summary>
        /// Accepted amount, amount and paid rate are doubles. Paid state stays a long count.
        /// </summary>
        public string acceptamount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.AcceptAmount]); } }
        public string paidstate { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PaidState]); } }
        public string amount { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Amount]); } }
        public string paidrate { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.PaidRate]); } }
        public string video_playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_playNum]); } }
        public string video_effectplaynum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_effectPlayNum]); } }
        public string video_p25playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p25PlayNum]); } }
        public string video_p50playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p50PlayNum]); } }
        public string video_p75playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p75PlayNum]); } }
        public string video_p90playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p90PlayNum]); } }
        public string video_p100playnum { get { return DisplayHelper.Long((long?)this[IdeaReportStatis.Video_p100PlayNum]); } }
        /// <summary>
        /// Each _cvr column uses percent formatting, and the paired _cpa column uses plain double
        /// formatting.
        /// </summary>
        public string video_viewtimecvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_viewTimeCvr]); } }
        public string bindingcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.BindingCvr]); } }

        /// <summary>
        /// Cost per binding conversion, shown as a plain double like the other _cpa columns.
        /// </summary>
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
        //表单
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
        public string sevendaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayCvr]); } }
        public string sevendaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayCpa]); } }
        public string sevendaydeepcvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.SevenDayDeepCpa]); } }
        public string video_effectplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { get { return DisplayHelper.Double((double?)this[IdeaReportStatis.Video_finishPlayCpa]); } }
        /// <summary>
        /// The attached-creative CTR columns are percentages, matching the ctr column.
        /// </summary>
        public string attachcreative_phonectr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.AttachCreative_formCtr]); } }
        /// <summary>
        /// Shared placeholder for missing text values, also used as the separator in GetKey.
        /// Changing it changes every row key as well as the displayed blanks.
        /// </summary>
        private string EmptyText()
        {
            return "-";
        }
        /// <summary>
        /// Converts the value to double, formats it with MoneyFormat and appends YuanUnit. For
        /// example, 3.456 becomes "3.46" followed by the unit text.
        /// </summary>
        private string FormatMoney(Object value)
        {
            double cpa = MyConvert.ToDouble(value);
            string returnValue =cpa.ToString(MoneyFormat())+ YuanUnit();
            return returnValue;
        }
        /// <summary>
        /// Composite format with two slots: {0} takes the bound-ID count and {1} takes the level's
        /// attached binder data.
        /// </summary>
        private string BindCountFormat()
        {
            return "{0}个广-{1}";
        }
        /// <summary>
        /// Standard .NET fixed-point format with two decimal places.
        /// </summary>
        private string MoneyFormat()
        {
            return "F2";
        }
        private string YuanUnit()
        {
            return "元";
        }
        /// <summary>
        /// Calls Initialization when the item is constructed, before any property is read.
        /// </summary>
        public ComponentStructDescriptionItem()
        {
            Initialization();
        }
        /// <summary>
        /// Label returned by componentlevel for account-level components in place of a binding
        /// count.
        /// </summary>
        private string AccountLevelText()
        {
            return "账户级";
        }
    }
}
