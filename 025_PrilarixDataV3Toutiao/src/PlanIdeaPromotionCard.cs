/*
 * Describes a Table subclass whose seven readonly Column fields each stand for one column of the
 * plan promotion card table. Each field is exposed unchanged through a get-only property of
 * matching name, and no other logic is added here.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class PlanIdeaPromotionCard : Table
	{
		private readonly Column planId;

		/// <summary>
		/// Every field is readonly, so after construction a property always hands back the same
		/// Column instance.
		/// </summary>
		private readonly Column enableStorePack;

		private readonly Column productSellingPoints;

		private readonly Column productDescription;

		private readonly Column callToAction;

		private readonly Column enablePersonalAction;

		private readonly Column productImageId;

		public Column PlanId
		{
			// NoInlining stops the JIT from inlining this getter, so every column access stays a
			// real method call; the same holds for each getter below.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
		}

		public Column EnableStorePack
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return enableStorePack;
			}
		}

		public Column ProductSellingPoints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return productSellingPoints;
			}
		}

		public Column ProductDescription
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return productDescription;
			}
		}

		public Column CallToAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return callToAction;
			}
		}

		public Column EnablePersonalAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return enablePersonalAction;
			}
		}

		public Column ProductImageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return productImageId;
			}
		}
	}
}
