/*
 * Adds an Hour column to the unit-level conversion layout: the TableReportConvert base gains hour,
 * unit ID, delivery mode and objective type columns. The last three match the non-hourly unit
 * table. Each Column lives in a readonly field, and a get-only property marked NoInlining returns
 * it unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 转化数据转化报表
    /// </summary>
    public class GroupReportConvertHour : TableReportConvert
    {
        private readonly Column Hour_;
        private readonly Column GroupId_;
        private readonly Column DeliveryMode_;
        private readonly Column ObjectiveType_;

        /// <summary>
        /// 小时
        /// </summary>
        public Column Hour
        {
            // Returns the hour Column descriptor, not an hour value. The attribute keeps the JIT
            // from inlining the getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Hour_;
            }
        }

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
