/*
 * Holds five int settings, Device and two start/end pairs, behind plain get/set properties.
 * ToString joins them into one string, with the StringTable entry 3762 placed between each value.
 */
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MDateInfo
    {
        /// <summary>
        /// All five fields start at 0 until set. No setter checks its value, so a start later than
        /// its end is kept as given.
        /// </summary>
        private int device;
        private int dayStart;
        private int dayEnd;
        private int dayLastStart;
        private int dayLastEnd;

        public int Device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.device; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.device = value; }
        }

        public int DayStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dayStart; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dayStart = value; }
        }

        public int DayEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dayEnd; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dayEnd = value; }
        }

        public int DayLastStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dayLastStart; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dayLastStart = value; }
        }

        public int DayLastEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.dayLastEnd; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.dayLastEnd = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // The order is the last pair first, then the current pair, then Device, which is not
            // the declaration order. For example, with DayLastStart 1, DayLastEnd 2, DayStart 3,
            // DayEnd 4, Device 5, the result is 1 S 2 S 3 S 4 S 5, where S is entry 3762.
            return this.DayLastStart.ToString() + StringTable.StringTable.Get(3762) + this.DayLastEnd.ToString() + StringTable.StringTable.Get(3762) + this.DayStart.ToString() + StringTable.StringTable.Get(3762) + this.DayEnd.ToString() + StringTable.StringTable.Get(3762) + this.Device.ToString();
        }
    }
}
