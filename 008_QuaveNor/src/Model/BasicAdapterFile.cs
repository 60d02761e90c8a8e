/*
 * Base for readers over a row of strings, where T names the positions; subclasses turn the string
 * at an int position into text, arrays, numbers, flags, dates, schedules or region targets.
 */
using System;

namespace QuaveNor.Model
{
    public abstract class BasicAdapterFile<T>
    {
        protected string[] Values { get; private set; }
        protected T Index { get; private set; }
        /// <summary>
        /// Stores both arguments as given, with no null or length check, so each subclass method
        /// must handle a missing row or an out-of-range position itself.
        /// </summary>
        public BasicAdapterFile(string[] values, T index)
        {
            Values = values;
            Index = index;
        }
        protected abstract string ToValueOriginal(int index);
        protected abstract string TotValue(int index);
        protected abstract string[] ToArray(int index);

        protected abstract int ToInt(int index);
        
        protected abstract int[] ToIntArray(int index);

        protected abstract bool ToBool(int index);

        protected abstract long ToLong(int index);

        protected abstract double ToDouble(int index);

        protected abstract DateTime ToDateTime(int index);
        protected abstract PlanSchedule[] ToSchedule(int index);
        protected abstract int[] ToRegionTarget(int index);

    }
}
