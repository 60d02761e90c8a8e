/*
 * Holds one plan row of the batch-add grid: the account and plan it belongs to, the daily budget
 * and its schedule, the put status, and popup data. AccName, PlanName, VBudget and VStatus raise
 * NotifyPropertyChanged when set so a bound grid can refresh them; the other properties are plain
 * auto-properties. The constructor gives each row a Guid, which GetKey returns as its row key.
 * GetCopy builds a new row from these values.
 */
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models {
    /// <summary>
    /// 计划 明细数据类型
    /// </summary>
    [Serializable]
    public class BatchAddPlanGridData : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 账户明称
        /// </summary>
        public string AccName
        {
            get { return accName; }
            // The string passed to NotifyPropertyChanged must match the property name, or
            // listeners for this property miss the change; this holds for every notifying setter
            // here.
            set { accName = value; NotifyPropertyChanged("AccName"); }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName
        {
            get { return planName; }
            set { planName = value; NotifyPropertyChanged("PlanName"); }
        }

        /// <summary>
        /// 弹窗数据类型
        /// </summary>
        public BatchAddPlanPopupData PopupData { get; set; }

        /// <summary>
        /// 日预算
        /// </summary>
        public double DayBudget { get; set; }

        /// <summary>
        /// 投放计划表
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 投放状态
        /// </summary>
        public EPutStatus PutStatus { get; set; }

        /// <summary>
        /// 列表中唯一内码
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 预算 明细文本
        /// </summary>
        public string VBudget
        {
            get { return vBudget; }
            set { vBudget = value; NotifyPropertyChanged("VBudget"); }
        }

        /// <summary>
        /// 投放状态 明细文本
        /// </summary>
        public string VStatus
        {
            get { return vStatus; }
            set { vStatus = value; NotifyPropertyChanged("VStatus"); }
        }

        /// <summary>
        /// These back the four notifying properties; writing them directly skips
        /// NotifyPropertyChanged.
        /// </summary>
        string accName;
        string planName;
        string vBudget;
        string vStatus;
       


        /// <summary>
        /// 获取KEY值
        /// </summary>
        /// <returns>System.String.</returns>
        public override string GetKey()
        {
            // The key is the constructor's Guid rather than AccId or PlanId, so two rows for the
            // same plan still have different keys.
            return Guid;
        }

        public BatchAddPlanGridData GetCopy()
        {
            // Guid is not in the initializer, so the copy keeps the new Guid from its own
            // constructor and GetKey gives a key different from the original's. PopupData must be
            // non-null, since its GetCopy is called.
            return new BatchAddPlanGridData()
            {
                AccId = this.AccId,
                AccName = this.AccName,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                DayBudget = this.DayBudget,
                DayBudgetSchedule = CopyValueHelper.CopyValue(this.DayBudgetSchedule),
                PutStatus = this.PutStatus,
                VStatus = this.VStatus,
                VBudget = this.VBudget,
                PopupData = this.PopupData.GetCopy()
            };
        }


        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddPlanGridData()
        {
            Guid = MyGuid.NewGuid();
        }
    }
}
