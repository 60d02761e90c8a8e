/*
 * Describes a Table subclass for the plan list. Its three readonly Column fields (plan id, group
 * id, plan name) are each returned by a get-only property.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanList : Table
	{
		private readonly Column planId;

		private readonly Column groupId;

		private readonly Column planName;

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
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

		public Column PlanName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planName;
			}
		}
	}
}
