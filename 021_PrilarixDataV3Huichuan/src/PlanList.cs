/*
 * Exposes three readonly column fields of a Table subclass, for plan ID, group ID and plan name,
 * through get-only properties that each return their field unchanged.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库全景广告表.
    /// </summary>
    public partial class PlanList : Table
    {
        private readonly Column planId;
        private readonly Column groupId;
        private readonly Column planName;

        /// <summary>
        /// .
        /// 全景广告ID
        /// </summary>
        public Column PlanId
        {
            // NoInlining makes each getter stay a real method call, so the JIT never copies the
            // field read into its callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// 单元ID
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return groupId; }
        }
        /// <summary>
        /// .
        /// 全景广告名
        /// </summary>
        public Column PlanName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planName; }
        }
    }
}
