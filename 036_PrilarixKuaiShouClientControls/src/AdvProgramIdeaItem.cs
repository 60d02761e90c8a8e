/*
 * Presents one ad creative record as a grid row, turning its stored column values into display
 * strings. The base indexer is read with column descriptors from several tables (account, plan,
 * plan list, group, group list, creative and creative report statistics). Identifier columns
 * stored as text are converted to numbers, and code columns are converted to enum names. Report
 * figures go through DisplayHelper, and missing text or code values become the placeholder "--".
 * GetKey joins the account, group and creative ids into the row key. The class keeps no state of
 * its own, so every getter reads the base data again on each call.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Kuaishou;
using Prilarix.Common;

namespace Prilarix.KuaiShou.Client.Controls
{
    using static Prilarix.Data.V3.KuaiShou;
    /// <summary>
    /// A read-only view over the data held by ExGridDataItem: it has no setters, and nothing here
    /// writes back to the base indexer, so changing a displayed value means changing the underlying
    /// data.
    /// </summary>
    public class AdvProgramIdeaItem : ExGridDataItem
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into callers; every getter and the
        /// constructor in this class carry the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Builds the row key from three derived ids in a fixed order. For example, account 12,
            // group 345 and creative 6789 give "12_345_6789". A missing group column makes groupid
            // 0, so the key becomes "12_0_6789", and rows that differ only in such missing values
            // would get the same key.
            return this.accountid.ToString() + "_" + this.groupid.ToString() + "_" + this.ideaid.ToString();
        }

        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Comes from the base DBIndex rather than from a column, so it does not depend on
                // the Account columns being loaded.
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The stored value must be a string or null, because a value of any other boxed
                // type makes this cast throw InvalidCastException.
                string text = (string)base[Account.AccountName];
                bool flag = text != null;
                string result;
                if (flag)
                {
                    result = text;
                }
                else
                {
                    // "--" is the placeholder this class uses for absent text and codes, which
                    // lets the grid show something other than an empty cell.
                    result = "--";
                }
                return result;
            }
        }

        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The plan id is stored as text in the Plan column group and is parsed here on
                // every read.
                string text = (string)base[Plan.PlanId];
                bool flag = text != null;
                long result;
                if (flag)
                {
                    // The conversion is passed 0 as its second argument, the same value the null
                    // branch returns.
                    result = MyConvert.ToLong(text, 0L);
                }
                else
                {
                    // A missing plan id reads as 0, so callers cannot tell a missing id from a
                    // stored "0".
                    result = 0L;
                }
                return result;
            }
        }

        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The plan name is read from the PlanList column group, not from Plan, which holds
                // the id and type.
                string text = (string)base[PlanList.PlanName];
                bool flag = text != null;
                string result;
                if (flag)
                {
                    result = text;
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public string plantype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The nullable stays null only when the column is absent, and that null selects
                // the "--" branch below.
                int? num = null;
                string text = (string)base[Plan.PlanType];
                bool flag = text != null;
                if (flag)
                {
                    // Any non-null text yields a value here, including text that is not a number,
                    // which is passed to the conversion with 0 as its second argument.
                    num = new int?(MyConvert.ToInt(text, 0));
                }
                bool hasValue = num.HasValue;
                string result;
                if (hasValue)
                {
                    // Enum.GetName returns null for a number that is not a defined CampaignType
                    // member, so an unknown code makes this property return null rather than "--".
                    // The shown null check covers only a missing column.
                    result = Enum.GetName(typeof(CampaignType), (CampaignType)num.Value);
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public long? hostingprojectid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returned raw, not formatted: unboxing to long? requires the stored value to be a
                // boxed long or null, and a boxed int or a string would make the cast throw.
                return (long?)base[Plan.HostingProjectId];
            }
        }

        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Parsed like planid; a missing column gives 0, and that 0 flows into GetKey.
                string text = (string)base[Group.GroupId];
                bool flag = text != null;
                long result;
                if (flag)
                {
                    result = MyConvert.ToLong(text, 0L);
                }
                else
                {
                    result = 0L;
                }
                return result;
            }
        }

        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read from the GroupList column group, while the group id comes from Group.
                string text = (string)base[GroupList.GroupName];
                bool flag = text != null;
                string result;
                if (flag)
                {
                    result = text;
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public long ideaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The creative id is the first element of the base Key, cast to string and parsed.
                // Key must hold at least one element, and that element must be a string or null,
                // for this getter to avoid throwing. Its result is the last part of GetKey.
                return MyConvert.ToLong((string)base.Key[0], 0L);
            }
        }

        public string title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The title column is filled from the creative's PackageName value, not from a
                // separate title column.
                string text = (string)base[AdvProgramIdea.PackageName];
                bool flag = text != null;
                string result;
                if (flag)
                {
                    result = text;
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public string coverimagetokens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The column holds a JSON array of strings, stored as a single string.
                string coverImageUrlsJson = (string)base[AdvProgramIdea.CoverImageUrls];
                // Null and empty text skip deserialization entirely and fall through to "--".
                bool flag = !string.IsNullOrEmpty(coverImageUrlsJson);
                if (flag)
                {
                    // For example, text holding a JSON array with two strings deserializes to a
                    // two-element array.
                    string[] coverImageUrls = MyJson.Deserialize<string[]>(coverImageUrlsJson);
                    // Guards against a null result and an empty array such as "[]", since indexing
                    // an empty array would throw.
                    bool flag2 = coverImageUrls != null && coverImageUrls.Length != 0;
                    if (flag2)
                    {
                        // Only the first entry is shown; any further entries in the array are
                        // ignored.
                        return coverImageUrls[0];
                    }
                }
                // Reached for missing text, empty text, a null result or an empty array.
                return "--";
            }
        }

        public string status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? num = null;
                // Same pattern as plantype: the code is parsed from text, and only an absent
                // column yields "--".
                string text = (string)base[AdvProgramIdea.Status];
                bool flag = text != null;
                if (flag)
                {
                    num = new int?(MyConvert.ToInt(text, 0));
                }
                bool hasValue = num.HasValue;
                string result;
                if (hasValue)
                {
                    // An undefined CreativeStatus value makes Enum.GetName return null, so this
                    // getter can return null.
                    result = Enum.GetName(typeof(CreativeStatus), (CreativeStatus)num.Value);
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public string pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int? num = null;
                // The pause flag is a numeric code mapped through PutStatus, in the same way as
                // status.
                string text = (string)base[AdvProgramIdea.Pause];
                bool flag = text != null;
                if (flag)
                {
                    num = new int?(MyConvert.ToInt(text, 0));
                }
                bool hasValue = num.HasValue;
                string result;
                if (hasValue)
                {
                    // As with status, a number outside PutStatus gives null rather than the
                    // placeholder.
                    result = Enum.GetName(typeof(PutStatus), (PutStatus)num.Value);
                }
                else
                {
                    result = "--";
                }
                return result;
            }
        }

        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Amount columns such as this one are unboxed as double? and formatted by
                // DisplayHelper.Double. A stored long or int would make the cast throw, so the
                // statistics data must hold these values as doubles.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.Cost]);
            }
        }

        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Count columns are unboxed as long? and formatted by DisplayHelper.Long, so a
                // boxed int stored here would throw InvalidCastException.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Display]);
            }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Click]);
            }
        }

        public string aclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A count column like click, unboxed as long? and formatted the same way.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Aclick]);
            }
        }

        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Conv]);
            }
        }

        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Ratio columns go through DisplayHelper.DoublePercent, which does the percent
                // formatting; the stored value is passed through unchanged.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.CTR]);
            }
        }

        public string play3sratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Three-second play ratio, a ratio column formatted like ctr.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.Play3sRatio]);
            }
        }

        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.ConvRatio]);
            }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A per-unit cost column, formatted like cost.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.CPM]);
            }
        }

        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.CPC]);
            }
        }

        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Conversion cost, unboxed as double? like the other cost columns; a boxed long
                // here would throw.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.ConvCost]);
            }
        }

        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The engagement counters from here through negative all follow the same long? and
                // DisplayHelper.Long pattern.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Share]);
            }
        }

        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Comment]);
            }
        }

        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Like]);
            }
        }

        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Follow]);
            }
        }

        public string cancelfollow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.CancelFollow]);
            }
        }

        public string report
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Report]);
            }
        }

        public string block
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Block]);
            }
        }

        public string negative
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last engagement counter, read and formatted like the ones above.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Negative]);
            }
        }

        public string submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Submit]);
            }
        }

        public string downloadstarted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The download and activation counters are read as long? like the other counts.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.DownloadStarted]);
            }
        }

        public string downloadcompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.DownloadCompleted]);
            }
        }

        public string activation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.Activation]);
            }
        }

        public string eventpayfirstday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // First-day pay events are a count, while the matching purchase amount below is
                // read as a double.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventPayFirstDay]);
            }
        }

        public string eventpaypurchaseamountfirstday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Purchase amounts are money values, so they use double? and DisplayHelper.Double.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayPurchaseAmountFirstDay]);
            }
        }

        public string eventpayfirstdayroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This ROI goes through DisplayHelper.Double rather than DoublePercent, so it is
                // formatted like an amount. In contrast, eventorderpaidroi and the new-user ROI
                // properties go through DoublePercent.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayFirstDayRoi]);
            }
        }

        public string eventpay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventPay]);
            }
        }

        public string eventpaypurchaseamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayPurchaseAmount]);
            }
        }

        public string eventpayroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses Double formatting like eventpayfirstdayroi, not the percent helper.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventPayRoi]);
            }
        }

        public string eventregister
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventRegister]);
            }
        }

        public string eventregistercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Per-registration cost is an amount, formatted as a double.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventRegisterCost]);
            }
        }

        public string eventregisterratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Registration ratio is a ratio column and goes through the percent helper.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventRegisterRatio]);
            }
        }

        public string eventjinjianapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventJinJianApp]);
            }
        }

        public string eventjinjianappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A cost column read as double? like the other costs.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventJinJianAppCost]);
            }
        }

        public string eventcreditgrantapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventCreditGrantApp]);
            }
        }

        public string eventcreditgrantappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantAppCost]);
            }
        }

        public string eventcreditgrantappratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A ratio column formatted through DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantAppRatio]);
            }
        }

        public string eventorderpaid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventOrderPaid]);
            }
        }

        public string eventorderpaidpurchaseamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Order-paid purchase amount is read as double? and formatted as an amount.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidPurchaseAmount]);
            }
        }

        public string eventorderpaidcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidCost]);
            }
        }

        public string eventnextdaystay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNextDayStay]);
            }
        }

        public string eventnextdaystaycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Next-day stay cost is formatted as an amount; the ratio below uses percent
                // formatting.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNextDayStayCost]);
            }
        }

        public string eventnextdaystayratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A ratio column formatted as a percent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNextDayStayRatio]);
            }
        }

        public string formcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.FormCount]);
            }
        }

        public string formcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.FormCost]);
            }
        }

        public string formactionratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Form action ratio uses the percent helper, while form count and form cost above
                // use Long and Double.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.FormActionRatio]);
            }
        }

        public string eventjinjianlandingpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventJinJianLandingPage]);
            }
        }

        public string eventjinjianlandingpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Landing-page cost is read as double? like the app-side cost columns.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventJinJianLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPage]);
            }
        }

        public string eventcreditgrantlandingpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPageCost]);
            }
        }

        public string eventcreditgrantlandingpageratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A landing-page ratio formatted through DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventCreditGrantLandingPageRatio]);
            }
        }

        public string eventvalidclues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventValidClues]);
            }
        }

        public string eventvalidcluescost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Valid-lead cost is an amount column.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventValidCluesCost]);
            }
        }

        public string adproductcnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The product count is read as long? and formatted as a count.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.AdProductCnt]);
            }
        }

        public string eventgoodsview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventGoodsView]);
            }
        }

        public string merchantrecofans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A merchant counter read as long?; its cost comes from a separate column read
                // below.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.MerchantRecoFans]);
            }
        }

        public string eventgoodsviewcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventGoodsViewCost]);
            }
        }

        public string merchantrecofanscost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A cost column paired with the counter above and formatted as an amount.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.MerchantRecoFansCost]);
            }
        }

        public string eventnewuserpaycost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // New-user pay cost is an amount, and the ratio below is formatted as a percent.
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserPayCost]);
            }
        }

        public string eventnewuserpayratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserPayRatio]);
            }
        }

        public string eventbuttonclick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventButtonClick]);
            }
        }

        public string eventbuttonclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventButtonClickCost]);
            }
        }

        public string eventbuttonclickratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Button-click ratio uses the percent helper, like the other ratio columns.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventButtonClickRatio]);
            }
        }

        public string play5sratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Five-second play ratio, formatted like play3sratio.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.Play5sRatio]);
            }
        }

        public string playendratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Play-to-end ratio, also a percent-formatted ratio.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.PlayEndRatio]);
            }
        }

        public string eventorderpaidroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike eventpayroi, this ROI is formatted as a percent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventOrderPaidRoi]);
            }
        }

        public string eventnewuserjinjianapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianApp]);
            }
        }

        public string eventnewuserjinjianappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianAppCost]);
            }
        }

        public string eventnewuserjinjianapproi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The new-user ROI properties here and below all use DoublePercent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianAppRoi]);
            }
        }

        public string eventnewusercreditgrantapp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantApp]);
            }
        }

        public string eventnewusercreditgrantappcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppCost]);
            }
        }

        public string eventnewusercreditgrantapproi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formatted as a percent, like the other new-user ROI properties.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppRoi]);
            }
        }

        public string eventnewuserjinjianpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPage]);
            }
        }

        public string eventnewuserjinjianpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPageCost]);
            }
        }

        public string eventnewuserjinjianpageroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same percent formatting as the other new-user ROI values.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserJinjianPageRoi]);
            }
        }

        public string eventnewusercreditgrantpage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPage]);
            }
        }

        public string eventnewusercreditgrantpagecost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageCost]);
            }
        }

        public string eventnewusercreditgrantpageroi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last new-user ROI, also formatted as a percent.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageRoi]);
            }
        }

        public string eventaddwechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The add-contact counter is read as long?, with the cost and ratio columns
                // following it.
                return DisplayHelper.Long((long?)base[AdvProgramIdeaReportStatis.EventAddWechat]);
            }
        }

        public string eventaddwechatcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AdvProgramIdeaReportStatis.EventAddWechatCost]);
            }
        }

        public string eventaddwechatratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last ratio column, formatted as a percent like the others.
                return DisplayHelper.DoublePercent((double?)base[AdvProgramIdeaReportStatis.EventAddWechatRatio]);
            }
        }

        /// <summary>
        /// Parameterless constructor that sets nothing, since every value is read from the base
        /// class on demand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdvProgramIdeaItem()
        {
        }
    }
}
