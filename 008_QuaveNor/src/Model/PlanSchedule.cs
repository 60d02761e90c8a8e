/*
 * Holds a Week value and an Hour array, which has 24 slots by default or hNum slots on request,
 * and can duplicate itself.
 */
using System.Linq;

namespace QuaveNor.Model
{
    public class PlanSchedule
    {
        public PlanSchedule()
        {
            Hour = new int[24];
        }
        /// <summary>
        /// A negative hNum makes the array allocation throw.
        /// </summary>
        public PlanSchedule(int hNum)
        {
            Hour = new int[hNum];
        }
        public int Week { get; set; }
        public int[] Hour { get; set; }
        /// <summary>
        /// The copy's Hour is a new array of the source's length (a length of 48 stays 48), or null
        /// if Hour is null. Edits to the copy's array therefore never reach the original.
        /// </summary>
        public PlanSchedule Copy()
        {
            return new PlanSchedule()
            {
                Hour = null==Hour?null:Hour.Select(a=>a).ToArray(),
                Week = Week,
            };
        }
    }
}
