/*
 * Holds an int, a long and three lists of long ids for filtering. Each is a settable property
 * backed by a private field, without validation.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.ExControl.Models
{
    public class MExLeftTreeFilter
    {
        private int platValue;
        private long accIdValue;
        /// <summary>
        /// The lists stay null until assigned. The setter stores the caller's list reference, so
        /// later changes to that list show through here.
        /// </summary>
        private List<long> ids;
        private List<long> planIds;
        private List<long> halfPlanIds;

        public int plat { [MethodImpl(MethodImplOptions.NoInlining)]get => platValue; [MethodImpl(MethodImplOptions.NoInlining)]set => platValue = value; }
        public long accId { [MethodImpl(MethodImplOptions.NoInlining)]get => accIdValue; [MethodImpl(MethodImplOptions.NoInlining)]set => accIdValue = value; }
        public List<long> Ids { [MethodImpl(MethodImplOptions.NoInlining)]get => ids; [MethodImpl(MethodImplOptions.NoInlining)]set => ids = value; }
        public List<long> PlanIds { [MethodImpl(MethodImplOptions.NoInlining)]get => planIds; [MethodImpl(MethodImplOptions.NoInlining)]set => planIds = value; }
        public List<long> HalfPlanIds { [MethodImpl(MethodImplOptions.NoInlining)]get => halfPlanIds; [MethodImpl(MethodImplOptions.NoInlining)]set => halfPlanIds = value; }
    }
}
