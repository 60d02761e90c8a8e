/*
 * Carries the strategy settings for the batch-add popup: speed, daily budget and its schedule,
 * time range, bid, app-store and live-room landing data, and a name. GetCopy produces a new
 * instance with the same values and keeps the same Guid, so the copy still identifies the same
 * strategy. Nullable members that are null on the source stay null on the copy.
 */
using QuaveNor.Feed.Kuaishou.Model;
using System;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    /// <summary>
    /// 添加广告策略数据
    /// </summary>
    [Serializable]
    public class BatchAddStrategyPopupData
    {
        /// <summary>
        /// 投放速度
        /// </summary>
        public int? Speed { get; set; }

        /// <summary>
        /// 日预算排期设置
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 日预算金额
        /// </summary>
        public double? DayBudget { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 投放时段
        /// </summary>
        public string ScheduleTime { get; set; }

        /// <summary>
        /// 流量模式
        /// </summary>
        public int? ShowMode { get; set; }

        /// <summary>
        /// 出价类型
        /// </summary>
        public int BidType { get; set; }

        /// <summary>
        /// 出价金额
        /// </summary>
        public double? Bid { get; set; }

        /// <summary>
        /// 目标转化出价
        /// </summary>
        public double? CpaBid { get; set; }


        /// <summary>
        /// 是否使用应用市场落地页
        /// </summary>
        public int? UseAppMarket { get; set; }



        /// <summary>
        /// 应用商店落地页地址列表
        /// </summary>
        public string[] AppStore { get; set; }

        /// <summary>
        /// 直播间落地页配置
        /// </summary>
        public GiftData GiftData { get; set; }

        /// <summary>
        /// 广告策略名称
        /// </summary>
        public string StrategyName { get; set; }

        /// <summary>
        /// 广告策略Guid
        /// </summary>
        public string Guid { get; set; } = Prilarix.Common.MyGuid.NewGuid();

        internal BatchAddStrategyPopupData GetCopy()
        {
            // The property initializer gives this new instance a fresh Guid, which the next step
            // replaces.
            var result = new BatchAddStrategyPopupData();

            // Overwriting the fresh Guid makes copy and original share one identity; without it
            // every copy would carry a different Guid from its source.
            result.Guid = this.Guid;

            result.Speed = this.Speed;

            // DayBudgetSchedule and, below, AppStore are arrays whose references are shared with
            // the original, not duplicated.
            result.DayBudgetSchedule = this.DayBudgetSchedule;
            result.DayBudget = this.DayBudget;
            result.BeginTime = this.BeginTime;
            result.EndTime = this.EndTime;
            result.ScheduleTime = this.ScheduleTime;

            result.ShowMode = this.ShowMode;
            result.BidType = this.BidType;
            result.Bid = this.Bid;
            result.CpaBid = this.CpaBid;

            result.UseAppMarket = this.UseAppMarket;
            result.AppStore = this.AppStore;
            // GiftData is rebuilt as a new object holding Code and TargetActionType, so setting
            // those on the copy leaves the original's values alone; a null GiftData stays null.
            if (this.GiftData != null)
            {
                result.GiftData = new GiftData
                {
                    Code = this.GiftData.Code,
                    TargetActionType = this.GiftData.TargetActionType
                };
            }

            result.StrategyName = this.StrategyName;
            return result;
        }
    }
}
