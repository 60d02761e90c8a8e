namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Paging query for creatives (003 Idea.List): the plan, group and creative filters pass straight to
    /// the creative list call; null leaves a filter out.
    /// </summary>
    public class IdeaList
    {
        public long? PlanId { get; set; }

        public long? GroupId { get; set; }

        /// <summary>
        /// 创意id列表
        /// </summary>
        public long[] Ids { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
