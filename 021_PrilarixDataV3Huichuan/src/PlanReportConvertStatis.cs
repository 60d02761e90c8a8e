/*
 * Builds a plan-level conversion statistics table on TableReportConvertStatis. It carries the four
 * plan conversion columns plus three tracking and payment columns, and it overrides ExecuteSelect.
 * ExecuteSelect turns the date range into day numbers and records them with the device in
 * SelectDate. It then passes the plan report and plan conversion tables to the base OnSelect,
 * along with column pairs that match them on plan ID and device.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 转化数据转化报表
    /// </summary>
    public class PlanReportConvertStatis : TableReportConvertStatis
    {
        private readonly Column PlanId_;
        private readonly Column ObjectiveType_;
        private readonly Column DeliveryMode_;
        private readonly Column ChargeType_;
        /// <summary>
        /// BindingTrackType_, DeepBindingTrackType_ and PaidReason_ appear on this statistics table
        /// but not on PlanReportConvert.
        /// </summary>
        private readonly Column BindingTrackType_;
        private readonly Column DeepBindingTrackType_;
        private readonly Column PaidReason_;

        /// <summary>
        /// 计划ID
        /// </summary>
        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PlanId_;
            }
        }

        /// <summary>
        /// 推广目的页
        /// </summary>
        public Column ObjectiveType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ObjectiveType_;
            }
        }

        /// <summary>
        /// 投放方式
        /// </summary>
        public Column DeliveryMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DeliveryMode_;
            }
        }

        /// <summary>
        /// 计费方式
        /// </summary>
        public Column ChargeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ChargeType_;
            }
        }

        public Column BindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.BindingTrackType_;
            }
        }

        public Column DeepBindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DeepBindingTrackType_;
            }
        }

        public Column PaidReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PaidReason_;
            }
        }

        /// <summary>
        /// Sets SelectDate first and then runs the select. The device argument goes only into
        /// SelectDate, while dBIndex passes straight through to OnSelect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            int dayStart = DateTimeHelper.GetDay(dtStartDate);
            int dayEnd = DateTimeHelper.GetDay(dtEndDate);

            // The last-period bounds get the same days as the current period, so both ranges in
            // SelectDate are identical.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };

            // cpBegin and cpEnd hold the same two pairs, each matching a PlanReport column to the
            // PlanReportConvert column of the same name. They are separate arrays, so changing one
            // does not alter the other.
            var cpBegin = new ColumnPair[] { new ColumnPair(HuiChuan.PlanReport.PlanId, HuiChuan.PlanReportConvert.PlanId), new ColumnPair(HuiChuan.PlanReport.Device, HuiChuan.PlanReportConvert.Device) };
            var cpEnd = new ColumnPair[] { new ColumnPair(HuiChuan.PlanReport.PlanId, HuiChuan.PlanReportConvert.PlanId), new ColumnPair(HuiChuan.PlanReport.Device, HuiChuan.PlanReportConvert.Device) };
            return this.OnSelect(HuiChuan.PlanReport, HuiChuan.PlanReportConvert, cpBegin, cpEnd, dBIndex);
        }
    }
}
