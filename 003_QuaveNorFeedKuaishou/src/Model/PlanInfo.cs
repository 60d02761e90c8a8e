using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Plan description as returned or built from PlanEdit. Every scalar is nullable, so a null
    /// field means not given, not zero or false.
    /// </summary>
    public class PlanInfo
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 计划id
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// 计划类型
        /// </summary>
        /// <remarks>
        /// 1-视频推广计划, 2-磁力推广计划, 3-转化推广计划, 4-视频号小店推广计划, 5-灵犀推广计划, 6-视频号联盟推广计划
        /// 当传入type为3或4的枚举值时，计划创建后将与商品库进行绑定，之后相关组件和创意引用商品将会记录曝光及转化数据。
        ///可能导致两个3或4类型计划被下发到同一个商品的情况
        /// </remarks>
        public int? PlanType { get; set; }

        /// <summary>
        /// 计划状态
        /// </summary>
        /// <remarks>AUDIT-审核中， LIVE-有效， DEL-删除， PART_DEL-部分删除</remarks>
        public EPlanStatus? Status { get; set; }

        /// <summary>
        /// 是否暂停，true-暂停，false-开启
        /// </summary>
        public bool? Pause { get; set; }

        /// <summary>
        /// 计划创建渠道代码，1-手机端， 2-PC端， 3-API端
        /// </summary>
        public int? CreateChannel { get; set; }

        /// <summary>
        /// 计划创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 计划更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 计划日预算，单位元，最小100.0元
        /// </summary>
        public double? DayBudget { get; set; }

        /// <summary>
        /// 计划日预算分时折扣
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 托管号任务id
        /// </summary>
        public long? HostingProjectId { get; set; }

        /// <summary>
        /// 托管号任务名称
        /// </summary>
        public string HostingProjectName { get; set; }
    }
}
