namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Creative settings that apply to every plan in the run.
    /// </summary>
    public class BatchAddRulePublicItem
    {
        /// <summary>
        /// 创意样式：0 通用样式 1 统一样式 2 其他设置
        /// </summary>
        public int ShowMode { get; set; }
        /// <summary>
        /// 监测点击链接
        /// </summary>
        public string ClickMonitorUrl { get; set; }
        /// <summary>
        /// 通用文本
        /// </summary>
        public string CommonSource { get; set; }

        public BatchAddRulePublicItem()
        {
            // New runs start with the unified style (1). 0 is the common style and 2 is other
            // settings.
            this.ShowMode = 1;
        }
    }
}
