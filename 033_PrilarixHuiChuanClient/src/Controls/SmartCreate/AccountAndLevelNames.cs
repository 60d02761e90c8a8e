using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
	/// <summary>
	/// Holds one account and the audience-level names picked under it.
	/// </summary>
	public class AccountAndLevelNames
	{
		/// <summary>
		/// 账户Id
		/// </summary>
		public long AccountId { get; set; }
		/// <summary>
		/// 账户名称
		/// </summary>
		public string AccountName { get; set; }
		/// <summary>
		/// 受众层名称
		/// </summary>
		public List<string> LevelNames { get; set; }
	}
}
