/*
 * Holds one ad plan's account, identity, daily budget and put status for the batch-add popup.
 * GetCopy builds a new instance field by field, so a caller can change the copy's values without
 * touching the source.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    /// <summary>
    /// 广告计划数据
    /// </summary>
    [Serializable]
    public class BatchAddPlanPopupData
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccName { get; set; }
        /// <summary>
        /// 计划Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 日预算
        /// </summary>
        public double DayBudget { get; set; }

        /// <summary>
        /// Schedule array paired with DayBudget; no length or range is enforced here.
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 投放状态
        /// </summary>
        public EPutStatus PutStatus { get; internal set; }

        /// <summary>
        /// 获取复制的实例
        /// </summary>
        public BatchAddPlanPopupData GetCopy()
        {
            BatchAddPlanPopupData result = new BatchAddPlanPopupData();
            result.AccId = this.AccId;
            result.AccName = this.AccName;
            result.Id = this.Id;
            result.Name = this.Name;
            result.DayBudget = this.DayBudget;

            // Only the array reference is copied, so changes to its elements made through the copy
            // also show in the original.
            result.DayBudgetSchedule = this.DayBudgetSchedule;

            // The internal setter is reachable here because GetCopy is inside the class.
            result.PutStatus = this.PutStatus;


            return result;
        }
    }
}
