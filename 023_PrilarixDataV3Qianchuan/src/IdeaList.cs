/*
 * Describes the Qianchuan creative drop-down list table as a Table subclass with five getters for
 * the idea ID, group ID, plan ID, title and copy text columns. Each getter returns its private
 * readonly field. A row here pairs a creative with its group and plan IDs, which the Idea table
 * has no columns for.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意下拉列表
    /// </summary>
    public class IdeaList : Table
    {
        /// <summary>
        /// 创意ID
        /// </summary>
		public Column IdeaId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return ideaId;
			}
        }
        /// <summary>
        /// 广告组ID
        /// </summary>
		public Column GroupId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupId;
			}
        }
        /// <summary>
        /// First Party 通投计划id
        /// </summary>
		public Column PlanId
        {
            // PlanId appears here and in KeywordList, but not in Group, GroupList or Idea.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return planId;
			}
        }
        /// <summary>
        /// 标题
        /// </summary>
		public Column Title
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return title;
			}
        }
        /// <summary>
        /// 文案内容
        /// </summary>
		public Column IdeaContent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return ideaContent;
			}
        }
        /// <summary>
        /// Each of these readonly fields is returned unchanged by the getter of the same name.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column groupId;
        private readonly Column planId;
        private readonly Column title;
        private readonly Column ideaContent;
    }
}
