namespace QuaveNor.Model
{
    /// <summary>
    /// 查询创意 input
    /// </summary>
    public class IdeaKsList
    {
        /// <summary>
        /// Ⅱ参数(可选)】【>=0】 单元/计划ID,为0则查询账户下所有的信息流夜明珠创意
        /// </summary>
        public long? PlanId
        {
            // Null and 0 differ here. Null leaves the filter unset, while 0 asks for every
            // creative under the account.
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】【>=0】
        /// 预留字段
        /// </summary>
        public long? GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】
        /// 要被查询创意的ID列表【只有设置了ID的时候才可以根据ID查询创意】；如果查不到符合条件的创意会提示“没有找到符合条件的创意资源”,必传
        /// </summary>
        public long[] Ids
        {
            // IDs are only used as a filter when this array is set. A non-empty array with no
            // matches gets the "not found" reply rather than an empty page.
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】【>=1】
        /// 查询的页码，1表示第一页，默认为1，。
        /// </summary>
        public int? Page
        {
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】【>=10】
        /// 每页多少个，默认不小于10, 分页最大为 2000, 大于 2000 页则只返回 2000 条数据。
        /// </summary>
        public int? PageSize
        {
            // Valid sizes run from 10 to 2000. A request for 2500 is still sent as is, and at most
            // 2000 rows come back.
            get;
            set;
        }
    }

    /// <summary>
    /// 查询程序化创意 input
    /// </summary>
    public class ProgramIdeaKsList
    {
        /// <summary>
        /// Ⅱ参数(可选)】
        /// 要被查询创意的ID列表
        /// </summary>
        public long[] Ids
        {
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】【>=1】
        /// 查询的页码，1表示第一页
        /// </summary>
        public int? Page
        {
            get;
            set;
        }

        /// <summary>
        /// Ⅱ参数(可选)】
        /// 每页多少个
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }
    }
}
