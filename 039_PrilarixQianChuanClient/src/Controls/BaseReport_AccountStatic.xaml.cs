/*
 * Wraps one account's statistics record as a grid row and exposes each column as a display string,
 * alongside a screen whose refresh stores the queried date span. The row class reads its
 * identifiers from DBIndex and its metric values through the indexer it inherits from
 * ExGridDataItem. Counts are formatted with DisplayHelper.Long, amounts and ratios with
 * DisplayHelper.Double, and rates with DisplayHelper.DoublePercent. Every row's day column is
 * resolved on each read through the static DayProvider delegate. By default that delegate returns
 * the static range that BaseReport_AccountStatic.RefreshData writes, so rows show whatever span
 * the latest refresh of any instance stored.
 */
using System;
using Prilarix.ExControl;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// One grid row per account record; every property is get-only and recomputed on each read, so
    /// nothing is cached between reads.
    /// </summary>
    public class BaseReportAccountStaticItem : ExGridDataItem
    {
        /// <summary>
        /// The key joins platform and account id with an underscore, so platid 3 and accountid 1001
        /// give "3_1001"; the separator keeps pairs such as 1 and 23 apart from 12 and 3.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid;
        }

        public int platid
        {
            get
            {
                // Read straight from DBIndex on each get, so this column and the platform part of
                // GetKey always agree.
                return base.DBIndex.Plat;
            }
        }

        public long accountid
        {
            get
            {
                // Together with platid this forms the row key built in GetKey.
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            get
            {
                // The direct cast lets a null column through to the check below, while a value
                // stored as any non-string type throws InvalidCastException here.
                var name = (string)this[Prilarix.Data.V3.QianChuan.Account.AccountName];
                // A missing name becomes an empty string, so the grid cell never receives null.
                return name != null ? name.ToString() : "";
            }
        }

        public string device
        {
            get
            {
                // The same constant for every row; no record field is read.
                return "0";
            }
        }

        public string day
        {
            get
            {
                // Resolved at read time, not at construction, so rows created before a refresh
                // show the new range once they are re-read; replacing DayProvider changes the day
                // of all rows at once.
                return BaseReport_AccountStatic.DayProvider.Invoke();
            }
        }

        public string display
        {
            get
            {
                // The unboxing cast to long? accepts only null or a boxed long; a column boxed as
                // int or any other type throws InvalidCastException instead of being converted.
                // How null is shown is left to DisplayHelper.Long.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Display]);
            }
        }

        public string click
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Click]);
            }
        }

        public string cost
        {
            get
            {
                // The same unboxing rule holds for double?: a boxed float or decimal throws rather
                // than being widened.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Cost]);
            }
        }

        public string ctr
        {
            get
            {
                // Rates go through DoublePercent, unlike cpc and cpm below, which use plain Double
                // formatting.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CTR]);
            }
        }

        public string cpc
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CPM]);
            }
        }

        public string conv
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Conv]);
            }
        }

        public string convcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.ConvCost]);
            }
        }

        public string convratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.ConvRatio]);
            }
        }

        public string payordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderCount]);
            }
        }

        public string payorderamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderAmount]);
            }
        }

        public string prepayandpayorderroi
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayAndPayOrderRoi]);
            }
        }

        public string prepayordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderCount]);
            }
        }

        public string prepayorderamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderAmount]);
            }
        }

        public string createordercount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderCount]);
            }
        }

        public string createorderamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderAmount]);
            }
        }

        public string createorderroi
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderRoi]);
            }
        }

        /// <summary>
        /// The engagement counts from here on use Long formatting, so each stored column must be a
        /// boxed long or null.
        /// </summary>
        public string dyfollow
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyFollow]);
            }
        }

        public string dyshare
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyShare]);
            }
        }

        public string dycomment
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyComment]);
            }
        }

        public string dylike
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.DyLike]);
            }
        }

        public string lubanliveentercnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveEnterCnt]);
            }
        }

        public string livewatchoneminutecount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveWatchOneMinuteCount]);
            }
        }

        public string livefansclubjoincnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveFansClubJoinCnt]);
            }
        }

        public string lubanliveslidecartclickcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }

        public string lubanliveclickproductcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveClickProductCnt]);
            }
        }

        public string lubanlivecommentcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveCommentCnt]);
            }
        }

        public string lubanlivesharecnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveShareCnt]);
            }
        }

        public string lubanlivegiftcnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftCnt]);
            }
        }

        public string lubanlivegiftamount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftAmount]);
            }
        }

        public string livepayordercostperorder
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.LivePayOrderCostPerOrder]);
            }
        }

        public string totalplay
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.TotalPlay]);
            }
        }

        public string playduration3s
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.PlayDuration3s]);
            }
        }

        public string play25feedbreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play25FeedBreak]);
            }
        }

        public string play50feedbreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play50FeedBreak]);
            }
        }

        public string play75feedbreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.Play75FeedBreak]);
            }
        }

        public string playover
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.QianChuan.AccountReportStatis.PlayOver]);
            }
        }

        /// <summary>
        /// Percent-formatted like ctr, while the play counts above it use Long formatting.
        /// </summary>
        public string playoverratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.QianChuan.IdeaReportStatis.PlayOverRatio]);
            }
        }
    }
}

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_AccountStatic.xaml 的交互逻辑: written from its caller (BaseReportControl), which
    /// only creates it, shows it and unloads it.
    /// </summary>
    public partial class BaseReport_AccountStatic : MainControlContent
    {
        /// <summary>
        /// The queried range shown on every row of the statistics (its day column), as the last
        /// refresh set it.
        /// </summary>
        static string _range = "";

        /// <summary>
        /// A replaceable static delegate shared by every row of every instance; by default it
        /// returns _range, and assigning another function changes the day column everywhere on the
        /// next read.
        /// </summary>
        internal static System.Func<string> DayProvider = () => _range;

        public BaseReport_AccountStatic()
        {
            // Loads the layout declared in the XAML for this partial class; it must run before any
            // named element from the markup is used.
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the MainControlContent hook and only updates the shared range string; rows
        /// pick it up the next time their day property is read.
        /// </summary>
        public override void RefreshData()
        {
            // Both bounds are written as a four-digit year, two-digit month and two-digit day
            // joined by a tilde. Because _range is static, refreshing any instance changes the day
            // shown by rows of all instances.
            _range = _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
        }
    }
}
