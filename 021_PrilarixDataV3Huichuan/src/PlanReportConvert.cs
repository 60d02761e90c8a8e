/*
 * Extends TableReportConvert with plan ID, objective type, delivery mode and charge type columns
 * for a plan-level conversion report. PlanReportConvertStatis declares the same four columns and
 * adds more. Each Column is a readonly field that a get-only property marked NoInlining returns
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 转化数据转化报表
    /// </summary>
    public class PlanReportConvert : TableReportConvert
    {
        private readonly Column PlanId_;
        private readonly Column ObjectiveType_;
        private readonly Column DeliveryMode_;
        /// <summary>
        /// ChargeType_ is the one column this table adds beyond the delivery mode and objective
        /// type pair of the unit-level layout.
        /// </summary>
        private readonly Column ChargeType_;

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
    }
}
