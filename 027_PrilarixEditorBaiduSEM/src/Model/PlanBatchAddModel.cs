/*
 * Plain mutable record for one plan in a batch add, keyed by account ID, with no validation.
 */
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class PlanBatchAddModel
    {
        public long AccountId { get; set; }
        public string PlanName { get; set; }
        public long PlanId { get; set; }
        public EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
        /// <summary>
        /// Defaults to zero, and nothing here limits its range.
        /// </summary>
        public long Repeat { get; set; }
    }
}
