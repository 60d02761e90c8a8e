/*
 * Turns one component record and its report metrics into display text through read-only properties
 * on a grid item. Every value is read through the inherited indexer, keyed by column constants
 * from ComponentHotGuideEditor for component fields and from ComponentReportStatis for report
 * metrics; the class keeps no state of its own. The row's identity comes from two inherited
 * sources: the account id from DBIndex and the component id from the first element of Key, which
 * GetKey joins. A few fields are decoded: a JSON list of local statuses becomes error-message
 * lines, the bind level and a JSON binding list become a summary, and a numeric status becomes an
 * enum description. Each report metric goes through one of DisplayHelper's Long, Double or
 * DoublePercent formatters after a nullable cast.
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
using System.Text;
using static Prilarix.Data.V3.HuiChuan;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Grid row for one component. The getters are computed on each read from the row's stored
    /// columns, so a value changed in the row shows up on the next read without any refresh step
    /// here.
    /// </summary>
    public class ComponentHotGuideItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from the account id and the component id joined by an underscore. For
        /// example, account 1001 and component 5 give "1001_5", so the same component id under two
        /// accounts yields two distinct keys. Because componentid reads Key[0], Key must already
        /// hold the component id before this is called.
        /// </summary>
        public override string GetKey()
        {
            return $"{accountid}_{componentid}";
        }

        /// <summary>
        /// Builds a multi-line text of error messages from the JSON list stored in the LocalStatus
        /// column. Each entry's ErrorCode is looked up under the MarketingMaterial platform with an
        /// empty default, and each message is written on its own line.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The column value is cast to string and parsed as a list of LocalStatusModel; the
                // later null check covers a parse that yields no list.
                var list = MyJson.Deserialize<List<LocalStatusModel>>((string)this[ComponentHotGuideEditor.LocalStatus]);
                // A null or empty list skips the loop, so the property returns an empty string
                // rather than a placeholder.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // AppendLine adds a line break after every message, the last one included.
                        // Two entries therefore give two message lines, each ending in a newline.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.MarketingMaterial, list[i].ErrorCode, ""));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Integer tag read from the EditorTag column by a direct cast, with no default for a
        /// missing value.
        /// </summary>
        public int tag
        {
            get
            {
                return (int)this[ComponentHotGuideEditor.EditorTag];
            }
        }

        /// <summary>
        /// Account id comes from the inherited DBIndex, not from a column, so it is tied to where
        /// the row is indexed rather than to its data.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// Account name from the account table's AccountName column. A null value is shown as the
        /// fixed placeholder string that the other "not fetched" cases in this class also use.
        /// </summary>
        public string accountname
        {
            get
            {
                object temp = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                return temp == null ? "未获取" : temp.ToString();
            }
        }

        /// <summary>
        /// Component id parsed from the first key element; a value that cannot be converted becomes
        /// 0 instead of throwing, which would give keys such as "1001_0".
        /// </summary>
        public long componentid
        {
            get
            {
                return MyConvert.ToLong(Key[0], 0L);
            }
        }

        /// <summary>
        /// The text and URL getters call ToString on the indexer result directly and, unlike
        /// accountname, do not swap in a placeholder for a missing value. They appear in the order
        /// text 1–6, link 1, text 7–9, link 2, text 10–12, link 3.
        /// </summary>
        public string text_text_1
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_1].ToString();
            }
        }
        public string text_text_2
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_2].ToString();
            }
        }
        public string text_text_3
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_3].ToString();
            }
        }
        public string text_text_4
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_4].ToString();
            }
        }
        public string text_text_5
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_5].ToString();
            }
        }
        public string text_text_6
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_6].ToString();
            }
        }
        /// <summary>
        /// First link field; it follows the first six text fields and is read the same way as they
        /// are.
        /// </summary>
        public string url_link_1
        {
            get
            {
                return this[ComponentHotGuideEditor.Url_link_1].ToString();
            }
        }
        public string text_text_7
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_7].ToString();
            }
        }
        public string text_text_8
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_8].ToString();
            }
        }
        public string text_text_9
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_9].ToString();
            }
        }
        /// <summary>
        /// Second link field, after text fields 7–9.
        /// </summary>
        public string url_link_2
        {
            get
            {
                return this[ComponentHotGuideEditor.Url_link_2].ToString();
            }
        }
        public string text_text_10
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_10].ToString();
            }
        }
        public string text_text_11
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_11].ToString();
            }
        }
        public string text_text_12
        {
            get
            {
                return this[ComponentHotGuideEditor.Text_text_12].ToString();
            }
        }
        /// <summary>
        /// Third link field, after text fields 10–12.
        /// </summary>
        public string url_link_3
        {
            get
            {
                return this[ComponentHotGuideEditor.Url_link_3].ToString();
            }
        }
        /// <summary>
        /// Summary of how the component is bound. A null level gives the placeholder string.
        /// Otherwise the level is converted to EComponentBindLevel, and the result depends on which
        /// level it is.
        /// </summary>
        public string componentlevel
        {
            get
            {
                object temp = this[ComponentHotGuideEditor.ComponentLevel];
                if (temp == null)
                {
                    return "未获取";
                }
                // The level is converted to int with 0 as the fallback before the enum cast, so a
                // value that cannot be converted becomes the enum member with value 0.
                var level = (EComponentBindLevel)MyConvert.ToInt(temp, 0);
                // Parses the binding text as a list of long ids, with an empty list passed as the
                // fallback. The count is used only by the final branch; the Adg and None branches
                // ignore it.
                var list_bind = MyJson.Deserialize<List<long>>(componentbindings, new List<long>());
                // At the Adg level the level's attached binder text is returned on its own, with
                // no count.
                if (level == EComponentBindLevel.Adg)
                {
                    return level.GetAttachBinderData();
                }
                // The None level returns a fixed "not yet bound" string whatever the bindings list
                // holds.
                if (level == EComponentBindLevel.None)
                {
                    return "暂未绑定";
                }
                // Any other level reports the number of bound ids with the level's binder text.
                // For example, a binding text of "[11,22,33]" gives a count of 3 in the message.
                return $"已绑定{list_bind.Count}个{level.GetAttachBinderData()}";
            }
        }
        /// <summary>
        /// Raw binding text from the ComponentBindings column, expected to be a JSON array of ids
        /// when present. A null value becomes the placeholder string, which componentlevel then
        /// passes to the JSON parse with its empty-list fallback.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object temp = this[ComponentHotGuideEditor.ComponentBindings];
                return temp == null ? "未获取" : temp.ToString();
            }
        }

        /// <summary>
        /// Status description. The stored value must be present and not DBNull before it is parsed;
        /// otherwise the placeholder string is returned.
        /// </summary>
        public string status
        {
            get
            {
                int? tempStatus = null;
                var temp = this[ComponentHotGuideEditor.Status];
                // DBNull is checked separately from null because a database null is stored as the
                // DBNull.Value object rather than as a null reference.
                if (temp.Value != null && !temp.Value.Equals(DBNull.Value))
                {
                    // The value is cast to string and converted to int with 0 as the fallback. For
                    // example, "2" gives 2, while a non-numeric string gives 0 and therefore the
                    // description of status 0.
                    tempStatus = MyConvert.ToInt((string)temp, 0);
                }
                // The parsed number is cast to EComponentStatus and described with ToDesc. A
                // number with no matching enum member is still cast, so ToDesc receives an
                // undefined enum value.
                return tempStatus == null ? "未获取" : ((EComponentStatus)tempStatus.Value).ToDesc();
            }
        }

        /// <summary>
        /// The raw Pause value is handed unchanged to CommonTypeManager.GetPauseDesc, which decides
        /// how to describe it.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[ComponentHotGuideEditor.Pause]);
            }
        }

        #region [TableReportStatis]
        /// <summary>
        /// Report metrics start here. Count-style values are cast to long? and formatted by
        /// DisplayHelper.Long, money-style values are cast to double? and formatted by
        /// DisplayHelper.Double, and rates use DisplayHelper.DoublePercent. The nullable casts let
        /// a missing metric reach the helper as null rather than as a number.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Click]);
            }
        }
        /// <summary>
        /// Cost is a money figure and uses the plain double formatter, not the percent one.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Cost]);
            }
        }
        /// <summary>
        /// Click-through rate is the first rate field and uses the percent formatter; cpc and cpm
        /// below go back to the plain double formatter.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.CPM]);
            }
        }
        /// <summary>
        /// Conversion counts from here through other_conversion are all long values formatted as
        /// counts; each reads its own ComponentReportStatis column.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.BindingConversion]);
            }
        }
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Activate_conversion]);
            }
        }
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// Scheme count and the two attached-creative counts that follow are whole numbers and
        /// share the long formatter.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day and daily consume, conversion and cost-state values in this run are all
        /// cast to long? and formatted with DisplayHelper.Long.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayConversion]);
            }
        }
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// Accepted amount is a double and uses the plain double formatter.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// Paid state is read as a long count, while the amount and paid rate after it are read as
        /// doubles.
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.PaidState]);
            }
        }
        public string amount
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Amount]);
            }
        }
        /// <summary>
        /// Paid rate is formatted with DisplayHelper.Double, not DoublePercent, so it is shown as a
        /// plain number.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counts, including the quartile-style p25 to p100 counts, are long values
        /// formatted as counts.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long((long?)this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// View-time conversion rate is the first video rate and uses the percent formatter.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here the metrics come in pairs per conversion type: each _cvr rate uses
        /// DoublePercent and each matching _cpa cost uses Double. Adding a new conversion type
        /// means adding both getters with the same pair of formatters.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.BindingCpa]);
            }
        }
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.DeepBindingCpa]);
            }
        }
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Activate_cpa]);
            }
        }
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.ViewContent_cpa]);
            }
        }
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Download_cpa]);
            }
        }
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Other_cpa]);
            }
        }
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// Seven-day rate and cost pairs follow the same rate-as-percent, cost-as-double pattern as
        /// the conversion pairs above.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayCpa]);
            }
        }
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// Video effective-play and finish-play rate and cost pairs keep the same percent and
        /// double split.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double((double?)this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Attached-creative phone and form click-through rates are both shown as percentages.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
        #endregion

        /// <summary>
        /// Converts a value to double with 0 as the fallback, formats it with exactly two decimals
        /// and appends a fixed unit suffix. For example, 12.345 becomes "12.35" followed by the
        /// suffix, and a value that cannot be converted becomes "0.00" plus the suffix.
        /// </summary>
        string DoubleDivision(object value)
        {
            return MyConvert.ToDouble(value, 0d).ToString("0.00") + "万元";
        }
    }
}
