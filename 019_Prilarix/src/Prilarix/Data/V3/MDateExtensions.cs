using System;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// report.Date.GetDate() as QuaveNor.DataMethods splits a report day into its stored year, month,
    /// day and week: Tools.GetDate.
    /// </summary>
    public static class MDateExtensions
    {
        public static MDate GetDate(this DateTime date) => Tools.GetDate(date);
    }
}
