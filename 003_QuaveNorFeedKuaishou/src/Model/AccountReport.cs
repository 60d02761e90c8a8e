/*
 * Account-level report row adding platform code, account ID and account name to BaseReport.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class AccountReport : BaseReport
    {
        public int Plat { get; set; }

        public long AccountId { get; set; }

        public string AccountName { get; set; }

        public AccountReport()
        {
            // Every new report starts at platform 7, though the public setter allows changing it.
            Plat = 7;
        }
    }
}
