namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Targeting template edit. Basic targeting goes in Target and behaviour and interest targeting
    /// in BehaviorInterest, so each setting belongs in exactly one of the two.
    /// </summary>
    public class TargetEdit
    {
        /// <summary>
        /// 定向套餐ID
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// 名称, 最长20个字符,不超过10个中文字符
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 所有不携带BehaviorInterest前缀的属性表示基础属性/基础定向
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 所有携带BehaviorInterest前缀的属性表示行为兴趣定向/投放条件
        /// </summary>
        public BehaviorInterest BehaviorInterest { get; set; }
    }
}
