/*
 * Extends TableReportConvert with the columns of a search-term conversion report. These are the
 * keyword, creative, plan and unit IDs, the search word and its match type, and the keyword text,
 * creative title and plan status read alongside them. Each Column lives in a readonly field that a
 * get-only property marked NoInlining returns unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 搜索词转化报表
    /// </summary>
    public class SearchwordReportConvert : TableReportConvert
    {
        /// <summary>
        /// Unlike the other conversion tables, this one carries keyword, creative, plan and unit
        /// IDs at once, plus the text columns Keyword_ and IdeaTitle_ next to their IDs.
        /// </summary>
        private readonly Column KeywordId_;
        private readonly Column IdeaId_;
        private readonly Column Searchword_;
        /// <summary>
        /// MatchType_ records how the search word matched; this class does not define how its
        /// values are encoded.
        /// </summary>
        private readonly Column MatchType_;
        private readonly Column PlanId_;
        private readonly Column GroupId_;
        private readonly Column Keyword_;
        private readonly Column IdeaTitle_;
        private readonly Column PlanStatus_;

        /// <summary>
        /// 关键词ID
        /// </summary>
        public Column KeywordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.KeywordId_;
            }
        }

        /// <summary>
        /// 创意Id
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
        /// 搜索词
        /// </summary>
        public Column Searchword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Searchword_;
            }
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public Column MatchType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.MatchType_;
            }
        }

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
        /// 关键词
        /// </summary>
        public Column Keyword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Keyword_;
            }
        }

        /// <summary>
        /// 创意标题
        /// </summary>
        public Column IdeaTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IdeaTitle_;
            }
        }

        /// <summary>
        /// 计划状态(0-正常,1-预算不足,2-暂停中,3-时段设定)
        /// </summary>
        public Column PlanStatus
        {
            // According to the doc, the PlanStatus codes run from 0 to 3; the getter returns the
            // column and applies no range check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PlanStatus_;
            }
        }
    }
}
