/*
 * Presents one grid row for an Android app component as read-only properties that turn stored
 * column values into display text. Each getter reads a column through the indexer inherited from
 * ExGridDataItem, using a field descriptor from the editor or report-statistics types, and formats
 * it on every read with nothing cached. The row's identity comes from the DBIndex ID and the first
 * element of Key, and GetKey joins them. Setup values such as status, bind level and local error
 * codes become descriptive text. Report metrics pass through DisplayHelper as long or double
 * numbers, with rates shown as percentages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Adds only read-only properties and declares no fields of its own. The base class supplies
    /// all of them: column values come from its indexer, and the row identity comes from DBIndex
    /// and Key.
    /// </summary>
    public class ComponentAndroidAppItem:ExGridDataItem
    {
        /// <summary>
        /// MethodImplOptions.NoInlining on this and every accessor below stops the JIT from
        /// inlining them and does not change any returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins accountid, then a separator string fetched from EncryptedStrings, then
            // componentid. For example, account 12 and component 345 give "12", the separator,
            // then "345". Two rows get the same key only when both ids match.
            return this.accountid + EncryptedStrings.Instance.Get(9192) + this.componentid;
        }
        /// <summary>
        /// Builds multi-line error text from the LocalStatus column. Each stored status entry
        /// contributes one line.
        /// </summary>
        public string localstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column is cast to string and parsed as JSON into a list of
                // LocalStatusModel entries.
                var localstatusarray = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentAndroidAppEditor.LocalStatus]);
                // When parsing yields null or an empty list, the loop is skipped and the property
                // returns an empty string.
                if (localstatusarray != null && localstatusarray.Count > 0)
                {
                    for (int i = 0; i < localstatusarray.Count; i++)
                    {
                        // Each entry's ErrorCode is looked up through ErrorManager with a fixed
                        // EPlatform value and an empty string as the last argument. AppendLine
                        // ends every message with a newline, so two entries give two lines.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.XIAO_LU, localstatusarray[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Converts the EditorTag column with a direct cast instead of MyConvert, so no default
        /// value is supplied.
        /// </summary>
        public int tag { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return (int)this[ComponentAndroidAppEditor.EditorTag]; } }
        /// <summary>
        /// The account id is this row's DBIndex ID, not a column value, and GetKey uses it as the
        /// first half of the key.
        /// </summary>
        public long accountid { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this.DBIndex.ID; } }
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the name through the Account field descriptor of the data layer, not
                // through an editor field.
                object accountname = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (accountname != null)
                {
                    return accountname.ToString();
                }
                // The fallback text returned for a null name uses the same EncryptedStrings id as
                // componentlevel, componentbindings and status.
                return EncryptedStrings.Instance.Get(19576);
            }
        }
        public long componentid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Parses the first element of Key as a long, passing 0 as the default, so this id
                // and GetKey's second half come from the same source.
                return MyConvert.ToLong(this.Key[0], 0L);
            }
        }
        /// <summary>
        /// This getter and the plain text getters after it call ToString on the column directly,
        /// with no fallback text.
        /// </summary>
        public string desc { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Desc].ToString(); } }
        public string tag1 { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Tag1].ToString(); } }
        public string tag2 { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Tag2].ToString(); } }
        /// <summary>
        /// Round-trips the Appid text through a long before turning it back into a string. For
        /// example, "00123" becomes "123", and 0 is the default passed to MyConvert.ToLong.
        /// </summary>
        public string appid { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return MyConvert.ToLong((string)this[ComponentAndroidAppEditor.Appid], 0L).ToString(); } }
        /// <summary>
        /// Normalizes the Channelid column the same way as appid, with the same 0 default.
        /// </summary>
        public string channelid { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return MyConvert.ToLong((string)this[ComponentAndroidAppEditor.Channelid], 0L).ToString(); } }
        public string appname { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Appname].ToString(); } }
        public string apppic { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Apppic].ToString(); } }
        public string appdownloadurl { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Appdownloadurl].ToString(); } }
        public string appversionname { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Appversionname].ToString(); } }
        public string appdeveloper { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Appdeveloper].ToString(); } }
        public string appprivacy { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Appprivacy].ToString(); } }
        public string apppermission { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.Apppermission].ToString(); } }
        /// <summary>
        /// Returns the MaterialLibRelations column text as stored, with no parsing.
        /// </summary>
        public string materialLibRelations { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this[ComponentAndroidAppEditor.MaterialLibRelations].ToString(); } }
        /// <summary>
        /// Describes how the component is bound. A null ComponentLevel column gives the shared
        /// fallback text; otherwise the text depends on the bind level and, for most levels, on the
        /// number of bound ids.
        /// </summary>
        public string componentlevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object componentlevel = this[ComponentAndroidAppEditor.ComponentLevel];
                if (componentlevel == null)
                {
                    return EncryptedStrings.Instance.Get(19576);
                }
                // MyConvert.ToInt is given 0 as its default before the cast to
                // EComponentBindLevel, so the enum member numbered 0 stands for any value that
                // does not convert.
                EComponentBindLevel componentLevel = (EComponentBindLevel)MyConvert.ToInt(componentlevel, 0);
                // Parses the text from the componentbindings property as a JSON list of long ids,
                // passing an empty List<long> as the default. Its Count supplies the number shown
                // in the formatted branch.
                var componentbindingsArray = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                // The account-level bind returns only the level's attached text from
                // EnumExtensions, with no count.
                if (componentLevel == EComponentBindLevel.账户维度)
                {
                    return EnumExtensions.GetAttachBinderData(componentLevel);
                }
                else if (componentLevel == EComponentBindLevel.不绑定单元)
                {
                    // The unbound-unit level returns fixed text and ignores the bindings list.
                    return EncryptedStrings.Instance.Get(155764);
                }
                // Every other level fills a template from EncryptedStrings with the id count first
                // and the level's attached text second. For example, bindings "[11,22,33]" give a
                // count of 3 as the first argument.
                return string.Format(EncryptedStrings.Instance.Get(155786), componentbindingsArray.Count, EnumExtensions.GetAttachBinderData(componentLevel));
            }
        }
        /// <summary>
        /// Returns the raw ComponentBindings column text, which componentlevel parses as a JSON
        /// array of ids. A null column gives the shared fallback text instead.
        /// </summary>
        public string componentbindings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object componentbindings = this[ComponentAndroidAppEditor.ComponentBindings];
                if (componentbindings != null)
                {
                    return componentbindings.ToString();
                }
                return EncryptedStrings.Instance.Get(19576);
            }
        }
        /// <summary>
        /// Maps the Status column to the description of an EComponentStatus member.
        /// </summary>
        public string status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The status starts as null so that a missing column can be told apart from a
                // stored 0.
                int? status = null;
                var statusValue = this[ComponentAndroidAppEditor.Status];
                // A null Value and DBNull.Value both count as missing. Any other value is
                // converted from its string form to int, with 0 as the default.
                if (statusValue.Value != null && !statusValue.Value.Equals(DBNull.Value))
                {
                    status = MyConvert.ToInt((string)statusValue, 0);
                }
                if (status != null)
                {
                    // The int is cast to EComponentStatus and described by ToDesc. For example, a
                    // stored "2" shows the description of the member whose value is 2.
                    return ((EComponentStatus)status.Value).ToDesc();
                }
                // Only a missing status reaches this shared fallback text.
                return EncryptedStrings.Instance.Get(19576);
            }
        }
        /// <summary>
        /// Passes the raw Pause column to CommonTypeManager, which produces the pause text.
        /// </summary>
        public string pause { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return CommonTypeManager.GetPauseDesc(this[ComponentAndroidAppEditor.Pause]); } }
        /// <summary>
        /// From here to the end, each getter reads a ComponentReportStatis column, casts it to a
        /// nullable number and formats it with DisplayHelper. Long values use Long, and double
        /// values use Double or DoublePercent.
        /// </summary>
        public string display { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Display]); } }
        public string click { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Click]); } }
        /// <summary>
        /// Cost is read as a double and shown through Double.
        /// </summary>
        public string cost { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Cost]); } }
        /// <summary>
        /// CTR is the first rate column shown through DoublePercent. The later cvr columns and the
        /// two attach-creative ctr columns use the same formatter.
        /// </summary>
        public string ctr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CTR]); } }
        /// <summary>
        /// CPC, and CPM below it, are doubles shown through Double, not as percentages.
        /// </summary>
        public string cpc { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CPC]); } }
        public string cpm { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CPM]); } }
        /// <summary>
        /// The conversion counts from here down to other_conversion are all long columns formatted
        /// by Long. Each property name matches its ComponentReportStatis field.
        /// </summary>
        public string deepbindingconversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DeepBindingConversion]); } }
        public string bindingconversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.BindingConversion]); } }
        public string downloadcreate_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DownloadCreate_conversion]); } }
        public string downloaded_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Downloaded_conversion]); } }
        public string activate_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Activate_conversion]); } }
        /// <summary>
        /// The Api-suffixed conversion counts are separate columns from the same-named counts
        /// further down, and the two are never combined.
        /// </summary>
        public string completeregistrationapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistrationApi_conversion]); } }
        public string addtocartapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCartApi_conversion]); } }
        public string purchaseapi_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.PurchaseApi_conversion]); } }
        public string retained_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Retained_conversion]); } }
        public string viewcontent_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.ViewContent_conversion]); } }
        public string search_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Search_conversion]); } }
        public string formsubmit_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.FormSubmit_conversion]); } }
        public string phone_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Phone_conversion]); } }
        public string download_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Download_conversion]); } }
        public string addtocart_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCart_conversion]); } }
        public string addtowishlist_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToWishlist_conversion]); } }
        public string initiatecheckout_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.InitiateCheckout_conversion]); } }
        public string purchase_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Purchase_conversion]); } }
        public string completeregistration_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistration_conversion]); } }
        public string consult_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Consult_conversion]); } }
        public string other_conversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Other_conversion]); } }
        /// <summary>
        /// The scheme and attach-creative counts are also long columns shown through Long.
        /// </summary>
        public string scheme_schemenum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Scheme_schemeNum]); } }
        public string attachcreative_phoneclick { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_phoneClick]); } }
        public string attachcreative_formsubmit { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_formSubmit]); } }
        /// <summary>
        /// The seven-day and day-level consume, conversion and cost-state columns are read as long
        /// and shown through Long.
        /// </summary>
        public string sevendayconsume { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConsume]); } }
        public string sevendayconversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConversion]); } }
        public string sevendaycoststate { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayCostState]); } }
        public string sevendaydeepconversion { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayDeepConversion]); } }
        public string daycoststate { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DayCostState]); } }
        /// <summary>
        /// AcceptAmount is a double shown through Double. PaidState after it is a long shown
        /// through Long.
        /// </summary>
        public string acceptamount { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AcceptAmount]); } }
        public string paidstate { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.PaidState]); } }
        public string amount { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Amount]); } }
        /// <summary>
        /// PaidRate is formatted by Double, not DoublePercent, so it appears as a plain number.
        /// </summary>
        public string paidrate { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.PaidRate]); } }
        /// <summary>
        /// The video play columns, including every p-numbered one up to p100, are long counts shown
        /// through Long.
        /// </summary>
        public string video_playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_playNum]); } }
        public string video_effectplaynum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_effectPlayNum]); } }
        public string video_p25playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p25PlayNum]); } }
        public string video_p50playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p50PlayNum]); } }
        public string video_p75playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p75PlayNum]); } }
        public string video_p90playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p90PlayNum]); } }
        public string video_p100playnum { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p100PlayNum]); } }
        /// <summary>
        /// Video_viewTimeCvr is a double rate shown as a percentage.
        /// </summary>
        public string video_viewtimecvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_viewTimeCvr]); } }
        /// <summary>
        /// From here the columns come in cvr and cpa pairs, one pair per conversion type. In every
        /// pair the cvr goes through DoublePercent and the cpa through Double, so using the wrong
        /// formatter on one member would show a rate as a plain number or a cost as a percentage.
        /// </summary>
        public string bindingcvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.BindingCvr]); } }
        public string bindingcpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.BindingCpa]); } }
        public string deepbindingcvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DeepBindingCvr]); } }
        public string deepbindingcpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.DeepBindingCpa]); } }
        public string downloadcreate_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DownloadCreate_cvr]); } }
        public string downloadcreate_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.DownloadCreate_cpa]); } }
        public string downloaded_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Downloaded_cvr]); } }
        public string downloaded_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Downloaded_cpa]); } }
        public string activate_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Activate_cvr]); } }
        public string activate_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Activate_cpa]); } }
        /// <summary>
        /// The Api-suffixed pairs read their own cvr and cpa columns, separate from the later pairs
        /// with the same base names.
        /// </summary>
        public string completeregistrationapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistrationApi_cvr]); } }
        public string completeregistrationapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistrationApi_cpa]); } }
        public string addtocartapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCartApi_cvr]); } }
        public string addtocartapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCartApi_cpa]); } }
        public string purchaseapi_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.PurchaseApi_cvr]); } }
        public string purchaseapi_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.PurchaseApi_cpa]); } }
        public string retained_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Retained_cvr]); } }
        public string retained_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Retained_cpa]); } }
        public string viewcontent_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.ViewContent_cvr]); } }
        public string viewcontent_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.ViewContent_cpa]); } }
        /// <summary>
        /// The search, form-submit, phone and download pairs follow the same cvr-percent,
        /// cpa-decimal pattern.
        /// </summary>
        public string search_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Search_cvr]); } }
        public string search_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Search_cpa]); } }
        public string formsubmit_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.FormSubmit_cvr]); } }
        public string formsubmit_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.FormSubmit_cpa]); } }
        public string phone_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Phone_cvr]); } }
        public string phone_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Phone_cpa]); } }
        public string download_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Download_cvr]); } }
        public string download_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Download_cpa]); } }
        public string addtocart_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCart_cvr]); } }
        public string addtocart_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCart_cpa]); } }
        public string addtowishlist_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToWishlist_cvr]); } }
        public string addtowishlist_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToWishlist_cpa]); } }
        public string initiatecheckout_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.InitiateCheckout_cvr]); } }
        public string initiatecheckout_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.InitiateCheckout_cpa]); } }
        /// <summary>
        /// The purchase, registration, consult and other pairs read their own cvr and cpa columns
        /// and keep the same formatting.
        /// </summary>
        public string purchase_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Purchase_cvr]); } }
        public string purchase_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Purchase_cpa]); } }
        public string completeregistration_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistration_cvr]); } }
        public string completeregistration_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistration_cpa]); } }
        public string consult_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Consult_cvr]); } }
        public string consult_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Consult_cpa]); } }
        public string other_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Other_cvr]); } }
        public string other_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Other_cpa]); } }
        /// <summary>
        /// The scheme pair follows the same pattern.
        /// </summary>
        public string scheme_cvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Scheme_cvr]); } }
        public string scheme_cpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Scheme_cpa]); } }
        /// <summary>
        /// The seven-day and seven-day-deep pairs mirror the per-action pairs but read the SevenDay
        /// columns.
        /// </summary>
        public string sevendaycvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayCvr]); } }
        public string sevendaycpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayCpa]); } }
        public string sevendaydeepcvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayDeepCvr]); } }
        public string sevendaydeepcpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayDeepCpa]); } }
        /// <summary>
        /// The video effect-play and finish-play pairs keep the same pattern: percentage for cvr,
        /// decimal for cpa.
        /// </summary>
        public string video_effectplaycvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_effectPlayCvr]); } }
        public string video_effectplaycpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_effectPlayCpa]); } }
        public string video_finishplaycvr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_finishPlayCvr]); } }
        public string video_finishplaycpa { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_finishPlayCpa]); } }
        /// <summary>
        /// The two attach-creative click-through rates end the list, and both are shown as
        /// percentages. Each column is formatted on its own, with no value derived from another.
        /// </summary>
        public string attachcreative_phonectr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_phoneCtr]); } }
        public string attachcreative_formctr { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_formCtr]); } }
    }
}
