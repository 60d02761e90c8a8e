/*
 * Extends ReportTtBaseIndex with five volatile int fields, each -1 until set. Its ToModel builds a
 * PlanTtReport through the base ToReport, using the auth, and then stamps the auth's account id on
 * it.
 */
namespace QuaveNor.Model
{
    public class PlanTtReportIndex : ReportTtBaseIndex
    {
        /// <summary>The row's report of the account (008 Toutiao Download's file export).</summary>
        public PlanTtReport ToModel(int row, string[] fields, Auth auth)
        {
            var m = ToReport<PlanTtReport>(auth);
            // The assignment comes after ToReport returns, so auth.AccountId replaces any
            // AccountId that ToReport set.
            m.AccountId = auth.AccountId;
            return m;
        }

        internal volatile int day51 = -1;
        internal volatile int ad_id51 = -1;
        internal volatile int adgroup_status51 = -1;
        internal volatile int total_play51 = -1;
        internal volatile int five_seconds_play51 = -1;
    }
}
