using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    public partial class WordEditSource
    {
        /// <summary>
        /// 计划
        /// </summary>
        public static Dictionary<string, SeniorEditModel> PlanEditSource;
        /// <summary>
        /// 分组
        /// </summary>
        public static Dictionary<string, SeniorEditModel> GroupEditSource;
        /// <summary>
        /// 关键词
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordEditSource;
        /// <summary>
        /// 创意
        /// </summary>
        public static Dictionary<string, SeniorEditModel> IdeaEditSource;

        /// <summary>
        /// 推广皇冠样式
        /// </summary>
        public static Dictionary<string, SeniorEditModel> CrownStyleEditSource;
        /// <summary>
        /// 创意 皇冠属性
        /// </summary>
        public static Dictionary<string, SeniorEditModel> CrownListEditSource;
        /// <summary>
        /// 创意 皇冠关键词分类属性
        /// </summary>
        public static Dictionary<string, SeniorEditModel> CrownCommonKeyEditSource;
    }
}
