namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 定向包类型
    /// </summary>
    public class TargetingPackageType
    {

        /// <summary>
        /// 投放计划id
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// 投放计划名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 定向推广目标
        /// </summary>
        public int? ObjectiveType { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        public int? OptTarget { get; set; }

        /// <summary>
        /// 具体定向
        /// </summary>
        public Targeting Content { get; set; }

        /// <summary>
        /// 定向包组名称
        /// </summary>
        public string TargetingGroupName { get; set; }

        /// <summary>
        /// 覆盖规模
        /// </summary>
        public int? CoverageSize { get; set; }
        /// <summary>
        /// 计划数量
        /// </summary>
        public int? CampaignNum { get; set; }
    }
}
