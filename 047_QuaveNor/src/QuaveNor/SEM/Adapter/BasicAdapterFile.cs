using Prilarix.Common;
using System;

namespace QuaveNor.SEM.Adapter
{
    /// <summary>
    /// Base of the adapters that read one row of a platform's exported CSV file (Header) by column
    /// title. Written from its one subclass, BasicAdapterFileVelsalix: each platform decides how a
    /// cell is read and converted, so the conversions are abstract here.
    /// </summary>
    public abstract class BasicAdapterFile
    {
        /// <summary>
        /// The CSV row, read by column title.
        /// </summary>
        protected CsvItems Header { get; private set; }

        protected BasicAdapterFile(CsvItems values)
        {
            Header = values;
        }

        protected abstract string ToValueOriginal(params string[] columns);

        protected abstract string ToValue(params string[] columns);

        protected abstract string[] ToArray(string[] columns, string split = ";");

        protected abstract int? ToNullableInt(params string[] columns);

        protected abstract int[] ToIntArray(string[] columns, string split = ";");

        protected abstract bool? ToNullableBool(params string[] columns);

        protected abstract long? ToNullableLong(params string[] columns);

        protected abstract double? ToNullableDouble(params string[] columns);

        protected abstract QuaveNor.Model.PlanSchedule[] ToSchedule(params string[] columns);

        protected abstract int[] ToRegionTarget(params string[] columns);

        protected abstract DateTime? ToNullableDateTime(params string[] columns);
    }
}
