using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 程序化创意样式对象
    /// </summary>
    /// <remarks>https://apidoc.sem.tencent.com/document/2_1.5/huiCreativeFeedsService_ProceduralIdeas.html</remarks>
    public class ProceduralIdeaInfo
    {
        /// <summary>
        /// PlanId and GroupId are non-nullable, so an unset value is still written to JSON as 0,
        /// unlike the nullable LogoId.
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// Set GroupId together with PlanId, because a 0 here is sent to the API as a real value.
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 素材类型
        /// </summary>
        public ComponentTypes[] ComponentTypes { get; set; }
        /// <summary>
        /// 点击二跳链接
        /// </summary>
        public string ClickMonitorUrl { get; set; }
        /// <summary>
        /// 标签ID
        /// </summary>
        public string[] Label { get; set; }
        /// <summary>
        /// 行业ID，目前支持配置百度行业ID，10个行业get /mediav3/constant/getIdeaCategory
        /// </summary>
        public int[] Industry { get; set; }
        /// <summary>
        /// logo图片选择
        /// </summary>
        public long? LogoId { get; set; }
    }
}
