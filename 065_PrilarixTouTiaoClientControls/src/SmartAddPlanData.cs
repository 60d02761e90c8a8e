/*
 * Holds the settings for one smart-delivery plan as a mutable data object: template name, bid type
 * and CPA, budget, timing, schedule and flow-control options. Only TemplateName raises
 * PropertyChanged when set, so a bound view refreshes for that property alone while the others
 * change silently. Copy builds a new instance from the current values.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuaveNor.Toutiao;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;

namespace Prilarix.TouTiao.Client.Controls
{
    public class SmartAddPlanData : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for TemplateName, written through the setter so each change is announced.
        /// </summary>
        private string _tname;
        public string TemplateName
        {
            get { return _tname; }
            // CallerMemberName supplies "TemplateName" as the property name; old and new values
            // are not compared, so assigning the same text still raises the event.
            set { _tname = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// 智能计划加速落地页 ,0:不加速，1:极速加速
        /// </summary>
        public ESmartddLanding SmartAddLanding { get; set; }
        /// <summary>
        /// 智能投放出价类型是CPA时，不同投放目标 CPA 取值不同
        /// </summary>
        public EMarketingPurpose SmartAddMarketingPurpose { get; set; } = EMarketingPurpose.HUODAO;

        /// <summary>
        /// Plain backing field; unlike TemplateName, the GroupType setter stores the value without
        /// notifying.
        /// </summary>
        private ECampaignType groupType;
        public ECampaignType GroupType
        {
            get
            {
                return groupType;
            }
            set
            {
                groupType = value;
            }
        }
        /// <summary>
        /// 智能投放出价类型
        /// </summary>
        public EAutoBidType? SmartBidType { get; set; }

        /// <summary>
        ///  智能投放uo指定CPA数值：AUTO_BID时生效且设置此值，会只投超出此CPA数值的流量，若不传，默认以优化目标CPA投放。单位：分
        /// </summary>
        public int? AdjustCpa { get; set; }

        /// <summary>
        /// 计划投放时段类型
        /// </summary>
        public EGroupPutInTimeType? ScheduleType { get; set; }

        /// <summary>
        /// 流速控制方式
        /// </summary>
        public EGroupPutInSpeedType? FlowControlMode { get; set; }
        /// <summary>
        /// 直达链接
        /// </summary>
        public string DeepExternalAction { get; set; }

        /// <summary>
        /// Since the constructor sets nothing, these keep their defaults until assigned: Budget is
        /// 0, BudgetMode is the enum's zero value, and the nullable times are null.
        /// </summary>
        public double Budget { get; set; }
        public EBudgetType BudgetMode { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public PlanSchedule[] ScheduleTime { get; set; }
        /// <summary>
        /// 如果是：SCHEDULE_FIXED则设置时间段
        /// </summary>
        public double? ScheduleFixedRange { get; set; }
        public int? IsIntelligent { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            // The null-conditional call does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 创建一个对象副本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmartAddPlanData Copy()
        {
            // The copy shares the same ScheduleTime array reference and gets no PropertyChanged
            // subscribers, so setting TemplateName here raises the event only on the new,
            // unsubscribed object.
            return new SmartAddPlanData()
            {
                TemplateName = TemplateName,
                SmartBidType = SmartBidType,
                AdjustCpa = AdjustCpa,
                FlowControlMode = FlowControlMode,
                DeepExternalAction = DeepExternalAction,
                Budget = Budget,
                BudgetMode = BudgetMode,
                ScheduleType = ScheduleType,
                StartTime = StartTime,
                EndTime = EndTime,
                ScheduleTime = ScheduleTime,
                ScheduleFixedRange = ScheduleFixedRange,
                IsIntelligent = IsIntelligent,
                SmartAddLanding = SmartAddLanding,
                SmartAddMarketingPurpose = SmartAddMarketingPurpose,
                GroupType = GroupType,
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SmartAddPlanData()
        {
        }
    }
}
