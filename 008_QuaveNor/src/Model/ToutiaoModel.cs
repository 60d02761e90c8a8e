namespace QuaveNor.Model
{
    /// <summary>
    /// A custom-action condition pairs a behaviour category id with a day window. Both are
    /// nullable, so an unset value can be told apart from zero.
    /// </summary>
    public class IncludeCustomActionsItem
    {
        /// <summary>
        /// 行为天数
        /// </summary>
        public int? Days { get; set; }

        /// <summary>
        /// 行为分类id
        /// </summary>
        public long? Code { get; set; }
    }


    /// <summary>
    /// 投放电商定向类
    /// </summary>
    public class DpaProductTarget
    {
        /// <summary>
        /// 商品目录名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 表示定向类型，PRODUCT_CATALOG表示通过商品目录进行定向
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 定向关系，ANY表示or
        /// </summary>
        public string Rule { get; set; }

        /// <summary>
        /// 定向取值，用于标识商品目录ID
        /// </summary>
        public string Value { get; set; }
    }
}
