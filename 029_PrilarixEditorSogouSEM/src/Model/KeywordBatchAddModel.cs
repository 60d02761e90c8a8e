using Prilarix.Editor.SogouSEM.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// A record for one keyword in a batch add. It is tied to its parents only through PlanId and
    /// GroupId.
    /// </summary>
    public class KeywordBatchAddModel
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public string Keyword { get; set; }
        public long KeywordId { get; set; }
        /// <summary>
        /// A plain int, so any value is accepted here.
        /// </summary>
        public int MatchType { get; set; }
        public double Price { get; set; }
        public string PcDestinationUrl { get; set; }
        public string MobileDestinationUrl { get; set; }
        public EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
    }
}
