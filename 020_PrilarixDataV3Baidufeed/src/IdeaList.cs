/*
 * Holds the columns of a smaller idea list table: an idea's id with the group and plan ids it
 * belongs to, plus a name and a title, each exposed read-only.
 */
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Baidufeed
{
	public class IdeaList : Table
	{
		/// <summary>
		/// Idea, group and plan ids sit in one row, so a row ties an idea to its group and plan.
		/// </summary>
		private readonly Column ideaId;

		private readonly Column groupId;

		private readonly Column planId;

		private readonly Column name;

		/// <summary>
		/// A title column of this table, a different Column field from Idea's title.
		/// </summary>
		private readonly Column title;

		public Column IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaId;
			}
		}

		public Column GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return groupId;
			}
		}

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}

		public Column Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return name;
			}
		}

		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return title;
			}
		}
	}
}
