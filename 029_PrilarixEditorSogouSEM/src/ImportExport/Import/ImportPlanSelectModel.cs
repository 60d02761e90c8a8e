/*
 * Pairs one account ID with a thread-safe map of that account's plans, keyed by a long ID with
 * string values.
 */
using System.Collections.Concurrent;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
	/// <summary>
	/// DicSelectPlans is not created here, so it stays null until a caller assigns it.
	/// </summary>
	public class ImportPlanSelectModel
	{
		/// <summary>
		/// 账户ID
		/// </summary>
		public long AccID { get; set; }

		/// <summary>
		/// 当前账户中对应计划
		/// </summary>
		public ConcurrentDictionary<long, string> DicSelectPlans { get; set; }
	}
}
