/*
 * Pairs two string fields with a Content payload that can be any object.
 */
namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModuleObject
{
	public string Acc { get; set; }

	public string IsSet { get; set; }

	public object Content { get; set; }
}
