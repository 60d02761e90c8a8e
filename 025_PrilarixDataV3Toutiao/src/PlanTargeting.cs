/*
 * Describes a Table subclass for plan targeting. It holds readonly Columns for the plan id, the
 * audience package id and a target MD5 value, each returned by a get-only property.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanTargeting : Table
	{
		private readonly Column planId;

		private readonly Column audiencePackageId;

		private readonly Column targetMd5;

		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}

		public Column AudiencePackageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return audiencePackageId;
			}
		}

		public Column TargetMd5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return targetMd5;
			}
		}
	}
}
