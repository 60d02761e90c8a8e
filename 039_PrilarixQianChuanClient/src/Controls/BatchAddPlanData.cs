/*
 * Holds one set of batch plan-creation settings as a mutable data object: a template name plus
 * bidding, budget, schedule, marketing and keyword values typed by enums from the imported
 * namespace. Of all the properties, only TemplateName raises PropertyChanged when set. The others
 * are plain auto-properties, so listeners to this object are not told when they change. Copy
 * builds a second instance with the same values. The ScheduleTime array and the Keywords list are
 * handed over by reference, so the copy and the source share them.
 */
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 保存批量数据
    /// </summary>
    public class BatchAddPlanData : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for TemplateName. It has an explicit field because its setter has to raise
        /// PropertyChanged after storing the value.
        /// </summary>
        private string templateName;

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return templateName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored before notifying so that a handler reading TemplateName
                // inside the event already sees the new name.
                templateName = value;
                // There is no equality check, so assigning the same name again still raises
                // PropertyChanged. CallerMemberName supplies "TemplateName" as the property name
                // here.
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// 托管或自定义
        /// </summary>
        public bool? IsHosting
        {
            // The null state of this bool? is kept as is by Copy, so a copy made before a choice
            // is set stays null rather than false.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 投放方式
        /// </summary>
        public ESmartBidType SmartBidType
        {
            // This enum is not nullable, so an instance that never had SmartBidType assigned holds
            // the enum's zero value rather than null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 投放限制
        /// </summary>
        public EFlowControlMode? FlowControlMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 转化目标
        /// </summary>
        public EExternalAction ExternalAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 深度转化目标
        /// </summary>
        public string DeepExternalAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 预算
        /// </summary>
        public double Budget
        {
            // Budget is a plain double, so an unset budget reads as 0. CpaBid below is nullable
            // and reads as null when unset.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 预算模式
        /// </summary>
        public EBudgetType BudgetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 目标转化成本
        /// </summary>
        public double? CpaBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 视频智能排期
        /// </summary>
        public EScheduleType? VideoScheduleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 直播智能排期
        /// </summary>
        public EScheduleType? LiveScheduleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 计划开始日期
        /// </summary>
        public DateTime? StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 计划结束时间
        /// </summary>
        public DateTime? EndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 投放时段和时间系数
        /// </summary>
        public PlanSchedule[] ScheduleTime
        {
            // An array reference. Copy assigns it directly, so editing an element through either
            // instance changes it for both.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 算法选择固定范围
        /// </summary>
        public double? ScheduleFixedRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 宣传方式
        /// </summary>
        public EPromotionWay mPromotionWay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 营销目标
        /// </summary>
        public EMarketingGoal? mMarketingGoal//变量名不能有下滤线，否则解析不出来
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 营销场景
        /// </summary>
        public EMarketingScene? mMarketingScene
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 开启关键词拓词
        /// </summary>
        public int? IsIntelligent
        {
            // Kept as a nullable int rather than a bool, so null, zero and other values all pass
            // through Copy unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 关键词列表
        /// </summary>
        public List<KeywordsItem> Keywords
        {
            // A list reference. Copy shares the same list, so adding or removing keywords on the
            // copy also changes the source object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知属性改变
        /// </summary>
        /// <param name="propertyName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The delegate is read into a local once, so the null check and the invocation use the
            // same value even if a handler unsubscribes in between.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the event is null and nothing is raised. This is the case for a
            // freshly created instance, including the one built by Copy.
            if (propertyChanged == null)
            {
                return;
            }
            // The sender is this instance. The name comes from the caller unless one is passed
            // explicitly; an empty string is used only when called without a name and outside any
            // member.
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// 数据拷贝
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchAddPlanData Copy()
        {
            // The object initializer goes through each setter. The TemplateName setter therefore
            // fires NotifyPropertyChanged on the new object, which returns early because nothing
            // has subscribed yet. Value and nullable members are duplicated. Strings are
            // immutable, so sharing them is harmless. ScheduleTime and Keywords end up as the same
            // array and list objects in both instances. PropertyChanged subscribers are not
            // carried over to the copy.
            return new BatchAddPlanData
            {
                mMarketingScene = this.mMarketingScene,
                mMarketingGoal = this.mMarketingGoal,
                mPromotionWay = this.mPromotionWay,
                IsHosting = this.IsHosting,
                TemplateName = this.TemplateName,
                SmartBidType = this.SmartBidType,
                FlowControlMode = this.FlowControlMode,
                ExternalAction = this.ExternalAction,
                DeepExternalAction = this.DeepExternalAction,
                Budget = this.Budget,
                BudgetMode = this.BudgetMode,
                CpaBid = this.CpaBid,
                VideoScheduleType = this.VideoScheduleType,
                LiveScheduleType = this.LiveScheduleType,
                StartTime = this.StartTime,
                EndTime = this.EndTime,
                ScheduleTime = this.ScheduleTime,
                ScheduleFixedRange = this.ScheduleFixedRange,
                IsIntelligent = this.IsIntelligent,
                Keywords = this.Keywords
            };
        }
    }
}
