/*
 * Presents one account-per-day report row to a grid as a set of read-only string properties. Each
 * property reads one column from the row through the base ExGridDataItem indexer, unboxes the
 * value to a nullable long or double, and hands it to a DisplayHelper formatter, so the formatting
 * is chosen per column and redone on every read. Identity comes from two places: the platform and
 * account ids in base.DBIndex, and the elements of base.Key, which GetKey joins into one string
 * and day turns into a date. The class keeps no state of its own and derives everything from the
 * base row each time.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    using System;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Toutiao;
    using Prilarix.ExControl;

    /// <summary>
    /// The class declares no fields, so every value lives in the base row. Adding a column means
    /// adding one getter that reads the right TouTiao column, uses an unboxing cast that matches
    /// the column's stored type, and picks Long, Double or DoublePercent for display.
    /// </summary>
    public class BaseReportAccountDayItem : ExGridDataItem
    {
        /// <summary>
        /// NoInlining is set on this override and on every property getter in the class, which
        /// stops the JIT from inlining any of them into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins platid, accountid, Key[1] and Key[0], in that order, with the same StringTable
            // entry between each pair. Two rows share a key only when all four parts match. Key[1]
            // is placed before Key[0], the reverse of their index order. For example, platid 2,
            // accountid 1001, Key[1] "a" and Key[0] "b" give "2", sep, "1001", sep, "a", sep, "b"
            // run together, where sep is that table string. A null element cast to string adds
            // nothing, because string concatenation treats null as empty.
            return this.platid.ToString() + StringTable.Get(7750) + this.accountid.ToString() + StringTable.Get(7750) + ((string) base.Key[1]) + StringTable.Get(7750) + ((string) base.Key[0]);
        }

        /// <summary>
        /// Platform number taken straight from the base row's DBIndex, and used as the first part
        /// of GetKey.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read on each access, so the value follows whatever DBIndex the base row holds at
                // that moment. Nothing is cached here.
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account id from DBIndex, kept as a long. GetKey formats it with long.ToString, which
        /// adds no padding or group separators to the digits.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Comes from the same DBIndex as platid, so the pair describes one account on one
                // platform.
                return base.DBIndex.ID;
            }
        }

        /// <summary>
        /// Text for the account-name column, with a fixed table string used when the row carries no
        /// name.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is a reference cast. A null column value gives null and goes to the
                // fallback below, while a value of any non-string type throws InvalidCastException
                // here.
                string str = (string) base[TouTiao.Account.AccountName];
                // Only null is checked, so an empty string passes and is returned as is rather
                // than being replaced by the fallback.
                if (str != null)
                {
                    // ToString on a string returns that same string, so this returns the stored
                    // name unchanged.
                    return str.ToString();
                }
                // Reached only when the account-name column is null.
                return StringTable.Get(6446);
            }
        }

        /// <summary>
        /// Returns the same table string for every row. The base row is not read, so this column
        /// shows one value across the whole grid.
        /// </summary>
        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringTable.Get(26068);
            }
        }

        /// <summary>
        /// The row's date is built from the element at Key[0], not from a report column.
        /// </summary>
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Key[0] is unboxed to int, so it must hold a boxed int; any other boxed type, a
                // long for example, throws InvalidCastException. DateTimeHelper.GetDateTimeByDay
                // turns that number into a DateTime, which is formatted with a format string taken
                // from StringTable, so that table entry sets the text layout.
                return DateTimeHelper.GetDateTimeByDay((int) base.Key[0]).ToString(StringTable.Get(6928));
            }
        }

        /// <summary>
        /// Display count. This is one of the few columns formatted with DisplayHelper.Long rather
        /// than Double.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unboxing to long? succeeds only for a boxed long or for null. A value stored as
                // a boxed int or double throws InvalidCastException, so this column's stored type
                // has to stay long.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReport.Display]);
            }
        }

        /// <summary>
        /// Click count, formatted through DisplayHelper.Long like display.
        /// </summary>
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same unboxing rule as display: the stored value has to be a boxed long or null.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReport.Click]);
            }
        }

        /// <summary>
        /// Cost. From here on, most AccountReport columns are unboxed to double? and passed to
        /// DisplayHelper.Double.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unboxing to double? accepts only a boxed double or null. A boxed float, decimal,
                // int or long throws InvalidCastException, even though those types convert
                // implicitly when they are not boxed.
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Cost]);
            }
        }

        /// <summary>
        /// Click-through rate. It is one of only two columns routed through
        /// DisplayHelper.DoublePercent; the other is livecomponentclickrate near the end.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The stored double reaches the percent formatter unchanged, so any scaling to a
                // percentage happens inside DisplayHelper.DoublePercent and not here.
                return DisplayHelper.DoublePercent((double?) base[TouTiao.AccountReport.CTR]);
            }
        }

        /// <summary>
        /// Formatted with the plain double formatter rather than the percent one, unlike ctr just
        /// above.
        /// </summary>
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter does no arithmetic from cost and click. It shows whatever value the
                // CPC column already holds.
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.CPC]);
            }
        }

        /// <summary>
        /// Read the same way as cpc: a stored value passed through DisplayHelper.Double, with
        /// nothing derived from display or cost.
        /// </summary>
        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.CPM]);
            }
        }

        /// <summary>
        /// Count-like columns such as this one still go through DisplayHelper.Double, so they must
        /// be stored as doubles. display and click, by contrast, must be stored as longs.
        /// </summary>
        public string downloadFinish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadFinish]);
            }
        }

        /// <summary>
        /// Same pattern: one AccountReport column, unboxed to double? and formatted by
        /// DisplayHelper.Double.
        /// </summary>
        public string active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Active]);
            }
        }

        public string form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Form]);
            }
        }

        /// <summary>
        /// install, register, conv and deepConv below each read their own column. No getter reads
        /// another getter, so their order in the class has no effect.
        /// </summary>
        public string install
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Install]);
            }
        }

        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Register]);
            }
        }

        /// <summary>
        /// Conversion count as stored. convcost and convratio further down are separate columns and
        /// are not computed from this one.
        /// </summary>
        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Conv]);
            }
        }

        /// <summary>
        /// Deep conversion count, read independently of deepConvCost and deepConvRatio later in the
        /// class.
        /// </summary>
        public string deepConv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DeepConv]);
            }
        }

        public string updateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.UpdateTime]);
            }
        }

        /// <summary>
        /// share, comment, like and follow each read one AccountReport column through the same
        /// double formatter, and none depends on another.
        /// </summary>
        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Share]);
            }
        }

        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Comment]);
            }
        }

        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Like]);
            }
        }

        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Follow]);
            }
        }

        /// <summary>
        /// The download-start and click-install counts below follow the same double? rule. A boxed
        /// integer stored in either column would throw when unboxed.
        /// </summary>
        public string downloadStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadStart]);
            }
        }

        public string clickInstall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickInstall]);
            }
        }

        /// <summary>
        /// The attribution columns are read exactly as stored; this class computes none of them.
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionNextDayOpenCnt]);
            }
        }

        public string gameAddiction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.GameAddiction]);
            }
        }

        /// <summary>
        /// payCount goes through Double even though it is a count, so the stored type decides the
        /// cast, not the meaning of the column.
        /// </summary>
        public string payCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PayCount]);
            }
        }

        /// <summary>
        /// The loan-related counts here, and the loan cost and ratio columns later, are each a
        /// separate stored column read on demand.
        /// </summary>
        public string loanCompletion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCompletion]);
            }
        }

        public string preLoanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PreLoanCredit]);
            }
        }

        public string loanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCredit]);
            }
        }

        /// <summary>
        /// The in-app group below (uv, detail uv, cart, pay, order) shares one shape. Changing the
        /// formatter for one of them does not touch the others.
        /// </summary>
        public string inAppUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InAppUv]);
            }
        }

        public string inAppDetailUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InAppDetailUv]);
            }
        }

        public string inAppCart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InAppCart]);
            }
        }

        public string inAppPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InAppPay]);
            }
        }

        public string inAppOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InAppOrder]);
            }
        }

        /// <summary>
        /// The contact and interaction columns that start here each map one-to-one to a
        /// TouTiao.AccountReport member with the matching name.
        /// </summary>
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Phone]);
            }
        }

        public string mapSearch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.MapSearch]);
            }
        }

        public string button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Button]);
            }
        }

        public string view
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.View]);
            }
        }

        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Download]);
            }
        }

        /// <summary>
        /// Read through the indexer like the rest. The getter adds no check of its own, so a
        /// missing or wrongly typed value surfaces only as whatever the indexer or the unboxing
        /// cast produces.
        /// </summary>
        public string qq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Qq]);
            }
        }

        public string lottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Lottery]);
            }
        }

        public string vote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Vote]);
            }
        }

        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Message]);
            }
        }

        public string redirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Redirect]);
            }
        }

        public string consult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Consult]);
            }
        }

        public string wechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Wechat]);
            }
        }

        /// <summary>
        /// Phone-confirm and phone-connect are separate columns; neither getter combines them.
        /// </summary>
        public string phoneConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PhoneConfirm]);
            }
        }

        public string phoneConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PhoneConnect]);
            }
        }

        public string consultEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ConsultEffective]);
            }
        }

        /// <summary>
        /// The coupon and single-page coupon columns are read independently, with the same double
        /// formatter.
        /// </summary>
        public string coupon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Coupon]);
            }
        }

        public string couponSinglePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.CouponSinglePage]);
            }
        }

        /// <summary>
        /// The play group starts here. Totals, valid plays and the quartile break columns below are
        /// each stored values, not fractions computed from totalPlay.
        /// </summary>
        public string totalPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.TotalPlay]);
            }
        }

        public string validPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ValidPlay]);
            }
        }

        /// <summary>
        /// The 25, 50, 75 and 100 break columns are four independent reads. Nothing in this class
        /// enforces any ordering between their values.
        /// </summary>
        public string play25FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Play25FeedBreak]);
            }
        }

        public string play50FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Play50FeedBreak]);
            }
        }

        public string play75FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Play75FeedBreak]);
            }
        }

        public string play100FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Play100FeedBreak]);
            }
        }

        /// <summary>
        /// This column and playDurationSum below are read as stored. The average is not
        /// recalculated from the sum and the play count here.
        /// </summary>
        public string averagePlayTimePerPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AveragePlayTimePerPlay]);
            }
        }

        public string wifiPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WifiPlay]);
            }
        }

        public string playDurationSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PlayDurationSum]);
            }
        }

        /// <summary>
        /// The advanced-creative click and coupon columns below share the same cast and formatter
        /// as the rest of the AccountReport set.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AdvancedCreativePhoneClick]);
            }
        }

        public string advancedCreativeCounselClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AdvancedCreativeCounselClick]);
            }
        }

        public string advancedCreativeFormClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AdvancedCreativeFormClick]);
            }
        }

        public string advancedCreativeCouponAddition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AdvancedCreativeCouponAddition]);
            }
        }

        public string homeVisited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.HomeVisited]);
            }
        }

        /// <summary>
        /// The ies and location click columns that follow each read one column; renaming a property
        /// does not change which column it reads.
        /// </summary>
        public string iesChallengeClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.IesChallengeClick]);
            }
        }

        public string iesMusicClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.IesMusicClick]);
            }
        }

        public string locationClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LocationClick]);
            }
        }

        /// <summary>
        /// shopping and the shoppingCost and shoppingratio columns later are separate reads, so
        /// each can be present or null on its own.
        /// </summary>
        public string shopping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.Shopping]);
            }
        }

        /// <summary>
        /// Cost and ratio columns from here on are read as stored values. The class does not divide
        /// any pair of columns, such as cost by conv.
        /// </summary>
        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ConvCost]);
            }
        }

        /// <summary>
        /// Ratio columns like this one use DisplayHelper.Double rather than DoublePercent, so they
        /// get the plain double format and not the treatment given to ctr.
        /// </summary>
        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ConvRatio]);
            }
        }

        /// <summary>
        /// active and register cost and ratio columns each read their own stored value with the
        /// double formatter.
        /// </summary>
        public string activeCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ActiveCost]);
            }
        }

        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.RegisterCost]);
            }
        }

        public string registerratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.RegisterRatio]);
            }
        }

        public string shoppingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ShoppingCost]);
            }
        }

        public string shoppingratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ShoppingRatio]);
            }
        }

        /// <summary>
        /// The deep-conversion ratio and cost come from their own columns and are not derived from
        /// deepConv and cost.
        /// </summary>
        public string deepConvRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DeepConvRatio]);
            }
        }

        public string deepConvCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DeepConvCost]);
            }
        }

        /// <summary>
        /// The download and install ratio and cost columns below all share the double? cast. Any of
        /// them stored as another numeric type would throw on read.
        /// </summary>
        public string downloadStartRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadStartRatio]);
            }
        }

        public string downloadStartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadStartCost]);
            }
        }

        public string downloadRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadRatio]);
            }
        }

        public string downloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.DownloadCost]);
            }
        }

        public string installCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InstallCost]);
            }
        }

        public string installRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.InstallRatio]);
            }
        }

        public string activeRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ActiveRatio]);
            }
        }

        /// <summary>
        /// Attribution convert and deep-convert counts, their costs, and the next-day-open figures
        /// below are each a direct column read.
        /// </summary>
        public string attributionConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionConvert]);
            }
        }

        public string attributionDeepConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionDeepConvert]);
            }
        }

        public string attributionConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionConvertCost]);
            }
        }

        public string attributionDeepConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionDeepConvertCost]);
            }
        }

        public string attributionNextDayOpenCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionNextDayOpenCost]);
            }
        }

        public string attributionNextDayOpenRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionNextDayOpenRatio]);
            }
        }

        /// <summary>
        /// The 30-day attribution figures sit beside the plain wechat-login figures. The two are
        /// separate columns, and neither getter falls back to the other when one is null.
        /// </summary>
        public string attributionWechatLogin30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatLogin30dCount]);
            }
        }

        public string wechatLoginCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatLoginCount]);
            }
        }

        /// <summary>
        /// The luban live columns that start here are still AccountReport members, read with the
        /// double cast like the other columns around them.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLivePayOrderStatCost]);
            }
        }

        public string lubanLivePayOrderCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLivePayOrderCount]);
            }
        }

        public string lubanLiveClickProductCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveClickProductCnt]);
            }
        }

        public string lubanLiveSlidecartClickCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveSlidecartClickCnt]);
            }
        }

        public string lubanLiveGiftAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveGiftAmount]);
            }
        }

        public string lubanLiveGiftCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveGiftCnt]);
            }
        }

        public string lubanLiveShareCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveShareCnt]);
            }
        }

        public string lubanLiveCommentCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveCommentCnt]);
            }
        }

        public string liveFansClubJoinCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LiveFansClubJoinCnt]);
            }
        }

        public string lubanLiveFollowCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveFollowCnt]);
            }
        }

        public string liveWatchOneMinuteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LiveWatchOneMinuteCount]);
            }
        }

        public string lubanLiveEnterCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanLiveEnterCnt]);
            }
        }

        /// <summary>
        /// The ROI, order amount and order count are read separately. The ROI is not computed from
        /// the amount and cost here.
        /// </summary>
        public string lubanOrderRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanOrderRoi]);
            }
        }

        public string lubanOrderStatAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanOrderStatAmount]);
            }
        }

        public string lubanOrderCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LubanOrderCnt]);
            }
        }

        /// <summary>
        /// The poi and redirect-to-shop columns continue the same one-column-per-property pattern.
        /// </summary>
        public string poiAddressClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PoiAddressClick]);
            }
        }

        public string poiCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PoiCollect]);
            }
        }

        public string redirectToShop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.RedirectToShop]);
            }
        }

        /// <summary>
        /// The 7-day attribution game-pay count and cost, and the per-count value below, are
        /// independent reads.
        /// </summary>
        public string attributionGamePay7dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionGamePay7dCount]);
            }
        }

        public string attributionGamePay7dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionGamePay7dCost]);
            }
        }

        public string attributionActivePay7dPerCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionActivePay7dPerCount]);
            }
        }

        public string gameAddictionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.GameAddictionCost]);
            }
        }

        /// <summary>
        /// Paired with gameAddictionCost above, and like it read straight from its own stored
        /// column.
        /// </summary>
        public string gameAddictionRation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.GameAddictionRation]);
            }
        }

        /// <summary>
        /// The active-pay cost and ratio use the plain double formatter, like the other ratio
        /// columns.
        /// </summary>
        public string activePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ActivePayCost]);
            }
        }

        public string activePayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ActivePayRatio]);
            }
        }

        /// <summary>
        /// The loan completion and credit cost and ratio columns each read one stored value, with
        /// no arithmetic between them.
        /// </summary>
        public string loanCompletionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCompletionCost]);
            }
        }

        public string loanCompletionRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCompletionRatio]);
            }
        }

        public string preLoanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PreLoanCreditCost]);
            }
        }

        public string loanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCreditCost]);
            }
        }

        public string loanCreditRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.LoanCreditRatio]);
            }
        }

        /// <summary>
        /// gamePayCost and gamePayCount read two separate columns. Reordering these getters changes
        /// nothing, since none of them holds state.
        /// </summary>
        public string gamePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.GamePayCost]);
            }
        }

        public string gamePayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.GamePayCount]);
            }
        }

        public string wechatLoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatLoginCost]);
            }
        }

        public string attributionWechatLogin30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatLogin30dCost]);
            }
        }

        /// <summary>
        /// The wechat first-pay figures come in plain and 30-day attribution pairs for count, cost
        /// and ratio. Each of the six getters reads its own column.
        /// </summary>
        public string wechatFirstPayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatFirstPayCount]);
            }
        }

        public string attributionWechatFirstPay30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatFirstPay30dCount]);
            }
        }

        public string wechatFirstPayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatFirstPayCost]);
            }
        }

        public string attributionWechatFirstPay30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatFirstPay30dCost]);
            }
        }

        public string wechatFirstPayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatFirstPayRatio]);
            }
        }

        public string attributionWechatFirstPay30dRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatFirstPay30dRatio]);
            }
        }

        /// <summary>
        /// The pay amount, 30-day attribution amount and ROI are three separate columns. The ROI
        /// getter does not combine the other two.
        /// </summary>
        public string wechatPayAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WechatPayAmount]);
            }
        }

        public string attributionWechatPay30dAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatPay30dAmount]);
            }
        }

        public string attributionWechatPay30dRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AttributionWechatPay30dRoi]);
            }
        }

        public string phoneEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PhoneEffective]);
            }
        }

        /// <summary>
        /// The valid-play cost and ratio, and the wifi-play and play-over ratios below, are stored
        /// values shown with DisplayHelper.Double.
        /// </summary>
        public string validPlayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ValidPlayCost]);
            }
        }

        public string validPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ValidPlayRatio]);
            }
        }

        public string wifiPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.WifiPlayRatio]);
            }
        }

        public string playOverRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.PlayOverRatio]);
            }
        }

        /// <summary>
        /// Form submit and card show continue the AccountReport set with the same double cast.
        /// </summary>
        public string advancedCreativeFormSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.AdvancedCreativeFormSubmit]);
            }
        }

        public string cardShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.CardShow]);
            }
        }

        public string messageAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.MessageAction]);
            }
        }

        /// <summary>
        /// The click columns below (landing page, shopwindow, website, download, call) are the last
        /// AccountReport reads before the statistics set.
        /// </summary>
        public string clickLandingPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickLandingPage]);
            }
        }

        public string clickShopwindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickShopwindow]);
            }
        }

        public string clickWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickWebsite]);
            }
        }

        public string clickDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickDownload]);
            }
        }

        public string clickCallDy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?) base[TouTiao.AccountReport.ClickCallDy]);
            }
        }

        /// <summary>
        /// The remaining properties read TouTiao.AccountReportStatis columns instead of
        /// AccountReport, through the same base indexer, so both column sets are looked up in one
        /// row.
        /// </summary>
        public string livecomponentclickcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Back to DisplayHelper.Long. This column must be stored as a boxed long or null,
                // or the unboxing cast throws.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.LiveComponentClickCount]);
            }
        }

        public string livecomponentclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Cost from the statistics set, shown with the double formatter like the
                // AccountReport cost columns.
                return DisplayHelper.Double((double?) base[TouTiao.AccountReportStatis.LiveComponentClickCost]);
            }
        }

        public string livecomponentclickrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The second use of DoublePercent, matching ctr. The rate is passed along as
                // stored.
                return DisplayHelper.DoublePercent((double?) base[TouTiao.AccountReportStatis.LiveComponentClickRate]);
            }
        }

        public string approvalcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This count and the four below all use DisplayHelper.Long, so each needs a
                // long-typed value in the row.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.ApprovalCount]);
            }
        }

        public string firstrentalordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read independently of firstordercount just below, so the two can hold different
                // values or nulls.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.FirstRentalOrderCount]);
            }
        }

        public string firstordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.FirstOrderCount]);
            }
        }

        public string commutefirstpaycount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same long? unboxing: a boxed int in this column throws InvalidCastException
                // instead of widening to long.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.CommuteFirstPayCount]);
            }
        }

        public string submitcertificationcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last property. A new column added after it follows the same shape: choose
                // the column set, match the cast to the stored type, and choose Long, Double or
                // DoublePercent.
                return DisplayHelper.Long((long?) base[TouTiao.AccountReportStatis.SubmitCertificationCount]);
            }
        }
    }
}
