/*
 * Wraps one split row of a search-word report as an ISearchwordReportAdapter. The constructor
 * passes the fields and a SearchwordReportIndex to BasicAdapterFileBaidu. Each property except
 * Device converts its column through an Index entry each time it is read. ToModel gathers the
 * identifiers, names, idea texts, traffic figures and match type into a SearchwordReport.
 */
using System;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Baidu.Feed;

namespace QuaveNor.Baidu
{
    public class AdapterSearchwordReportFile : BasicAdapterFileBaidu<SearchwordReportIndex>, ISearchwordReportAdapter
    {
        #region constructor
        public AdapterSearchwordReportFile(string[] values, SearchwordReportIndex index) : base(values, index) { }        
        #endregion

        #region property
        /// <summary>
        /// Device stays 0 until the caller assigns it, and ToModel copies the value held at call
        /// time.
        /// </summary>
        public int Device { [MethodImpl(MethodImplOptions.AggressiveInlining)] get; [MethodImpl(MethodImplOptions.AggressiveInlining)] set; }

        public long PlanId => ToLong(Index.SplitPlanId);

        public long GroupId => ToLong(Index.SplitGroupId);

        public long SearchwordId => ToLong(Index.SplitKeywordId);

        public string Searchword => ToValueOriginal(Index.SplitSearchword);

        public DateTime Date => ToDateTime(Index.SplitDate);

        public int Display => ToInt(Index.SplitDisplay);

        public int Click => ToInt(Index.SplitClick);

        public double Cost => ToDouble(Index.SplitCost);

        public double AvgRank => ToDouble(Index.SplitAvgRank);

        public long IdeaId => ToLong(Index.SplitIdeaId);

        public long KeywordId => ToLong(Index.SplitKeywordId);
        
        public string PlanName => ToValueOriginal(Index.SplitPlanName);

        public string GroupName => ToValueOriginal(Index.SplitGroupName);

        public string IdeaTitle => ToValueOriginal(Index.SplitIdeaTitle);

        public string IdeaDesc1 => ToValueOriginal(Index.SplitIdeaDesc1);

        public string IdeaDesc2 => ToValueOriginal(Index.SplitIdeaDesc2);

        public string Keyword => ToValueOriginal(Index.SplitKeyword);

        /// <summary>
        /// MatchType goes through TotValue, unlike the other text columns here, which use
        /// ToValueOriginal.
        /// </summary>
        public string MatchType => TotValue(Index.SplitMatchType);

        #endregion

        #region public
        /// <summary>
        /// Each call to ToModel builds a new SearchwordReport and reads each copied property once.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public SearchwordReport ToModel()
        {
            return new SearchwordReport
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                Keyword = Keyword,
                IdeaDesc1 = IdeaDesc1,
                IdeaDesc2 = IdeaDesc2,
                IdeaId = IdeaId,
                IdeaTitle = IdeaTitle,
                PlanName = PlanName,
                GroupName = GroupName,
                Searchword = Searchword,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                AvgRank = AvgRank,
                MatchType = MatchType
            };
        }
        #endregion
    }
}
