/*
 * Wraps one advertising-account row for a data grid and turns its stored values into display text.
 * The two identity properties come from DBIndex: its ID feeds accountid and, through it, GetKey,
 * and its Plat feeds platid. Every other property reads one entry through the base class's keyed
 * indexer. The account fields (name, budget, budget mode, balance) and the description are
 * formatted inline with their own missing-value checks, while updatetime is returned as raw text.
 * The remaining report columns each cast the entry to a nullable number and pass it to
 * DisplayHelper: Long for counts, Double for amounts, costs, averages and the two ROI columns, and
 * DoublePercent for most ratios and rates. The class declares no fields and no setters, so it
 * holds no state of its own and writes nothing back.
 */
using System;
using static Prilarix.Data.V3.TouTiao;
using TtData = Prilarix.Data.V3.TouTiao;
using Prilarix.Common;
using System.Runtime.ExceptionServices;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.Common.Extensions;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 头条广告账户组件
    /// </summary>
    public class AccountItem : ExControl.ExGridDataItem
    {

        /// <summary>
        /// 账户key
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // The key is the decimal text of accountid, so it depends only on DBIndex.ID: an ID of
            // 42 gives the key "42", and two items with the same ID produce the same key.
            return this.accountid.ToString();
        }

        /// <summary>
        /// 账户id
        /// </summary>
        public long accountid
        {
            // NoInlining keeps the JIT from folding this getter into its callers. Every getter in
            // the class, and GetKey, carries the same attribute, so a new column can copy it
            // unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The id is taken from DBIndex rather than the keyed indexer. GetKey is built on
                // it, so changing this source also changes item identity.
                return DBIndex.ID;
            }
        }


        /// <summary>
        /// 平台
        /// </summary>
        public int platid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The platform number also comes from DBIndex rather than the indexer. It is
                // returned as the raw int, with no mapping to a name.
                return DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account name as text. A missing entry gives an empty string rather than null, so the
        /// value can be bound or concatenated directly.
        /// </summary>
        public string accountname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Here the indexer result itself is tested against null. Budget, budgetmode,
                // balance and updatetime instead test its Value member. The two styles check
                // different things, so keep them apart when editing.
                object obj = base[TtData.Account.AccountName];
                if (obj == null)
                    return "";
                // Any non-null entry is rendered with its own ToString, without formatting.
                return obj.ToString();
            }
        }

        /// <summary>
        /// The description uses the AccountExtend key set, not TtData.Account like the name and
        /// budget. A null result maps to an empty string.
        /// </summary>
        public string accountdesc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The explicit System.String cast is what the null check below inspects. Calling
                // ToString on a string returns that same string.
                var tmp = (System.String)base[AccountExtend.AccountDesc];
                if (tmp != null)
                    return tmp.ToString();
                return "";
            }
        }

        /// <summary>
        /// Budget as text, with three outcomes: an empty string when no value is stored, the fixed
        /// label "无限额" when the value converts to zero, and otherwise the amount with exactly two
        /// decimals.
        /// </summary>
        public string budget
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // tmp is nullable only so it can be declared before the branch. By the time it is
                // compared it always holds the converted value, because the no-value case has
                // already returned.
                double? tmp = null;
                var obj = base[TtData.Account.Budget];
                // The missing-value test looks at obj.Value, not obj. This check must run before
                // the conversion below.
                if (obj.Value == null)
                {
                    return "";
                }
                else
                    tmp = MyConvert.ToDouble(obj, 0d);

                // A budget that converts to exactly 0 is shown as the label instead of "0.00". A
                // budget of 0.004 is not equal to zero, so it falls through and is formatted as
                // "0.00" by the next line.
                if (tmp == 0)
                    return "无限额";

                // The "0.00" custom format rounds to two places, always shows both, and adds no
                // thousands separator: 1500 gives "1500.00" and 12.5 gives "12.50". No format
                // provider is passed, so the decimal separator follows the current culture.
                return tmp.Value.ToString("0.00");
            }
        }

        /// <summary>
        /// Budget mode as text. The stored number is converted to an int, cast to EBudgetType and
        /// passed to GetAttachBinderData, whose result is returned unchanged.
        /// </summary>
        public string budgetmode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var obj = base[TtData.Account.BudgetMode];
                // When no value is stored, an empty string is returned before any conversion is
                // attempted.
                if (obj.Value == null)
                    return "";
                // A C# enum cast accepts any int, including one with no matching EBudgetType
                // member, so the text for such a value rests entirely on GetAttachBinderData. The
                // 0 passed to MyConvert.ToInt is its second argument.
                return ((EBudgetType)MyConvert.ToInt(obj, 0)).GetAttachBinderData();
            }
        }

        /// <summary>
        /// Balance keeps the stored value's own ToString form. Unlike budget, it gets no "0.00"
        /// formatting and no special label for zero.
        /// </summary>
        public string balance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var obj = base[TtData.Account.Balance];
                // A missing balance gives an empty string, the same as budget and budgetmode.
                if (obj.Value == null)
                    return "";
                return obj.ToString();
            }
        }

        /// <summary>
        /// Impression count, the first of the AccountReportStatis columns. Each of these getters
        /// casts the indexer result to long? or double? and leaves all text formatting, including
        /// whatever it does when no value is present, to DisplayHelper.
        /// </summary>
        public string display
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Display]);
            }
        }

        /// <summary>
        /// Click count, rendered with Long. The ctr column below is read from its own key; nothing
        /// here divides click by display.
        /// </summary>
        public string click
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Click]);
            }
        }

        /// <summary>
        /// Spend is cast to double? and rendered with Double because it is an amount, not a count.
        /// Keep the cast and the helper matched when changing a column's kind.
        /// </summary>
        public string cost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.Cost]);
            }
        }

        /// <summary>
        /// Click-through rate goes through DoublePercent, the helper this class uses for its ratio
        /// and rate columns, rather than Double.
        /// </summary>
        public string ctr
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.CTR]);
            }
        }

        /// <summary>
        /// Cost per click is a stored figure rendered with Double; it is not recomputed from cost
        /// and click.
        /// </summary>
        public string cpc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.CPC]);
            }
        }

        /// <summary>
        /// Cost per thousand impressions, stored and rendered the same way as cpc, with no
        /// recomputation from cost and display.
        /// </summary>
        public string cpm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.CPM]);
            }
        }

        /// <summary>
        /// Completed downloads, a Long count. downloadstart and download are separate stored
        /// columns, not parts of this one.
        /// </summary>
        public string downloadfinish
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.DownloadFinish]);
            }
        }

        /// <summary>
        /// Activation count. activecost and activeratio further down read their own keys rather
        /// than deriving from this value.
        /// </summary>
        public string active
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Active]);
            }
        }

        /// <summary>
        /// Form count. The advancedcreativeform columns later on are distinct stored values.
        /// </summary>
        public string form
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Form]);
            }
        }

        /// <summary>
        /// Registration count. registercost and registerratio are its companion columns, each read
        /// from its own key.
        /// </summary>
        public string register
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Register]);
            }
        }

        /// <summary>
        /// Conversion count. convcost and convratio later in the class are separate stored columns.
        /// </summary>
        public string conv
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Conv]);
            }
        }

        /// <summary>
        /// Deep-conversion count, paired later with deepconvcost and deepconvratio.
        /// </summary>
        public string deepconv
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.DeepConv]);
            }
        }

        /// <summary>
        /// Update time as raw text. Unlike the other explicit missing-value branches in the class,
        /// this one returns null rather than an empty string, so code that concatenates or measures
        /// the text must allow for null.
        /// </summary>
        public string updatetime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var obj = base[AccountReportStatis.UpdateTime];
                if (obj.Value == null)
                    return null;
                // No date format is applied here; the text comes from the stored value's own
                // ToString.
                return obj.ToString();
            }
        }

        /// <summary>
        /// Share count, one of the engagement counters alongside comment, like and follow, all
        /// rendered with Long.
        /// </summary>
        public string share
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Share]);
            }
        }

        /// <summary>
        /// Comment count, the same Long pattern as share.
        /// </summary>
        public string comment
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Comment]);
            }
        }

        /// <summary>
        /// Like count, cast to long? like the other engagement counters.
        /// </summary>
        public string like
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Like]);
            }
        }

        /// <summary>
        /// Follow count. This is not the live-room follow figure, which is the separate
        /// lubanlivefollowcnt column.
        /// </summary>
        public string follow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Follow]);
            }
        }

        /// <summary>
        /// Download-start count. downloadstartratio and downloadstartcost are its stored ratio and
        /// cost companions.
        /// </summary>
        public string downloadstart
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.DownloadStart]);
            }
        }


        /// <summary>
        /// Click-install count, a plain Long column kept apart from install below.
        /// </summary>
        public string clickinstall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickInstall]);
            }
        }

        /// <summary>
        /// Install count. installcost and installratio later read their own keys.
        /// </summary>
        public string install
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Install]);
            }
        }

        /// <summary>
        /// Next-day open count under attribution. attributionnextdayopencost and
        /// attributionnextdayopenratio come later as separate columns rendered with Double and
        /// DoublePercent.
        /// </summary>
        public string attributionnextdayopencnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionNextDayOpenCnt]);
            }
        }

        /// <summary>
        /// Count read from the GameAddiction key. gameaddictioncost and gameaddictionration are its
        /// cost and ratio columns.
        /// </summary>
        public string gameaddiction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.GameAddiction]);
            }
        }

        /// <summary>
        /// Pay count, rendered with Long.
        /// </summary>
        public string paycount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PayCount]);
            }
        }

        /// <summary>
        /// Loan-completion count. Its cost and ratio are loancompletioncost and loancompletionratio
        /// further down.
        /// </summary>
        public string loancompletion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LoanCompletion]);
            }
        }

        /// <summary>
        /// Count from the PreLoanCredit key, with preloancreditcost as its only cost column here.
        /// </summary>
        public string preloancredit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PreLoanCredit]);
            }
        }

        /// <summary>
        /// Count from the LoanCredit key, matched later by loancreditcost and loancreditratio.
        /// </summary>
        public string loancredit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LoanCredit]);
            }
        }

        /// <summary>
        /// First of the in-app counters (InAppUv, InAppDetailUv, InAppCart, InAppPay, InAppOrder).
        /// All of them use the same long? cast and Long helper.
        /// </summary>
        public string inappuv
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.InAppUv]);
            }
        }

        /// <summary>
        /// Detail-page counterpart of inappuv, read from its own key.
        /// </summary>
        public string inappdetailuv
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.InAppDetailUv]);
            }
        }

        /// <summary>
        /// In-app cart count, rendered with Long.
        /// </summary>
        public string inappcart
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.InAppCart]);
            }
        }

        /// <summary>
        /// In-app pay count. It is a count, not an amount, hence Long rather than Double.
        /// </summary>
        public string inapppay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.InAppPay]);
            }
        }

        /// <summary>
        /// Last of the in-app counters.
        /// </summary>
        public string inapporder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.InAppOrder]);
            }
        }

        /// <summary>
        /// Phone count. phoneconfirm, phoneconnect and phoneeffective are separate keys, not
        /// breakdowns computed from this one.
        /// </summary>
        public string phone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Phone]);
            }
        }

        /// <summary>
        /// Map-search count, rendered with Long.
        /// </summary>
        public string mapsearch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.MapSearch]);
            }
        }

        /// <summary>
        /// Button count, rendered with Long.
        /// </summary>
        public string button
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Button]);
            }
        }

        /// <summary>
        /// View count. This is distinct from display, which reads the Display key.
        /// </summary>
        public string view
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.View]);
            }
        }

        /// <summary>
        /// Download count. downloadratio and downloadcost are its stored companions.
        /// </summary>
        public string download
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Download]);
            }
        }

        /// <summary>
        /// Count read from the Qq key.
        /// </summary>
        public string qq
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Qq]);
            }
        }

        /// <summary>
        /// Lottery count, rendered with Long.
        /// </summary>
        public string lottery
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Lottery]);
            }
        }

        /// <summary>
        /// Vote count, rendered with Long.
        /// </summary>
        public string vote
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Vote]);
            }
        }

        /// <summary>
        /// Message count. messageaction further down is a separate key.
        /// </summary>
        public string message
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Message]);
            }
        }

        /// <summary>
        /// Redirect count. redirecttoshop is a separate key.
        /// </summary>
        public string redirect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Redirect]);
            }
        }

        /// <summary>
        /// Consult count. consulteffective is read from its own key rather than filtered from this
        /// one.
        /// </summary>
        public string consult
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Consult]);
            }
        }

        /// <summary>
        /// Count from the Wechat key. The wechatlogin and wechatfirstpay columns are separate.
        /// </summary>
        public string wechat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Wechat]);
            }
        }

        /// <summary>
        /// Phone-confirm count, rendered with Long.
        /// </summary>
        public string phoneconfirm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PhoneConfirm]);
            }
        }

        /// <summary>
        /// Phone-connect count, rendered with Long.
        /// </summary>
        public string phoneconnect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PhoneConnect]);
            }
        }

        /// <summary>
        /// Count from ConsultEffective, the narrower companion of consult.
        /// </summary>
        public string consulteffective
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ConsultEffective]);
            }
        }

        /// <summary>
        /// Coupon count. couponsinglepage and advancedcreativecouponaddition are separate keys.
        /// </summary>
        public string coupon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Coupon]);
            }
        }

        /// <summary>
        /// Single-page coupon count, rendered with Long.
        /// </summary>
        public string couponsinglepage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.CouponSinglePage]);
            }
        }

        /// <summary>
        /// Total plays. validplay and the quartile columns are stored independently; none of them
        /// is derived from this total.
        /// </summary>
        public string totalplay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.TotalPlay]);
            }
        }

        /// <summary>
        /// Valid plays. validplaycost and validplayratio later read their own keys.
        /// </summary>
        public string validplay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ValidPlay]);
            }
        }

        /// <summary>
        /// First of the four play…feedbreak getters, which read the 25, 50, 75 and 100 keys with
        /// the same long? cast. None is computed from another or from totalplay.
        /// </summary>
        public string play25feedbreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Play25FeedBreak]);
            }
        }

        /// <summary>
        /// Second of the four feedbreak columns, read from the Play50FeedBreak key.
        /// </summary>
        public string play50feedbreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Play50FeedBreak]);
            }
        }

        /// <summary>
        /// Third of the four feedbreak columns, read from the Play75FeedBreak key.
        /// </summary>
        public string play75feedbreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Play75FeedBreak]);
            }
        }

        /// <summary>
        /// Last of the four feedbreak columns; playoverratio later is a separate percentage key.
        /// </summary>
        public string play100feedbreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Play100FeedBreak]);
            }
        }

        /// <summary>
        /// An average rather than a count, so it is cast to double? and rendered with Double.
        /// </summary>
        public string averageplaytimeperplay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AveragePlayTimePerPlay]);
            }
        }

        /// <summary>
        /// Wi-Fi play count. wifiplayratio is its stored percentage.
        /// </summary>
        public string wifiplay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.WifiPlay]);
            }
        }

        /// <summary>
        /// Summed play duration, a double value rendered with Double, unlike the Long play counts
        /// around it.
        /// </summary>
        public string playdurationsum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.PlayDurationSum]);
            }
        }

        /// <summary>
        /// First of the advancedcreative counters (phone click, counsel click, form click, coupon
        /// addition, and later form submit), all rendered with Long.
        /// </summary>
        public string advancedcreativephoneclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AdvancedCreativePhoneClick]);
            }
        }

        /// <summary>
        /// Advanced-creative counsel clicks, rendered with Long.
        /// </summary>
        public string advancedcreativecounselclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AdvancedCreativeCounselClick]);
            }
        }

        /// <summary>
        /// Advanced-creative form clicks. The form-submit figure is the separate
        /// advancedcreativeformsubmit column.
        /// </summary>
        public string advancedcreativeformclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AdvancedCreativeFormClick]);
            }
        }

        /// <summary>
        /// Advanced-creative coupon additions, rendered with Long.
        /// </summary>
        public string advancedcreativecouponaddition
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AdvancedCreativeCouponAddition]);
            }
        }

        /// <summary>
        /// Home-visit count, rendered with Long.
        /// </summary>
        public string homevisited
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.HomeVisited]);
            }
        }

        /// <summary>
        /// Count from the IesChallengeClick key.
        /// </summary>
        public string ieschallengeclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.IesChallengeClick]);
            }
        }

        /// <summary>
        /// Count from the IesMusicClick key.
        /// </summary>
        public string iesmusicclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.IesMusicClick]);
            }
        }

        /// <summary>
        /// Location-click count. poiaddressclick is a different key.
        /// </summary>
        public string locationclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LocationClick]);
            }
        }

        /// <summary>
        /// Shopping count. shoppingcost and shoppingratio are its stored companions.
        /// </summary>
        public string shopping
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.Shopping]);
            }
        }

        /// <summary>
        /// Conversion ratio as a stored percentage figure rendered with DoublePercent; conv and
        /// display are not divided here.
        /// </summary>
        public string convratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ConvRatio]);
            }
        }

        /// <summary>
        /// Shopping cost, rendered with Double like the other cost columns.
        /// </summary>
        public string shoppingcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ShoppingCost]);
            }
        }

        /// <summary>
        /// Cost per conversion, stored rather than computed as cost divided by conv.
        /// </summary>
        public string convcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ConvCost]);
            }
        }

        /// <summary>
        /// Activation cost, the Double companion of active.
        /// </summary>
        public string activecost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ActiveCost]);
            }
        }

        /// <summary>
        /// Registration cost, the Double companion of register.
        /// </summary>
        public string registercost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.RegisterCost]);
            }
        }

        /// <summary>
        /// Registration ratio, rendered with DoublePercent.
        /// </summary>
        public string registerratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.RegisterRatio]);
            }
        }

        /// <summary>
        /// Shopping ratio, rendered with DoublePercent.
        /// </summary>
        public string shoppingratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ShoppingRatio]);
            }
        }

        /// <summary>
        /// Deep-conversion ratio, rendered with DoublePercent and read from its own key.
        /// </summary>
        public string deepconvratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.DeepConvRatio]);
            }
        }

        /// <summary>
        /// Deep-conversion cost, rendered with Double.
        /// </summary>
        public string deepconvcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.DeepConvCost]);
            }
        }

        /// <summary>
        /// Download-start ratio, the percentage companion of downloadstart.
        /// </summary>
        public string downloadstartratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.DownloadStartRatio]);
            }
        }

        /// <summary>
        /// Download-start cost, rendered with Double.
        /// </summary>
        public string downloadstartcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.DownloadStartCost]);
            }
        }

        /// <summary>
        /// Download ratio, rendered with DoublePercent.
        /// </summary>
        public string downloadratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.DownloadRatio]);
            }
        }

        /// <summary>
        /// Download cost, rendered with Double.
        /// </summary>
        public string downloadcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.DownloadCost]);
            }
        }

        /// <summary>
        /// Install cost, rendered with Double.
        /// </summary>
        public string installcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.InstallCost]);
            }
        }

        /// <summary>
        /// Install ratio, rendered with DoublePercent.
        /// </summary>
        public string installratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.InstallRatio]);
            }
        }

        /// <summary>
        /// Activation ratio, rendered with DoublePercent.
        /// </summary>
        public string activeratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ActiveRatio]);
            }
        }

        /// <summary>
        /// First of the attribution conversion columns. The counts use Long and their costs below
        /// use Double.
        /// </summary>
        public string attributionconvert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionConvert]);
            }
        }

        /// <summary>
        /// Attribution deep-conversion count, rendered with Long.
        /// </summary>
        public string attributiondeepconvert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionDeepConvert]);
            }
        }

        /// <summary>
        /// Attribution conversion cost, rendered with Double.
        /// </summary>
        public string attributionconvertcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionConvertCost]);
            }
        }

        /// <summary>
        /// Attribution deep-conversion cost, rendered with Double.
        /// </summary>
        public string attributiondeepconvertcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionDeepConvertCost]);
            }
        }

        /// <summary>
        /// Next-day open cost, the Double companion of attributionnextdayopencnt.
        /// </summary>
        public string attributionnextdayopencost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionNextDayOpenCost]);
            }
        }

        /// <summary>
        /// Next-day open ratio, rendered with DoublePercent.
        /// </summary>
        public string attributionnextdayopenratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.AttributionNextDayOpenRatio]);
            }
        }

        /// <summary>
        /// A 30-day attribution count keyed separately from wechatlogincount below.
        /// </summary>
        public string attributionwechatlogin30dcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionWechatLogin30dCount]);
            }
        }

        /// <summary>
        /// Login count from the WechatLoginCount key. wechatlogincost is its cost column.
        /// </summary>
        public string wechatlogincount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.WechatLoginCount]);
            }
        }

        /// <summary>
        /// Live-room pay-order cost. It is cast to double? and uses Double, while
        /// lubanlivepayordercount below is a Long count.
        /// </summary>
        public string lubanlivepayorderstatcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LubanLivePayOrderStatCost]);
            }
        }

        /// <summary>
        /// Live-room pay-order count, rendered with Long.
        /// </summary>
        public string lubanlivepayordercount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLivePayOrderCount]);
            }
        }

        /// <summary>
        /// Live-room product-click count, rendered with Long.
        /// </summary>
        public string lubanliveclickproductcnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveClickProductCnt]);
            }
        }

        /// <summary>
        /// Count from the LubanLiveSlidecartClickCnt key.
        /// </summary>
        public string lubanliveslidecartclickcnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }

        /// <summary>
        /// Gift amount, a money figure, so it uses Double while the gift count below uses Long.
        /// </summary>
        public string lubanlivegiftamount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LubanLiveGiftAmount]);
            }
        }

        /// <summary>
        /// Gift count, rendered with Long.
        /// </summary>
        public string lubanlivegiftcnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveGiftCnt]);
            }
        }

        /// <summary>
        /// Live-room share count, kept apart from the general share column.
        /// </summary>
        public string lubanlivesharecnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveShareCnt]);
            }
        }

        /// <summary>
        /// Live-room comment count, kept apart from the general comment column.
        /// </summary>
        public string lubanlivecommentcnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveCommentCnt]);
            }
        }

        /// <summary>
        /// Fans-club join count, rendered with Long.
        /// </summary>
        public string livefansclubjoincnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LiveFansClubJoinCnt]);
            }
        }

        /// <summary>
        /// Live-room follow count, kept apart from the general follow column.
        /// </summary>
        public string lubanlivefollowcnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveFollowCnt]);
            }
        }

        /// <summary>
        /// Count of one-minute watches, rendered with Long.
        /// </summary>
        public string livewatchoneminutecount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LiveWatchOneMinuteCount]);
            }
        }

        /// <summary>
        /// Live-room enter count, rendered with Long.
        /// </summary>
        public string lubanliveentercnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanLiveEnterCnt]);
            }
        }

        /// <summary>
        /// Order ROI is rendered with Double, not DoublePercent, so it is treated like an amount
        /// rather than like the ratio columns. attributionwechatpay30droi makes the same choice.
        /// </summary>
        public string lubanorderroi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LubanOrderRoi]);
            }
        }

        /// <summary>
        /// Order amount, rendered with Double.
        /// </summary>
        public string lubanorderstatamount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LubanOrderStatAmount]);
            }
        }

        /// <summary>
        /// Order count, rendered with Long.
        /// </summary>
        public string lubanordercnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LubanOrderCnt]);
            }
        }

        /// <summary>
        /// POI address-click count, rendered with Long.
        /// </summary>
        public string poiaddressclick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PoiAddressClick]);
            }
        }

        /// <summary>
        /// POI collect count, rendered with Long.
        /// </summary>
        public string poicollect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PoiCollect]);
            }
        }

        /// <summary>
        /// Redirect-to-shop count, distinct from redirect.
        /// </summary>
        public string redirecttoshop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.RedirectToShop]);
            }
        }

        /// <summary>
        /// Seven-day attributed game-pay count. Its cost is the next column.
        /// </summary>
        public string attributiongamepay7dcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionGamePay7dCount]);
            }
        }

        /// <summary>
        /// Seven-day attributed game-pay cost, rendered with Double.
        /// </summary>
        public string attributiongamepay7dcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionGamePay7dCost]);
            }
        }

        /// <summary>
        /// Count read from AttributionActivePay7dPerCount. Despite "Per" in the key, it is cast to
        /// long? and rendered with Long, not as a percentage.
        /// </summary>
        public string attributionactivepay7dpercount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionActivePay7dPerCount]);
            }
        }

        /// <summary>
        /// Cost column for the GameAddiction count, rendered with Double.
        /// </summary>
        public string gameaddictioncost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.GameAddictionCost]);
            }
        }

        /// <summary>
        /// Ratio column for the GameAddiction count, read from the GameAddictionRation key as
        /// spelled and rendered with DoublePercent.
        /// </summary>
        public string gameaddictionration
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.GameAddictionRation]);
            }
        }

        /// <summary>
        /// Active-pay cost, rendered with Double.
        /// </summary>
        public string activepaycost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ActivePayCost]);
            }
        }

        /// <summary>
        /// Active-pay ratio, rendered with DoublePercent.
        /// </summary>
        public string activepayratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ActivePayRatio]);
            }
        }

        /// <summary>
        /// Loan-completion cost, rendered with Double.
        /// </summary>
        public string loancompletioncost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LoanCompletionCost]);
            }
        }

        /// <summary>
        /// Loan-completion ratio, rendered with DoublePercent.
        /// </summary>
        public string loancompletionratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.LoanCompletionRatio]);
            }
        }

        /// <summary>
        /// PreLoanCredit cost, rendered with Double.
        /// </summary>
        public string preloancreditcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.PreLoanCreditCost]);
            }
        }

        /// <summary>
        /// LoanCredit cost, rendered with Double.
        /// </summary>
        public string loancreditcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LoanCreditCost]);
            }
        }

        /// <summary>
        /// LoanCredit ratio, rendered with DoublePercent.
        /// </summary>
        public string loancreditratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.LoanCreditRatio]);
            }
        }

        /// <summary>
        /// Game-pay cost. gamepaycount comes next as its Long count.
        /// </summary>
        public string gamepaycost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.GamePayCost]);
            }
        }

        /// <summary>
        /// Game-pay count, rendered with Long.
        /// </summary>
        public string gamepaycount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.GamePayCount]);
            }
        }

        /// <summary>
        /// Login cost for wechatlogincount, rendered with Double.
        /// </summary>
        public string wechatlogincost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.WechatLoginCost]);
            }
        }

        /// <summary>
        /// Thirty-day attribution login cost, the Double companion of
        /// attributionwechatlogin30dcount.
        /// </summary>
        public string attributionwechatlogin30dcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionWechatLogin30dCost]);
            }
        }

        /// <summary>
        /// First-pay count. The 30-day attribution version is the next column.
        /// </summary>
        public string wechatfirstpaycount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.WechatFirstPayCount]);
            }
        }

        /// <summary>
        /// Thirty-day attributed first-pay count, rendered with Long.
        /// </summary>
        public string attributionwechatfirstpay30dcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }

        /// <summary>
        /// First-pay cost, rendered with Double.
        /// </summary>
        public string wechatfirstpaycost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.WechatFirstPayCost]);
            }
        }

        /// <summary>
        /// Thirty-day attributed first-pay cost, rendered with Double.
        /// </summary>
        public string attributionwechatfirstpay30dcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }

        /// <summary>
        /// First-pay ratio, rendered with DoublePercent.
        /// </summary>
        public string wechatfirstpayratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.WechatFirstPayRatio]);
            }
        }

        /// <summary>
        /// Thirty-day attributed first-pay ratio, rendered with DoublePercent.
        /// </summary>
        public string attributionwechatfirstpay30dratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }

        /// <summary>
        /// Pay amount, a money figure rendered with Double.
        /// </summary>
        public string wechatpayamount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.WechatPayAmount]);
            }
        }

        /// <summary>
        /// Thirty-day attributed pay amount, rendered with Double.
        /// </summary>
        public string attributionwechatpay30damount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionWechatPay30dAmount]);
            }
        }

        /// <summary>
        /// Thirty-day ROI, which uses Double like lubanorderroi rather than the percentage helper.
        /// </summary>
        public string attributionwechatpay30droi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.AttributionWechatPay30dRoi]);
            }
        }

        /// <summary>
        /// Effective-phone count, read from its own key rather than filtered from phone.
        /// </summary>
        public string phoneeffective
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.PhoneEffective]);
            }
        }

        /// <summary>
        /// Valid-play cost, rendered with Double.
        /// </summary>
        public string validplaycost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.ValidPlayCost]);
            }
        }

        /// <summary>
        /// Valid-play ratio, rendered with DoublePercent.
        /// </summary>
        public string validplayratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.ValidPlayRatio]);
            }
        }

        /// <summary>
        /// Wi-Fi play ratio, rendered with DoublePercent.
        /// </summary>
        public string wifiplayratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.WifiPlayRatio]);
            }
        }

        /// <summary>
        /// Play-over ratio, a stored percentage not derived from play100feedbreak.
        /// </summary>
        public string playoverratio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.PlayOverRatio]);
            }
        }

        /// <summary>
        /// Advanced-creative form submits, rendered with Long.
        /// </summary>
        public string advancedcreativeformsubmit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.AdvancedCreativeFormSubmit]);
            }
        }

        /// <summary>
        /// Card-show count, rendered with Long.
        /// </summary>
        public string cardshow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.CardShow]);
            }
        }

        /// <summary>
        /// Message-action count, kept apart from message.
        /// </summary>
        public string messageaction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.MessageAction]);
            }
        }

        /// <summary>
        /// First of the click-target counters (landing page, shop window, website, download, call),
        /// all rendered with Long.
        /// </summary>
        public string clicklandingpage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickLandingPage]);
            }
        }

        /// <summary>
        /// Count from the ClickShopwindow key.
        /// </summary>
        public string clickshopwindow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickShopwindow]);
            }
        }

        /// <summary>
        /// Website-click count, rendered with Long.
        /// </summary>
        public string clickwebsite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickWebsite]);
            }
        }

        /// <summary>
        /// Download-click count, distinct from the download and downloadstart columns.
        /// </summary>
        public string clickdownload
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickDownload]);
            }
        }

        /// <summary>
        /// Count from the ClickCallDy key.
        /// </summary>
        public string clickcalldy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ClickCallDy]);
            }
        }

        /// <summary>
        /// Live-component click count. Its cost and rate follow as Double and DoublePercent
        /// columns.
        /// </summary>
        public string livecomponentclickcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.LiveComponentClickCount]);
            }
        }

        /// <summary>
        /// Live-component click cost, rendered with Double.
        /// </summary>
        public string livecomponentclickcost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[AccountReportStatis.LiveComponentClickCost]);
            }
        }

        /// <summary>
        /// Live-component click rate, rendered with DoublePercent.
        /// </summary>
        public string livecomponentclickrate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.LiveComponentClickRate]);
            }
        }

        /// <summary>
        /// Approval count, rendered with Long.
        /// </summary>
        public string approvalcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.ApprovalCount]);
            }
        }

        /// <summary>
        /// First rental-order count, rendered with Long.
        /// </summary>
        public string firstrentalordercount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.FirstRentalOrderCount]);
            }
        }

        /// <summary>
        /// First-order count, rendered with Long.
        /// </summary>
        public string firstordercount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.FirstOrderCount]);
            }
        }

        /// <summary>
        /// Count from the CommuteFirstPayCount key.
        /// </summary>
        public string commutefirstpaycount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.CommuteFirstPayCount]);
            }
        }

        /// <summary>
        /// Last report column, a Long count. New columns follow the same shape: a key from
        /// AccountReportStatis, a nullable cast, and the DisplayHelper method that matches that
        /// cast.
        /// </summary>
        public string submitcertificationcount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?)base[AccountReportStatis.SubmitCertificationCount]);
            }
        }
    }
}
