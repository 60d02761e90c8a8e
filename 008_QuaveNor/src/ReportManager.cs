namespace QuaveNor
{
    /// <summary>
    /// Report rules shared by the data layers. Written from its callers (Prilarix.BllSEM, Data.V3.SEM
    /// and Data.V3.Huichuan summarise keyword and search-word reports only "if IsSearch(auth.Plat)");
    /// partial, so that the report download members its other callers name can stand beside it.
    /// SplitDownReport is written from its callers (039 ReportControl/BaseReportControl, the 009 and
    /// 047 downloads).
    /// </summary>
    public static partial class ReportManager
    {
        /// <summary>
        /// Announces a report job's progress as it starts; the history task lists (063 V4 HistoryTask,
        /// 027 and 032 HistoryTaskManager) add it as a task.
        /// </summary>
        public static event System.Action<Prilarix.Common.IProgress> GenReportEvent;

        /// <summary>
        /// 拆分下载报表: the range of down cut into consecutive copies of at most the given number of
        /// days each, from its first day (the report screens and downloads ask each slice on its own).
        /// </summary>
        public static System.Collections.Generic.IEnumerable<DownReport> SplitDownReport(DownReport down, int days)
        {
            for (var start = down.StartDate; start <= down.EndDate; start = start.AddDays(days))
            {
                var item = down.Copy();
                item.StartDate = start;
                item.EndDate = start.AddDays(days - 1) < down.EndDate ? start.AddDays(days - 1) : down.EndDate;
                yield return item;
            }
        }

        /// <summary>
        /// Whether the platform is a search platform, whose accounts carry keyword and search-word
        /// reports: the search engines (Baidu, 360, Sogou, Shenma and Shenma mobile) and HuiChuan,
        /// whose database keeps keyword and search-word tables as well.
        /// </summary>
        /// <summary>
        /// The report types whose stored data a report download of rTypes rewrites, which the
        /// report screens clear before a new download: rTypes itself, and every report type when
        /// it is null or empty (as DownReport reads an empty list).
        /// </summary>
        public static System.Collections.Generic.List<EReportType> GetAllRelationRType(EPlatform plat, System.Collections.Generic.List<EReportType> rTypes)
        {
            if (rTypes == null || rTypes.Count == 0)
            {
                // An alias member (group = Group…) stands once: each type's data is cleared once.
                return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct((EReportType[])System.Enum.GetValues(typeof(EReportType))));
            }
            return new System.Collections.Generic.List<EReportType>(rTypes);
        }

        public static bool IsSearch(EPlatform plat)
        {
            switch (plat)
            {
                case EPlatform.Baidu:
                case EPlatform.Qh360:
                case EPlatform.Sogou:
                case EPlatform.Velsalix:
                case EPlatform.Velsalix2:
                case EPlatform.HuiChuan:
                    return true;
                default:
                    return false;
            }
        }
    }
}
