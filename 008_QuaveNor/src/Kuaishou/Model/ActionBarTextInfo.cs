using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 行动号召文案
    /// </summary>
    public class ActionBarTextInfo
    {
        /// <summary>
        /// 推广类型
        /// </summary>
        public EPlanType PlanType { get; set; }

        /// <summary>
        /// 文案
        /// </summary>
        public string[] ActionBarText { get; set; }
    }
}
