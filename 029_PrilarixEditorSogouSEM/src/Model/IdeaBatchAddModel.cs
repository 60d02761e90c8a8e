using Prilarix.Editor.SogouSEM.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// A record for one ad creative in a batch add. Its texts and its PC and mobile URLs are stored
    /// as given, with no length or format checks.
    /// </summary>
    public class IdeaBatchAddModel
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long IdeaId { get; set; }
        public string Title { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string PcDestinationUrl { get; set; }
        public string PcDisplayUrl { get; set; }
        public string MobileDestinationUrl { get; set; }
        public string MobileDisplayUrl { get; set; }
        public EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
    }
}
