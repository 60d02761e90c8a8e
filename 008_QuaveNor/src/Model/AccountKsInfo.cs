/*
 * Carries one account's values as settable properties with no behavior, and any of its scalar
 * numbers may stay null.
 */
namespace QuaveNor.Model
{
    public class AccountKsInfo
    {
        public long? UserId { get; set; }
        public long? AccountId { get; set; }
        public string AccountName { get; set; }
        public string CompanyName { get; set; }
        public int? Status { get; set; }
        public double? Balance { get; set; }
        public double? Budget { get; set; }
        public double[] DayBudgetSchedule { get; set; }
    }
}
