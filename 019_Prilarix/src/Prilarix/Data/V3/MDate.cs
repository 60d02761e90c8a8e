namespace Prilarix.Data.V3
{
    /// <summary>
    /// A date as the report tables store it: year, month, day and week counters from the start
    /// date (see <see cref="Tools.GetDate"/>). Written from its callers.
    /// </summary>
    public class MDate
    {
        public int Year { get; set; }

        public int Month { get; set; }

        public int Day { get; set; }

        public int Week { get; set; }
    }
}
