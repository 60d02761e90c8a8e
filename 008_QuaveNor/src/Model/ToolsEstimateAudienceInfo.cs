namespace QuaveNor.Model
{
    /// <summary>
    /// 受众估算返回
    /// </summary>
    public class ToolsEstimateAudienceInfo
    {
        /// <summary>
        /// The public names are lowercase (toutiao, aweme, video, hotsoon) and differ from their
        /// backing fields; renaming them changes the serialized names if this maps to a response.
        /// </summary>
        private Coverage toutiaoCoverage;
        /// <summary>
        /// 今日头条覆盖人数
        /// </summary>
        public Coverage toutiao { get => toutiaoCoverage; set => toutiaoCoverage = value; }

        private Coverage awemeCoverage;
        /// <summary>
        /// 抖音覆盖人数
        /// </summary>
        public Coverage aweme { get => awemeCoverage; set => awemeCoverage = value; }

        private Coverage videoCoverage;
        /// <summary>
        /// 西瓜视频覆盖人数
        /// </summary>
        public Coverage video { get => videoCoverage; set => videoCoverage = value; }

        private Coverage hotsoonCoverage;
        /// <summary>
        /// 抖音火山版覆盖人数
        /// </summary>
        public Coverage hotsoon { get => hotsoonCoverage; set => hotsoonCoverage = value; }
    }

    /// <summary>
    /// 覆盖
    /// </summary>
    public class Coverage
    {
        /// <summary>
        /// A long, because audience counts can exceed the int range.
        /// </summary>
        private long num;
        /// <summary>
        /// 覆盖人数
        /// </summary>
        public long Num { get => num; set => num = value; }
    }
}
