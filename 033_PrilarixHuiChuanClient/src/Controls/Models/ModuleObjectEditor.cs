/*
 * Plain data holder for app package details kept as strings, plus a list of target URLs and a
 * flag.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Models;

public class ModuleObjectEditor
{
	public string AppName { get; set; }

	public string PackageKey { get; set; }

	public string Appkey { get; set; }

	public string DownloadUrl { get; set; }

	public string PackageName { get; set; }

	public string VersionName { get; set; }

	public string Developer { get; set; }

	public string Permission { get; set; }

	public string Privacy { get; set; }

	public string UpdateTime { get; set; }

	public string AppLogo { get; set; }

	/// <summary>
	/// Null until assigned; nothing here creates the list.
	/// </summary>
	public List<string> GroupTargeturl { get; set; }

	public bool IsTargetUrl { get; set; }
}
