using QuaveNor.Lanmenia;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 修改汇川计划参数的类
    /// </summary>
    public class PlanHcEdit
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 计划名
        /// </summary>
        public string PlanName { get; set; }
        /// <summary>
        /// 推广内容类型
        /// </summary>
        public EObjectiveType? Type { get; set; }
        /// <summary>
        /// 是否暂停计划
        /// </summary>
        public bool? Paused { get; set; }
        /// <summary>
        /// 优化方式
        /// </summary>
        public EOptTarget? OptTarget { get; set; }
        /// <summary>
        /// 投放方式
        /// </summary>
        public EDelivery? Delivery { get; set; }
        /// <summary>
        /// 追踪参数
        /// </summary>
        public string TrackArgs { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 投放时间
        /// </summary>
        public Model.ScheduleType Schedule { get; set; }
        /// <summary>
        /// 计划类型
        /// </summary>
        public EChargeType? ChargeType { get; set; }
        /// <summary>
        /// 投放设备
        /// </summary>
        public List<Model.BidType> Bids { get; set; }
        /// <summary>
        /// 飞川开关
        /// </summary>
        public bool? EnableAnxt { get; set; }
        /// <summary>
        /// 计划目标
        /// </summary>
        public List<Objective> Objectives { get; set; }
        /// <summary>
        /// 定向
        /// </summary>
        public List<TargetingHc> Targetings { get; set; }
        /// <summary>
        /// 计划序号
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        /// 转换为信息类
        /// </summary>
        /// <returns></returns>
        public PlanHcInfo ToInfo()
        {
            // The lists Objectives, Targetings and Bids are passed by reference, so later changes
            // to them on this object also show in the info record. GroupId is not nullable and is
            // always carried, as zero if never set. Index is not copied. AnxtStatus becomes Run
            // only when EnableAnxt is exactly true; false and null both give the enum's default
            // value. EnableAnxt itself is still copied as is.
            return new PlanHcInfo
            {
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                PlanName = this.PlanName,
                Type = this.Type,
                Paused = this.Paused,
                OptTarget = this.OptTarget,
                Delivery = this.Delivery,
                Objectives = this.Objectives,
                TrackArgs = this.TrackArgs,
                Targetings = this.Targetings,
                Budget = this.Budget,
                Schedule = this.Schedule,
                ChargeType = this.ChargeType,
                Bids = this.Bids,
                EnableAnxt = this.EnableAnxt,
                AnxtStatus = this.EnableAnxt == true ? EAnxtStatus.Run : default(EAnxtStatus)
            };
        }
    }
}
