/*
 * Describes a Table subclass for user account report index rows, with seven readonly Column
 * fields. These are the plat id, account id, report type, report start and end, and update and
 * create times. Each is exposed through a get-only property that returns the field unchanged.
 */
using System.Data.SqlClient;

using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public class UserAccountReportIndex : Table
	{
		private readonly Column platId;

		private readonly Column accountId;

		/// <summary>
		/// Exposed as Rtype below; the name is kept as it stands.
		/// </summary>
		private readonly Column rtype;

		/// <summary>
		/// ReportStart and ReportEnd are separate Columns; this class sets no ordering rule between
		/// them.
		/// </summary>
		private readonly Column reportStart;

		private readonly Column reportEnd;

		private readonly Column updateTime;

		private readonly Column createTime;

		public Column PlatId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return platId;
			}
		}

		public Column AccountId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return accountId;
			}
		}

		public Column Rtype
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rtype;
			}
		}

		public Column ReportStart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return reportStart;
			}
		}

		public Column ReportEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return reportEnd;
			}
		}

		public Column UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return updateTime;
			}
		}

		public Column CreateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return createTime;
			}
		}
	}
}
