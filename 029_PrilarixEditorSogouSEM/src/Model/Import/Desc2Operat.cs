namespace Prilarix.Editor.SogouSEM.Model.Import
{
	/// <summary>
	/// 描述2操作方式
	/// </summary>
	public enum Desc2Operat
	{
		/// <summary>
		/// 保留
		/// </summary>
		Reserve,
		/// <summary>
		/// 忽略
		/// </summary>
		Ignore,
		// The Baidu (Clear), Velsalix/HuiChuan (Yes) and 360 (Import) CSV imports take description 2 from the file under
		// these options, as SogouCsvImport does under Reserve: the same state.
		Yes = Reserve,
		Clear = Reserve,
		Import = Reserve
	}
}
