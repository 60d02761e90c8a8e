/*
 * Extends TableReport with one extra readonly Column for the plan id, exposed through the PlanId
 * property.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanReport : TableReport
	{
		private readonly Column planId;

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}
	}
}
