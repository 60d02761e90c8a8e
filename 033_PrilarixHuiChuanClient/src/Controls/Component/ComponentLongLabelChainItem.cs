/*
 * Turns one row of component report data into display text for a grid. Each public property reads
 * a column through the inherited indexer and formats it. Field keys come from
 * ComponentLongLabelChainEditor for the component's own settings and from ComponentReportStatis
 * for report metrics. The class declares no fields, so every getter works from the row's current
 * values each time it is read. Row identity comes from GetKey, which joins the account id from
 * DBIndex with the component id from the first element of Key. Settings columns that may be null
 * fall back to a fixed placeholder text, and metric columns go unchanged to a DisplayHelper
 * formatter chosen by the kind of value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using Prilarix.ExControl;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// Derives from ExGridDataItem, whose indexer, Key and DBIndex supply all the data read here;
    /// every property is read-only and all property names are lower case.
    /// </summary>
    public class ComponentLongLabelChainItem : ExGridDataItem
    {
        /// <summary>
        /// Builds a multi-line error text from the LocalStatus column, which holds a JSON array of
        /// LocalStatusModel entries. Each entry's ErrorCode is looked up through ErrorManager for
        /// the HuiChuan platform and written on its own line. Two entries therefore give two
        /// messages, each followed by a line break, including one after the last. A null or empty
        /// deserialized list leaves the builder untouched, and the property returns an empty
        /// string.
        /// </summary>
        public string localstatus
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The column value is cast to String before deserializing, so the column must hold
                // JSON text; the null check below covers the case where deserialization yields no
                // list.
                var list = MyJson.Deserialize<List<LocalStatusModel>>((String)this[ComponentLongLabelChainEditor.LocalStatus]);
                if (list != null && list.Count > 0)
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        // Messages keep the order of the stored entries; duplicate codes are not
                        // merged and appear once per entry.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list[i].ErrorCode));
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Exposes the EditorTag column as an Int32 through a direct cast with no fallback value,
        /// so the column must hold something the cast accepts whenever this is read.
        /// </summary>
        public Int32 tag
        {
            get
            {
                return (Int32)this[ComponentLongLabelChainEditor.EditorTag];
            }
        }

        /// <summary>
        /// Joins the two ids with '#'. For example, account 12 and component 345 give "12#345". The
        /// separator keeps the pair 1 and 23 distinct from 12 and 3, which would both read "123" if
        /// concatenated directly.
        /// </summary>
        public override String GetKey()
        {
            return this.accountid + "#" + this.componentid;
        }

        /// <summary>
        /// Taken from the inherited DBIndex rather than from a data column; GetKey depends on it
        /// for the first half of the row key.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// Falls back to the placeholder text when the account name column is null, so the getter
        /// never returns null for a null column.
        /// </summary>
        public String accountname
        {
            get
            {
                object val = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                return val == null ? "未知用户" : val.ToString();
            }
        }

        /// <summary>
        /// Reads the first element of the inherited Key and converts it with MyConvert.ToLong,
        /// passing 0 as the fallback; for example, a Key[0] of "345" yields 345. This is the second
        /// half of GetKey.
        /// </summary>
        public long componentid
        {
            get
            {
                return MyConvert.ToLong(Key[0], 0L);
            }
        }

        /// <summary>
        /// The text and link columns are turned into strings with ToString directly, without the
        /// null-to-placeholder fallback that accountname and componentbindings use.
        /// </summary>
        public string text_text_1
        {
            get
            {
                return this[ComponentLongLabelChainEditor.Text_text_1].ToString();
            }
        }

        public string text_text_2
        {
            get
            {
                return this[ComponentLongLabelChainEditor.Text_text_2].ToString();
            }
        }

        public string url_link_1
        {
            get
            {
                return this[ComponentLongLabelChainEditor.Url_link_1].ToString();
            }
        }

        /// <summary>
        /// Describes how widely the component is bound. A null level column returns the
        /// placeholder. Otherwise the level is converted to an int with 0 as fallback and cast to
        /// EComponentBindLevel. GuangGao returns only the text attached to that level, and Unknown
        /// returns a fixed phrase. Any other level prefixes that level's text with the number of
        /// ids parsed from componentbindings.
        /// </summary>
        public string componentlevel
        {
            get
            {
                object val = this[ComponentLongLabelChainEditor.ComponentLevel];
                if (val == null)
                {
                    return "未知用户";
                }
                // Any integer is accepted by the enum cast, so a value outside the declared
                // members reaches the last branch and still gets a count prefix.
                EComponentBindLevel level = (EComponentBindLevel)MyConvert.ToInt(val, 0);
                // Parses the componentbindings text as a JSON list of long ids, passing an empty
                // list as the default; the count of this list is what the last branch prints.
                var componentbindinglist = MyJson.Deserialize(componentbindings, new List<long>());
                if (level == EComponentBindLevel.GuangGao)
                {
                    return level.GetAttachBinderData();
                }
                else if (level == EComponentBindLevel.Unknown)
                {
                    return "包含组件";
                }
                else
                {
                    // Example: bindings text "[101,102,103]" with a level that is neither GuangGao
                    // nor Unknown gives "3个" followed by that level's attached text.
                    return $"{componentbindinglist.Count}个{level.GetAttachBinderData()}";
                }
            }
        }

        /// <summary>
        /// Raw text of the ComponentBindings column, which componentlevel reads as a JSON list of
        /// ids; a null column returns the placeholder instead.
        /// </summary>
        public string componentbindings
        {
            get
            {
                object val = this[ComponentLongLabelChainEditor.ComponentBindings];
                return val == null ? "未知用户" : val.ToString();
            }
        }

        /// <summary>
        /// Maps the Status column to a description. A value is present only when its Value is
        /// neither null nor DBNull. It is then read as a string and converted to an int with 0 as
        /// fallback. Because the fallback always gives a number, statusIndex is set whenever a
        /// value is present. The placeholder is returned only for a null or DBNull value.
        /// </summary>
        public string status
        {
            get
            {
                int? statusIndex = null;
                var status = this[ComponentLongLabelChainEditor.Status];
                // Both checks are needed because a database null arrives as DBNull rather than
                // null, and neither can be converted to a status number.
                if (status.Value != null && !status.Value.Equals(DBNull.Value))
                {
                    statusIndex = MyConvert.ToInt((String)status, 0);
                }
                //返回
                if (statusIndex != null)
                {
                    // The int is cast to EComponentStatus and described with ToDesc; a number not
                    // declared in the enum is still cast and passed on.
                    return ((EComponentStatus)statusIndex).ToDesc();
                }
                return "未知用户";
            }
        }

        /// <summary>
        /// The raw pause value goes to CommonTypeManager.GetPauseDesc unconverted, so any null or
        /// DBNull handling is left to that method.
        /// </summary>
        public String pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[ComponentLongLabelChainEditor.Pause]);
            }
        }

        /// <summary>
        /// Report metrics start here. Each reads a ComponentReportStatis column and passes the raw
        /// value to a DisplayHelper method picked by kind of value. Long is used for counts such as
        /// displays and clicks, and Double for amounts such as cost, CPC and CPM. DoublePercent is
        /// used for ratios such as CTR.
        /// </summary>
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
        /// Cost is the first amount column and is formatted with Double, unlike the count columns
        /// before it.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR is the first ratio column and goes through DoublePercent; the later properties
        /// ending in cvr or ctr use the same helper.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.CTR]);
            }
        }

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
        /// Conversion counts for the binding goals and for each tracked event, all formatted with
        /// Long. Each one from here through other_conversion has a matching _cvr and _cpa property
        /// further down.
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
                // The downloadcreate, downloaded and download columns are three separate metrics,
                // each with its own count and its own ratio pair.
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

        public string completeregistrationapi_conversion
        {
            get
            {
                // The Api variants of completeregistration, addtocart and purchase are separate
                // columns from the plain variants below and are formatted the same way.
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
        /// The scheme and attached-creative counts are also Long values; their ratio properties
        /// appear later, with scheme_cvr and scheme_cpa among the pairs and the attached-creative
        /// ratios at the end.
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
        /// The seven-day and daily columns here are all passed to Long; the seven-day ratio pairs
        /// appear further down.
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
        /// AcceptAmount, Amount and PaidRate go through Double while PaidState goes through Long;
        /// PaidRate uses Double rather than DoublePercent.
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

        public string paidrate
        {
            get
            {
                return DisplayHelper.Double(this[ComponentReportStatis.PaidRate]);
            }
        }

        /// <summary>
        /// Video play counts: the total, the effective count and the p25 through p100 columns, each
        /// formatted with Long.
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
        /// video_viewtimecvr is a ratio and therefore uses DoublePercent, unlike the video counts
        /// before it.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[ComponentReportStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// From here to video_finishplaycpa the ratio columns come in pairs per goal or event: each
        /// _cvr property uses DoublePercent and each _cpa property uses Double.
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
        /// The Api event pairs mirror the Api conversion counts above and stay separate from the
        /// plain event pairs that follow.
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

        /// <summary>
        /// This pair belongs to the plain download event, separate from the downloadcreate and
        /// downloaded pairs above.
        /// </summary>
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

        /// <summary>
        /// The other event pair closes the per-event ratios and matches other_conversion above.
        /// </summary>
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
        /// The scheme pair matches the scheme_schemenum count above and follows the same
        /// DoublePercent and Double split.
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

        /// <summary>
        /// Seven-day ratio pairs matching the seven-day conversion and deep conversion counts
        /// above.
        /// </summary>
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
        /// Video ratio pairs for effective and finished plays; the finished-play pair has no count
        /// property of its own in this class.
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
        /// The attached-creative click-through ratios use DoublePercent, like CTR at the top, and
        /// sit beside the phoneclick and formsubmit counts read earlier.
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
    }
}
