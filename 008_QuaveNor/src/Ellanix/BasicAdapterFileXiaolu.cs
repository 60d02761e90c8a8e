/*
 * Supplies the cell-reading rules used by the report adapters. A column position is looked up in
 * the row, and an out-of-range position yields an empty string. TotValue turns the placeholder
 * "--" into an empty string before the typed converters parse it with a fallback of zero.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Ellanix
{
    public class BasicAdapterFileXiaolu<T> : BasicAdapterFile<T>
    {
        public BasicAdapterFileXiaolu(string[] values, T index) : base(values, index)
        {
        }

        protected override string ToValueOriginal(int index)
        {
            // Negative positions and positions past the end of the row both give an empty string
            // instead of an IndexOutOfRangeException.
            if (index <= -1 || index >= Values.Length)
            {
                return string.Empty;
            }
            return Values[index];
        }

        protected override int ToInt(int index)
        {
            return MyConvert.ToInt(TotValue(index), 0);
        }

        protected override long ToLong(int index)
        {
            return MyConvert.ToLong(TotValue(index), 0L);
        }

        protected override double ToDouble(int index)
        {
            return MyConvert.ToDouble(TotValue(index), 0d);
        }

        protected override DateTime ToDateTime(int index)
        {
            return MyConvert.ToDateTime(TotValue(index));
        }

        // Written from the abstract base: the report files are read through ToLong/ToDateTime only.
        protected override string[] ToArray(int index)
        {
            // For example, "1;2;;3" gives ["1","2","3"], because empty pieces are dropped.
            return TotValue(index).Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected override int[] ToIntArray(int index)
        {
            return Array.ConvertAll(ToArray(index), v => MyConvert.ToInt(v, 0));
        }

        protected override bool ToBool(int index)
        {
            // Only a case-insensitive "true" gives true, so "1", an empty cell or "--" all give
            // false.
            return string.Equals("true", TotValue(index), StringComparison.OrdinalIgnoreCase);
        }

        // The report files have no schedule or region columns.
        protected override PlanSchedule[] ToSchedule(int index)
        {
            throw new NotSupportedException();
        }

        protected override int[] ToRegionTarget(int index)
        {
            throw new NotSupportedException();
        }

        protected override string TotValue(int index)
        {
            var value = ToValueOriginal(index);
            // "--" is matched exactly, so variants such as " --" with spaces are passed on
            // unchanged.
            if (value.Equals("--"))
            {
                return string.Empty;
            }
            return value;
        }
    }
}
