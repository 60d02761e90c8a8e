/*
 * Wraps one grid row for a phone component of a HuiChuan account and turns its raw column values
 * into display strings for the grid. Every getter reads the item's own indexer, keyed by a column
 * definition from either the phone editor table or the report statistics table, so no state is
 * held here beyond what the base data item stores. Editor columns are decoded through JSON, enums
 * and the error and pause helpers. Report columns are cast to nullable numbers and handed to
 * DisplayHelper, which gives counts, amounts and rates their text form. GetKey ties each row to
 * its account and component ids.
 */
namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using QuaveNor;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Control;
    using Prilarix.HuiChuan.Common;
    using Prilarix.Data.V3.Huichuan;
    using Prilarix.ExControl;
    using HuiChuanTables = Prilarix.Data.V3.HuiChuan;
    using EPlatform = Prilarix.Common.EPlatform;
  /// <summary>
  /// Each public lowercase getter exposes one column value as text, so the grid can bind to it by
  /// name; renaming a getter changes the name the grid would have to use.
  /// </summary>
  public class ComponentPhoneItem : ExGridDataItem
    {
        /// <summary>
        /// Single source for the report table definition; every getter in the Report region indexes
        /// through this property, so pointing it at another table moves all report columns at once.
        /// </summary>
        private static TableReportStatis DataReaderTableReportStatis
        {
            get
            {
                return HuiChuanTables.ComponentReportStatis;
            }
        }

        /// <summary>
        /// Builds the row key from the account id, an underscore and the component id, for example
        /// account 12 and component 345 give "12_345". Both parts come from the getters below, so
        /// the key depends on DBIndex and on the first Key element.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid.ToString() + "_" + this.componentid;
        }
        /// <summary>
        /// Turns the JSON list stored in the LocalStatus column into readable error text, one line
        /// per entry.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The column is cast to string before parsing; the parsed list holds
                // LocalStatusModel entries whose ErrorCode drives the lookup below.
                List<LocalStatusModel> model = MyJson.Deserialize<List<LocalStatusModel>>((string)this[HuiChuanTables.ComponentPhoneEditor.LocalStatus]);
                // A null or empty list skips the loop, so the getter returns an empty string.
                if (model != null && model.Count > 0)
                {
                    for (int i = 0; i < model.Count; i++)
                    {
                        // Each error code is looked up for the HuiChuanPhone platform with an
                        // empty third argument; AppendLine puts every message on its own line, so
                        // two codes give two lines followed by a trailing line break.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuanPhone, model[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// The EditorTag column is converted straight to int by the indexer result's explicit
        /// conversion, with no null check.
        /// </summary>
        public int tag { get { return (int)this[HuiChuanTables.ComponentPhoneEditor.EditorTag]; } }

        /// <summary>
        /// The account id is taken from the item's DBIndex rather than from a column, and forms the
        /// first half of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// Falls back to an empty string when the account name column holds null.
        /// </summary>
        public string accountname
        {
            get
            {
                object val = this[HuiChuanTables.Account.AccountName];
                if (val != null)
                    return val.ToString();
                return "";
            }
        }

        /// <summary>
        /// The component id is the first element of Key, converted through MyConvert.ToLong, and
        /// forms the second half of GetKey.
        /// </summary>
        public long componentid
        {
            get
            {
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// The button text, phone number and material relation getters call ToString on the column
        /// value directly and have no null fallback, unlike accountname.
        /// </summary>
        public string buttontext
        {
            get
            {
                return this[HuiChuanTables.ComponentPhoneEditor.ButtonText].ToString();
            }
        }

        public string telphone
        {
            get
            {
                return this[HuiChuanTables.ComponentPhoneEditor.Telphone].ToString();
            }
        }

        public string materialLibRelations
        {
            get
            {
                return this[HuiChuanTables.ComponentPhoneEditor.MaterialLibRelations].ToString();
            }
        }
        /// <summary>
        /// 根据数据计算得到的展示文字
        /// </summary>
        public string componentlevel
        {
            get
            {
                // A null level column yields an empty string before any parsing is done.
                object val = this[HuiChuanTables.ComponentPhoneEditor.ComponentLevel];
                if (val == null)
                {
                    return "";
                }
                // The stored value is converted to int and then cast to EComponentBindLevel, so
                // the column must hold the enum's numeric value.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(val);
                // The bindings text from componentbindings is parsed as a JSON list of long ids,
                // with an empty list passed as the second argument; only the last branch uses the
                // count.
                var l = MyJson.Deserialize<List<long>>(this.componentbindings, new List<long>());
                // The account level and None levels show just the text attached to the level, with
                // no count.
                if (level == EComponentBindLevel.AccountLevel)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.None)
                {
                    return EComponentBindLevel.None.GetAttachBinderData();
                }
                else
                {
                    // Any other level prefixes the number of bound ids to the level text, for
                    // example bindings "[5,8,13]" give "3个" followed by the level's attached text.
                    return $"{l.Count}个{level.GetAttachBinderData()}";
                }
            }
        }
        /// <summary>
        /// Returns the raw bindings text, or an empty string when the column is null;
        /// componentlevel parses this text as a JSON list of ids.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object val = this[HuiChuanTables.ComponentPhoneEditor.ComponentBindings];
                if (val != null)
                {
                    return val.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Maps the numeric status column to the description of its EComponentStatus value.
        /// </summary>
        public string status
        {
            get
            {
                // A nullable int keeps "no status" apart from a status whose value is 0, so only a
                // present value gets a description.
                int? status = null;
                var val = this[HuiChuanTables.ComponentPhoneEditor.Status];
                // Both a null Value and DBNull.Value count as missing; only then is the value
                // converted from its string form to int.
                if (val.Value != null && !val.Value.Equals(DBNull.Value))
                    status = MyConvert.ToInt((string)val);
                if (status.HasValue)
                {
                    return ((EComponentStatus)status.Value).ToDesc();
                }
                // A missing status yields an empty string instead of a description.
                return "";
            }
        }

        /// <summary>
        /// Hands the raw pause column value to CommonTypeManager.GetPauseDesc, which decides the
        /// displayed text.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[HuiChuanTables.ComponentPhoneEditor.Pause]);
            }
        }

        #region Report
        /// <summary>
        /// Count columns such as displays, clicks and conversions are cast to long? and formatted
        /// by DisplayHelper.Long; the nullable cast lets a missing report value reach the formatter
        /// as null instead of failing in the cast.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Click]);
            }
        }
        /// <summary>
        /// Money columns such as cost are cast to double? and formatted by DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Rate columns such as CTR use DisplayHelper.DoublePercent, so a rate is shown with
        /// percent formatting, unlike amounts.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.CTR]);
            }
        }
        /// <summary>
        /// CPC and CPM are per-unit costs and therefore share the plain Double formatting used for
        /// cost.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.CPM]);
            }
        }
        /// <summary>
        /// From here each conversion type has a count getter; its matching _cvr and _cpa getters
        /// further down follow the same column naming in the report table.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// Getter names are the lowercase form of the report column names, for example
        /// DownloadCreate_conversion backs downloadcreate_conversion.
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// The scheme and attached creative counts follow the same long? cast and Long formatting
        /// as the conversion counts.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day and daily values, including the consume and cost state columns, are all
        /// read as long? and shown as whole numbers.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// The accepted amount and amount columns are read as double? and shown through the plain
        /// Double format.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.AcceptAmount]);
            }
        }
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Amount]);
            }
        }
        /// <summary>
        /// The paid rate goes through DisplayHelper.Double rather than DoublePercent, so it shows
        /// no percent formatting, unlike the cvr getters.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counts, including the 25, 50, 75, 90 and 100 percent play counts, are whole
        /// numbers read as long?.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[DataReaderTableReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// The view time conversion rate is a rate, so it goes through DoublePercent like the other
        /// cvr columns.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here each conversion type has a pair of getters: the _cvr getter uses DoublePercent
        /// and the _cpa getter uses Double, matching rates and per-unit costs.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.BindingCvr]);
            }
        }
        /// <summary>
        /// A cost per action is an amount, so it is read as double? and formatted like cost and
        /// CPC.
        /// </summary>
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// Each pair reads two separate report columns; the rate and the cost are not computed from
        /// the conversion count in this class.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.PurchaseApi_cpa]);
            }
        }
        /// <summary>
        /// The pairs for retained, view content, search, form submit, phone and download
        /// conversions keep the same cvr and cpa formatting split.
        /// </summary>
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// The scheme pair and the seven-day pairs below also keep the DoublePercent and Double
        /// split.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Scheme_cpa]);
            }
        }
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The video effect play and finish play pairs treat the rate as a percent and the cost as
        /// a plain amount.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[DataReaderTableReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// The phone and form click rates of the attached creative are rates, so both use
        /// DoublePercent.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[DataReaderTableReportStatis.AttachCreative_formCtr]);
            }
        }
        string NullableDouble(object val)
        {
            return MyConvert.ToDouble(val).ToString("0.00")+"%";
        }
        #endregion
    }
}
