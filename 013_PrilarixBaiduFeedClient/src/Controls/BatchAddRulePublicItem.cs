namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 推广规则
    /// </summary>
    public class BatchAddRulePublicItem
    {
        /// <summary>
        /// 品牌词名称
        /// </summary>
        public string Brand { get; set; } = "默认品牌词";
        /// <summary>
        /// 用户画像
        /// </summary>
        public string UserPortrait { get; set; } = "默认画像";
        /// <summary>
        /// 落地页
        /// </summary>
        public string LpUrl { get; set; } = "https://";
        /// <summary>
        /// 二跳
        /// </summary>
        public string ExUrl { get; set; } = "";
        /// <summary>
        /// 炫点
        /// </summary>
        public string Url { get; set; } = "省钱就是赚钱。";

    }
}
