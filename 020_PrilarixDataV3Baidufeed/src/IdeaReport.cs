/*
 * Adds an idea id column and three conversion columns to the report columns it takes from
 * TableReport.
 */
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
	public class IdeaReport : TableReport
	{
		private readonly Column ideaId;

		public Column IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaId;
			}
		}
		/// <summary>
		/// Get-only auto-properties, so code can assign them only while the object is being built.
		/// </summary>
		public Column Conv { get; }
		public Column ConvCost { get; }
		public Column ConvRatio { get; }
	}
}
