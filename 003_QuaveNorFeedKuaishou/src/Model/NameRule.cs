namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 计划、广告组、创意的自动命名规则，可以配置命名前后缀。启用该功能后，新建计划、广告组、创意将会使用自动生成的默认名称，用户可修改进行命名
    /// </summary>
    public class NameRule
    {
        /// <summary>
        /// 是否启用
        /// <para>-true: 启用</para>
        /// <para>-false: 禁用</para>
        /// </summary>
        public bool? RuleEnable { get; set; }

        /// <summary>
        /// 计划的名称
        /// </summary>
        public string PlanNameRule { get; set; }

        /// <summary>
        /// 广告组的名称
        /// </summary>
        public string GroupNameRule { get; set; }

        /// <summary>
        /// 创意的名称
        /// </summary>
        public string IdeaNameRule { get; set; }
    }
}
