/*
 * Extends TableReportConvert with unit ID, delivery mode and objective type columns for a
 * unit-level conversion report. Each is a readonly Column field that a get-only property marked
 * NoInlining returns unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 转化数据转化报表
    /// </summary>
    public class GroupReportConvert : TableReportConvert
    {
        private readonly Column GroupId_;
        /// <summary>
        /// DeliveryMode and ObjectiveType sit beside GroupId. The plan-level conversion tables
        /// carry the same two columns next to PlanId.
        /// </summary>
        private readonly Column DeliveryMode_;
        private readonly Column ObjectiveType_;

        /// <summary>
        /// 单元ID
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GroupId_;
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
    }
}
