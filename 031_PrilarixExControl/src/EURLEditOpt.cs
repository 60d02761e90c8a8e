namespace Prilarix.ExControl
{
	/// <summary>
	/// Selects how a link is edited: replace it, append to it, set a parameter or delete it.
	/// </summary>
	public enum EURLEditOpt
	{
		URL,
		Append,
		Parameter,
		Delete,
		// 027 TrackURLSplit (Replace -> TargetURLReplace) and BKeyword (AddOnHead -> ReplaceUrl, ReplaceAll ->
		// AppendUrlParameter): replacing the link, and setting a parameter.
		Replace = URL,
		AddOnHead = URL,
		ReplaceAll = Parameter,
		// 032 BKeyword.Queries URLEditHttp: 替换 replaces the link (URL), 添加后缀 appends a suffix (Append).
		替换 = URL,
		添加后缀 = Append,
		// 029 BKeyword.UrlParam URLEditHttp: Overwrite (覆盖URL) replaces the link, InsertParam (插入URL参数) sets a parameter.
		Overwrite = URL,
		InsertParam = Parameter,
		// 028 ModuleURLEdit pre-fills the dialog from a saved model under these names.
		URLSet = URL,
		URLAppend = Append,
		URLParameter = Parameter,
		URLDelete = Delete,
		// 028 SetTrackUrl: 替换URL replaces the link, 追加URL appends to it.
		替换URL = URL,
		追加URL = Append,
	}
}
