using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// The join keys by which the search-word statistics (DataMethods.StatisAccount to DataMethods.StatisKeyword) left-join the three
    /// conversion reports onto SearchwordList: the same five columns as the SearchwordReport joins
    /// in DataMethods.StatisSearchword (device, day, keyword, creative and search word).
    /// </summary>
    public partial class DataMethods
    {
        private static ColumnPair[] ConvertReportJoinPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SearchwordJoinPairs(HuiChuan.ConvertReport.Device, HuiChuan.ConvertReport.Day, HuiChuan.ConvertReport.KeywordId, HuiChuan.ConvertReport.IdeaId, HuiChuan.ConvertReport.Searchword); }
        }

        private static ColumnPair[] ConvertCustomReportJoinPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SearchwordJoinPairs(HuiChuan.ConvertCustomReport.Device, HuiChuan.ConvertCustomReport.Day, HuiChuan.ConvertCustomReport.KeywordId, HuiChuan.ConvertCustomReport.IdeaId, HuiChuan.ConvertCustomReport.Searchword); }
        }

        private static ColumnPair[] LandingPageReportJoinPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SearchwordJoinPairs(HuiChuan.LandingPageReport.Device, HuiChuan.LandingPageReport.Day, HuiChuan.LandingPageReport.KeywordId, HuiChuan.LandingPageReport.IdeaId, HuiChuan.LandingPageReport.Searchword); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ColumnPair[] SearchwordJoinPairs(Column device, Column day, Column keywordId, Column ideaId, Column searchword)
        {
            return new ColumnPair[]
            {
                new ColumnPair(HuiChuan.SearchwordList.Device, device),
                new ColumnPair(HuiChuan.SearchwordList.Day, day),
                new ColumnPair(HuiChuan.SearchwordList.KeywordId, keywordId),
                new ColumnPair(HuiChuan.SearchwordList.IdeaId, ideaId),
                new ColumnPair(HuiChuan.SearchwordList.Searchword, searchword)
            };
        }
    }
}
