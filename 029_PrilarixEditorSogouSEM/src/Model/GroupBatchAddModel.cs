using Prilarix.Editor.SogouSEM.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// A record for one ad group in a batch add. PlanId links it to its campaign. Nothing here
    /// checks that the link or the URLs are valid.
    /// </summary>
    public class GroupBatchAddModel
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public string GroupName { get; set; }
        public string MobileFinalUrl { get; set; }
        public string PcFinalUrl { get; set; }
        public long GroupId { get; set; }
        /// <summary>
        /// Held as a double, so decimal bids may not be exact.
        /// </summary>
        public double MaxPrice { get; set; }
        public EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
    }
}
