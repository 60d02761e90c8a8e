/*
 * Wraps one row of a Sogou search-word report file and exposes its columns as typed values. The
 * row arrives as an array of string fields, together with an index object that says which position
 * holds each column. Every expression-bodied property converts its field through a base-class
 * helper each time it is read, so no parsed value is cached. ToModel gathers these values into a
 * SearchwordReport.
 */
using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    public class AdapterSearchwordReportFile : BasicAdapterFileSogou<SearchwordReportIndex>, IAdapterFile, global::QuaveNor.Interface.ISDKModel<SearchwordReport>
    {
        public AdapterSearchwordReportFile(string[] values, SearchwordReportIndex index) : base(values, index)
        {
        }
        /// <summary>
        /// Device is the only value not taken from the row. It stays 0 unless a caller sets it
        /// before calling ToModel, which copies whatever value it holds.
        /// </summary>
        private int _Device;
        public int Device { get => _Device; set => _Device = value; }
        public long PlanId => ToLong(Index.PlanId);
        public long GroupId => ToLong(Index.GroupId);
        public long SearchwordId => ToLong(Index.KeywordId);
        public string Searchword => ToValueOriginal(Index.Searchword);
        public DateTime Date => ToDateTime(Index.Date);
        public int Display => ToInt(Index.Views);
        public int Click => ToInt(Index.Clicks);
        public double Cost => ToDouble(Index.Cost);
        public double AvgRank => ToDouble(Index.AvgRank);
        public long IdeaId => ToLong(Index.CreativeId);
        public long KeywordId => ToLong(Index.KeywordId);
        public string Keyword => ToValueOriginal(Index.Keyword);

        public string MatchType => TotValue(Index.MatchType);

        public string IdeaTitle => TotValue(Index.IdeaTitle);

        public string IdeaDesc1 => TotValue(Index.IdeaDesc1);

        public string IdeaDesc2 => TotValue(Index.IdeaDesc2);

        public string PlanName => TotValue(Index.PlanName);

        public string GroupName => TotValue(Index.GroupName);

        public string PcDestinationUrl => TotValue(Index.PcDestinationUrl);

        public string MbDestinationUrl => TotValue(Index.MbDestinationUrl);

        /// <summary>
        /// Builds a new SearchwordReport on each call. Because the properties are recomputed on
        /// access, every call parses all the row's fields again rather than reusing earlier
        /// results.
        /// </summary>
        public SearchwordReport ToModel()
        {
            return new SearchwordReport()
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                Keyword = Keyword,
                IdeaId = IdeaId,
                Searchword = Searchword,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                AvgRank = AvgRank,
                IdeaTitle = IdeaTitle,
                IdeaDesc1 = IdeaDesc1,
                IdeaDesc2 = IdeaDesc2,
                PlanName = PlanName,
                GroupName = GroupName,
                MatchType = MatchType,
                PcDestinationUrl = PcDestinationUrl,
                MbDestinationUrl = MbDestinationUrl
            };
        }
    }
}
