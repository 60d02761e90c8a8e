using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 推广计划的创建或修改界面，内部应用，修改操作的数据模型
    /// </summary>
    public class PlanEditCommonModel
    {
        public PlanEditCommonModel()
        {
            // -1 marks a region type that has not been set; CreateDefault gives the real defaults.
            RegionType = -1;
            KeywordRegionType = -1;
        }
        /// <summary>
        /// 投放地域类型--默认为 "平台智能筛选"= 2
        /// </summary>
        public int RegionType { get; set; }
        /// <summary>
        /// 投放地域列表(新选的地域)
        /// </summary>
        public int[] RegionCode { get; set; }


        /// <summary>
        /// Defaults are region type 2 and keyword region type 0, with no region codes; the comments
        /// below name 2 as the keyword default, but this code uses 0.
        /// </summary>
        internal static PlanEditCommonModel CreateDefault() {
            return new PlanEditCommonModel 
                { RegionType =2,
                RegionCode  = null,
                KeywordRegionType  = 0,
                KeywordRegionCode  =null
                };
        }


        /// <summary>
        /// 关键词投放地域类型-- 默认= 平台智能筛选2
        /// 自定义投放地域时无效
        /// </summary>
        public int KeywordRegionType { get; set; }
        /// <summary>
        ///关键词投放地域类型-- 默认= 平台智能筛选2时
        ///关键词投放地域列表(新选的地域)--自定义投放地域时有效
        ///自定义投放地域时无效
        /// </summary>
        public int[] KeywordRegionCode { get; set; }


    }
}
