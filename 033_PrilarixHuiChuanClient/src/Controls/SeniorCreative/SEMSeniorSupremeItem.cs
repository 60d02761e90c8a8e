/*
 * Presents one row of an idea grid as read-only properties, each of which reads one field through
 * the inherited indexer using a column key from SEMSeniorSupremeEditor, IdeaReportStatis or the
 * Account, PlanList, PlanEditor, GroupList and GroupEditor tables. The class keeps no fields of
 * its own, so every getter reads and formats the current value on each call. GetKey builds the row
 * identity from the account id in DBIndex and the idea id parsed from Key[0]. localstatus and
 * repeattag turn stored error codes into text through ErrorManager. The report metrics are
 * formatted by DisplayHelper: Long for counts, Double for amounts and costs, and DoublePercent for
 * rates.
 */
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// Several pairs of properties differ only in letter case but read different things: ideaid
    /// parses Key[0] while ideaId prints the IdeaId field, and showmode gives an enum description
    /// while showMode gives the raw stored text. Anything that looks these properties up by name
    /// has to use the exact case. Each getter carries MethodImplOptions.NoInlining, which stops the
    /// JIT from inlining it.
    /// </summary>
    public class SEMSeniorSupremeItem : ExGridDataItem
    {
        /// <summary>
        /// The key joins accountid, the StringTable entry 9192 and ideaid in that order. For
        /// example, account 12 and idea 345 give "12", then that entry's text, then "345". Because
        /// DBIndex.ID comes first, two rows share a key only if both ids match. If Key[0] does not
        /// convert, 0 is used, because 0 is the default passed to MyConvert.ToLong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return accountid.ToString() + StringTable.Get(9192) + ideaid.ToString();
        }

        /// <summary>
        /// Builds a multi-line status text: one line for each error code stored in the LocalStatus
        /// field, then one line for the repeat tag if it has a message. If neither source has
        /// anything, the result is an empty string, not null.
        /// </summary>
        public string localstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // AppendLine adds a line terminator after each message, so a non-empty result
                // always ends with a newline. Trim the result if a single-line display is needed.
                StringBuilder sb = new StringBuilder();

                // The LocalStatus field holds JSON text for a list of LocalStatusModel. It is
                // deserialized again on every read of this property, so large lists cost time on
                // each grid refresh.
                List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(this[SEMSeniorSupremeEditor.LocalStatus]);
                // A null or empty list skips the loop entirely, and only the repeat tag can then
                // add a line.
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Messages keep the list order. Each ErrorCode is looked up for the
                        // HuiChuan platform with an empty string as the third argument.
                        sb.AppendLine(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, list[i].ErrorCode, ""));
                    }
                }
                // The repeattag getter runs twice here, once for the check and once for the
                // append, and each run repeats the ErrorManager lookup. For example, two stored
                // codes and a non-zero repeat tag give three lines; two codes and a zero tag give
                // two lines.
                if (!string.IsNullOrEmpty(repeattag))
                    sb.AppendLine(repeattag);

                return sb.ToString();
            }
        }

        /// <summary>
        /// Turns the RepeatTag field into an error message, or returns null when the field is 0.
        /// </summary>
        public string repeattag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Zero means no repeat tag. Any other value is passed straight to ErrorManager as
                // an error code.
                if (this[SEMSeniorSupremeEditor.RepeatTag] != 0)
                {
                    return ErrorManager.GetErrorMessage(EPlatform.HuiChuan, this[SEMSeniorSupremeEditor.RepeatTag], "");
                }
                // Returns null rather than an empty string. localstatus tests the result with
                // string.IsNullOrEmpty, so both mean "no line".
                return null;
            }
        }

        /// <summary>
        /// Returns the EditorTag field as an int through the indexer value's conversion, without
        /// any formatting or fallback.
        /// </summary>
        public int tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.EditorTag]; }
        }

        /// <summary>
        /// The account id comes from DBIndex.ID, not from a row field, and GetKey uses it as the
        /// first part of the key.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// accountname, planname and groupname share one rule: an absent value (Value is null)
        /// shows the StringTable entry 19576. A value that is present but empty still goes through
        /// ToString.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The row's account name is read through the base indexer with the
                // Account.AccountName key.
                var value = base[Prilarix.Data.V3.HuiChuan.Account.AccountName];

                // The check is on value.Value, not on value itself, so only a missing underlying
                // value selects the fallback text.
                return value.Value != null ? value.ToString() : StringTable.Get(19576);
            }
        }

        /// <summary>
        /// Gives 0 when the plan id is absent, and also passes 0 as MyConvert.ToLong's default. A
        /// consumer therefore cannot tell a missing plan from one whose id is 0.
        /// </summary>
        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The id is read with the PlanList.PlanId key, while planname uses
                // PlanEditor.PlanName. The id and the name come from two different key sets.
                var value = base[PlanList.PlanId];

                return value.Value != null ? MyConvert.ToLong(value, 0) : 0;
            }
        }

        /// <summary>
        /// The name comes from PlanEditor.PlanName and falls back to the StringTable entry 19576
        /// when absent.
        /// </summary>
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var value = base[PlanEditor.PlanName];

                return value.Value != null ? value.ToString() : StringTable.Get(19576);
            }
        }

        /// <summary>
        /// Uses the same rule as planid: an absent value or a value that does not convert both end
        /// as 0.
        /// </summary>
        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The id is read with GroupList.GroupId, while groupname uses
                // GroupEditor.GroupName, matching the plan getters.
                var value = base[GroupList.GroupId];

                return value.Value != null ? MyConvert.ToLong(value, 0) : 0;
            }
        }

        /// <summary>
        /// The name comes from GroupEditor.GroupName and falls back to the StringTable entry 19576
        /// when absent.
        /// </summary>
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var value = base[GroupEditor.GroupName];

                return value.Value != null ? value.ToString() : StringTable.Get(19576);
            }
        }

        /// <summary>
        /// The idea id is parsed from the first element of Key, not from the IdeaId field that
        /// ideaId prints. GetKey depends on this value, and a non-numeric Key[0] gives 0.
        /// </summary>
        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MyConvert.ToLong(Key[0], 0); }
        }

        /// <summary>
        /// CommonTypeManager.GetPauseDesc turns the raw Pause field into its description.
        /// </summary>
        public string pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CommonTypeManager.GetPauseDesc(this[SEMSeniorSupremeEditor.Pause]); }
        }

        /// <summary>
        /// The stored value is converted to int first and then cast to EShowMode. C# does not check
        /// enum casts, so a number with no matching member still reaches ToDesc.
        /// </summary>
        public string showmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((EShowMode)(int)this[SEMSeniorSupremeEditor.ShowMode]).ToDesc(); }
        }

        /// <summary>
        /// Returns the description of EIdeaStatus for the State field, or the StringTable entry
        /// 19576 when the field is absent.
        /// </summary>
        public string state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The nullable local separates "no value" from a stored 0, which a plain int could
                // not do.
                int? state = null;
                var value = this[SEMSeniorSupremeEditor.State];

                // state gets a value only when the underlying value is present. So HasValue below
                // is true exactly when value.Value is not null.
                if (value.Value != null)
                {
                    // A present value that does not convert becomes 0 and is then described as
                    // (EIdeaStatus)0, not as the fallback text.
                    state = MyConvert.ToInt(value, 0);
                }

                if (state.HasValue)
                {
                    // For example, a stored 1 gives the description of (EIdeaStatus)1, and an
                    // absent value skips this branch and returns the fallback text.
                    return ((EIdeaStatus)state.Value).ToDesc();
                }

                return StringTable.Get(19576);
            }
        }

        /// <summary>
        /// Returns the raw text of NegativeReason. Unlike the name getters, it has no fallback for
        /// an absent value.
        /// </summary>
        public string negativereason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.NegativeReason].ToString(); }
        }

        /// <summary>
        /// Prints the IdeaId field as stored. ideaid, the numeric id used in GetKey, comes from
        /// Key[0] instead.
        /// </summary>
        public string ideaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.IdeaId].ToString(); }
        }

        /// <summary>
        /// Prints the raw ShowMode value, the same field showmode turns into an EShowMode
        /// description.
        /// </summary>
        public string showMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.ShowMode].ToString(); }
        }

        /// <summary>
        /// style and styleType print the Style and StyleType fields as raw text, with no lookup or
        /// description.
        /// </summary>
        public string style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Style].ToString(); }
        }

        public string styleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.StyleType].ToString(); }
        }

        /// <summary>
        /// The text content of the idea (title, desctext, showurl and targeturl) is returned as raw
        /// ToString output, with no fallback.
        /// </summary>
        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Title].ToString(); }
        }

        public string desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Desctext].ToString(); }
        }

        public string showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Showurl].ToString(); }
        }

        public string targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Targeturl].ToString(); }
        }

        /// <summary>
        /// The three subtitle slots are separate fields numbered 1 to 3 and are read independently,
        /// so an empty slot does not shift the others.
        /// </summary>
        public string subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Subtitleh1_1].ToString(); }
        }

        public string subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Subtitleh1_2].ToString(); }
        }

        public string subtitleh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Subtitleh1_3].ToString(); }
        }

        /// <summary>
        /// The product slots come in two numbered sets, each with a title, a price and a url. The
        /// price is returned as stored text, not formatted as a number.
        /// </summary>
        public string producttitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Producttitleh1_1].ToString(); }
        }

        public string productpriceh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Productpriceh1_1].ToString(); }
        }

        public string producturl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Producturl_1].ToString(); }
        }

        public string producttitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Producttitleh1_2].ToString(); }
        }

        public string productpriceh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Productpriceh1_2].ToString(); }
        }

        public string producturl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Producturl_2].ToString(); }
        }

        /// <summary>
        /// subpathh1_3 prints its field as raw text, with no fallback.
        /// </summary>
        public string subpathh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Subpathh1_3].ToString(); }
        }

        /// <summary>
        /// The four picture slots pic1img to pic4img return their fields as raw text.
        /// </summary>
        public string pic1img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Pic1img].ToString(); }
        }

        public string pic2img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Pic2img].ToString(); }
        }

        public string pic3img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Pic3img].ToString(); }
        }

        public string pic4img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this[SEMSeniorSupremeEditor.Pic4img].ToString(); }
        }

        /// <summary>
        /// The report metrics start here. Each getter reads one IdeaReportStatis column and passes
        /// the value to a DisplayHelper formatter chosen by the kind of number: Long for counts,
        /// Double for money and cost, DoublePercent for rates.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Display]); }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Click]); }
        }

        /// <summary>
        /// Cost, cpc and cpm use the Double formatter, while display and click use Long.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Cost]); }
        }

        /// <summary>
        /// CTR goes through DoublePercent, so the display depends on how that helper scales the
        /// stored ratio.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CTR]); }
        }

        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPC]); }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.CPM]); }
        }

        /// <summary>
        /// The conversion counts from here to other_conversion are all shown as whole numbers
        /// through DisplayHelper.Long, one IdeaReportStatis column each.
        /// </summary>
        public string deepbindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.DeepBindingConversion]); }
        }

        public string bindingconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.BindingConversion]); }
        }

        public string downloadcreate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.DownloadCreate_conversion]); }
        }

        public string downloaded_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Downloaded_conversion]); }
        }

        public string activate_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Activate_conversion]); }
        }

        /// <summary>
        /// The "api" conversion columns are separate from the plain ones below them, such as
        /// addtocartapi_conversion and addtocart_conversion, and each reads its own field.
        /// </summary>
        public string completeregistrationapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistrationApi_conversion]); }
        }

        public string addtocartapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCartApi_conversion]); }
        }

        public string purchaseapi_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.PurchaseApi_conversion]); }
        }

        public string retained_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Retained_conversion]); }
        }

        public string viewcontent_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.ViewContent_conversion]); }
        }

        public string search_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Search_conversion]); }
        }

        public string formsubmit_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.FormSubmit_conversion]); }
        }

        public string phone_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Phone_conversion]); }
        }

        public string download_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Download_conversion]); }
        }

        public string addtocart_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToCart_conversion]); }
        }

        public string addtowishlist_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.AddToWishlist_conversion]); }
        }

        public string initiatecheckout_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.InitiateCheckout_conversion]); }
        }

        public string purchase_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Purchase_conversion]); }
        }

        public string completeregistration_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.CompleteRegistration_conversion]); }
        }

        public string consult_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Consult_conversion]); }
        }

        public string other_conversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Other_conversion]); }
        }

        /// <summary>
        /// The scheme and attached-creative counts are also formatted as whole numbers.
        /// </summary>
        public string scheme_schemenum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Scheme_schemeNum]); }
        }

        public string attachcreative_phoneclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_phoneClick]); }
        }

        public string attachcreative_formsubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.AttachCreative_formSubmit]); }
        }

        /// <summary>
        /// The seven-day figures, including sevendayconsume, are formatted with Long, so any
        /// fractional part depends on that helper's rounding.
        /// </summary>
        public string sevendayconsume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConsume]); }
        }

        public string sevendayconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayConversion]); }
        }

        /// <summary>
        /// The state-named columns (sevendaycoststate, daycoststate and paidstate) are formatted as
        /// numbers through Long, not mapped to descriptions the way state and pause are.
        /// </summary>
        public string sevendaycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayCostState]); }
        }

        public string sevendaydeepconversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.SevenDayDeepConversion]); }
        }

        public string daycoststate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.DayCostState]); }
        }

        /// <summary>
        /// acceptamount, amount and paidrate go through Double, not DoublePercent, so paidrate is
        /// shown as a plain number rather than a percentage.
        /// </summary>
        public string acceptamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.AcceptAmount]); }
        }

        public string paidstate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.PaidState]); }
        }

        public string amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Amount]); }
        }

        public string paidrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.PaidRate]); }
        }

        /// <summary>
        /// The video play counts, from the total through the 25, 50, 75, 90 and 100 percent
        /// progress columns, each read their own field and are not derived from one another.
        /// </summary>
        public string video_playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_playNum]); }
        }

        public string video_effectplaynum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_effectPlayNum]); }
        }

        public string video_p25playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p25PlayNum]); }
        }

        public string video_p50playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p50PlayNum]); }
        }

        public string video_p75playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p75PlayNum]); }
        }

        public string video_p90playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p90PlayNum]); }
        }

        public string video_p100playnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long(this[IdeaReportStatis.Video_p100PlayNum]); }
        }

        /// <summary>
        /// Rates such as video_viewtimecvr use DoublePercent, unlike the counts around them.
        /// </summary>
        public string video_viewtimecvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_viewTimeCvr]); }
        }

        /// <summary>
        /// From here on, each conversion type has a pair of getters: the cvr getter uses
        /// DoublePercent and the cpa getter uses Double. Both read values already stored in
        /// IdeaReportStatis, and none are computed from the counts above.
        /// </summary>
        public string bindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.BindingCvr]); }
        }

        public string bindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.BindingCpa]); }
        }

        public string deepbindingcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DeepBindingCvr]); }
        }

        public string deepbindingcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.DeepBindingCpa]); }
        }

        public string downloadcreate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.DownloadCreate_cvr]); }
        }

        public string downloadcreate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.DownloadCreate_cpa]); }
        }

        public string downloaded_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Downloaded_cvr]); }
        }

        public string downloaded_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Downloaded_cpa]); }
        }

        public string activate_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Activate_cvr]); }
        }

        public string activate_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Activate_cpa]); }
        }

        /// <summary>
        /// The api-variant rate pairs follow the same pattern as the plain ones: DoublePercent for
        /// cvr and Double for cpa.
        /// </summary>
        public string completeregistrationapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistrationApi_cvr]); }
        }

        public string completeregistrationapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistrationApi_cpa]); }
        }

        public string addtocartapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCartApi_cvr]); }
        }

        public string addtocartapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCartApi_cpa]); }
        }

        public string purchaseapi_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.PurchaseApi_cvr]); }
        }

        public string purchaseapi_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.PurchaseApi_cpa]); }
        }

        public string retained_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Retained_cvr]); }
        }

        public string retained_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Retained_cpa]); }
        }

        public string viewcontent_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.ViewContent_cvr]); }
        }

        public string viewcontent_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.ViewContent_cpa]); }
        }

        public string search_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Search_cvr]); }
        }

        public string search_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Search_cpa]); }
        }

        public string formsubmit_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.FormSubmit_cvr]); }
        }

        public string formsubmit_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.FormSubmit_cpa]); }
        }

        public string phone_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Phone_cvr]); }
        }

        public string phone_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Phone_cpa]); }
        }

        public string download_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Download_cvr]); }
        }

        public string download_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Download_cpa]); }
        }

        public string addtocart_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToCart_cvr]); }
        }

        public string addtocart_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToCart_cpa]); }
        }

        public string addtowishlist_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AddToWishlist_cvr]); }
        }

        public string addtowishlist_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.AddToWishlist_cpa]); }
        }

        public string initiatecheckout_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.InitiateCheckout_cvr]); }
        }

        public string initiatecheckout_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.InitiateCheckout_cpa]); }
        }

        public string purchase_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Purchase_cvr]); }
        }

        public string purchase_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Purchase_cpa]); }
        }

        public string completeregistration_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.CompleteRegistration_cvr]); }
        }

        public string completeregistration_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.CompleteRegistration_cpa]); }
        }

        public string consult_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Consult_cvr]); }
        }

        public string consult_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Consult_cpa]); }
        }

        /// <summary>
        /// The pairs for other and scheme follow the same pattern: DoublePercent for the rate and
        /// Double for the cost.
        /// </summary>
        public string other_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Other_cvr]); }
        }

        public string other_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Other_cpa]); }
        }

        public string scheme_cvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Scheme_cvr]); }
        }

        public string scheme_cpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Scheme_cpa]); }
        }

        /// <summary>
        /// The seven-day rates and costs read their own columns, and the deep variants below them
        /// are separate fields too.
        /// </summary>
        public string sevendaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayCvr]); }
        }

        public string sevendaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayCpa]); }
        }

        public string sevendaydeepcvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.SevenDayDeepCvr]); }
        }

        public string sevendaydeepcpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.SevenDayDeepCpa]); }
        }

        /// <summary>
        /// The video effect-play and finish-play rates and costs are stored values, not ratios
        /// worked out from the play counts.
        /// </summary>
        public string video_effectplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_effectPlayCvr]); }
        }

        public string video_effectplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_effectPlayCpa]); }
        }

        public string video_finishplaycvr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.Video_finishPlayCvr]); }
        }

        public string video_finishplaycpa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double(this[IdeaReportStatis.Video_finishPlayCpa]); }
        }

        /// <summary>
        /// The two attached-creative click-through rates go through DoublePercent, while their
        /// matching counts above go through Long.
        /// </summary>
        public string attachcreative_phonectr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_phoneCtr]); }
        }

        public string attachcreative_formctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent(this[IdeaReportStatis.AttachCreative_formCtr]); }
        }
    }
}
