namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 批量编辑人群定向
    /// </summary>
    public class HcAudienceEdit
    {
        /// <summary>
        /// 填入目标计划ID列表,目前只支持一个计划
        /// </summary>
        public long[] Ids { get; set; }  = new long[0];
        /// <summary>
        /// INCLUDE（包含),EXCLUDE（排除）
        /// </summary>
        public EAudienceTargeting AudienceType { get; set; }
        /// <summary>
        /// 当AudienceTargetingType为No时不需要audience
        /// </summary>
        public AudienceType[] Audiences { get; set; } = new AudienceType[0];
    }
}
