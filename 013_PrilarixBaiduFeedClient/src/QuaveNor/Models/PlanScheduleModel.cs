namespace QuaveNor.Models
{
    /// <summary>
    /// One day of a plan's schedule as the Baidu feed client reads and writes it: the weekday
    /// (1 to 7) and 24 hour flags, 1 for an hour that is on.
    /// </summary>
    public class PlanScheduleModel
    {
        public int week { get; set; }

        public int[] hour { get; set; }
    }
}
