namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Paging query for programmatic creatives by id. A null Page or PageSize falls back to the
    /// defaults 1 and 50.
    /// </summary>
    public class ProgramIdeaList
    {
        /// <summary>
        /// 程序化创意id列表, 如 [2258]
        /// </summary>
        public long[] Ids { get; set; }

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
