namespace QuaveNor.Model
{
    /// <summary>
    /// MPGetInfoType
    /// </summary>
    public class MPGetInfoType
    {
        /// <summary>
        /// 微信认证id
        /// </summary>
        public string WechatAccountId { get; set; }
        /// <summary>
        /// 微信认证昵称
        /// </summary>
        public string WechatAccountName { get; set; }
        /// <summary>
        /// 微信系统判别状态，通过/拒绝/审核中
        /// </summary>
        public string SystemStatus { get; set; }
        /// <summary>
        /// 系统行业
        /// </summary>
        public long SystemIndustryId { get; set; }
        /// <summary>
        /// 行业名
        /// </summary>
        public string IndustryName { get; set; }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 联系人手机号
        /// </summary>
        public string ContactPersonTelephone { get; set; }
        /// <summary>
        /// 经营类目
        /// </summary>
        public string BusinessType { get; set; }
        /// <summary>
        /// 曝光公众号文章的内容介绍
        /// </summary>
        public string BusinessContent { get; set; }
        /// <summary>
        /// 不通过的原因
        /// </summary>
        public string RejectMessage { get; set; }
    }
}
