/*
 * Wraps one grid row for a short-label-chain component and exposes each displayed column as a
 * read-only string property. Every getter reads the row through its indexer, using a field from
 * ComponentShortlabelchainEditor for setup values or from ComponentReportStatis for summary
 * metrics. GetKey builds row identity from the row's DBIndex and the first element of Key, so
 * there are no fields to keep in sync. Setup columns turn raw values into text: error codes become
 * messages, enum codes become descriptions, and missing values become "-". Metric columns pass
 * through DisplayHelper as counts, decimals or percentages, depending on the column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// 组件 短标签链
    /// </summary>
    public class ComponentShortlabelchainItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account id and the component id with an underscore. For example, account 1001
        /// and component 55 give "1001_55". The two ids come from different places: accountid reads
        /// DBIndex.ID and componentid reads Key[0]. Because the account is part of the key, the
        /// same component id under two accounts still yields two different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "_" + componentid;
        }

        /// <summary>
        /// Turns the LocalStatus field, which holds a JSON list of LocalStatusModel entries, into
        /// display text with one error message per entry. When the list is null or empty, the
        /// StringBuilder is never written to, so the result is an empty string rather than "-".
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The deserialized list can be null, so it is checked together with Count before
                // the loop runs.
                var localstatuss = MyJson.Deserialize<List<LocalStatusModel>>(this[ComponentShortlabelchainEditor.LocalStatus]);
                if (localstatuss != null && localstatuss.Count > 0)
                {
                    for (int i = 0; i < localstatuss.Count; i++)
                    {
                        // Each ErrorCode is resolved against the qygzh platform. AppendLine adds a
                        // line break after every message, including the last one. So two entries
                        // give "msgA\nmsgB\n", with the platform line ending.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.qygzh, localstatuss[i].ErrorCode, ""));
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Applies an explicit int cast to the EditorTag value. Unlike status or componentlevel,
        /// there is no null check here, so the value must already support that conversion.
        /// </summary>
        public int tag
        {
            get { return (int)this[ComponentShortlabelchainEditor.EditorTag]; }
        }

        /// <summary>
        /// Taken from the row's DBIndex rather than from a column, and shared with GetKey as the
        /// first half of the row key.
        /// </summary>
        public   long accountid
        {
            get { return this.DBIndex.ID; }
        }
        /// <summary>
        /// Returns "-" only when the underlying Value is null. A DBNull value is not tested here,
        /// unlike in status, so it goes on to ToString.
        /// </summary>
        public string accountname
        {
            get
            {
                // The field comes from the HuiChuan Account table definition, not from the
                // component editor fields used elsewhere in this class.
                var    val = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                if(val.Value != null)
                {
                    return val.ToString();
                }

                return "-";
            }
        }

        /// <summary>
        /// Converts the first element of the row's Key with MyConvert.ToLong. This same number
        /// forms the second half of GetKey.
        /// </summary>
        public long componentid
        {
            get { return MyConvert.ToLong(this.Key[0]); }
        }

        /// <summary>
        /// Returns the field's ToString with no "-" fallback for missing values. The same pattern
        /// is used by all seven text and link getters that follow.
        /// </summary>
        public string text_text_1
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Text_text_1].ToString();
            }
        }
        /// <summary>
        /// First of three display-text and URL pairs. The text_link_n and url_link_n getters for n
        /// = 1, 2 and 3 differ only in which editor field they read.
        /// </summary>
        public string text_link_1
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Text_link_1].ToString();
            }
        }
        public string url_link_1
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Url_link_1].ToString();
            }
        }
        /// <summary>
        /// Second text and URL pair, read the same way as the first.
        /// </summary>
        public string text_link_2
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Text_link_2].ToString();
            }
        }
        public string url_link_2
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Url_link_2].ToString();
            }
        }
        /// <summary>
        /// Third text and URL pair, read the same way as the first two.
        /// </summary>
        public string text_link_3
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Text_link_3].ToString();
            }
        }
        public string url_link_3
        {
            get
            {
                return this[ComponentShortlabelchainEditor.Url_link_3].ToString();
            }
        }


        /// <summary>
        /// Describes the component's binding scope as text. A null level value gives "-". The
        /// Account level shows the level's attached binder text. The All level shows the fixed text
        /// "全部推广". Any other level shows how many ids were selected, counted from
        /// componentbindings.
        /// </summary>
        public string componentlevel
        {
            get
            {
                var val = this[ComponentShortlabelchainEditor.ComponentLevel];
                // Only Value == null is treated as missing here. Any other value is passed to
                // MyConvert.ToInt, and the resulting int is cast to the enum.
                if (val.Value == null)
                {
                    return "-";
                }

                // The int is cast to EComponentBindLevel without a range check. An unknown number
                // falls through to the final branch, which builds the count text.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(val);

                // Parses componentbindings as a JSON array of ids, with an empty list passed as
                // the default. The parse runs before the branches, even though only the last
                // branch reads the count.
                List<long> componentbindingslist =   MyJson.Deserialize<List<long>>(componentbindings, new List<long>());

                // The Account and All levels ignore the parsed list, so their text does not depend
                // on how many bindings are stored.
                if (level == EComponentBindLevel.Account)
                {
                    return level.GetAttachBinderData();
                }else
                if (level == EComponentBindLevel.All)
                {
                    return "全部推广";
                }
                else
                {
                    // Builds text from the parsed list's size and the level's attached text. For
                    // example, bindings "[3,7,9]" give a count of 3, producing "已选3个" followed by
                    // the level's text. When the default empty list is used, the count shown is 0.
                    return string.Format("已选{0}个{1}", componentbindingslist.Count,level.GetAttachBinderData());
                }
            }
        }

        /// <summary>
        /// Returns the raw ComponentBindings value as a string, or "-" when the Value is null.
        /// componentlevel parses this same string as a JSON list of ids.
        /// </summary>
        public string componentbindings
        {
            get
            {
                var val = this[ComponentShortlabelchainEditor.ComponentBindings];
                if (val.Value != null)
                {
                    return val.ToString();
                }

                return "-";
            }
        }

        public string status
        {
            get
            {
                // A nullable int keeps "no status" apart from a real status code of 0. A code of 0
                // still goes through the enum description.
                int? val = null;
                DataReaderValue data = this[ComponentShortlabelchainEditor.Status];
                // Both null and DBNull.Value count as absent, so either one yields "-" instead of
                // reaching MyConvert.ToInt.
                if (data.Value != null && !data.Value.Equals(DBNull.Value))
                {
                    val = MyConvert.ToInt(data);
                }
                if (val != null)
                {
                    // The code is cast to EComponentStatus and shown through its ToDesc
                    // description. A code with no matching member is cast as it stands.
                    return ((EComponentStatus)val).ToDesc();
                }

                return "-";
            }
        }

        /// <summary>
        /// Hands the raw Pause value to CommonTypeManager.GetPauseDesc, which produces the text. No
        /// null handling is done in this class.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[ComponentShortlabelchainEditor.Pause]);
            }
        }

        #region 汇总数据

        public string display
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Click]);
            }
        }

        /// <summary>
        /// Cost goes through DisplayHelper.Double, unlike display and click just above, which use
        /// Long.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// The click-through rate is shown with DoublePercent, like every other getter here whose
        /// field is a CTR or CVR rate.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

        /// <summary>
        /// Cost per click and cost per mille, which follows, are both formatted as plain decimals.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CPM]);
            }
        }

        /// <summary>
        /// From here to other_conversion, each getter shows a conversion count for one conversion
        /// type with DisplayHelper.Long. They differ only in the field they read.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DeepBindingConversion]);
            }
        }

        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.BindingConversion]);
            }
        }

        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DownloadCreate_conversion]);
            }
        }

        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Downloaded_conversion]);
            }
        }

        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// The API-reported conversions (registration, add-to-cart, purchase) have their own
        /// fields, separate from the non-API counts of the same names further down.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistrationApi_conversion]);
            }
        }

        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCartApi_conversion]);
            }
        }

        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PurchaseApi_conversion]);
            }
        }

        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Retained_conversion]);
            }
        }

        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.ViewContent_conversion]);
            }
        }

        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Search_conversion]);
            }
        }

        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.FormSubmit_conversion]);
            }
        }

        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Phone_conversion]);
            }
        }

        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Download_conversion]);
            }
        }

        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToCart_conversion]);
            }
        }

        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AddToWishlist_conversion]);
            }
        }

        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.InitiateCheckout_conversion]);
            }
        }

        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Purchase_conversion]);
            }
        }

        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.CompleteRegistration_conversion]);
            }
        }

       
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Consult_conversion]);
            }
        }

        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// scheme_schemenum and the two attachcreative counts that follow are also formatted with
        /// DisplayHelper.Long.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Scheme_schemeNum]);
            }
        }

        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_phoneClick]);
            }
        }


        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// The seven-day and daily columns from here to daycoststate all go through
        /// DisplayHelper.Long. Their values are therefore formatted the same way as counts.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConsume]);
            }
        }

        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayConversion]);
            }
        }

        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayCostState]);
            }
        }

        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.SevenDayDeepConversion]);
            }
        }

        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// acceptamount, amount and paidrate are formatted with DisplayHelper.Double, and paidstate
        /// between them with Long.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AcceptAmount]);
            }
        }

        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.PaidState]);
            }
        }

        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Amount]);
            }
        }

        /// <summary>
        /// Unlike the cvr getters below, this rate column uses Double rather than DoublePercent.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// The video play counts, ending with the 100 percent completion count, use
        /// DisplayHelper.Long.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_effectPlayNum]);
            }
        }
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[ComponentReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// The view-time conversion rate is the one video column in this block that goes through
        /// DoublePercent.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here on, most conversion types come as a pair of getters: the cvr getter uses
        /// DoublePercent and the cpa getter uses Double. Each pair reads the matching _cvr and _cpa
        /// fields.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.BindingCvr]);
            }
        }

        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.BindingCpa]);
            }
        }

        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// The DownloadCreate pair follows the cvr/cpa pattern described above.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.DownloadCreate_cvr]);
            }
        }

        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.DownloadCreate_cpa]);
            }
        }

        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Downloaded_cvr]);
            }
        }

        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Downloaded_cpa]);
            }
        }

        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Activate_cvr]);
            }
        }

        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// The API variants keep their own rate and cost fields, separate from the non-API pairs
        /// further down.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistrationApi_cvr]);
            }
        }

        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistrationApi_cpa]);
            }
        }

        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCartApi_cvr]);
            }
        }

        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCartApi_cpa]);
            }
        }

        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.PurchaseApi_cvr]);
            }
        }

        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PurchaseApi_cpa]);
            }
        }

        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Retained_cvr]);
            }
        }

        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Retained_cpa]);
            }
        }

        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.ViewContent_cvr]);
            }
        }

        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.ViewContent_cpa]);
            }
        }

        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Search_cvr]);
            }
        }

        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Search_cpa]);
            }
        }

        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.FormSubmit_cvr]);
            }
        }

        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.FormSubmit_cpa]);
            }
        }

        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Phone_cvr]);
            }
        }

        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Phone_cpa]);
            }
        }

        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Download_cvr]);
            }
        }

        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Download_cpa]);
            }
        }

        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToCart_cvr]);
            }
        }

        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToCart_cpa]);
            }
        }

        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AddToWishlist_cvr]);
            }
        }

        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.AddToWishlist_cpa]);
            }
        }

        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.InitiateCheckout_cvr]);
            }
        }

        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.InitiateCheckout_cpa]);
            }
        }

        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Purchase_cvr]);
            }
        }

        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Purchase_cpa]);
            }
        }

        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CompleteRegistration_cvr]);
            }
        }

        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.CompleteRegistration_cpa]);
            }
        }

        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Consult_cvr]);
            }
        }

        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Consult_cpa]);
            }
        }

        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Other_cvr]);
            }
        }

        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// The scheme pair and the seven-day pairs that follow use the same percent-then-decimal
        /// formatting.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Scheme_cvr]);
            }
        }

        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Scheme_cpa]);
            }
        }

        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayCvr]);
            }
        }

        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayCpa]);
            }
        }


        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.SevenDayDeepCvr]);
            }
        }

        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// The video effect-play and finish-play pairs are formatted the same way as the conversion
        /// pairs.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_effectPlayCvr]);
            }
        }

        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_effectPlayCpa]);
            }
        }

        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_finishPlayCvr]);
            }
        }

        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// The attached-creative phone and form click-through rates are both shown as percentages.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_phoneCtr]);
            }
        }

        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.AttachCreative_formCtr]);
            }
        }
        private string IdDouble(object obj)
        {
            return (MyConvert.ToDouble(obj).ToString("#,#") + "/日");
        }
        #endregion
    }
}
