namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Paging query for plans. Null Page or PageSize leaves the defaults in the comments, 1 and 50,
    /// to apply.
    /// </summary>
    public class PlanList
    {
        /// <summary>
        /// 单元ID
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 页码，用于分页查询，默认为1
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页大小。用于分页查询，默认为50， 每一页的最大的大小为50，即50页
        /// </summary>
        public int? PageSize { get; set; }
    }
}
