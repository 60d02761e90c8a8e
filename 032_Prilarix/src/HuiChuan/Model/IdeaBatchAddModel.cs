using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 创意批量新增实体类
    /// </summary>
    public class IdeaBatchAddModel
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 单元ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 创意ID
        /// </summary>
        public long IdeaId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述1
        /// </summary>
        public string Description1 { get; set; }

        /// <summary>
        /// 描述2
        /// </summary>
        public string Description2 { get; set; }

        /// <summary>
        /// PC落地URL
        /// </summary>
        public string PcDestinationUrl { get; set; }

        /// <summary>
        /// PC展现URL
        /// </summary>
        public string PcDisplayUrl { get; set; }

        /// <summary>
        /// 移动落地URL
        /// </summary>
        public string MobileDestinationUrl { get; set; }

        /// <summary>
        ///  移动展现URL
        /// </summary>
        public string MobileDisplayUrl { get; set; }

        /// <summary>
        /// 小程序URL
        /// </summary>
        public string MiniProgramUrl { get; set; }

        /// <summary>
        /// 启停状态
        /// </summary>
        public Common.EPause Pause { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public ETagType Tag { get; set; }

        /// <summary>
        /// 本地推12修改
        /// </summary>
        public string LocalStatus { get; set; }
    }
}
