/*
 * Wraps one row of an ad-plan grid and turns its raw cells into values for display and for
 * editing. Every property reads a cell through the base indexer, keyed by a column from the
 * Account, Plan, PlanList, GroupList or report tables. Text properties return "----" for a missing
 * cell. The "v" properties return typed values with numeric defaults, or lists parsed from JSON
 * arrays. Report metrics are unboxed as nullable numbers and formatted by DisplayHelper. The row's
 * identity comes from the account id and the first key element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Animation;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
// The SDK names these rows use; Account, Group, Plan, Idea and the lists are the tables of QianChuan.
using EActionScene = QuaveNor.Feed.Qianchuan.EActionScene;
using EBudgetType = QuaveNor.Feed.Qianchuan.EBudgetType;
using EMarketingGoal = QuaveNor.Feed.Qianchuan.EMarketingGoal;
using EMarketingScene = QuaveNor.Feed.Qianchuan.EMarketingScene;
using ESmartBidType = QuaveNor.Feed.Qianchuan.ESmartBidType;
using Prilarix.Control;
using Prilarix.Login;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
using EPlanStatus = QuaveNor.EPlanStatus;

namespace Prilarix.QianChuan.Client.Controls
{
    public class PlanItem : ExGridDataItem
    {
        // The report tables are static properties of QianChuan, so they are named through members, not using aliases.
        private static Prilarix.Data.V3.Qianchuan.AccountReportStatis _frs => Prilarix.Data.V3.QianChuan.AccountReportStatis;
        /// <summary>
        /// Only convratio, totalplay, playduration3s and playoverratio read their cells from the
        /// idea report table; every other metric reads from the account report table, so moving a
        /// metric between the two changes which cell is looked up.
        /// </summary>
        private static Prilarix.Data.V3.Qianchuan.IdeaReportStatis frs_idea => Prilarix.Data.V3.QianChuan.IdeaReportStatis;

        /// <summary>
        /// Joins the account id and plan id with a hyphen, e.g. account 12 and plan 345 give
        /// "12-345", so the same plan id under two accounts yields two distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "-" + planid.ToString();
        }

        public long accountid
        {
            // The account id is taken from DBIndex rather than from a cell, so it does not depend
            // on the Account columns being loaded.
            get { return DBIndex.ID; }
        }

        public string accountname
        {
            get
            {
                // A null cell falls back to the "----" placeholder; any other object is shown
                // through its ToString.
                object name = this[(Account.AccountName)];
                if (name != null)
                {
                    return name.ToString();
                }
                return "----";

            }
        }
        public string status
        {
            get
            {
                object status = this[(Plan.Status)];
                if (status != null)
                {
                    // The cell is converted to an int, with 0 when it cannot be parsed, cast to
                    // EPlanStatus, and mapped to its display text by GetAttachBinderData. A
                    // non-numeric value therefore shows the text for 0, not the placeholder.
                    return ((EPlanStatus)(MyConvert.ToInt(status, 0))).GetAttachBinderData();
                }
                return "----";

            }
        }
        public string pause
        {
            get
            {
                object pause = this[(Plan.Pause)];
                // Only the exact text "1" gives the paused label; any other non-empty value, such
                // as "0" or "2", gives the delivering label, and null or empty text gives "----".
                if (pause == null || string.IsNullOrEmpty(pause.ToString()))
                {
                    return "----";
                }
                else if (pause.ToString() == "1")
                {
                    return "Q_ad暂停";
                }
                return "Q_已投放";

            }
        }
        public int vpause
        {
            get
            {
                // Missing or unparsable cells become 0 here, so a plan with no pause value reads
                // the same as one explicitly not paused.
                return MyConvert.ToInt(this[(Plan.Pause)], 0);
            }
        }
        public int platid
        {
            get { return DBIndex.Plat; }
        }
        public long groupid
        {
            // The group id comes from the PlanList table, while groupname reads GroupList, so the
            // two can come from different loaded columns.
            get { return MyConvert.ToLong(this[(PlanList.GroupId)], 0L); }
        }

        public string groupname
        {
            get
            {
                object name = this[(GroupList.GroupName)];
                if (name != null)
                {
                    return name.ToString();
                }
                return "----";

            }
        }
        public string budget
        {
            get
            {
                object budget = this[(Plan.Budget)];
                if (budget != null)
                {
                    var v = MyConvert.ToDouble(budget, 0d);
                    // A budget of 0, including one that failed to parse, shows the unlimited
                    // label. Any other value is formatted with grouping and two decimals, e.g.
                    // 12345.6 becomes "12,345.60" under a culture using comma and period.
                    return v == 0 ? "Q_不限额" : v.ToString("#,##0.00");
                }
                return "----";

            }
        }
        public double vbudget
        {
            get
            {
                object budget = this[(Plan.Budget)];
                if (budget == null)
                {
                    // -1 marks a missing cell, which keeps it apart from 0, the value budget
                    // treats as unlimited; unparsable text still yields 0.
                    return -1;
                }
                return MyConvert.ToDouble(budget, 0d);
            }
        }

        public int vpromotionway
        {
            get
            {
                object promotionway = this[(Plan.PromotionWay)];
                if (promotionway == null)
                {
                    // As in vbudget, -1 means the cell is absent and 0 means it was present but
                    // did not parse.
                    return -1;
                }
                return MyConvert.ToInt(promotionway, 0);
            }
        }
        public int vmarketinggoal
        {
            get
            {
                object marketinggoal = this[(Plan.MarketingGoal)];
                if (marketinggoal == null)
                {
                    return -1;
                }
                return MyConvert.ToInt(marketinggoal, 0);
            }
        }
        public long planid
        {
            get
            {
                // The plan id is the first element of the row key, parsed as a long, with 0 when
                // it cannot be parsed; GetKey depends on this value.
                return MyConvert.ToLong(Key[0], 0L);
            }
        }
        public string planname
        {
            get
            {
                object name = this[(PlanList.PlanName)];
                if (name != null)
                {
                    return name.ToString();
                }
                return "----";

            }
        }
        public string budgetmode
        {
            get
            {
                object type = this[(Plan.BudgetMode)];
                if (type != null)
                {
                    // Same int-to-enum-to-text path as status, here with EBudgetType.
                    return ((EBudgetType)(MyConvert.ToInt(type, 0))).GetAttachBinderData();
                }
                return "----";

            }
        }
        public string smartbidtype
        {
            get
            {
                object smartBidType = this[(Plan.SmartBidType)];
                if (smartBidType != null)
                {
                    // An unparsable value maps to ESmartBidType 0 rather than to the placeholder.
                    return ((ESmartBidType)(MyConvert.ToInt(smartBidType, 0))).GetAttachBinderData();
                }
                return "----";

            }
        }
        public string marketingscene
        {
            get
            {
                object type = this[(Plan.MarketingScene)];
                if (type != null)
                {
                    return ((EMarketingScene)(MyConvert.ToInt(type, 0))).GetAttachBinderData();
                }
                return "----";

            }
        }
        public string marketinggoal
        {
            get
            {
                object type = this[(Plan.MarketingGoal)];
                if (type != null)
                {
                    // marketinggoal and vmarketinggoal read the same cell; this one yields enum
                    // text, the other the raw int or -1.
                    return ((EMarketingGoal)(MyConvert.ToInt(type, 0))).GetAttachBinderData();
                }
                return "----";

            }
        }
        public double vdcpabid
        {
            get
            {
                // Missing and unparsable cells both give 0 here, unlike the -1 convention of
                // vbudget.
                return MyConvert.ToDouble(this[(Plan.DCpaBid)], 0d);
            }
        }
        public string cpabid
        {
            get
            {
                object type = this[(Plan.CpaBid)];
                // Only values that parse to a number above 0 are shown, and then as the cell's own
                // text without reformatting; 0, negative or unparsable values show "----".
                if (type != null && MyConvert.ToDouble(type, 0d) > 0)
                {
                    return type.ToString();
                }
                return "----";

            }
        }
        public string dcpabid
        {
            get
            {
                object type = this[(Plan.DCpaBid)];
                if (type != null && MyConvert.ToDouble(type, 0d) > 0)
                {
                    return type.ToString();
                }
                return "----";

            }
        }

        public int? actiondays
        {
            get
            {
                // Unlike the other numeric getters, no default is passed; the result comes back as
                // int? straight from MyConvert.ToNullableInt.
                return MyConvert.ToNullableInt(this[(Plan.ActionDays)]);
            }
        }
        public List<EActionScene> vactionscene
        {
            get
            {
                List<EActionScene> all = new List<EActionScene>();
                object data = this[(Plan.ActionScene)];
                // A null cell, empty text or the literal "[]" gives a new empty list. Otherwise
                // the cell is parsed as a JSON array of ints and each is cast to EActionScene,
                // e.g. "[1,3]" gives scenes 1 and 3. If parsing returns null the property returns
                // null, so callers must handle both an empty list and null.
                if (data != null && data.ToString() != "[]" && !string.IsNullOrEmpty(data.ToString()))
                {
                    List<int> list = MyJson.Deserialize<List<int>>(data);
                    if (list != null)
                        return list.Select(a => (EActionScene)a).ToList();
                    else
                        return null;
                }
                return all;
            }
        }
        public List<long> vactioncategories
        {
            get
            {
                List<long> all = new List<long>();
                object data = this[(Plan.ActionCategories)];
                // The same empty-text guards apply; each parsed id is copied into a list built on
                // this call, so every read returns a new list that the caller may change.
                if (data != null && data.ToString() != "[]" && !string.IsNullOrEmpty(data.ToString()))
                {
                    foreach (long act in MyJson.Deserialize<List<long>>(data))
                    {
                        all.Add(act);
                    }
                    return all;
                }

                return all;
            }
        }
        public List<long> vactionwords
        {
            get
            {
                List<long> all = new List<long>();
                object data = this[(Plan.ActionWords)];
                // Same parse-and-copy path as vactioncategories, for the action words column.
                if (data != null && data.ToString() != "[]" && !string.IsNullOrEmpty(data.ToString()))
                {
                    foreach (long act in MyJson.Deserialize<List<long>>(data))
                    {
                        all.Add(act);
                    }
                    return all;
                }
                return all;
            }
        }
        public List<long> vinterestcategories
        {
            get
            {
                List<long> all = new List<long>();
                object data = this[(Plan.InterestCategories)];
                // Same guards and copying, for interest category ids.
                if (data != null && data.ToString() != "[]" && !string.IsNullOrEmpty(data.ToString()))
                {
                    foreach (long act in MyJson.Deserialize<List<long>>(data))
                    {
                        all.Add(act);
                    }
                    return all;
                }

                return all;
            }
        }
        public List<long> vinterestwords
        {
            get
            {
                List<long> all = new List<long>();
                object data = this[(Plan.InterestWords)];
                // Same guards and copying, for interest word ids.
                if (data != null && data.ToString() != "[]" && !string.IsNullOrEmpty(data.ToString()))
                {
                    foreach (long act in MyJson.Deserialize<List<long>>(data))
                    {
                        all.Add(act);
                    }
                    return all;
                }

                return all;
            }
        }


        public string display
        {
            // The unbox to long? succeeds only when the cell is null or a boxed long; a cell boxed
            // as another type such as int throws InvalidCastException. Every Long metric below
            // shares this precondition.
            get { return DisplayHelper.Long((long?)this[_frs.Display]); }
        }
        public string click
        {
            get { return DisplayHelper.Long((long?)this[_frs.Click]); }
        }
        public string cost
        {
            // The Double metrics need the cell to be null or a boxed double for the unbox to
            // succeed.
            get { return DisplayHelper.Double((double?)this[_frs.Cost]); }
        }
        public string ctr
        {
            // Rates are passed to DisplayHelper.DoublePercent rather than Double, so their percent
            // formatting is decided there.
            get { return DisplayHelper.DoublePercent((double?)this[_frs.CTR]); }
        }
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[_frs.CPC]); }
        }
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[_frs.CPM]); }
        }
        public string conv
        {
            get { return DisplayHelper.Long((long?)this[_frs.Conv]); }
        }
        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[_frs.ConvCost]); }
        }
        public string convratio
        {
            // The conversion ratio is read from the idea report table, while conv and convcost
            // above come from the account report table.
            get { return DisplayHelper.DoublePercent((double?)this[frs_idea.ConvRatio]); }
        }
        public string payordercount
        {
            get { return DisplayHelper.Long((long?)this[_frs.PayOrderCount]); }
        }
        public string payorderamount
        {
            get { return DisplayHelper.Double((double?)this[_frs.PayOrderAmount]); }
        }
        public string prepayandpayorderroi
        {
            // The return on investment uses plain Double formatting, not DoublePercent.
            get { return DisplayHelper.Double((double?)this[_frs.PrepayAndPayOrderRoi]); }
        }
        public string prepayordercount
        {
            get { return DisplayHelper.Long((long?)this[_frs.PrepayOrderCount]); }
        }
        public string prepayorderamount
        {
            get { return DisplayHelper.Double((double?)this[_frs.PrepayOrderAmount]); }
        }
        public string createordercount
        {
            get { return DisplayHelper.Long((long?)this[_frs.CreateOrderCount]); }
        }
        public string createorderamount
        {
            get { return DisplayHelper.Double((double?)this[_frs.CreateOrderAmount]); }
        }
        public string createorderroi
        {
            get { return DisplayHelper.Double((double?)this[_frs.CreateOrderRoi]); }
        }
        public string dyfollow
        {
            get { return DisplayHelper.Long((long?)this[_frs.DyFollow]); }
        }
        public string dyshare
        {
            get { return DisplayHelper.Long((long?)this[_frs.DyShare]); }
        }
        public string dycomment
        {
            get { return DisplayHelper.Long((long?)this[_frs.DyComment]); }
        }
        public string dylike
        {
            get { return DisplayHelper.Long((long?)this[_frs.DyLike]); }
        }
        public string lubanliveentercnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveEnterCnt]); }
        }

        public string livewatchoneminutecount
        {
            get { return DisplayHelper.Long((long?)this[_frs.LiveWatchOneMinuteCount]); }
        }
        public string livefansclubjoincnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LiveFansClubJoinCnt]); }
        }
        public string lubanliveslidecartclickcnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveSlidecartClickCnt]); }
        }
        public string lubanliveclickproductcnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveClickProductCnt]); }
        }
        public string lubanlivecommentcnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveCommentCnt]); }
        }
        public string lubanlivesharecnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveShareCnt]); }
        }
        public string lubanlivegiftcnt
        {
            get { return DisplayHelper.Long((long?)this[_frs.LubanLiveGiftCnt]); }
        }
        public string lubanlivegiftamount
        {
            get { return DisplayHelper.Double((double?)this[_frs.LubanLiveGiftAmount]); }
        }
        public string livepayordercostperorder
        {
            get { return DisplayHelper.Double((double?)this[_frs.LivePayOrderCostPerOrder]); }
        }
        public string totalplay
        {
            // Total plays and 3-second plays are read from the idea report table, while the 25, 50
            // and 75 percent and play-over counts below come from the account report table.
            get { return DisplayHelper.Long((long?)this[frs_idea.TotalPlay]); }
        }
        public string playduration3s
        {
            get { return DisplayHelper.Long((long?)this[frs_idea.PlayDuration3s]); }
        }
        public string play25feedbreak
        {
            get { return DisplayHelper.Long((long?)this[_frs.Play25FeedBreak]); }
        }
        public string play50feedbreak
        {
            get { return DisplayHelper.Long((long?)this[_frs.Play50FeedBreak]); }
        }
        public string play75feedbreak
        {
            get { return DisplayHelper.Long((long?)this[_frs.Play75FeedBreak]); }
        }
        public string playover
        {
            get { return DisplayHelper.Long((long?)this[_frs.PlayOver]); }
        }
        public string playoverratio
        {
            // The play-over ratio also comes from the idea report table and is formatted as a
            // percent.
            get { return DisplayHelper.DoublePercent((double?)this[frs_idea.PlayOverRatio]); }
        }
    }


}
