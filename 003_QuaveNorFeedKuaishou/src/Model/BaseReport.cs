namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// The metrics of one Kuaishou report row: the library's Kuaishou report row (QuaveNor.Model.BasicKsReport,
    /// with Date, Device, Display, Click, Cost of BasicReport), plus the names this client's Download and the
    /// data layer (022) use: AClick (the same value as Aclick), FormCount and EventDownloadFinish.
    /// </summary>
    public class BaseReport : QuaveNor.Model.BasicKsReport
    {
        /// <summary>
        /// 行为数 (the aclick of the report): Aclick under the name the feed client sets and reads.
        /// </summary>
        public int AClick { get => Aclick; set => Aclick = value; }

        /// <summary>
        /// 表单提交数 (form_count)
        /// </summary>
        public int FormCount { get; set; }

        /// <summary>
        /// 下载完成数 (download_completed)
        /// </summary>
        public int EventDownloadFinish { get; set; }
    }

    /// <summary>
    /// Report row for one unit (ad group).
    /// </summary>
    public class GroupReport : BaseReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public string GroupName { get; set; }
    }

    /// <summary>
    /// Report row for one creative.
    /// </summary>
    public class IdeaReport : BaseReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public long IdeaId { get; set; }

        public string IdeaName { get; set; }
    }

    /// <summary>
    /// Report row for one programmed (advanced) creative's material.
    /// </summary>
    public class AdvIdeaReport : BaseReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public long IdeaId { get; set; }

        public string PhotoId { get; set; }

        public string PhotoUrl { get; set; }

        public string ImageToken { get; set; }

        public string CoverUrl { get; set; }

        public string Description { get; set; }
    }
}
