/*
 * Names the columns of an idea-list table, which links each idea id to its group id, plan id and
 * title. Each property returns a Column from a readonly field.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// IdeaList表对象
	/// </summary>
	public class IdeaList : Table
	{
		private readonly Column _ideaId;
		private readonly Column _groupId;
		private readonly Column _planId;
		private readonly Column _title;

		/// <summary>
		///创意Id 
		/// </summary>
		public Column IdeaId
		{
			// NoInlining keeps each getter as a real call rather than inlined code.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ideaId;
			}
		}

		/// <summary>
		///广告计划ID 
		/// </summary>
		public Column GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _groupId;
			}
		}

		/// <summary>
		///计划ID 
		/// </summary>
		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _planId;
			}
		}

		/// <summary>
		///标题 
		/// </summary>
		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _title;
			}
		}

	}
}
