namespace QuaveNor.Model
{
    /// <summary>
    /// Group report map for the Tt sheet; shared columns come from ReportTtBaseIndex, and these
    /// three add the keyword, display status and type.
    /// </summary>
    public class GroupTtReportIndex : ReportTtBaseIndex
    {
        /// <summary>The row's report of the account (008 Toutiao Download's file export).</summary>
        public GroupTtReport ToModel(int row, string[] fields, Auth auth)
        {
            var m = ToReport<GroupTtReport>(auth);
            m.AccountId = auth.AccountId;
            return m;
        }

        internal volatile int Keyword = -1;
        internal volatile int DisplayStatus = -1;
        internal volatile int Type = -1;
    }
}
