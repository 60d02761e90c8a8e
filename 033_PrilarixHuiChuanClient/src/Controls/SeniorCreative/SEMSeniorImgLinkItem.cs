/*
 * Wraps one creative record as a row for a data grid, turning each stored field into a display
 * string or number. It covers the account, plan, group and creative ids and names, the creative's
 * own content, its local edit status, and a long run of report metrics. Every property reads a
 * column through the item's indexer and converts it on each call; no value is cached. Text columns
 * fall back to "*" when their value is null, id columns fall back to 0, and status codes go
 * through enum descriptions or the error manager. Metrics go through one of three DisplayHelper
 * formatters. GetKey pairs the account id with the creative id.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// The class declares no indexer of its own, so each this[...] read below uses the one
    /// inherited from ExGridDataItem, keyed by the column definitions named in each getter.
    /// </summary>
    public class SEMSeniorImgLinkItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from accountid and ideaid joined by "|". For example, account 123 and
        /// creative 456 give "123|456". The separator keeps pairs such as 12/3456 and 123/456 from
        /// producing the same text.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "|" + ideaid;
        }
        /// <summary>
        /// Produces a multi-line status text with one line per stored error code, followed by the
        /// repeat-tag message if there is one. Because each entry is added with AppendLine, any
        /// non-empty result ends with a line break. With no codes and no repeat tag the result is
        /// an empty string, not null.
        /// </summary>
        public string localstatus
        {
            get
            {
                var strResult = new StringBuilder();
                // The LocalStatus column holds a JSON list of status entries, and each entry
                // contributes its ErrorCode.
                var s = MyJson.Deserialize<List<LocalStatusModel>>(this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.LocalStatus]);
                // A null result and an empty list are treated alike: both add no lines, and the
                // text then depends only on repeattag.
                if (s != null && s.Count > 0)
                    for (int index = 0; index < s.Count; index++)
                        strResult.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Huichuan, s[index].ErrorCode, ""));

                // This calls the repeattag getter again instead of reading the column directly, so
                // a RepeatTag of 0 (which returns null) adds nothing. An empty message also adds
                // nothing.
                if (!string.IsNullOrEmpty(repeattag))
                    strResult.AppendLine(repeattag);

                // For example, two stored codes plus a non-zero RepeatTag give three lines, in
                // that order: both error messages first, then the repeat message.
                return strResult.ToString();
            }
        }
        /// <summary>
        /// Turns the RepeatTag column into a message through the error manager for the Huichuan
        /// platform. A value of 0 means no tag, and the getter returns null so that localstatus can
        /// skip it.
        /// </summary>
        public string repeattag
        {
            get
            {
                // The indexer value is converted to long by assignment, so the column has to hold
                // something convertible to a number.
                long l = this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.RepeatTag];
                // Any non-zero value is passed on as an error code with an empty third argument,
                // the same call localstatus makes for each entry in its list.
                if (l != 0)
                    return ErrorManager.GetErrorMessage(EPlatform.Huichuan, l, "");
                return null;
            }
        }

        /// <summary>
        /// Returns the raw EditorTag value as an int, with no formatting or fallback for a missing
        /// value.
        /// </summary>
        public int tag
        {
            get
            {
                return this[Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.EditorTag];
            }
        }
        /// <summary>
        /// The account id comes from DBIndex rather than from a column, and it forms the first half
        /// of GetKey.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }
        /// <summary>
        /// Returns the account name, or "*" when the column's Value is null. "*" is the placeholder
        /// every text column in this class uses.
        /// </summary>
        public string accountname
        {
            get
            {
                var name = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // The test is on name.Value, not on name itself, so the indexer must return an
                // object here even when the column is empty; otherwise reading Value would fail.
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Reads the plan id from the PlanList column set and converts it with MyConvert.ToLong. It
        /// returns 0 when the value is null, so 0 stands for "no plan" in this row.
        /// </summary>
        public long planid
        {
            get
            {
                var name = this[PlanList.PlanId];
                if (name.Value != null)
                    return MyConvert.ToLong(name);
                return 0;
            }
        }
        /// <summary>
        /// Unlike planid, the plan name comes from the PlanEditor column set. The two can be filled
        /// independently, so one may be missing while the other is present.
        /// </summary>
        public string planname
        {
            get
            {
                var name = this[PlanEditor.PlanName];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Follows the same pattern as planid: it reads from the GroupList columns and gives 0 when
        /// the value is null.
        /// </summary>
        public long groupid
        {
            get
            {
                var name = this[GroupList.GroupId];
                if (name.Value != null)
                    return MyConvert.ToLong(name);
                return 0;
            }
        }
        /// <summary>
        /// Reads from the GroupEditor columns and gives "*" when the value is null, matching
        /// planname.
        /// </summary>
        public string groupname
        {
            get
            {
                var name = this[GroupEditor.GroupName];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// The creative id is the first element of Key, converted to long. GetKey depends on this
        /// value, so Key must hold at least one element before the row is keyed.
        /// </summary>
        public long ideaid
        {
            get
            {
                return MyConvert.ToLong(Key[0]);
            }
        }
        /// <summary>
        /// Passes the raw Pause value to CommonTypeManager.GetPauseDesc, which chooses the display
        /// text; this getter has no fallback of its own.
        /// </summary>
        public string pause
        {
            get
            {
                return CommonTypeManager.GetPauseDesc(this[SEMSeniorImgLinkEditor.Pause]);
            }
        }
        /// <summary>
        /// The value is cast to int first and then to EShowMode. C# allows any int to be cast to an
        /// enum, so a code with no named member still reaches ToDesc without an exception here.
        /// </summary>
        public string showmode
        {
            get
            {
                return ((EShowMode)(int)this[SEMSeniorImgLinkEditor.ShowMode]).ToDesc();
            }
        }
        /// <summary>
        /// Converts the State column to an EIdeaStatus description. When the indexer returns null,
        /// the result is "*", the same placeholder the text columns use.
        /// </summary>
        public string state
        {
            get
            {
                int? state = null;
                // Unlike the text columns, this checks the object returned by the indexer for
                // null, not a Value member on it.
                object stateObj = this[SEMSeniorImgLinkEditor.State];
                if (stateObj != null)
                {
                    // MyConvert.ToInt turns the stored object into an int. The nullable int that
                    // results is what separates "missing" from a real code of 0.
                    state = MyConvert.ToInt(stateObj);
                }
                // For example, a stored 0 still gives ((EIdeaStatus)0).ToDesc() and not "*",
                // because only a null object takes the fallback.
                return state != null ? ((EIdeaStatus)state.Value).ToDesc() : "*";
            }
        }
        /// <summary>
        /// Returns the stored image value as text, unchanged, or "*" when it is missing; no path or
        /// address handling takes place here.
        /// </summary>
        public string image
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Image];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Returns the title text, or "*" when missing. This is the same null-on-Value test that
        /// every text column uses.
        /// </summary>
        public string title
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Title];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Returns the description text, or "*" when missing.
        /// </summary>
        public string desc
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Desc];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Returns the shown URL text as stored, or "*" when missing.
        /// </summary>
        public string showurl
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Showurl];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// Returns the main target URL as stored, or "*" when missing; it is independent of the
        /// numbered target URLs below.
        /// </summary>
        public string targeturl
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Targeturl];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// The numbered fields come in pairs: subchain1 with targeturl1, and subchain2 with
        /// targeturl2. Each reads its own column and falls back to "*" on its own, so one half of a
        /// pair can show "*" while the other has a value.
        /// </summary>
        public string subchain1
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.SubChain1];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// This is the target half of the first pair, and it takes its own "*" fallback.
        /// </summary>
        public string targeturl1
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Targeturl1];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// This is the second pair's subchain, and it follows the same independent fallback as the
        /// first pair.
        /// </summary>
        public string subchain2
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.SubChain2];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }
        /// <summary>
        /// This is the target half of the second pair.
        /// </summary>
        public string targeturl2
        {
            get
            {
                var name = this[SEMSeniorImgLinkEditor.Targeturl2];
                if (name.Value != null)
                    return name.ToString();
                return "*";
            }
        }

        /// <summary>
        /// Report metrics start here. Each one reads an IdeaReportStatis column and passes it to a
        /// DisplayHelper formatter. Count columns use Long, amount and average columns use Double,
        /// and rate columns use DoublePercent. Choosing a different formatter changes only how the
        /// number looks, not the value that is read.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Display]);
            }
        }
        /// <summary>
        /// This count uses the same Long formatting as display.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Click]);
            }
        }
        /// <summary>
        /// The cost is formatted with Double rather than Long, so fractional amounts are kept.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Cost]);
            }
        }
        /// <summary>
        /// This rate is passed through DoublePercent, so the formatter, not this getter, decides
        /// how it is scaled and what percent sign is shown.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]);
            }
        }
        /// <summary>
        /// This is an average amount, so it uses Double like cost.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CPC]);
            }
        }
        /// <summary>
        /// This also uses Double formatting.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CPM]);
            }
        }
        /// <summary>
        /// The conversion counters from here down to other_conversion all use Long formatting, each
        /// reading its own column.
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]);
            }
        }
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]);
            }
        }
        /// <summary>
        /// This is a download-stage counter, formatted with Long like the other conversion counts.
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]);
            }
        }
        public string downloaded_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]);
            }
        }
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]);
            }
        }
        /// <summary>
        /// The Api-suffixed counters read columns separate from their plain counterparts further
        /// down, such as AddToCart_conversion, and are shown independently.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]);
            }
        }
        public string addtocartapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]);
            }
        }
        public string purchaseapi_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]);
            }
        }
        public string retained_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]);
            }
        }
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]);
            }
        }
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]);
            }
        }
        public string formsubmit_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]);
            }
        }
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]);
            }
        }
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]);
            }
        }
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]);
            }
        }
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]);
            }
        }
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]);
            }
        }
        public string purchase_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]);
            }
        }
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]);
            }
        }
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]);
            }
        }
        public string other_conversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]);
            }
        }
        /// <summary>
        /// This scheme counter is formatted with Long.
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]);
            }
        }
        /// <summary>
        /// The two attach-creative counters read separate columns and both use Long.
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]);
            }
        }
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]);
            }
        }
        /// <summary>
        /// The seven-day figures use Long even where the name suggests an amount. Values with
        /// fractions are therefore shown in the Long format rather than the Double format.
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]);
            }
        }
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]);
            }
        }
        /// <summary>
        /// The state-named seven-day column is also formatted with Long, as a number and not as a
        /// description.
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]);
            }
        }
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]);
            }
        }
        /// <summary>
        /// The daily counterpart also uses Long formatting.
        /// </summary>
        public string daycoststate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]);
            }
        }
        /// <summary>
        /// This amount uses Double, unlike the seven-day consumption above.
        /// </summary>
        public string acceptamount
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]);
            }
        }
        /// <summary>
        /// This state-named column is formatted with Long, the same as sevendaycoststate.
        /// </summary>
        public string paidstate
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.PaidState]);
            }
        }
        /// <summary>
        /// This uses Double formatting, the same as acceptamount.
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Amount]);
            }
        }
        /// <summary>
        /// Even though the name ends in "rate", this uses Double, not DoublePercent, so it is not
        /// shown with percent formatting.
        /// </summary>
        public string paidrate
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]);
            }
        }
        /// <summary>
        /// Video play counters from here to video_p100playnum all use Long. There is one column per
        /// progress mark.
        /// </summary>
        public string video_playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]);
            }
        }
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]);
            }
        }
        /// <summary>
        /// Each of the 25, 50, 75, 90 and 100 marks reads its own column, so no value here is
        /// derived from another.
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]);
            }
        }
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]);
            }
        }
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]);
            }
        }
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]);
            }
        }
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]);
            }
        }
        /// <summary>
        /// This rate is shown with DoublePercent, the same as ctr.
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]);
            }
        }
        /// <summary>
        /// From here on, the metrics come in _cvr and _cpa pairs for the same event. Every _cvr
        /// uses DoublePercent and every _cpa uses Double, and each reads its own column rather than
        /// computing one from the other.
        /// </summary>
        public string bindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]);
            }
        }
        public string bindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]);
            }
        }
        /// <summary>
        /// This is the deep-binding pair, and it follows the same cvr and cpa split.
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]);
            }
        }
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]);
            }
        }
        /// <summary>
        /// This is the download-create pair, formatted in the same way.
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]);
            }
        }
        public string downloadcreate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]);
            }
        }
        public string downloaded_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]);
            }
        }
        public string downloaded_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]);
            }
        }
        public string activate_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]);
            }
        }
        public string activate_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]);
            }
        }
        /// <summary>
        /// The Api pairs read columns separate from the plain pairs with the same event name below.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]);
            }
        }
        public string completeregistrationapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]);
            }
        }
        public string addtocartapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]);
            }
        }
        public string addtocartapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]);
            }
        }
        public string purchaseapi_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]);
            }
        }
        public string purchaseapi_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]);
            }
        }
        public string retained_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]);
            }
        }
        public string retained_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]);
            }
        }
        public string viewcontent_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]);
            }
        }
        public string viewcontent_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]);
            }
        }
        /// <summary>
        /// This is the search pair.
        /// </summary>
        public string search_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]);
            }
        }
        public string search_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]);
            }
        }
        public string formsubmit_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]);
            }
        }
        public string formsubmit_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]);
            }
        }
        public string phone_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]);
            }
        }
        public string phone_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]);
            }
        }
        public string download_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]);
            }
        }
        public string download_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]);
            }
        }
        /// <summary>
        /// This is the add-to-cart pair, which is independent of the Api pair above.
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]);
            }
        }
        public string addtocart_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]);
            }
        }
        public string addtowishlist_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]);
            }
        }
        public string addtowishlist_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]);
            }
        }
        public string initiatecheckout_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]);
            }
        }
        public string initiatecheckout_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]);
            }
        }
        public string purchase_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]);
            }
        }
        public string purchase_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]);
            }
        }
        public string completeregistration_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]);
            }
        }
        public string completeregistration_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]);
            }
        }
        /// <summary>
        /// This is the consult pair.
        /// </summary>
        public string consult_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]);
            }
        }
        public string consult_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]);
            }
        }
        public string other_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]);
            }
        }
        public string other_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]);
            }
        }
        /// <summary>
        /// This is the scheme pair, which sits beside the scheme_schemenum counter.
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]);
            }
        }
        public string scheme_cpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]);
            }
        }
        /// <summary>
        /// The seven-day pairs keep the cvr and cpa split. This differs from the seven-day counters
        /// above, which all use Long.
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]);
            }
        }
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]);
            }
        }
        /// <summary>
        /// This is the deep seven-day pair, following the same split.
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]);
            }
        }
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]);
            }
        }
        /// <summary>
        /// The two video pairs at the end follow the same split: percent for cvr and Double for
        /// cpa.
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]);
            }
        }
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]);
            }
        }
        public string video_finishplaycvr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]);
            }
        }
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]);
            }
        }
        /// <summary>
        /// Both attach-creative rates use DoublePercent, the same as ctr. They pair with the
        /// attach-creative counters above but are read from their own columns.
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]);
            }
        }
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]);
            }
        }
    }
}
