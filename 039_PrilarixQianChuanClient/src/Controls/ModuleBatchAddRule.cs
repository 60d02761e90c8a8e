/*
 * Holds one batch-add rule: accounts as long-to-string pairs, plus an aweme and a product, each
 * with an id and name.
 */
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls
{
	public class ModuleBatchAddRule
	{
		public Dictionary<long, string> DicAccounts;

		public long AwemeId { get; set; }

		public string[] AwemeType { get; set; }

		public string AwemeName { get; set; }

		public long ProductId { get; set; }

		public string ProductName { get; set; }

		public ModuleBatchAddRule()
		{
			// DicAccounts is non-null right after construction.
			this.DicAccounts = new Dictionary<long, string>();
		}
	}
}
