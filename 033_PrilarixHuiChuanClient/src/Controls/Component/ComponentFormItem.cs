/*
 * Turns one database row about an advertising component into text that a grid shows. Each getter
 * reads a cell through the indexer inherited from ExGridDataItem, keyed by a column of
 * ComponentFormEditor (setup fields) or ComponentReportStatis (report metrics), and formats it on
 * every access, since nothing is cached. GetKey joins the account id, taken from DBIndex, with the
 * component id, parsed from the first Key element. The componentlevel getter calls
 * componentbindings, and several getters return the same S.R(19576) value when a cell is missing.
 * Metric cells go through DisplayHelper, split into counts, decimal amounts and percentage rates.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// A grid row for one component: its columns are the public string properties below, each
    /// mapped to one cell or to a derived value.
    /// </summary>
    public class ComponentFormItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from two parts joined by the text S.R(9192) returns, so an account id
        /// of 12 and a component id of 34 give "12", then that text, then "34". Rows that share a
        /// component id but belong to different accounts therefore get different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid+S.R(9192)+ componentid;
        }
        /// <summary>
        /// Turns the LocalStatus cell, which holds a JSON list of LocalStatusModel, into readable
        /// error text, with one line per entry.
        /// </summary>
        public string localstatus
        {
            get
            {
                var sb = new StringBuilder();
                // The cell is cast straight to string before it is parsed, so the column is
                // expected to hold JSON text.
                var data = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentFormEditor.LocalStatus]);
                // A null result or an empty list skips the loop, and the getter then returns an
                // empty string rather than a placeholder.
                if(data!=null && data.Count > 0)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        // Each ErrorCode is looked up for the HuiChuan platform, with an empty
                        // string as the third argument. AppendLine ends every message with a
                        // newline, so two entries give two lines, each followed by a line break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.HuiChuan, data[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Exposes the EditorTag cell as an int through a direct cast, with no fallback for a
        /// missing value.
        /// </summary>
        public int tag
        {
            get { 
                return (int)this[ComponentFormEditor.EditorTag];
            }
        }

        /// <summary>
        /// The account id comes from DBIndex.ID and not from a column of the row, and GetKey uses
        /// it as the first part of the key.
        /// </summary>
        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// The account name is read from the Account.AccountName column, which is not one of the
        /// component columns.
        /// </summary>
        public string accountname
        {
            get {
                object value = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if (value != null)
                {
                    return value.ToString();
                }
                // A null cell gives the same S.R(19576) result that componentbindings,
                // componentlevel and status also use for missing data.
                return S.R(19576);
            }
        }
        /// <summary>
        /// Parses the first element of Key as a long, passing 0L as the fallback, and GetKey uses
        /// the result as the second part of the key.
        /// </summary>
        public long componentid
        {
            get { return MyConvert.ToLong(Key[0], 0L); }
        }

        /// <summary>
        /// The tip and the three form-content getters below all return the cell's ToString()
        /// directly, with no null check and no placeholder.
        /// </summary>
        public string tip
        {
            get
            {
                return this[ComponentFormEditor.Tip].ToString();
            }
        }

        public string formcontent1
        {
            get
            {
                return this[ComponentFormEditor.FormContent1].ToString();
            }
        }

        public string formcontent2 
        {
            get
            {
                return this[ComponentFormEditor.FormContent2].ToString();
            }
        }

        public string formcontent3
        {
            get
            {
                return this[ComponentFormEditor.FormContent3].ToString();
            }
        }

        /// <summary>
        /// Returns the button text the same way as the form-content getters above.
        /// </summary>
        public string buttontext
        {
            get
            {
                return this[ComponentFormEditor.ButtonText].ToString();
            }
        }
         
        /// <summary>
        /// Builds a summary of the binding level, and the text it shows depends on which of three
        /// cases the level falls into.
        /// </summary>
        public string componentlevel
        {
            get
            {
                object value = this[ComponentFormEditor.ComponentLevel];
                // A null cell returns the S.R(19576) result before the binding list is ever
                // parsed.
                if (value == null) return S.R(19576);
                // The raw cell is converted to an int, with 0 as the fallback, and that int is
                // cast to EComponentBindLevel.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(value, 0);
                // Parses the componentbindings text as a JSON list of ids, with an empty list
                // passed as the fallback. When the bindings cell is null, componentbindings
                // returns S.R(19576), so that text is what gets parsed here.
                var binderids = MyJson.Deserialize<List<long>>(componentbindings, new List<long>()) ;
                // DataExpansion shows only the level's attached text and ignores the binding
                // count.
                if(level == EComponentBindLevel.DataExpansion)
                {
                    return level.GetAttachBinderData();
                }  
                else if (level == EComponentBindLevel.None)
                {
                    return S.R(155764);
                }
                else
                {
                    // Any level other than DataExpansion or None shows the number of bound ids
                    // next to the level text. For example, bindings "[5,7,9]" give a count of 3,
                    // which fills the first format slot, and GetAttachBinderData fills the second.
                    return string.Format(S.R(155786), binderids.Count, level.GetAttachBinderData());
                }
            }
        }

        /// <summary>
        /// Returns the raw bindings text. componentlevel also calls this getter, so changing the
        /// fallback here changes what componentlevel parses.
        /// </summary>
        public string componentbindings
        {
            get { 
                object value = this[ComponentFormEditor.ComponentBindings];
                if (value != null)
                {
                    return value.ToString();
                }
                return S.R(19576);
            }
        }

        /// <summary>
        /// Maps the Status cell to the description of an EComponentStatus value, or to S.R(19576)
        /// when the cell holds no value.
        /// </summary>
        public string status
        {
            get {
                int? s = null;
                DataReaderValue value = this[ComponentFormEditor.Status];
                // Both a null value and DBNull count as missing, so a database null never reaches
                // the conversion.
                if (value.Value != null && value.Value.Equals(DBNull.Value)==false)
                {
                    // The cell is cast to string and then converted with 0 as the fallback. For
                    // example, "2" becomes 2 and is shown as ((EComponentStatus)2).ToDesc().
                    s = MyConvert.ToInt((string)value, 0);
                }
                if (s != null)
                {
                    return ((EComponentStatus)s.Value).ToDesc();
                };
                return S.R(19576);
            }
        }

        /// <summary>
        /// Passes the raw Pause cell to CommonTypeManager.GetPauseDesc, which produces the text, so
        /// this getter does no null handling of its own.
        /// </summary>
        public string pause
        {
            get { return CommonTypeManager.GetPauseDesc(this[ComponentFormEditor.Pause]); }
        }

        /// <summary>
        /// The report getters from here on follow one pattern: cast the ComponentReportStatis cell
        /// to a nullable number and let DisplayHelper format it. Count metrics such as display and
        /// click use long? with DisplayHelper.Long.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Click]); }
        }

        /// <summary>
        /// Money-like metrics such as cost, CPC and CPM are cast to double? and formatted with
        /// DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Cost]); }
        }

        /// <summary>
        /// Ratio metrics such as CTR are cast to double? and formatted with
        /// DisplayHelper.DoublePercent, so the cell's scale decides the percentage shown.
        /// </summary>
        public string ctr
        {
            get { 
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CTR]); }
        }

        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CPM]); }
        }

        /// <summary>
        /// The conversion counts from here to other_conversion are all long? cells shown with
        /// DisplayHelper.Long. To add a new one, pair a ComponentReportStatis column with the
        /// matching cast and helper.
        /// </summary>
        public string deepbindingconversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DownloadCreate_conversion]); }
        }
        
        public string downloaded_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Activate_conversion]); }
        }

        public string completeregistrationapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistrationApi_conversion]); }
        }

        public string addtocartapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Phone_conversion]); }
        }

        public string download_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Other_conversion]); }
        }

        /// <summary>
        /// Scheme and attached-creative counts are also formatted as whole numbers.
        /// </summary>
        public string scheme_schemenum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// Seven-day consume is cast to long?, not double?, so it is shown as a whole number even
        /// though it is a spend figure.
        /// </summary>
        public string sevendayconsume
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConversion]); }
        }

        /// <summary>
        /// The cost-state cells are cast to long? and shown as whole numbers, not as descriptions.
        /// </summary>
        public string sevendaycoststate
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayCostState]); }
        }
        
        public string sevendaydeepconversion
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.DayCostState]); }
        }

        /// <summary>
        /// Accepted amount, amount and paid rate are cast to double? and formatted with
        /// DisplayHelper.Double. Paid rate does not use the percent helper.
        /// </summary>
        public string acceptamount
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AcceptAmount]); }
        }

        /// <summary>
        /// Paid state is treated as a count and cast to long?.
        /// </summary>
        public string paidstate
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.PaidState]); }
        }

        public string amount
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Amount]); }
        }

        public string paidrate
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.PaidRate]); }
        }

        /// <summary>
        /// The video play counts, from total plays through the p25 to p100 cells, are long? values
        /// shown with DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum

        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            get { return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// The video view-time rate is a ratio, so it uses DisplayHelper.DoublePercent.
        /// </summary>
        public string video_viewtimecvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here the metrics come in cvr/cpa pairs for each conversion type. Each cvr is a
        /// double? shown with DisplayHelper.DoublePercent, and each cpa is a double? shown with
        /// DisplayHelper.Double.
        /// </summary>
        public string bindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.BindingCvr]); }
        }
        
        public string bindingcpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.DeepBindingCpa]); }
        }

        /// <summary>
        /// Each pair below repeats the binding pattern for one conversion type, and a new type
        /// needs both getters, with the percent helper on the cvr one.
        /// </summary>
        public string downloadcreate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DownloadCreate_cvr]); }
        }
        
        public string downloadcreate_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.DownloadCreate_cpa]); }
        }
        
        public string downloaded_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Downloaded_cvr]); }
        }
        
        public string downloaded_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Downloaded_cpa]); }
        }
        
        public string activate_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Activate_cvr]); }
        }
        
        public string activate_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Activate_cpa]); }
        }
        
        public string completeregistrationapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistrationApi_cvr]); }
        }
        
        public string completeregistrationapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistrationApi_cpa]); }
        }
        
        public string addtocartapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCartApi_cvr]); }
        }
        
        public string addtocartapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCartApi_cpa]); }
        }
        
        public string purchaseapi_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.PurchaseApi_cvr]); }
        }
        
        public string purchaseapi_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.PurchaseApi_cpa]); }
        }
        
        public string retained_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Retained_cvr]); }
        }
        
        public string retained_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Retained_cpa]); }
        }
        
        public string viewcontent_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.ViewContent_cvr]); }
        }
        
        public string viewcontent_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.ViewContent_cpa]); }
        }
        
        public string search_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Search_cvr]); }
        }
        
        public string search_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Search_cpa]); }
        }
        
        public string formsubmit_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.FormSubmit_cvr]); }
        }
        
        public string formsubmit_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.FormSubmit_cpa]); }
        }
        
        public string phone_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Phone_cvr]); }
        }
        
        public string phone_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Phone_cpa]); }
        }
        
        public string download_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Download_cvr]); }
        }
        
        public string download_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Download_cpa]); }
        }
        
        public string addtocart_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCart_cvr]); }
        }
        
        public string addtocart_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCart_cpa]); }
        }
        
        public string addtowishlist_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToWishlist_cvr]); }
        }
        
        public string addtowishlist_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToWishlist_cpa]); }
        }
        
        public string initiatecheckout_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.InitiateCheckout_cvr]); }
        }
        
        public string initiatecheckout_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.InitiateCheckout_cpa]); }
        }
        
        public string purchase_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Purchase_cvr]); }
        }
        
        public string purchase_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Purchase_cpa]); }
        }
        
        /// <summary>
        /// The completeregistration pair reads the non-API columns, and the completeregistrationapi
        /// pair above reads separate columns.
        /// </summary>
        public string completeregistration_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistration_cvr]); }
        }
        
        public string completeregistration_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistration_cpa]); }
        }
        
        public string consult_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Consult_cvr]); }
        }
        
        public string consult_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Consult_cpa]); }
        }
        
        public string other_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Other_cvr]); }
        }
        
        public string other_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Other_cpa]); }
        }
        
        public string scheme_cvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Scheme_cvr]); }
        }
        
        public string scheme_cpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Scheme_cpa]); }
        }
        
        /// <summary>
        /// The seven-day rates follow the same pairing: the cvr is shown as a percentage and the
        /// cpa as a plain decimal.
        /// </summary>
        public string sevendaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayCvr]); }
        }
        
        public string sevendaycpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayCpa]); }
        }
        
        public string sevendaydeepcvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayDeepCvr]); }
        }
        
        public string sevendaydeepcpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayDeepCpa]); }
        }
        
        /// <summary>
        /// The video effect-play and finish-play pairs use the same cvr-as-percent, cpa-as-decimal
        /// formatting.
        /// </summary>
        public string video_effectplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_effectPlayCvr]); }
        }
        
        public string video_effectplaycpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_effectPlayCpa]); }
        }
        
        public string video_finishplaycvr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_finishPlayCvr]); }
        }
        
        public string video_finishplaycpa
        {
            get { return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_finishPlayCpa]); }
        }
        
        /// <summary>
        /// The attached-creative phone and form CTRs have no cpa partner and are both shown as
        /// percentages.
        /// </summary>
        public string attachcreative_phonectr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_phoneCtr]); }
        }
        
        public string attachcreative_formctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_formCtr]); }
        }
    }
}
