using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One search keyword of a Toutiao plan, as the Toutiao data methods store it (025 DataMethods.Keyword:
    /// Keyword and KeywordList rows); written from those callers. An add or edit answer lists the
    /// keywords the platform took in SuccessList.
    /// </summary>
    [Serializable]
    public class KeywordInfo
    {
        public long KeywordId { get; set; }

        public long GroupId { get; set; }

        public long PlanId { get; set; }

        public string Word { get; set; }

        public long WordId { get; set; }

        public double Bid { get; set; }

        public string BidType { get; set; }

        public string MatchType { get; set; }

        public bool IsPause { get; set; }

        /// <summary>
        /// The keywords an add or edit call succeeded for; null when the answer lists none.
        /// </summary>
        public DatasErrorOrSuccess[] SuccessList { get; set; }

        /// <summary>
        /// The keywords an add or edit call refused, with the reason (065 KeywordControl logs them).
        /// </summary>
        public System.Collections.Generic.List<DatasErrorOrSuccess> ErrorList { get; set; }
    }

    /// <summary>
    /// One keyword of an add or edit answer (KeywordInfo.SuccessList); written from 025 DataMethods.Keyword.
    /// </summary>
    [Serializable]
    public class DatasErrorOrSuccess
    {
        public long KeywordId { get; set; }

        public long GroupId { get; set; }

        public long PlanId { get; set; }

        public string Word { get; set; }

        public double Bid { get; set; }

        public string BidType { get; set; }

        public string MatchType { get; set; }

        public bool IsPause { get; set; }

        /// <summary>
        /// Why the platform refused the keyword (entries of KeywordInfo.ErrorList).
        /// </summary>
        public string ErrorReason { get; set; }
    }
}
