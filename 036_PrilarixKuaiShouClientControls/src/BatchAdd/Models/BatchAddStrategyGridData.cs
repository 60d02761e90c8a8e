/*
 * Holds one strategy row of the batch-add grid. The row carries start and end times, bid, CPA
 * threshold, budget, a daily budget schedule, schedule time, optimisation target type and popup
 * data. The raw values are plain auto-properties. StrategyName and the V-prefixed display texts
 * raise NotifyPropertyChanged when set, so a bound grid can redraw them. The constructor gives
 * each row a Guid that GetKey returns as its row key. GetCopy builds a new row from the same
 * values under a new key.
 */
using Prilarix.Control;
using Prilarix.Common;
using System;
using QuaveNor.Feed.Kuaishou;


namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models {
    /// <summary>
    /// 策略 明细数据类型
    /// </summary>
    [Serializable]
    public class BatchAddStrategyGridData : Prilarix.ExControl.ExGridLiteItem
    {

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? BeginTime { get; set; }

        /// <summary>
        /// 出价
        /// </summary>
        public double? Bid { get; set; }

        /// <summary>
        /// CPA阈值
        /// </summary>
        public double? CpaBid { get; set; }

        /// <summary>
        /// 预算
        /// </summary>
        public double? DayBudget { get; set; }

        /// <summary>
        /// 日预算
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 列表中唯一内码
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 优化目标类型
        /// </summary>
        public EOcpxActionType OcpxActionType { get; set; }

        /// <summary>
        /// 弹窗数据类型
        /// </summary>
        public BatchAddStrategyPopupData PopupData { get; set; }

        /// <summary>
        /// 投放时间
        /// </summary>
        public string ScheduleTime { get; set; }

        /// <summary>
        /// 策略名称
        /// </summary>
        public string StrategyName
        {
            get { return strategyName; }
            // The literal passed to NotifyPropertyChanged must equal the property name, or
            // listeners for this property miss the change; the same holds for the five V-prefixed
            // setters below.
            set { strategyName = value; NotifyPropertyChanged("StrategyName"); }
        }


        /// <summary>
        /// 出价 明细文本
        /// </summary>
        public string VBid
        {
            get { return vBid; }
            set { vBid = value; NotifyPropertyChanged("VBid"); }
        }


        /// <summary>
        /// 预算 明细文本
        /// </summary>
        public string VBudget
        {
            get { return vBudget; }
            set { vBudget = value; NotifyPropertyChanged("VBudget"); }
        }

        /// <summary>
        /// 优化目标类型 明细文本
        /// </summary>
        public string VOcpxActionType
        {
            get { return vOcpxActionType; }
            set { vOcpxActionType = value; NotifyPropertyChanged("VOcpxActionType"); }
        }

        /// <summary>
        /// 投放时段 明细文本
        /// </summary>
        public string VSchedule
        {
            get { return vSchedule; }
            set { vSchedule = value; NotifyPropertyChanged("VSchedule"); }
        }

        /// <summary>
        /// 投放时间 明细文本
        /// </summary>
        public string VTime
        {
            get { return vTime; }
            set { vTime = value; NotifyPropertyChanged("VTime"); }
        }

        /// <summary>
        /// These back the six notifying properties; assigning them directly raises no change
        /// notice.
        /// </summary>
        string strategyName;
        string vBid;
        string vBudget;
        string vOcpxActionType;
        string vSchedule;
        string vTime;

        


        /// <summary>
        /// 获取KEY值
        /// </summary>
        /// <returns>System.String.</returns>
        public override string GetKey()
        {
            // The key is the constructor's Guid, not StrategyName, so rows with equal names still
            // get distinct keys.
            return Guid;
        }

        public BatchAddStrategyGridData GetCopy()
        {
            // Guid is not set here, so the copy keeps the new Guid from its constructor and gets a
            // key different from the original's. PopupData must be non-null, since its GetCopy is
            // called. Setting StrategyName and the V-prefixed texts through their properties
            // raises change notices on the new object.
            return new BatchAddStrategyGridData()
            {
                BeginTime = this.BeginTime,
                Bid = this.Bid,
                CpaBid = this.CpaBid,
                DayBudget = this.DayBudget,
                DayBudgetSchedule = CopyValueHelper.CopyValue(this.DayBudgetSchedule),
                EndTime = this.EndTime,
                OcpxActionType = this.OcpxActionType,
                PopupData = this.PopupData.GetCopy(),
                ScheduleTime = this.ScheduleTime,
                StrategyName = this.StrategyName,
                VBid = this.VBid,
                VBudget = this.VBudget,
                VOcpxActionType = this.VOcpxActionType,
                VSchedule = this.VSchedule,
                VTime = this.VTime
            };

        }

        /// <summary>
        /// 构造
        /// </summary>
        public BatchAddStrategyGridData()
        {
            Guid = MyGuid.NewGuid();
        }

        


    }
}
