/*
 * Holds a promotion plan's settings: its id and name, budget, price ratio, negative and
 * exact-negative word text with their counts, schedule, region and region type, union and pause
 * flags, tag and local status. Copy returns a field-by-field duplicate.
 */
using Prilarix.Editor.SogouSEM.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 表示推广计划
    /// </summary>
    public class MPlan
    {
        public long PlanId { get; set; }
        public string PlanName { get; set; }
        public double PlanBudget { get; set; }
        public double PriceRatio { get; set; }
        /// <summary>
        /// The counts are stored apart from the word text, and nothing in this class keeps them in
        /// step, so a change to one needs a matching change to the other.
        /// </summary>
        public string NegativeWords { get; set; }
        public int NegativeCount { get; set; }
        public string ExactNegativeWords { get; set; }
        public int ExactNegatieCount { get; set; }
        public string Schedule { get; set; }
        public string Region { get; set; }
        public int RegionType { get; set; }
        /// <summary>
        /// JoinUnion and Pause are nullable, so a plan can carry no value for them, and Copy passes
        /// a null through unchanged.
        /// </summary>
        public EJoinUnion? JoinUnion { get; set; }
        public EPause? Pause { get; set; }
        public string LocalStatus { get; set; }
        public ETagType Tag { get; set; }

        public MPlan Copy()
        {
            // Copy assigns all fifteen properties. Each one is a value type, a nullable or a
            // string, so the duplicate shares no mutable state with the original.
            return new MPlan
                {
                    JoinUnion = this.JoinUnion,
                    PlanName = this.PlanName,
                    PlanBudget = this.PlanBudget,
                    NegativeWords = this.NegativeWords,
                    NegativeCount = this.NegativeCount,
                    ExactNegativeWords = this.ExactNegativeWords,
                    ExactNegatieCount = this.ExactNegatieCount,
                    Schedule = this.Schedule,
                    Region = this.Region,
                    RegionType = this.RegionType,
                    Pause = this.Pause,
                    PriceRatio=this.PriceRatio,
                    Tag=this.Tag,
                    LocalStatus=this.LocalStatus,
                    PlanId=this.PlanId,
                };
        }
    }
}
