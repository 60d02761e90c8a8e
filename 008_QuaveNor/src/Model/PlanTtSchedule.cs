/*
 * Pairs a Week number with an Hour array that has 48 slots by default, or hNum slots when one is
 * given.
 */
namespace QuaveNor.Model
{
    public class PlanTtSchedule
    {
        public PlanTtSchedule()
        {
            Hour = new int[48];
        }
        /// <summary>
        /// An hNum of zero gives an empty array. A negative hNum makes the allocation throw
        /// OverflowException.
        /// </summary>
        public PlanTtSchedule(int hNum)
        {
            Hour = new int[hNum];
        }
        public int Week { get; set; }
        public int[] Hour { get; set; }
    }
}
