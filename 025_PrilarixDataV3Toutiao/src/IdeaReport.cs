/*
 * Adds one column, the idea id, to what TableReport provides; its getter is not inlined.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// IdeaReport表对象
	/// </summary>
	public class IdeaReport : TableReport
	{
		private readonly Column _ideaId;

		/// <summary>
		///创意Id 
		/// </summary>
		public Column IdeaId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ideaId;
			}
		}

	}
}
