namespace QuaveNor.Model
{
    /// <summary>
    /// Actions to target and actions to exclude are kept as separate lists of strings.
    /// </summary>
    public class WechatAdBehavior
    {
        /// <summary>
        /// 按行为定向
        /// </summary>
        public string[] Actions { get; set; }

        /// <summary>
        /// 按行为定向屏蔽
        /// </summary>
        public string[] ExcludedActions { get; set; }
    }
}
