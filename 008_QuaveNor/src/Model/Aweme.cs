using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaveNor.Model
{
    /// <summary>
    /// 投放的行为兴趣相关配置
    /// </summary>
    public class BehaviorOrInterest
    {
        /// <summary>
        /// Each of the three parts is a separate object, so any of them may be null when that kind
        /// of targeting is not set.
        /// </summary>
        public Interest Interest { get; set; }
        /// <summary>
        /// Despite its singular name this is an array, and each element carries its own tags,
        /// scenes, time window and intensity.
        /// </summary>
        public BehaviorEnum[] Behavior { get; set; }
        public Intention Intention { get; set; }
    }

    public class Interest
    {
        /// <summary>
        /// 行为关键词
        /// </summary>
        public string[] InttargetingTagserest { get; set; }

        /// <summary>
        /// 行为类目词
        /// </summary>
        public long[] CategoryIdList { get; set; }

        /// <summary>
        /// 行为感兴趣 - 关键词
        /// </summary>
        public string[] KeywordList { get; set; }
    }

    /// <summary>
    /// Although named like an enum, this is a class whose instances hold one behaviour rule.
    /// </summary>
    public class BehaviorEnum
    {
        /// <summary>
        /// 游戏行为关键词
        /// </summary>
        public string[] TargetingTags { get; set; }

        /// <summary>
        /// 类目词id
        /// </summary>
        public long[] CategoryIdList { get; set; }

        /// <summary>
        /// 行为关键词
        /// </summary>
        public string[] KeywordList { get; set; }

        /// <summary>
        /// 场景
        /// 视频场景 1，直播场景 4
        /// </summary>
        public int[] Scene { get; set; }

        /// <summary>
        /// 时间窗口
        /// </summary>
        public int TimeWindow { get; set; }

        /// <summary>
        /// 激烈程度
        /// </summary>
        public int[] Intensity { get; set; }
    }

    /// <summary>
    /// Unlike the string keyword lists elsewhere, these tags are numeric category ids.
    /// </summary>
    public class Intention
    {
        /// <summary>
        /// 兴趣意愿 - 行动类目词Id
        /// </summary>
        public long[] TargetingTags { get; set; }
    }
}
