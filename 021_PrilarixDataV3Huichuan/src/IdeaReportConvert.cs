/*
 * Extends TableReportConvert with creative ID, creative style and objective type columns for a
 * creative-level conversion report. Each Column sits in a readonly field that a get-only property
 * marked NoInlining returns unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 创意转化报表
    /// </summary>
    public class IdeaReportConvert : TableReportConvert
    {
        private readonly Column IdeaId_;
        /// <summary>
        /// IdeaStyle_ is the creative type column. ObjectiveType_ matches the column of the same
        /// name in the plan and unit conversion tables.
        /// </summary>
        private readonly Column IdeaStyle_;
        private readonly Column ObjectiveType_;

        /// <summary>
        /// 创意ID
        /// </summary>
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IdeaId_;
            }
        }

        /// <summary>
        /// 创意类型
        /// </summary>
        public Column IdeaStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IdeaStyle_;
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
