namespace Prilarix.ExControl
{
    /// <summary>
    /// Selection state for one ad account. AccID is the key the selector stores results under.
    /// </summary>
    public class ExAutoSelectedAndroidApp
    {
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccID { get; set; }
        /// <summary>
        /// APPID
        /// </summary>
        public long appId { get; set; }
        /// <summary>
        /// APP名称
        /// </summary>
        public string AppName { get; set; } = "点击选择APP";
        /// <summary>
        /// 渠道
        /// </summary>
        public long channelId { get; set; }
    }
}
