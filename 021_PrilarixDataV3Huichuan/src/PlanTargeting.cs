/*
 * Maps the plan targeting table onto Table as four read-only Column handles: plan id, array index,
 * package id and a target MD5 value.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// table_plan_targeting
	/// </summary>
	public class PlanTargeting : Table
	{
		/// <summary>
		/// PlanId and ArrIndex appear together here as they do in PlanObjective, each returned from
		/// a readonly field.
		/// </summary>
		public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return planId; } }
		public Column ArrIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return arrIndex; } }
		public Column PackageId { [MethodImpl(MethodImplOptions.NoInlining)] get { return packageId; } }
		public Column TargetMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return targetMd5; } }
		private readonly Column planId;
		private readonly Column arrIndex;
		private readonly Column packageId;
		private readonly Column targetMd5;
	}
}
