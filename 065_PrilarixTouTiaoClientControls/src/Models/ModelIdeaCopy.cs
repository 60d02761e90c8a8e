using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 创意标签 (the idea tag that plan copy carries from source to target). Written from its callers:
    /// ModuleIdeaTagInterest.GetValue fills it, ModuleCopyPlan shows Descript and copies it on.
    /// </summary>
    public class ModelIdeaCopy
    {
        /// <summary>
        /// 创意标签关键词
        /// </summary>
        public List<string> adKeywords { get; set; }

        /// <summary>
        /// 三级行业id
        /// </summary>
        public int? thirdIndustryId { get; set; }

        /// <summary>
        /// 三级行业名称
        /// </summary>
        public string thirdIndustryName { get; set; }

        /// <summary>
        /// 显示文字
        /// </summary>
        public string Descript { get; set; }
    }
}
