namespace QuaveNor.Model
{
    /// <summary>
    /// WebsitesType
    /// </summary>
    public class WebsitesType
    {
        /// <summary>
        /// 域名
        /// <para>必填</para>
        /// </summary>
        public string WebsiteDomain { get; set; }
        /// <summary>
        /// 投放性质备案截图id
        /// <para>必填，通过Upload获取</para>
        /// </summary>
        public string IcpImageId { get; set; }
        /// <summary>
        ///  系统判别状态（通过/拒绝/审核中）
        /// </summary>
        public string SystemStatus { get; set; }
        /// <summary>
        /// 系统拒绝理由
        /// </summary>
        public string RejectMessage { get; set; }
    }
}
