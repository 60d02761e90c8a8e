/*
 * Describes the Qianchuan ad group table as a Table subclass that exposes nine Column objects, one
 * each for the group ID, name, repeat tag, budget, status, budget mode, marketing goal, marketing
 * scene and creation date. Each public property hands back its private readonly Column field with
 * no check or conversion. Query code reads the columns through these properties. The class adds no
 * methods or state of its own beyond those fields, so all query behaviour comes from the Table
 * base class. GroupList, GroupReport and IdeaList in this namespace also expose a GroupId column.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告组
    /// </summary>
    public class Group : Table
    {
        /// <summary>
        /// 广告组ID
        /// </summary>
		public Column GroupId
        {
            // The getter is marked NoInlining, so every read is a real call to it. It returns the
            // same field reference each time rather than building a new Column.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return groupId;
			}
        }
        /// <summary>
        /// 广告组名称
        /// </summary>
		public Column Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return name;
			}
        }
        /// <summary>
        /// 日期选择类型
        /// </summary>
		public Column RepeatTag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return repeatTag;
			}
        }
        /// <summary>
        /// 预算(元)
        /// </summary>
		public Column Budget
        {
            // Budget and BudgetMode are separate columns. This getter returns only the amount
            // column, and reading it does not touch the mode column.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return budget;
			}
        }
        /// <summary>
        /// 状态
        /// </summary>
		public Column Status
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return status;
			}
        }
        /// <summary>
        /// 预算类型
        /// </summary>
		public Column BudgetMode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return budgetMode;
			}
        }
        /// <summary>
        /// 营销目的
        /// </summary>
		public Column MarketingGoal
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return marketingGoal;
			}
        }
        /// <summary>
        /// 营销场景
        /// </summary>
		public Column MarketingScene
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return marketingScene;
			}
        }
        /// <summary>
        /// 广告组创建时间
        /// </summary>
		public Column CreateDate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return createDate;
			}
        }
        /// <summary>
        /// The backing fields are readonly, so once the instance is constructed each property keeps
        /// returning the same Column reference for the life of that instance.
        /// </summary>
        private readonly Column groupId;
        private readonly Column name;
        private readonly Column repeatTag;
        private readonly Column budget;
        private readonly Column status;
        private readonly Column budgetMode;
        private readonly Column marketingGoal;
        private readonly Column marketingScene;
        private readonly Column createDate;
    }
}
