/*
 * Describes a Table subclass for the plan title list, with five readonly Column fields: plan id,
 * array index, title, creative word ids and dpa dict ids. Each field is returned unchanged by a
 * get-only property.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanIdeaTitleList : Table
	{
		private readonly Column planId;

		/// <summary>
		/// Read through ArrIndex below; this column can sit next to PlanId when telling apart
		/// several title rows of one plan.
		/// </summary>
		private readonly Column arrIndex;

		private readonly Column title;

		private readonly Column creativeWordIds;

		private readonly Column dpaDictIds;

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}

		public Column ArrIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return arrIndex;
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

		public Column CreativeWordIds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return creativeWordIds;
			}
		}

		public Column DpaDictIds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dpaDictIds;
			}
		}
	}
}
