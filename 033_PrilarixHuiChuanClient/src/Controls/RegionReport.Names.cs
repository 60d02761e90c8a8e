// Names the region report screens (RegionReportControl and its eight RegionReport_* views) read and no part
// declares, written from those calls: the four statistics rows, the advanced-search filter key, the column-title
// suffixes and texts, the account-province module number, and Close on each view.
using System.Linq;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    // The statistics rows (RegionReport_*Statis LoadData: SearchCache.GetIndexs<T>): the grid reads their cells by
    // column, so each row is its key, in the form of the sibling day rows (GroupProvDayItem, AccountCityDayItem):
    // platform, account and the row's key parts joined by "_".
    public class AccountCityStatisItem : ExGridDataItem
    {
        public override string GetKey() => RegionStatisRowKey.Of(this);
    }

    public class AccountProvStatisItem : ExGridDataItem
    {
        public override string GetKey() => RegionStatisRowKey.Of(this);
    }

    public class GroupCityStatisItem : ExGridDataItem
    {
        public override string GetKey() => RegionStatisRowKey.Of(this);
    }

    public class GroupProvStatisItem : ExGridDataItem
    {
        public override string GetKey() => RegionStatisRowKey.Of(this);
    }

    internal static class RegionStatisRowKey
    {
        internal static string Of(ExGridDataItem row)
        {
            var parts = row.Key == null ? new string[0] : row.Key.Select(k => (string)k);
            return row.DBIndex.Plat + "_" + row.DBIndex.ID + "_" + string.Join("_", parts);
        }
    }

    // SearchMark.CustomerWhere (RegionReport_AccountCityStatis): the grid's custom-filter title of an advanced
    // search, the one the built report screens give (FilterCustomWhereKey.AdvSearch).
    internal static class SearchMark
    {
        internal const string CustomerWhere = JwDataGridFilterCustomType.AdvSearch;
    }

    // DataGridStatisType (RegionReport_AccountCityStatis's column titles): the name endings that get "(%)" or
    // "(元)". No value shown: the built statistics tables' rate ("ctr") and average-price ("cpc") columns, and
    // any "rate" column (a choice).
    internal static class DataGridStatisType
    {
        internal const string RateRead = "ctr";
        internal const string Avg = "cpc";
        internal const string RatePrice = "rate";
    }

    // CommonConstraint (RegionReport_AccountProvStatis): the account switch texts of its state column (1 on, 2
    // paused) and its column-title suffixes. No value shown: the texts the member names give, and the built
    // statistics tables' rate ("ctr", %), price-per-click ("cpc", 元) and price-per-thousand ("cpm", 元) columns
    // (a choice).
    internal static class CommonConstraint
    {
        internal const string AccountSwitch_启用 = "启用";
        internal const string AccountSwitch_暂停 = "暂停";
        internal const string RateSuffix = "ctr";
        internal const string RateSuffixText = "(%)";
        internal const string QualitySuffix = "cpc";
        internal const string QualitySuffixText = "(元)";
        internal const string WeightSuffix = "cpm";
        internal const string WeightSuffixText = "(元)";
    }

    // MModuleType (RegionReport_AccountProvStatis's search key): no value shown, the first number (a choice).
    internal enum MModuleType
    {
        AccountProvStatisReport = 0,
    }

    public partial class RegionReport_AccountProvStatis
    {
        // The grid's custom-filter title of an advanced search, as SearchMark.CustomerWhere.
        private const string AdvSearch_CustomWhereID = JwDataGridFilterCustomType.AdvSearch;

        internal void Close() => _SearchCache?.ClearCache();
    }

    // Close (RegionReportControl.DoClose): each view drops the rows its search cache holds.
    public partial class RegionReport_AccountCityDay
    {
        internal void Close() => _SearchCache_Report?.ClearCache();
    }

    public partial class RegionReport_AccountCityStatis
    {
        internal void Close() => _SearchCache?.ClearCache();
    }

    public partial class RegionReport_AccountProvDay
    {
        internal void Close() => _CacheDataSource?.ClearCache();
    }

    public partial class RegionReport_GroupCityDay
    {
        internal void Close() => mSearchCache?.ClearCache();
    }

    public partial class RegionReport_GroupCityStatis
    {
        internal void Close() => m_SearchCache?.ClearCache();
    }

    public partial class RegionReport_GroupProvDay
    {
        internal void Close() => _SearchCache?.ClearCache();
    }

    public partial class RegionReport_GroupProvStatis
    {
        internal void Close() => _searchCache?.ClearCache();
    }
}

namespace Prilarix.HuiChuan
{
    // Settings.Logger (RegionReport_AccountCityDay's error log): the client's shared log under that name.
    internal static class Settings
    {
        internal static log4net.ILog Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }

    // HuiChuan.Module.Module_10_AdvSearch (RegionReport_AccountCityDay): the key its advanced-search filter is set
    // under; the number its name gives.
    internal enum Module
    {
        Module_10_AdvSearch = 10,
    }
}
