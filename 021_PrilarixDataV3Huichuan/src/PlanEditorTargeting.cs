/*
 * Declares the PlanEditorTargeting table layout with four Column handles: plan id, target index,
 * targeting package id and the package MD5. Each is held in a readonly field and returned by a
 * NoInlining getter.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库表PlanEditorTargeting定义.
    /// </summary>
    public class PlanEditorTargeting : Table
    {
        /// <summary>
        /// PlanId and TargetIndex match the names of the first two columns in PlanEditorObjective.
        /// These readonly fields are fixed once construction ends, so each property always hands
        /// back the same Column.
        /// </summary>
        private readonly Column planId;
        private readonly Column targetIndex;
        private readonly Column targetingPackageId;
        private readonly Column targetingMd5;

        /// <summary>
        /// .
        /// PlanId
        /// </summary>
        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// TargetIndex
        /// </summary>
        public Column TargetIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return targetIndex; }
        }
        /// <summary>
        /// .
        /// TargetingPackageId
        /// </summary>
        public Column TargetingPackageId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return targetingPackageId; }
        }
        /// <summary>
        /// .
        /// 定向包MD5
        /// </summary>
        public Column TargetingMd5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return targetingMd5; }
        }
    }
}
