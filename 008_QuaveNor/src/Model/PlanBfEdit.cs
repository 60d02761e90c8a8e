using System;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    /// <summary>
    /// 更新百度的计划参数
    /// </summary>
    public class PlanBfEdit
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 计划的推广商品
        /// </summary>
        public int? Subject { get; set; }

        /// <summary>
        /// 下载项的应用
        /// </summary>
        public QuaveNor.Baidu.Feed.Model.AppinfoType Appinfo { get; set; }

        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 投放时段
        /// </summary>
        public PlanSchedule[] Schedule { get; set; }

        /// <summary>
        /// 预算中心
        /// </summary>
        public int? Bgtctltype { get; set; }

        /// <summary>
        /// 预算类型
        /// </summary>
        public int? BsType { get; set; }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 推广目标
        /// </summary>
        public int? Objective { get; set; }

        /// <summary>
        /// 营销目标 (013 ExportHelper/MFastAdd: 1, or 4 for 商品推广)
        /// </summary>
        public int? CampaignType { get; set; }

        /// <summary>
        /// eShop类型 (013 ExportHelper: "1" for an e-commerce store plan)
        /// </summary>
        public string EshopType { get; set; }

        /// <summary>
        /// A shallow copy, as 013 MFastAdd.Copy takes one of its plan.
        /// </summary>
        public PlanBfEdit Copy() => (PlanBfEdit)MemberwiseClone();
    }
}
