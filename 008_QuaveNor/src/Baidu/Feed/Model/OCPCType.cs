namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// 高阶转化深度优化
    /// </summary>
    public partial class OCPCType
    {
        /// <summary>
        /// appTransId 高阶深度
        /// </summary>
        public long? AppTransId { get; set; }
        /// <summary>
        /// 转化类型 0下载激活 1表单留单 3拨打电话 8使用页内预约组件 21表单提交唤起微信小程序 24通过微信加好友 26校园认证 28商品下单 31点击唤起微信小程序 33通过企微加好友 35商品点击回传 51红包领取 201网站建站 202小游戏 700百度直播预约 701百度直播支付
        /// </summary>
        public int? TransFrom { get; set; }
        /// <summary>
        /// OCPC目标出价
        /// </summary>
        public double? OcpcBid { get; set; }
        /// <summary>
        /// 落地页URL
        /// </summary>
        public string LpUrl { get; set; }
        /// <summary>
        /// ocpc转化类型
        /// </summary>
        public int? TransType { get; set; }
        /// <summary>
        /// OCPC优化目标
        /// </summary>
        public int? OcpcLevel { get; set; }
        /// <summary>
        /// 智优出价-新版智优优化将无需关闭配置
        /// </summary>
        public bool? IsSkipStageOne { get; set; }
        /// <summary>
        /// 点击付费（0，默认）	展现免费（1）	展现付费1（6）	展现付费2（7）	展现付费3（8）	OCPC手动过期付费，暂不支持（9）
        /// </summary>
        public int? PayMode { get; set; }
        /// <summary>
        /// 是否开启深度转化目标 更多信息
        /// </summary>
        public bool? OptimizeDeepTrans { get; set; }
        /// <summary>
        /// 深度解目标出价
        /// </summary>
        public double? DeepOcpcBid { get; set; }
        /// <summary>
        /// 深度转化类型
        /// </summary>
        public int? DeepTransType { get; set; }
        // The monitor address 020 DataMethods writes into GroupOcpcSetting.MontiorURL.
        public string MonitorURL { get; set; }
    }
}
