/*
 * Groups link data: two dictionaries keyed by object, an int link type and a list of key-value
 * items.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModuleObjectLinkItem
{
	public Dictionary<object, List<string>> LinkDic { get; set; }

	public Dictionary<object, List<KeyValueItem>> JfSiteDic { get; set; }

	public int LinkType { get; set; }

	public List<KeyValueItem> Value { get; set; }
}
